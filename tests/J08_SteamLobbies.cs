using System.Collections.Generic;
using System.Linq;
using Photon.Pun;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J08_SteamLobbies
    {
        static Dictionary<string, string> Daten(ulong host, string raum, string sichtbar, string version) => new Dictionary<string, string>
        {
            ["name"] = "Host" + host % 1000, ["RName"] = raum, ["SichtBar"] = sichtbar, ["Steam_ID_Host"] = host.ToString(),
            ["Steam_Offen"] = "auf", ["Game_VersionsNummer"] = version, ["region"] = "eu",
        };

        [Fact]
        public void J8_the_steam_lobby_is_created_listed_with_version_and_friends_filter_made_visible_and_joined()
        {
            J07_GoOnline.GoOnline();
            var lobby = J07_GoOnline.Lobby;
            Engine.Frames(2);
            var eigene = new CSteamID(lobby.current_lobbyID);
            string Daten_(string key) => SteamMatchmaking.GetLobbyData(eigene, key);
            Assert.Equal(new[] { "Player", PhotonNetwork.CurrentRoom.Name, "nein", SteamStandIn.DefaultId.ToString(), "zu", Application.version, "eu" },
                new[] { "name", "RName", "SichtBar", "Steam_ID_Host", "Steam_Offen", "Game_VersionsNummer", "region" }.Select(Daten_));
            Assert.Null(GameObject.Find("SteamVerbindungstest"));
            var entwickler = Object.FindObjectsOfType<GameObject>(true).Single(g => g.name == "EntwicklerMenu");
            Assert.False(entwickler.activeSelf, "the local Steam id is not on the allow-list");
            Object.FindObjectOfType<SteamIDChecker>().CheckIDs("76561198000000042");
            Engine.Frame(); // back from the server
            Assert.True(entwickler.activeSelf);

            ulong freund = 76561198000000101, fremd = 76561198000000102;
            SteamStandIn.AddFriend(freund);
            SteamStandIn.AddLobby(freund, data: Daten(freund, "111111", "mitte", Application.version));
            SteamStandIn.AddLobby(fremd, data: Daten(fremd, "222222", "ja", "0.9"));
            SteamStandIn.AddLobby(fremd, data: Daten(fremd, "333333", "mitte", Application.version));
            PhotonNetwork.StandIn.AddRoom("111111", "Host101", 6);
            Klicken.Auf(GameObject.Find("Join")); // opens the join menu and asks Steam for the lobbies
            string Liste() => string.Join(" ", lobby.UI_RoomList.GetComponentsInChildren<SteamGUI_Aussehen_Anpassen>()
                .Select(e => e.transform.GetChild(5).GetComponent<Text>().text + (e.transform.GetChild(6).gameObject.activeSelf ? "+" : "-")));
            Assert.Equal("111111+ 222222-", Liste()); // friends-only lobby of a stranger hidden; other version not joinable
            var eigen = lobby.EigeneLobbyObj.transform;
            Assert.Equal((PhotonNetwork.CurrentRoom.Name, Application.version, "1/6"),
                (eigen.GetChild(5).GetComponent<Text>().text, eigen.GetChild(10).GetComponent<Text>().text, eigen.GetChild(8).GetComponent<Text>().text));

            var sichtbar = lobby.SichtbarObj.GetComponent<SteamStichtbarButton>();
            foreach (var (stufe, offen) in new[] { ("mitte", true), ("ja", true), ("nein", false) })
            {
                lobby.SichtbarObj.GetComponent<Button>().onClick.Invoke();
                Assert.Equal((stufe, offen ? "auf" : "zu", offen), (Daten_("SichtBar"), Daten_("Steam_Offen"), PhotonNetwork.CurrentRoom.IsOpen));
            }
            Assert.True(sichtbar.Aus.activeSelf);
            lobby.MissionStarten();
            Assert.False(PhotonNetwork.CurrentRoom.IsVisible);
            GameObject.Find("Fazit").transform.GetChild(0).gameObject.SetActive(true); // the summary back from the mission
            Assert.True(PhotonNetwork.CurrentRoom.IsOpen && PhotonNetwork.CurrentRoom.IsVisible, "the lobby is open again");

            lobby.FreundeLobbiesButton.GetComponent<Button>().onClick.Invoke();
            Engine.Frames(2);
            Assert.Equal("111111+", Liste());
            Color Farbe(GameObject knopf) => knopf.GetComponent<Image>().color;
            Assert.Equal((Color.white, Color.gray), (Farbe(lobby.FreundeLobbiesButton), Farbe(lobby.AlleLobbiesButton)));
            lobby.AlleLobbiesButton.GetComponent<Button>().onClick.Invoke();
            Engine.Frames(2);
            Assert.Equal((Color.gray, Color.white), (Farbe(lobby.FreundeLobbiesButton), Farbe(lobby.AlleLobbiesButton)));
            var eintrag = lobby.UI_RoomList.GetComponentsInChildren<SteamJoinButton>().Single(b => b.RaumNameButton == "111111");
            eintrag.GetComponent<Button>().onClick.Invoke();
            Game.Until(() => PhotonNetwork.CurrentRoom?.Name == "111111" && J07_GoOnline.Own != null, 600, "the friend's room is joined via Steam");
            Assert.Equal(eintrag.lobbyID.m_SteamID, lobby.current_lobbyID);
            Assert.Equal(2, SteamMatchmaking.GetNumLobbyMembers(eintrag.lobbyID));
            Assert.Equal(0, SteamMatchmaking.GetNumLobbyMembers(eigene));
        }

        [Fact]
        public void J8_a_lobby_in_another_region_is_joined_in_that_region()
        {
            J07_GoOnline.GoOnline();
            var lobby = J07_GoOnline.Lobby;
            Engine.Frames(2);
            ulong freund = 76561198000000101;
            var daten = Daten(freund, "111111", "ja", Application.version);
            daten["region"] = "us";
            SteamStandIn.AddLobby(freund, data: daten);
            PhotonNetwork.StandIn.AddRoom("111111", "Host101", 6);
            Klicken.Auf(GameObject.Find("Join"));
            Engine.Frames(2);
            lobby.UI_RoomList.GetComponentsInChildren<SteamJoinButton>().Single(b => b.RaumNameButton == "111111").GetComponent<Button>().onClick.Invoke();
            Game.Until(() => PhotonNetwork.CurrentRoom?.Name == "111111" && J07_GoOnline.Own != null, 1200, "the room is joined in its region");
            Assert.Equal(("us", false), (PhotonNetwork.CloudRegion, PhotonNetwork.OfflineMode));
        }
    }
}
