using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J09_BuyEquipment
    {
        [Fact]
        public void J9_shop_buttons_fill_the_trunk_up_to_the_cap_refuse_too_little_money_and_save_the_rest()
        {
            var spieler = Laden.Online(("Geld", "800"));
            Laden.Anklicken(spieler, GameObject.Find("Heft"));
            var laden = GameObject.Find("Kaufen");
            Assert.True(laden.transform.GetChild(0).gameObject.activeSelf, "the magazine opens the shop");

            var kaufen = laden.GetComponent<Kaufen>();
            // a shotgun (250), a second one (only one fits the trunk), a katana (300), a second one (50 short)
            foreach (var ware in new[] { kaufen.Flinte, kaufen.Flinte, kaufen.Katana, kaufen.Katana })
            {
                ware.transform.Find("Knopf").GetComponent<Button>().onClick.Invoke();
                Engine.Frame();
            }

            var auto = Object.FindObjectsOfType<AutoInventar>().Single();
            Assert.Single(auto.Liste_Inventar_Auto_Flinte);
            Assert.Single(auto.Liste_Inventar_Auto_Katana);
            Assert.True(auto.Obj_Inventar[auto.StartPos_Katana].gameObject.activeSelf, "the katana lies in the trunk");
            Assert.False(auto.Obj_Inventar[auto.StartPos_Katana + 1].gameObject.activeSelf);
            Assert.Equal(250, spieler.GetComponent<Spieler>().Kontostand);
            Assert.Equal("250", DataToSave.Load("Geld", null));
            Assert.Equal("(1/1)", kaufen.Flinte.transform.Find("Anzahl").GetComponent<Text>().text);
            Assert.Equal("250.-", laden.transform.GetChild(0).Find("Kontostand").GetComponent<Text>().text);
        }
    }
}
