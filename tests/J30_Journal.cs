using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J30_Journal
    {
        /// <summary>Goes online from the main menu: the hub with the own player.</summary>
        internal static void Online()
        {
            Game.Boot("MainMenu", web: true);
            Engine.Frames(3);
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart" && GameObject.FindWithTag("Player") != null, 600, "the hub with the player");
            Engine.Frames(2); // the hub's first frame: its controller cursor's Start resets the input (Input.ResetInputAxes)
        }

        static void Klick(Transform t, string pfad) { t.Find(pfad).GetComponent<Button>().onClick.Invoke(); Engine.Frame(); } // its RPC comes back from the server

        [Fact]
        public void J30_the_journal_opens_turns_pages_and_narrows_the_creatures_by_evidence_and_crosses()
        {
            Online();
            var buch = GameObject.Find("Buch").GetComponent<BuchNotizen>();
            var fenster = buch.transform.GetChild(0);
            var seiten = fenster.Find("Seiten").GetComponent<Demo>();
            var auswahl = buch.AuswahlGeist.GetComponent<Dropdown>();
            string[] Kreaturen() => auswahl.options.Select(o => o.text).ToArray();
            Game.Until(() => auswahl.options.Count > 20, 600, "the creature names are translated");

            Input.Tap(KeyCode.J);
            Engine.Frame();
            Assert.True(fenster.gameObject.activeSelf, "the journal key opens the journal");
            Assert.Equal("1 / 52", seiten.pages[0].GetComponentInChildren<Text>().text);
            Klick(fenster, "rechts");
            Assert.Equal("2 / 52", seiten.pages[1].GetComponentInChildren<Text>().text);
            Game.Until(() => buch.Toggle_EMF.activeSelf, 60, "the evidence page shows its marks");

            Klick(fenster, "Beweise/EMF");
            Klick(fenster, "Beweise/Fingerprint");
            Assert.Equal(new[] { "not selected", "Nightmare", "Poltergeist", "Buruburu" }, Kreaturen());
            Klick(fenster, "Lesezeichen/Nachtmahr/Ausblenden");
            Klick(fenster, "Beweise/Temp");
            Klick(fenster, "Beweise/Temp");
            Engine.Frame();
            Assert.True(buch.Temp_Strich.activeSelf, "a second click crosses the evidence out");
            Assert.Equal(new[] { "not selected", "Poltergeist" }, Kreaturen());

            auswahl.value = 1;
            Engine.Frame();
            Assert.Equal("Poltergeist", buch.GewählterGeist);
            Assert.Equal("Poltergeist", fenster.Find("Beweise/AuswahlAufSeite").GetComponent<Text>().text);

            Klick(fenster, "Lesezeichen/Geist");
            Game.Until(() => seiten.currentPage == 24, 60, "the bookmark turns to the creature's page");
            var geist = seiten.pages[24].transform.Find("Der Geist/Info/Eigenschaften");
            Assert.Equal("JA_Salz", geist.Find("Abwehr/Abwehr1/Bild").GetComponent<RawImage>().texture.name);
            Assert.True(geist.Find("Verhalten/Gesperrt/Experte_10").gameObject.activeSelf, "no expert: the behaviour is locked");
            Assert.Equal(Color.grey, fenster.Find("Lesezeichen/Geist").GetComponent<RawImage>().color);
            Input.Tap(KeyCode.J);
            Engine.Frame();
            Assert.False(fenster.gameObject.activeSelf, "the journal key closes it again");
        }
    }
}
