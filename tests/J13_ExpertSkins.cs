using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J13_ExpertSkins
    {
        static bool Experte(GameObject item) => item.transform.Find("Experte").gameObject.activeSelf && !item.transform.Find("Standard").gameObject.activeSelf;

        static void Taste(KeyCode taste) { Input.Tap(taste); Engine.Frames(2); }

        [Fact]
        public void J13_an_expert_skin_button_saves_the_tier_and_the_drawn_item_shows_that_skin()
        {
            var spieler = Laden.Online(("AnzahlEMF", "1"), ("AnzahlFlinten", "1"));
            var inventar = spieler.GetComponent<SteuerungInventar>();
            J26_Equipment.AusDemAuto(spieler, "EMF", "EMF");   // the EMF in slot 1, the shotgun in slot 2 (in hand)
            J26_Equipment.AusDemAuto(spieler, "Flinte", "Flinte");
            Taste(KeyCode.J);
            var knopf = GameObject.Find("Experte_EMF_1");
            Assert.NotNull(knopf);   // the journal is open

            knopf.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("1", DataToSave.Load("Experte_EMF", "0"));
            var status = GameObject.Find("ExpertenStatus").GetComponent<ExpertenStatusObserver>();
            Assert.Equal(status.Aktiv, status.Bild_Aktiv_Journal_EMF.GetComponent<RawImage>().color);
            GameObject.Find("Experte_Flinte_2").GetComponent<Button>().onClick.Invoke();   // the shotgun's second expert skin
            Assert.Equal("2", DataToSave.Load("Experte_Flinte", "0"));
            Assert.Equal((status.Inaktiv, status.Aktiv), (status.Bild_Aktiv_Journal_Flinte.GetComponent<RawImage>().color, status.Bild_Aktiv_Journal_Flinte_2.GetComponent<RawImage>().color));
            Taste(KeyCode.J);

            Taste(KeyCode.Alpha1);   // the player draws the EMF with its number key
            Assert.True(inventar.Ego_EMF.activeSelf && Experte(inventar.Ego_EMF), "the EMF in hand shows the expert skin");
            Assert.True(Experte(inventar.Außen_EMF), "and so does the EMF the others see");
            Taste(KeyCode.Alpha2);
            foreach (var flinte in new[] { inventar.Ego_Flinte, inventar.Außen_Flinte })
                Assert.True(flinte.transform.Find("Experte_2").gameObject.activeSelf && !flinte.transform.Find("Experte").gameObject.activeSelf
                    && !flinte.transform.Find("Standard").gameObject.activeSelf, flinte.name + " shows the second expert skin");

            Taste(KeyCode.J);
            knopf.GetComponent<Button>().onClick.Invoke();   // pressed again: back to the standard skin
            Assert.Equal("0", DataToSave.Load("Experte_EMF", "0"));
            Taste(KeyCode.J);
            Taste(KeyCode.Alpha1);
            Assert.True(inventar.Ego_EMF.activeSelf && !Experte(inventar.Ego_EMF));
        }
    }
}
