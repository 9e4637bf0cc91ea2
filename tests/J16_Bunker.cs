using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J16_Bunker
    {
        static Spieler ImHub(string geld, string xp = "1350") // level 10
        {
            Game.Boot("MainMenu", web: true);
            Engine.Frames(3);
            DataToSave.Save("XP", xp);
            DataToSave.Save("Geld", geld);
            DataToSave.Save("Experte_Geist", "30");
            Engine.Frames(300); // the main menu settles (the role names translated, the role list reset)
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            Engine.Frames(5);
            return Klicken.Spieler.GetComponent<Spieler>();
        }

        static GameObject InRaum(string raum, string was) => GameObject.Find(raum).transform.Find(was).gameObject;

        [Fact]
        public void J16_the_bunker_bought_from_Billy_gets_furnished_rooms_pinboard_prayer_corner_alarm_and_interview_corner()
        {
            var spieler = ImHub(geld: "2400");
            Assert.Null(GameObject.Find("LvLStartBunker"));
            Klicken.Auf(GameObject.Find("Billy_Bunkerkauf"));
            Assert.Equal((400, "400", "1"), (spieler.Kontostand, DataToSave.Load("Geld", ""), DataToSave.Load("BunkerGekauft", "")));
            Assert.NotNull(GameObject.Find("LvLStartBunker"));
            Assert.Null(GameObject.Find("LvLStart1"));
            DataToSave.Save("Rollenfreigeschaltet_Arzt", "1"); // the doctor, unlocked on an earlier start and chosen in the journal
            var rollen = GameObject.Find("RollenTracker").GetComponent<RollenTracker>();
            rollen.RollenLaden();
            rollen.DropDown_Rollen.value = 1;
            spieler.gestorbenGebetsEcke = true;                           // died on the last mission

            var raum = GameObject.Find("Bunkerraum_1").GetComponent<BunkerRaum>();
            Game.Until(() => raum.Besitzer == spieler.gameObject, 300, "the player gets the first room");
            Game.Until(() => raum.Bett_1.activeSelf, 10, "the room shows the player's furniture");
            Klicken.Auf(InRaum("Bunkerraum_1", "Bunkerheft"));
            var shop = GameObject.Find("KaufenBunkerRaum").GetComponent<KaufenBunkerraum>();
            Assert.True(shop.transform.GetChild(0).gameObject.activeSelf, "the room magazine opens the furniture shop");
            Assert.Equal("300,-", shop.Preis_Bett_2_Obj.GetComponent<Text>().text);
            shop.Kaufen_button_Bett_2_Obj.GetComponent<Button>().onClick.Invoke();
            Assert.Equal((100, "1", "1", "0"), (spieler.Kontostand, DataToSave.Load("Besitz_Bett_2", ""), DataToSave.Load("Aktiv_Bett_2", ""), DataToSave.Load("Aktiv_Bett_1", "")));
            Game.Until(() => raum.Bett_2.activeSelf && !raum.Bett_1.activeSelf, 300, "the new bed replaces the old one");

            var pinnwand = raum.PinnwandObj.GetComponent<PinnwandStats>();
            Game.Until(() => pinnwand.ExpertenTextObj.GetComponent<TextMeshPro>().text == "Spirit expert\n", 900, "the pinboard names the expert title");
            Assert.True(pinnwand.Arbeitsraum.transform.GetChild(0).gameObject.activeSelf, "the doctor's workroom is shown");
            Assert.Equal("Doctors treatment room", pinnwand.TürSchildArbeitsraum.GetComponent<TextMeshPro>().text);
            var gebet = GameObject.Find("GebetseckeFotos").GetComponent<BunkerGebetsEcke>();
            Assert.True(gebet.Bild1.activeSelf, "the dead player's photo is in the prayer corner");
            Assert.Equal(spieler.Spielername, gebet.Bild1.transform.GetChild(3).GetComponent<TextMeshPro>().text);

            var lautsprecher = GameObject.Find("Lautsprecher1").GetComponent<AudioSource>();
            Klicken.Auf(GameObject.Find("Alarm"));
            Assert.False(lautsprecher.isPlaying, "the alarm stays quiet while its catch is on");
            Klicken.Auf(GameObject.Find("AlarmSicherung"));
            Klicken.Auf(GameObject.Find("Alarm"));
            Assert.True(lautsprecher.isPlaying, "the alarm sounds");

            var stuhl = InRaum("Stuhl4", "HinsetzenObj").GetComponent<Hinsetzen>();
            Klicken.Auf(stuhl.gameObject);
            Assert.Equal(spieler.gameObject, stuhl.Hinsetzender);
            Assert.Equal(spieler.Spielername, stuhl.NameObj.text);
            Assert.Equal(stuhl.Position.transform.position, spieler.transform.position);
        }

        [Fact]
        public void Too_little_money_or_a_level_below_10_buys_neither_the_bunker_nor_furniture()
        {
            ImHub(geld: "2600", xp: "400"); // level 3
            Assert.Null(GameObject.Find("BillyBunkerKaufAlles")); // Billy offers no bunker below level 10

            var spieler = ImHub(geld: "1999");
            Klicken.Auf(GameObject.Find("Billy_Bunkerkauf"));
            Assert.Equal((1999, "1999", "0"), (spieler.Kontostand, DataToSave.Load("Geld", ""), DataToSave.Load("BunkerGekauft", "0")));
            Assert.True(GameObject.Find("BillyBunkerK").GetComponent<AudioSource>().isPlaying, "Billy says the money is short");
            Assert.Null(GameObject.Find("LvLStartBunker"));

            spieler = ImHub(geld: "2299");
            Klicken.Auf(GameObject.Find("Billy_Bunkerkauf"));
            Game.Until(() => GameObject.Find("Bunkerraum_1").GetComponent<BunkerRaum>().Besitzer != null, 300, "the player gets a room");
            Klicken.Auf(InRaum("Bunkerraum_1", "Bunkerheft"));
            GameObject.Find("KaufenBunkerRaum").GetComponent<KaufenBunkerraum>().Kaufen_button_Bett_2_Obj.GetComponent<Button>().onClick.Invoke();
            Assert.Equal((299, "0", "1"), (spieler.Kontostand, DataToSave.Load("Besitz_Bett_2", "0"), DataToSave.Load("Aktiv_Bett_1", "1")));
        }
    }
}
