using UnityEngine;
using Xunit;

namespace Tests
{
    public class J15_BillysJobs
    {
        static BillyJobs ImHubBeiBilly(params string[] erledigt)
        {
            Game.Boot("MainMenu", web: true);
            Engine.Frames(3);
            foreach (var job in erledigt) DataToSave.Save(job, "1");
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            var jobs = GameObject.Find("BillyLevelauswahl").GetComponent<BillyJobs>();
            Game.Until(() => jobs.Anzahl_Jobs != "", 300, "Billy has asked the jobs server");
            return jobs;
        }

        [Fact]
        public void J15_Billy_offers_the_running_job_and_accepting_it_starts_that_mission_with_its_reward_and_forbidden_items()
        {
            var jobs = ImHubBeiBilly();
            Assert.Equal("1 / 2", jobs.Anzahl_Jobs);
            Klicken.Auf(GameObject.Find("BillyAuftrag"));
            Assert.True(GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject.activeSelf, "Billy's window opens");
            Game.Until(() => jobs.Event_Map_Obj.text != "", 60, "the job is shown");
            Assert.Equal("Stille Nacht", jobs.Event_Name_Obj.text);
            Assert.Equal("500,-", jobs.Event_Reward_Obj.text);
            Assert.Equal("Stretford Isle", jobs.Event_Map_Obj.text);
            Assert.Equal("Flashlight", jobs.Verbotenes_Item_Obj.text);

            Input.Tap(KeyCode.Return);
            Engine.Frames(2); // the start comes back from the server
            Assert.True(GameObject.Find("Billy").GetComponent<AudioSource>().isPlaying, "Billy says the job starts");
            Assert.Contains("FlashlightInnen", Klicken.Spieler.GetComponent<Spieler>().VerboteneItems);
            Game.Until(() => Game.Scene == "Loading", 120, "the loading screen comes first");
            Game.Until(() => Game.Scene == "Haus1", 300, "the job's house is loaded");
            var creator = GameObject.Find("GeistCreator").GetComponent<GeistCreator>();
            Assert.Equal((6, 1, "Haus1"), (creator.Typ, creator.SchwierigkeitsGrad, creator.Level));
            Assert.Equal(("Stille Nacht", 500), (creator.BillyEventName, creator.BillyEventReward));
            Assert.False(GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject.activeSelf, "Billy's window is closed in the house");
        }

        [Fact]
        public void Jobs_already_done_are_left_out_and_without_a_job_Billys_window_stays_shut()
        {
            var jobs = ImHubBeiBilly("Stille Nacht", "Kein Salz, keine Kreide");
            Assert.Equal("1 / 0", jobs.Anzahl_Jobs);
            Klicken.Auf(GameObject.Find("BillyAuftrag"));
            Assert.False(GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject.activeSelf);
            Input.Tap(KeyCode.Return);
            Engine.Frames(100);
            Assert.Equal("MainMenuAfterStart", Game.Scene);
        }
    }
}
