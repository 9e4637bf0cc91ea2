using System;
using System.IO;
using GameServer;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J18_OnlineEvents
    {
        static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

        /// <summary>A start through the intro to the main menu, the game's servers being the given one.</summary>
        static void Start(StandInServer server, bool sameFolder)
        {
            Game.Boot("Start2", web: true, sameFolder: sameFolder);
            Environment.SetEnvironmentVariable("GAME_WEB_BASE", server.BaseAddress);
            Game.Until(() => GameObject.Find("PressKey") != null, 300, "the intro asks for a key");
            Input.Tap(KeyCode.Space);
            Game.Until(() => Game.Scene == "MainMenu", 10);
        }

        [Fact]
        public void J18_the_servers_events_counter_creature_streamers_and_switches_reach_the_game_and_an_ended_event_pays_once()
        {
            var daten = Path.Combine(Path.GetTempPath(), "geister-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(daten);
            foreach (var datei in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "Data")))
                File.Copy(datei, Path.Combine(daten, Path.GetFileName(datei)));
            using var server = StandInServer.Start(0, daten);
            string ich = SteamStandIn.LocalUser.m_SteamID.ToString();

            Start(server, sameFolder: false);
            DataToSave.Save("SpielerName", "Anna");
            Engine.Frames(5);
            var meta = GameObject.Find("MetaEvents").GetComponent<MetaEvents>();
            Assert.True(meta.EventFindetJetztStatt, "the running event");
            Assert.True(meta.StartBildschirmEinbledung.activeSelf);
            Assert.Equal("3000,-", Text("Preis1"));
            Game.Until(() => meta.StartBildschirmEinbledung.transform.GetChild(4).GetComponent<Text>().text == "Kreaturenjagd", 200, "the event's name is shown");
            meta.RankingEvent(1, "Kill_Creature_Event", ""); // as the end of a mission enters a destroyed creature
            Game.Until(() => Text("Platz1") == "Anna", 100, "the ranking shows the entry");

            var zaehler = GameObject.Find("GlobalCreatureKillCount_Conn").GetComponent<GlobalCreatureKillCount_Conn>();
            zaehler.GlobalKillCount_EintragVornehmen();
            zaehler.GlobalKillCount_EintragVornehmen();
            Engine.Frames(2);
            zaehler.GlobalKillCount_Abrufen();
            Game.Until(() => Text("Gesamt") == "2", 10, "the global kill count is read back");
            Assert.Equal("2", Text("Monat"));

            Assert.Equal("34", GameObject.Find("Buch").GetComponent<SeasonalCreature>().Kreatur_ID);
            Assert.Equal("Krampus", GameObject.Find("Buch").GetComponent<BuchNotizen>().OR_String_SeasonalCreature);
            Assert.True(GameObject.Find("BunkerKaufSchild") != null, "the bunker is switched on");
            Assert.Null(GameObject.Find("BetaHinweis"));
            Assert.StartsWith("Anna (EN)", server.LastPlayerPost(ich)["SpielerName_Post"]);

            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "online in the hub");
            var banner = GameObject.Find("LiveOverlay").transform.GetChild(0);
            Game.Until(() => banner.gameObject.activeSelf, 400, "a streamer is shown");
            Assert.Equal("GhostHunterTV", banner.GetComponentInChildren<Text>().text);
            Assert.Equal("Anna (EN)", server.LastPlayerPost(ich)["SpielerName_Post"]);

            // the event ends: on the next start its prize is paid, once
            File.WriteAllText(Path.Combine(daten, "Event.txt"), "Kreaturenjagd*Kill_Creature_Event*today-30*today-1*1*0*1*3000*2000*1000*Wer die meisten Kreaturen vernichtet, gewinnt!**");
            Start(server, sameFolder: true);
            Game.Until(() => DataToSave.Load("Geld", "700") == "3700", 100, "the prize is paid");
            Assert.Equal("Kreaturenjagd (1)", DataToSave.Load("EventStats", ""));
            Start(server, sameFolder: true);
            Engine.Frames(100);
            Assert.Equal("3700", DataToSave.Load("Geld", "700"));
        }
    }
}
