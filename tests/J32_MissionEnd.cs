using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J32_MissionEnd
    {
        /// <summary>Goes online and takes Billy's running job (a demon, rookie, reward 500, in Haus1); returns when the
        /// mission knows its creature and the journal has set itself up (it rebuilds its list 6 s after it starts).</summary>
        internal static fortschritt BillysAuftrag(string imAuto = null)
        {
            Game.Boot("MainMenu", web: true);
            Engine.Frames(3);
            DataToSave.Save("Geld", "1000");
            if (imAuto != null) J26_Equipment.ImAuto(imAuto);
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            var jobs = GameObject.Find("BillyLevelauswahl").GetComponent<BillyJobs>();
            Game.Until(() => jobs.Anzahl_Jobs != "", 300, "Billy has his jobs");
            Klicken.Auf(GameObject.Find("BillyAuftrag"));
            Input.Tap(KeyCode.Return);
            Game.Until(() => Game.Scene == "Haus1", 400, "Billy's job starts in Haus1");
            var fortschritt = GameObject.Find("Fortschritt").GetComponent<fortschritt>();
            Game.Until(() => fortschritt.GeistScan && fortschritt.Geist_Typ_Int == 6, 600, "the mission knows its creature");
            Game.Until(() => Time.time > 6.5f, 200, "the journal has set itself up");
            return fortschritt;
        }

        [Fact]
        public void J32_ending_Billys_job_brings_everyone_back_and_pays_evidence_creature_defeat_and_reward()
        {
            var fortschritt = BillysAuftrag();
            // the players mark the creature's evidence in the journal and choose the demon
            var buch = GameObject.Find("Buch").GetComponent<BuchNotizen>();
            var fenster = buch.transform.GetChild(0);
            Input.Tap(KeyCode.J);
            Engine.Frame();
            fenster.Find("rechts").GetComponent<Button>().onClick.Invoke();
            var f = fortschritt;
            foreach (var (hat, zeile) in new[] { (f.Geist_EMF, "EMF"), (f.Geist_EMF5, "EMF5"), (f.Geist_Temp, "Temp"), (f.Geist_Minus, "Minus"),
                         (f.Geist_BMelder, "BMelder"), (f.Geist_Ghostbox, "Ghostbox"), (f.Geist_Fingerprint, "Fingerprint"), (f.Geist_Orb, "Orb") })
                if (hat) { fenster.Find("Beweise/" + zeile).GetComponent<Button>().onClick.Invoke(); Engine.Frame(); }
            var auswahl = buch.AuswahlGeist.GetComponent<Dropdown>();
            auswahl.value = auswahl.options.FindIndex(o => o.text == "Demon");
            Engine.Frame(); // the choice comes back from the server
            Assert.Equal((6, "Demon"), (f.Spieler_Typ_Int, f.Spieler_Typ));
            Input.Tap(KeyCode.J);
            Engine.Frame();

            GameObject.FindWithTag("Geist").GetComponent<Geist>().HP = 0;
            Game.Until(() => f.GeistBesiegt, 60, "the creature is destroyed");
            Engine.Frames(30);
            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            var pause = GameObject.Find("PauseHUD").GetComponent<Pause>();
            pause.PauseChild.GetComponent<PauseHUD>().PausenMenu_Button_4.GetComponent<Button>().onClick.Invoke();
            Game.Until(() => Game.Scene == "Loading", 60, "ending the mission goes through the loading screen");
            Game.Until(() => Game.Scene == "MainMenuAfterStart" && f.FazitGezogen, 400, "back in the hub the summary is drawn");

            var fazit = GameObject.Find("Fazit").GetComponent<Fazit>();
            Assert.True(fazit.transform.GetChild(0).gameObject.activeSelf, "the summary is shown");
            Assert.Equal(("50", "100", "10"), (fazit.Ref_Typ.text, fazit.Ref_GeistErledigt.text, fazit.Ref_Orb.text));
            Assert.Equal("+ 500,- !", fazit.BillyEvent_Reward_Obj.GetComponent<Text>().text);
            int geld = 1000 + 8 * 10 + 50 + 100 + 500;
            Assert.Equal(geld.ToString(), DataToSave.Load("Geld", null));
            Assert.Equal(geld, Klicken.Spieler.GetComponent<Spieler>().Kontostand);
            Assert.Equal("130", DataToSave.Load("XP", null));   // first mission 50, demon 50, right creature 30
            Assert.Equal("1", DataToSave.Load("Stille Nacht", null));
        }
    }
}
