using UnityEngine;
using Xunit;

namespace Tests
{
    public class J28_RoomTracking
    {
        [Fact]
        public void J28_room_volumes_tell_which_room_the_player_and_the_creature_are_in()
        {
            var spieler = Mission.Betreten(1).GetComponent<Spieler>();
            var kreatur = GameObject.FindWithTag("Geist");
            var geist = kreatur.GetComponent<Geist>();
            var alle = GameObject.Find("ZimmerErkennung").GetComponent<AlleZimmer>();
            Assert.Equal(4, alle.AlleRäume.Count);
            Assert.Equal("Draußen", spieler.Raum); // the player spawns outside

            // the player steps right (D), past the closed entrance door, and walks in (W)
            Input.Press(KeyCode.D);
            Engine.Frames(40);
            Input.Release(KeyCode.D);
            Input.Press(KeyCode.W);
            Game.Until(() => spieler.Raum == "Foyer", 200, "walking into the foyer");
            Input.Release(KeyCode.W);
            Engine.Frames(11);
            Assert.Equal("Foyer", spieler.ZimmerObj.name);
            Assert.True(geist.SpielerImHaus);
            Assert.Contains(spieler.GetComponent<Photon.Pun.PhotonView>().ViewID.ToString(), geist.AlleSpielerImHaus);

            Haus.Betritt(kreatur, "Küche");
            Engine.Frame();
            Assert.Equal("Küche", alle.GeistImZimmer);
            Assert.Equal(GameObject.Find("SchalterGeist"), Assert.Single(geist.LichtschalterImZimmer));
            Assert.False(spieler.GeistInDeinemZimmer);

            Haus.Betritt(kreatur, "Wohnzimmer");
            Engine.Frame();
            Assert.Equal("Wohnzimmer", alle.GeistImZimmer);
            Assert.Empty(geist.LichtschalterImZimmer);

            Haus.Betritt(kreatur, "Foyer");
            Engine.Frame();
            Assert.Equal("Foyer", alle.GeistImZimmer);
            Assert.True(spieler.GeistInDeinemZimmer);

            // and walks back out (S)
            Input.Press(KeyCode.S);
            Game.Until(() => spieler.Raum == "Draußen", 200, "walking out of the house");
            Input.Release(KeyCode.S);
            Engine.Frames(11);
            Assert.False(geist.SpielerImHaus);
            Assert.False(spieler.GeistInDeinemZimmer);
        }
    }
}
