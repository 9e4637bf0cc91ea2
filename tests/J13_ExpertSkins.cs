using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J13_ExpertSkins
    {
        static bool Experte(GameObject item) => item.transform.Find("Experte").gameObject.activeSelf && !item.transform.Find("Standard").gameObject.activeSelf;

        [Fact]
        public void J13_an_expert_skin_button_saves_the_tier_and_the_drawn_item_shows_that_skin()
        {
            var inventar = Laden.Online().GetComponent<SteuerungInventar>();
            Input.Tap(KeyCode.J);
            Engine.Frames(2);
            var knopf = GameObject.Find("Experte_EMF_1");
            Assert.NotNull(knopf);   // the journal is open

            knopf.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("1", DataToSave.Load("Experte_EMF", "0"));
            var status = GameObject.Find("ExpertenStatus").GetComponent<ExpertenStatusObserver>();
            Assert.Equal(status.Aktiv, status.Bild_Aktiv_Journal_EMF.GetComponent<RawImage>().color);

            inventar.Ego_EMF.SetActive(true);   // the player draws the EMF (as SteuerungInventar does)
            Engine.Frame(); // what the others see comes back from the server
            Assert.True(Experte(inventar.Ego_EMF), "the EMF in hand shows the expert skin");
            Assert.True(Experte(inventar.Außen_EMF), "and so does the EMF the others see");

            knopf.GetComponent<Button>().onClick.Invoke();   // pressed again: back to the standard skin
            inventar.Ego_EMF.SetActive(false);
            inventar.Ego_EMF.SetActive(true);
            Assert.Equal("0", DataToSave.Load("Experte_EMF", "0"));
            Assert.False(Experte(inventar.Ego_EMF));

            GameObject.Find("Experte_Flinte_2").GetComponent<Button>().onClick.Invoke();   // the shotgun's second expert skin
            Assert.Equal("2", DataToSave.Load("Experte_Flinte", "0"));
            Assert.Equal((status.Inaktiv, status.Aktiv), (status.Bild_Aktiv_Journal_Flinte.GetComponent<RawImage>().color, status.Bild_Aktiv_Journal_Flinte_2.GetComponent<RawImage>().color));
            inventar.Ego_Flinte.SetActive(true);
            Engine.Frame();
            foreach (var flinte in new[] { inventar.Ego_Flinte, inventar.Außen_Flinte })
                Assert.True(flinte.transform.Find("Experte_2").gameObject.activeSelf && !flinte.transform.Find("Experte").gameObject.activeSelf
                    && !flinte.transform.Find("Standard").gameObject.activeSelf, flinte.name + " shows the second expert skin");
        }
    }
}
