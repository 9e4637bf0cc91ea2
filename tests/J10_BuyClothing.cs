using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J10_BuyClothing
    {
        static void Kleid(KleidungKaufen laden, int nummer)
        {
            laden.KaufenBuchUI.GetComponentsInChildren<Transform>(true).First(t => t.name == "Outfit_" + nummer)
                .Find("Knopf").GetComponent<Button>().onClick.Invoke();
            Engine.Frames(10);
        }

        [Fact]
        public void J10_a_bought_outfit_is_worn_and_saved_and_an_owned_one_costs_nothing()
        {
            var spieler = Laden.Online(("Geld", "500"), ("AnzahlModeheft", "1"));
            var auto = Object.FindObjectsOfType<AutoInventar>().Single();
            var modeheft = auto.Obj_Inventar[auto.StartPos_Modeheft].gameObject;
            Assert.True(modeheft.activeSelf, "the fashion magazine lies in the trunk");
            Laden.Anklicken(spieler, modeheft);
            var laden = GameObject.Find("Kleidung").GetComponent<KleidungKaufen>();
            Assert.True(laden.KaufenBuchUI.activeSelf, "the magazine opens the clothing shop");
            Engine.Frame();
            var symbol = laden.KaufenBuchUI.GetComponentInChildren<GeschlechtUI>();
            Assert.True(symbol.W_aktiv.activeSelf && !symbol.W_passiv.activeSelf && symbol.M_passiv.activeSelf && !symbol.M_aktiv.activeSelf,
                "the gender symbol shows the woman of the default top, the man faded");
            Assert.Equal(0.2f, symbol.M_passiv.GetComponent<RawImage>().color.a, 3);

            Kleid(laden, 3);   // the jacket, 130
            var steuerung = spieler.GetComponent<Steuerrung>();
            Assert.Equal("Jacke", steuerung.Kleidung);
            Assert.True(steuerung.Outfit.transform.GetChild(2).gameObject.activeSelf, "the jacket is worn");
            Assert.False(steuerung.Outfit_W.transform.GetChild(0).gameObject.activeSelf, "the default top is taken off");
            Assert.Equal("1", DataToSave.Load("Outfit_Gekauft_3", "0"));
            Assert.Equal("Jacke", DataToSave.Load("Outfit", ""));
            Assert.Equal(370, spieler.GetComponent<Spieler>().Kontostand);
            Assert.True(symbol.M_aktiv.activeSelf && !symbol.W_aktiv.activeSelf, "the open window's symbol turns to the man");
            Assert.Equal("Outfit_3", symbol.M_aktiv.GetComponent<RawImage>().texture.name);

            Kleid(laden, 1);   // the blue shirt, 110
            Kleid(laden, 3);   // the jacket again: owned
            Kleid(laden, 20);  // 300: too dear
            Assert.Equal(260, spieler.GetComponent<Spieler>().Kontostand);
            Assert.Equal("Jacke", DataToSave.Load("Outfit", ""));
            Assert.Equal("0", DataToSave.Load("Outfit_Gekauft_20", "0"));
            Assert.False(laden.Kaufen_24.transform.parent.Find("Knopf").gameObject.activeSelf, "the coats are sold from level 5 on");
            Assert.True(steuerung.Outfit.transform.GetChild(2).gameObject.activeSelf);
            Assert.Equal(laden.imBesitz, laden.Kaufen_1.GetComponent<Text>().text);
            Assert.Equal(laden.Benutzt, laden.Kaufen_3.GetComponent<Text>().text);
        }
    }
}
