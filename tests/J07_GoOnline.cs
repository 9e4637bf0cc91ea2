using System.Linq;
using Photon.Pun;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J07_GoOnline
    {
        [Fact]
        public void J7_going_online_creates_a_room_and_spawns_the_own_player_with_the_saved_state()
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            DataToSave.Save("SpielerName", "Geisterjaeger");
            DataToSave.Save("Geld", "1500");
            DataToSave.Save("Outfit", "Anzug");

            GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().OnlineGehen();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            Assert.False(PhotonNetwork.OfflineMode);
            Assert.Matches("^[0-9]{6}$", PhotonNetwork.CurrentRoom.Name);
            Engine.Frames(5);

            var spieler = GameObject.FindGameObjectsWithTag("Player").Single();
            Assert.True(spieler.GetComponent<PhotonView>().IsMine);
            Assert.Equal("Geisterjaeger", spieler.GetComponent<Spieler>().Spielername);
            Assert.Equal(1500, spieler.GetComponent<Spieler>().Kontostand);
            Assert.Equal("Anzug", spieler.GetComponent<Steuerrung>().Kleidung);
        }
    }
}
