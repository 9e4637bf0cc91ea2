using System;
using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J14_ChooseMission
    {
        static ZeitungLevelAuswahl ImHubMitZeitung()
        {
            Game.Boot("MainMenu", web: true);
            Engine.Frames(3);
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            var auswahl = GameObject.Find("Levelauswahl").GetComponent<ZeitungLevelAuswahl>();
            Game.Until(() => auswahl.ArtikelAussehenDurchgeführt, 600, "the newspaper's articles are written");
            Klicken.Auf(GameObject.Find("SP"));
            Assert.True(auswahl.LevelAuswahlBuchChild.activeSelf, "clicking the newspaper opens it");
            return auswahl;
        }

        static Photon.Pun.ZeitungArtikel[] Artikel(ZeitungLevelAuswahl auswahl) => auswahl.AlleArtikel.Select(a => a.GetComponent<Photon.Pun.ZeitungArtikel>()).ToArray();
        static void Waehlen(Photon.Pun.ZeitungArtikel artikel) => GameObject.Find(artikel.name + "_OL").GetComponent<Button>().onClick.Invoke();

        [Fact]
        public void J14_the_chosen_article_and_difficulty_start_that_house_with_that_creature_after_the_loading_screen()
        {
            var auswahl = ImHubMitZeitung();
            var artikel = Artikel(auswahl).First(a => a.Typ != 0);
            Assert.StartsWith("Haus", artikel.LevelName);
            Assert.NotEqual("", artikel.Überschrift.text);
            Assert.False(GameObject.Find("KreaturSpielen") != null, "playing the creature is offered only with other players");

            Waehlen(artikel);
            var schwierigkeit = auswahl.DiffAuswahl.GetComponentInChildren<Dropdown>();
            Game.Until(() => schwierigkeit.options.Count == 3, 300, "the difficulties are offered");
            schwierigkeit.value = 2;
            auswahl.GogogoOV.GetComponent<Button>().onClick.Invoke();

            Game.Until(() => Game.Scene == "Loading", 60, "the loading screen comes first");
            Game.Until(() => Game.Scene == artikel.LevelName, 300, "the chosen house is loaded");
            var creator = GameObject.Find("GeistCreator").GetComponent<GeistCreator>();
            Assert.Equal(artikel.Typ, creator.Typ);
            Assert.Equal(3, creator.SchwierigkeitsGrad);
            Assert.Equal(artikel.LevelName, creator.Level);

            var warten = UnityEngine.Object.FindObjectOfType<WarteAufSpieler>();
            Game.Until(() => warten.SkipText.activeSelf, 100, "the waiting screen offers to go on");
            Input.Tap(KeyCode.Space); // past the waiting screen, the newspaper is closed and the player walks
            Engine.Frames(3);
            Assert.False(auswahl.LevelAuswahlBuchChild.activeSelf, "the newspaper is closed in the house");
            var spieler = Haus.Spieler.transform;
            var vorher = spieler.position;
            Input.Press(KeyCode.W);
            Engine.Frames(30);
            Input.Release(KeyCode.W);
            Assert.True(Vector3.Distance(vorher, spieler.position) > 1, "W walks the player");
        }

        [Fact]
        public void An_article_without_a_creature_cannot_be_chosen_and_nothing_starts_without_a_choice()
        {
            var auswahl = ImHubMitZeitung();
            Waehlen(Artikel(auswahl).First(a => a.Typ == 0));
            Assert.Null(auswahl.AusgewählesOverlay);
            auswahl.GogogoOV.GetComponent<Button>().onClick.Invoke();
            Engine.Frames(30);
            Assert.Equal("MainMenuAfterStart", Game.Scene);
        }

        [Fact]
        public void The_admin_panel_opens_only_for_a_listed_Steam_id_and_the_admins_house_and_creature_win_when_chosen()
        {
            var auswahl = ImHubMitZeitung();
            var fenster = GameObject.Find("CreatureAdminPanel").transform.GetChild(0).gameObject;
            Engine.Frames(60);
            Assert.False(fenster.activeSelf, "not for an unlisted Steam id");
            Environment.SetEnvironmentVariable("GAME_STEAM_ID", "76561198000004711");
            try
            {
                Engine.Frames(60);
                Assert.True(fenster.activeSelf, "the admin panel opens for a listed Steam id");
                Waehlen(Artikel(auswahl).First(a => a.Typ != 0 && a.Typ != 26));
                fenster.transform.Find("AdminWahl").GetComponent<Toggle>().isOn = true;
                fenster.transform.Find("KreaturDrop").GetComponent<Dropdown>().value = 15; // Phantom
                fenster.transform.Find("MapDrop").GetComponent<Dropdown>().value = 1;      // Stretford Isle
                Engine.Frames(20);
                auswahl.GogogoOV.GetComponent<Button>().onClick.Invoke();
                Game.Until(() => Game.Scene == "Haus1", 400, "the admin's house is loaded");
                Assert.Equal(26, GameObject.Find("GeistCreator").GetComponent<GeistCreator>().Typ);
            }
            finally { Environment.SetEnvironmentVariable("GAME_STEAM_ID", null); }
        }
    }
}
