using Photon.Pun;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J17_Stats
    {
        static string Text(Transform seite, string name) => seite.Find(name).GetComponent<Text>().text;

        [Fact]
        public void J17_game_events_count_the_stats_page_shows_level_experts_and_kills_and_levels_unlock_achievements()
        {
            Game.Boot("MainMenu", web: true);
            Engine.Frames(3);
            foreach (var (key, wert) in new[] { ("XP", "700"), ("Experte_Demon", "35"), ("Experte_Geist", "12"), ("Kill_Demon", "3") })
                DataToSave.Save(key, wert);
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart" && GameObject.FindWithTag("Player") != null, 600, "online in the hub");
            Engine.Frames(2);
            Assert.Contains("Level_5", SteamStandIn.Achievements); // level 5 at 700 XP
            Assert.Contains("Level_2", SteamStandIn.Achievements);
            Assert.DoesNotContain("Level_6", SteamStandIn.Achievements);

            // Bob's doctor heals Anna twice: a game event that counts
            var ich = GameObject.FindWithTag("Player");
            PhotonNetwork.CurrentRoom.IsOpen = true;
            var bob = PhotonNetwork.StandIn.AddRemotePlayer("Bob");
            for (int i = 0; i < 2; i++)
                PhotonNetwork.StandIn.RemoteRpc(bob, ich.GetComponent<PhotonView>().ViewID, "RPC_Rollen_Buff_Anwenden", RpcTarget.AllViaServer, 1);
            Engine.Frames(2);
            Assert.Equal("2", DataToSave.Load("StatNew_14", "0"));

            Input.Tap(KeyCode.J); // the journal, its bookmark to the statistics page
            Engine.Frames(2);
            var fenster = GameObject.Find("Buch").transform.GetChild(0);
            fenster.Find("Lesezeichen/Statistik").GetComponent<Button>().onClick.Invoke();
            var seite = fenster.Find("Seiten").GetComponent<Demo>().pages[51].transform.Find("Statistik");
            Game.Until(() => seite.gameObject.activeInHierarchy, 60, "the bookmark turns to the statistics page");
            Assert.Equal("5", Text(seite, "Level_Text"));
            Assert.Equal("700", Text(seite, "XP_Text"));
            Assert.Equal("30 / 30", Text(seite, "Obj_Experte_Demon"));
            Assert.Equal("12 / 30", Text(seite, "Obj_Experte_Geist"));
            Assert.Equal("3", Text(seite, "Kill_Demon"));
            Assert.Equal("2", Text(seite, "MU_4"));
            Game.Until(() => Text(seite, "ExperteFuer_Obj") == "Demon\n", 200, "the page names the creatures the player is an expert for");
        }
    }
}
