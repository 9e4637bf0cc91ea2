using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J07_GoOnline
    {
        internal static PhotonLobby Lobby => GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>();
        internal static GameObject Own => GameObject.FindGameObjectsWithTag("Player").FirstOrDefault(p => p.GetComponent<PhotonView>().IsMine);

        /// <summary>From the main menu into an own online room in the hub, the own player spawned.</summary>
        internal static void GoOnline()
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart" && Own != null, 600, "the hub is loaded with the own player");
            Engine.Frame(); // its name comes back from the server
        }

        [Fact]
        public void J7_going_online_creates_a_room_and_spawns_the_own_player_with_the_saved_state()
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            DataToSave.Save("SpielerName", "Geisterjaeger");
            DataToSave.Save("Geld", "1500");
            DataToSave.Save("Outfit", "Anzug");

            Laden.OnlineKlicken();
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

        [Fact]
        public void J7_a_room_is_joined_by_its_number_and_the_hosts_kick_sends_the_player_back_offline()
        {
            GoOnline();
            Engine.Frames(2); // the hub's first frame resets the input
            var raum = PhotonNetwork.StandIn.AddRoom("123456", "Host", 6);
            var meldung = GameObject.Find("RaumExistiertNicht").transform.GetChild(0).gameObject;
            void Beitreten(string nummer)
            {
                Klicken.Auf(GameObject.Find("Join")); // online it opens the join menu
                Lobby.JoinHUD.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = nummer;
                Lobby.JoinHUD.transform.Find("Beitreten").GetComponent<Button>().onClick.Invoke();
            }

            Beitreten("654321");
            Game.Until(() => meldung.activeSelf, 300, "a room that does not exist is reported");
            Game.Until(() => PhotonNetwork.InRoom && Own != null && !meldung.activeSelf, 600, "then a new own room is made");
            Assert.True(PhotonNetwork.IsMasterClient);

            Beitreten("123456");
            Game.Until(() => PhotonNetwork.CurrentRoom?.Name == "123456" && Own != null, 600, "the host's room is joined");
            Assert.False(PhotonNetwork.IsMasterClient);
            Assert.Equal(2, raum.PlayerCount);

            int id = Own.GetComponent<PhotonView>().ViewID;
            PhotonNetwork.StandIn.RemoteRpc(raum.GetPlayer(raum.MasterClientId), id, "RPC_LeaveLobby_Kick_Remote", RpcTarget.AllViaServer, id);
            Game.Until(() => PhotonNetwork.OfflineMode && PhotonNetwork.InRoom && Own != null, 600, "kicked: offline in a new offline room");
            Assert.Equal(1, raum.PlayerCount);
            Assert.Equal("MainMenuAfterStart", Game.Scene);

            Engine.Frames(2); // the new hub's first frame resets the input
            Klicken.Auf(GameObject.Find("Join")); // offline it goes online
            Game.Until(() => !PhotonNetwork.OfflineMode && PhotonNetwork.InRoom && Own != null, 600, "online again in an own room");
        }

        /// <summary>The master opens the room (visibility button), another player joins with his player object and name.</summary>
        internal static (Photon.Realtime.Player gast, GameObject obj) GuestJoins()
        {
            Lobby.SichtbarObj.GetComponent<Button>().onClick.Invoke();
            var gast = PhotonNetwork.StandIn.AddRemotePlayer("Gast");
            var obj = PhotonNetwork.StandIn.Instantiate(gast, "EigenePreFabs/Spieler_Alle", Vector3.zero, Quaternion.identity);
            PhotonNetwork.StandIn.RemoteRpc(gast, obj.GetComponent<PhotonView>().ViewID, "RPC_NamenAnpassen", RpcTarget.AllBufferedViaServer, "Gast");
            return (gast, obj);
        }

        [Fact]
        public void J7_the_master_kicks_a_joined_player_from_the_players_list()
        {
            GoOnline();
            var (gast, obj) = GuestJoins();
            var overlay = GameObject.Find("JoinOverlayObj").GetComponent<JoinOverlay>();
            Game.Until(() => overlay.transform.GetChild(0).gameObject.activeSelf && overlay.EinzublendenderStreamerTXT.text == "Gast", 200, "the joined player is shown");

            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            var kick = Object.FindObjectOfType<MitspielerKick>();
            Assert.Equal(new[] { true, true, false }, kick.Slots.Take(3).Select(s => s.activeSelf));
            Assert.Equal("Gast", kick.Slots[1].GetComponent<Text>().text);
            Assert.False(kick.Slots[0].transform.GetChild(0).gameObject.activeSelf, "the master is not offered to kick himself");

            kick.Slots[1].transform.GetChild(0).GetComponent<Button>().onClick.Invoke();
            int id = obj.GetComponent<PhotonView>().ViewID;
            Assert.Contains(PhotonNetwork.StandIn.SentRpcs, r => r.method == "RPC_LeaveLobby_Kick_Remote" && r.viewId == id && (int)r.args[0] == id);
            PhotonNetwork.StandIn.RemovePlayer(gast);
            Game.Until(() => !kick.Slots[1].activeSelf, 20, "the kicked player leaves the list");
        }

        [Fact]
        public void J7_the_mission_waits_until_all_players_are_ready()
        {
            GoOnline();
            var (gast, _) = GuestJoins();
            PhotonNetwork.LoadLevel("Haus1");
            Game.Until(() => Game.Scene == "Haus1", 10);
            var warten = Object.FindObjectOfType<WarteAufSpieler>();
            Game.Until(() => warten.Ready_Spieler_1, 100, "the own player reports ready");
            Assert.Equal("Stretford Isle", GameObject.Find("LevelName").GetComponent<Text>().text);
            Assert.False(warten.Obj_Spieler_3.activeSelf);
            Assert.False(warten.SkipText.activeSelf);

            PhotonNetwork.StandIn.RemoteRpc(gast, warten.GetComponent<PhotonView>().ViewID, "RPC_SpielerReady", RpcTarget.AllViaServer, "Gast");
            Game.Until(() => warten.SkipText.activeSelf, 10, "all ready: the skip hint is shown");
            Assert.True(warten.Obj_Spieler_2.transform.GetChild(0).gameObject.activeSelf);
            Input.Tap(KeyCode.Space);
            Game.Until(() => !warten.gameObject.activeSelf, 3, "Space closes the waiting screen");
        }

        [Fact]
        public void J7_a_player_who_comes_in_while_the_mission_waits_is_waited_for_too()
        {
            GoOnline();
            Lobby.SichtbarObj.GetComponent<Button>().onClick.Invoke();
            var gast = PhotonNetwork.StandIn.AddRemotePlayer("Gast");
            PhotonNetwork.LoadLevel("Haus1");
            Game.Until(() => Game.Scene == "Haus1", 10);
            var warten = Object.FindObjectOfType<WarteAufSpieler>();
            Game.Until(() => warten.SkipText.activeSelf, 100, "alone, the own player is all the mission waits for");
            Assert.False(warten.Obj_Spieler_2.activeSelf);

            PhotonNetwork.StandIn.Instantiate(gast, "EigenePreFabs/Spieler_Alle", Vector3.zero, Quaternion.identity);
            Game.Until(() => warten.Obj_Spieler_2.activeSelf, 20, "the guest's row is shown");
            Engine.Frames(5);
            Assert.False(warten.SkipText.activeSelf, "the mission waits for the guest");
        }
    }
}
