using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J11_PaintTheCar
    {
        static void Farbe(AutoFarbe laden, int nummer)
        {
            laden.AutoFarbeUI.GetComponentsInChildren<Transform>(true).First(t => t.name == "Farbe_" + nummer)
                .Find("Knopf").GetComponent<Button>().onClick.Invoke();
            Engine.Frame();
        }

        static string Lack() => GameObject.Find("Karosserie").GetComponent<MeshRenderer>().sharedMaterial.name;

        [Fact]
        public void J11_a_bought_colour_is_applied_to_the_car_and_saved()
        {
            var spieler = Laden.Online(("Geld", "500"), ("AnzahlDosen", "1"));
            var auto = Object.FindObjectsOfType<AutoInventar>().Single();
            var dosen = auto.Obj_Inventar[auto.StartPos_Dosen].gameObject;
            Assert.True(dosen.activeSelf, "the spray cans lie in the trunk");
            Laden.Anklicken(spieler, dosen);
            var laden = GameObject.Find("Autofarbe").GetComponent<AutoFarbe>();
            Assert.True(laden.AutoFarbeUI.activeSelf, "the cans open the paint shop");
            Engine.Frame();
            Assert.True(laden.transform.GetChild(1).GetComponent<Camera>().enabled, "its camera shows the car");

            Farbe(laden, 2);   // 250
            Farbe(laden, 3);   // 300: too dear
            Assert.StartsWith("Autolack_2", Lack());
            Assert.StartsWith("Autolack_2", GameObject.Find("Kofferraum").GetComponent<MeshRenderer>().sharedMaterial.name);
            Assert.Equal(250, spieler.GetComponent<Spieler>().Kontostand);
            Assert.Equal("250", DataToSave.Load("Geld", null));
            Assert.Equal("1", DataToSave.Load("Autofarbe_Gekauft_2", "0"));
            Assert.Equal("0", DataToSave.Load("Autofarbe_Gekauft_3", "0"));
            Assert.Equal("0", laden.Farbe_2_GO_Preis.GetComponent<Text>().text);

            Laden.NachNeustartOnline();
            Assert.StartsWith("Autolack_2", Lack());
        }
    }
}
