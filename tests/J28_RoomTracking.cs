using UnityEngine;
using Xunit;

namespace Tests
{
    public class J28_RoomTracking
    {
        [Fact]
        public void J28_room_volumes_tell_which_room_the_player_and_the_creature_are_in()
        {
            var kreatur = Haus.Betreten(1, 2);
            var geist = kreatur.GetComponent<Geist>();
            var spieler = Haus.Spieler.GetComponent<Spieler>();
            var alle = GameObject.Find("ZimmerErkennung").GetComponent<AlleZimmer>();
            Assert.Equal(4, alle.AlleRäume.Count);

            Haus.Betritt(spieler.gameObject, "Küche");
            Engine.Frames(11);
            Assert.Equal(("Küche", "Küche"), (spieler.Raum, spieler.ZimmerObj.name));
            Assert.True(geist.SpielerImHaus);
            Assert.Contains(spieler.GetComponent<Photon.Pun.PhotonView>().ViewID.ToString(), geist.AlleSpielerImHaus);

            Haus.Betritt(kreatur, "Wohnzimmer");
            Engine.Frame();
            Assert.Equal("Wohnzimmer", alle.GeistImZimmer);
            Assert.Empty(geist.LichtschalterImZimmer);
            Assert.False(spieler.GeistInDeinemZimmer);

            Haus.Betritt(kreatur, "Küche");
            Engine.Frame();
            Assert.Equal("Küche", alle.GeistImZimmer);
            Assert.Equal(GameObject.Find("SchalterGeist"), Assert.Single(geist.LichtschalterImZimmer));
            Assert.True(spieler.GeistInDeinemZimmer);

            Haus.Betritt(spieler.gameObject, "Draußen");
            Engine.Frames(11);
            Assert.Equal("Draußen", spieler.Raum);
            Assert.False(geist.SpielerImHaus);
            Assert.False(spieler.GeistInDeinemZimmer);
        }
    }
}
