using System.Linq;
using Photon.Pun;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J19_Tutorial
    {
        [Fact]
        public void J19_on_a_first_start_the_tutorial_runs_zones_and_purchases_advance_it_and_skipping_it_is_saved()
        {
            Game.Boot("MainMenu", web: true);
            var tutorial = GameObject.Find("Tutorial").GetComponent<Tutorial>();
            Game.Until(() => tutorial.AufgabeAufDisplay.text == "Go to the trunk", 100, "the first task is shown");
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart" && GameObject.FindWithTag("Player") != null, 600, "online in the hub");
            var spieler = GameObject.FindWithTag("Player");

            // the player walks backwards (S) into the trunk's zone, then on into the zone of the shopping hint
            Engine.Frames(10);
            Input.Press(KeyCode.S);
            Game.Until(() => tutorial.AktuelleAufgabe == 2, 100, "walking into the trunk's zone does the first task");
            Assert.Equal(0, tutorial.Stufe); // not yet in the next zone
            Game.Until(() => tutorial.Stufe == 2, 100, "walking on into the shop's zone");
            Input.Release(KeyCode.S);
            Assert.True(GameObject.Find("HinweisLaden").activeSelf);
            Game.Until(() => tutorial.AufgabeAufDisplay.text == "Click on the magazine in the trunk", 100, "the next task is shown");

            // the player clicks the magazine in the trunk and in the shop the buy buttons of the tutorial's shopping list
            Laden.Anklicken(spieler, GameObject.Find("Heft"));
            var laden = GameObject.Find("Kaufen");
            var kaufen = laden.GetComponent<Kaufen>();
            Assert.True(laden.transform.GetChild(0).gameObject.activeSelf, "the magazine opens the shop");
            foreach (var ware in new[] { kaufen.TL, kaufen.EMF, kaufen.Thermo, kaufen.Benzin, kaufen.FZ })
            {
                ware.transform.Find("Knopf").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
                Engine.Frame();
            }
            Engine.Frames(2);
            Assert.Equal(new[] { 1, 2, 3, 8, 9, 6, 7 }, tutorial.Aufgaben_Erledigt);
            Assert.Equal(8, tutorial.AktuelleAufgabe); // one further per task done
            Game.Until(() => tutorial.AufgabeAufDisplay.text == "Buy an EMF device", 100, "the task display follows");
            var liste = laden.transform.Find("KaufenFenster/Einkaufsliste");
            Assert.Equal(FontStyles.Strikethrough, liste.Find("Zeilen/Taschenlampe").GetComponent<TextMeshPro>().fontStyle);
            Assert.True(liste.Find("ListeFertig").gameObject.activeSelf, "all five bought");
            Assert.Equal(4, tutorial.Stufe);
            int preise = new[] { kaufen.TL, kaufen.EMF, kaufen.Thermo, kaufen.Benzin, kaufen.FZ }.Sum(w => int.Parse(w.transform.GetChild(3).GetComponent<UnityEngine.UI.Text>().text));
            Assert.Equal(700 - preise, spieler.GetComponent<Spieler>().Kontostand); // the prices the shop shows

            Input.Tap(KeyCode.K);
            Engine.Frames(1);
            Assert.Equal("You skipped the tutorial.", tutorial.AufgabeAufDisplay.text);
            Assert.Equal("1", DataToSave.Load("Tutorial_Abgeschlossen", "0"));
            Game.Until(() => GameObject.Find("Tutorial") == null, 200, "the tutorial goes away");
            Game.Until(() => liste == null, 5, "and with it the shopping list");

            Game.Boot("Start2", sameFolder: true); // the next start
            Game.Until(() => GameObject.Find("PressKey") != null, 300, "the intro asks for a key");
            Input.Tap(KeyCode.Space);
            Game.Until(() => Game.Scene == "MainMenu", 10);
            Engine.Frames(2);
            Assert.Null(GameObject.Find("Tutorial"));
        }
    }
}
