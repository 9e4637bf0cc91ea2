using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J25_Items
    {
        [Fact]
        public void J25_in_the_house_an_item_is_taken_from_the_car_switched_to_dropped_and_returned_and_money_is_dropped_and_collected()
        {
            var spieler = Mission.Betreten(vorher: () => { DataToSave.Save("AnzahlTL", "1"); DataToSave.Save("Geld", "500"); }, web: true);
            var inv = spieler.GetComponent<SteuerungInventar>();
            var auto = GameObject.Find("AutoInventar").GetComponent<AutoInventar>();
            Game.Until(() => auto.Liste_Inventar_Auto_TL.Count == 1, 200, "the owned flashlight lies in the trunk");
            Assert.True(auto.Obj_Inventar[0].gameObject.activeSelf);

            var vorDemAuto = new Vector3(0, 0, -1.5f);
            spieler.transform.position = auto.Obj_Inventar[0].position + vorDemAuto - new Vector3(0, 1.7f, 0);
            Mission.Zielen(spieler, auto.Obj_Inventar[0].position);
            var hover = spieler.GetComponent<HoverTextSchrift>();
            Game.Until(() => hover.AktuellerText != null, 100, "looking at it shows its name");
            Assert.Equal("flashlight", hover.AktuellerText.GetComponent<TMPro.TextMeshPro>().text);
            Mission.Klicken(spieler, auto.Obj_Inventar[0].position, vorDemAuto);
            Assert.Equal(new[] { "Taschenlampe" }, inv.Inventar);
            Assert.Empty(auto.Liste_Inventar_Auto_TL);
            Assert.False(auto.Obj_Inventar[0].gameObject.activeSelf, "the car shows it gone");

            Input.Tap(KeyCode.Alpha1);
            Engine.Frames(2);
            Assert.Equal(1, inv.Aktiver_Inventarslot);
            Assert.True(inv.Ego_Taschenlampe.activeSelf && inv.Außen_Taschenlampe.activeSelf, "in hand");
            Input.Tap(KeyCode.Alpha2);
            Engine.Frames(2);
            Assert.Equal(0, inv.Aktiver_Inventarslot); // an empty slot means empty hands
            Assert.False(inv.Ego_Taschenlampe.activeSelf);
            Input.mouseScrollDelta = new Vector2(0, 1);
            Engine.Frame();
            Input.mouseScrollDelta = Vector2.zero;
            Engine.Frame();
            Assert.Equal(1, inv.Aktiver_Inventarslot);

            Input.Tap(KeyCode.G);
            Engine.Frames(3);
            Assert.Empty(inv.Inventar);
            var drop = GameObject.FindGameObjectsWithTag("Drop").Single();
            Assert.Equal("Taschenlampe", drop.name);

            // put into the trunk, it goes back into the car
            var kofferraum = GameObject.Find("KofferraumZone");
            drop.transform.position = kofferraum.transform.position;
            Engine.Frames(5);
            Assert.Single(auto.Liste_Inventar_Auto_TL);
            Assert.True(drop == null, "the drop is gone");

            var geld = spieler.GetComponent<Spieler>();
            Input.Tap(KeyCode.B);
            Engine.Frames(3);
            Assert.Equal(400, geld.Kontostand);
            Assert.Equal("400", DataToSave.Load("Geld", ""));
            var geldDrop = GameObject.Find("GeldDrop");
            Assert.Equal(100, geldDrop.GetComponent<Drop>().Munition);
            Engine.Frames(50);
            Mission.Klicken(spieler, geldDrop.transform.position, new Vector3(0, 1.7f, -1.5f));
            Assert.Equal(500, geld.Kontostand);
            Assert.Equal("500", DataToSave.Load("Geld", ""));
            Engine.Frames(2);
            Assert.True(geldDrop == null, "the money is picked up");
        }

        [Fact]
        public void J25_the_trunk_takes_back_a_full_salt_but_not_a_used_one()
        {
            var spieler = Mission.Betreten(vorher: () => DataToSave.Save("AnzahlSalz", "2"));
            var auto = GameObject.Find("AutoInventar").GetComponent<AutoInventar>();
            var kofferraum = GameObject.Find("KofferraumZone");
            Game.Until(() => auto.Liste_Inventar_Auto_Salz.Count == 2, 200, "the owned salt lies in the trunk");
            Mission.Klicken(spieler, auto.Obj_Inventar[19].position, new Vector3(0, 0, -1.5f)); // the trunk's salt places start at 18
            Input.Tap(KeyCode.Alpha1);
            Engine.Frames(2);
            Mission.Zielen(spieler, spieler.transform.position + new Vector3(0, 0, 1.5f));
            Input.Tap(KeyCode.Mouse1); // one pile on the floor: two of three left
            Engine.Frames(60);
            Input.Tap(KeyCode.G);
            Engine.Frames(3);
            var salz = GameObject.FindGameObjectsWithTag("Drop").Single(d => d.name == "Salz");
            Assert.Equal((2, 3), (salz.GetComponent<Drop>().Munition, salz.GetComponent<Drop>().Maxmunition));

            salz.transform.position = kofferraum.transform.position;
            Engine.Frames(60);
            Assert.Single(auto.Liste_Inventar_Auto_Salz);
            Assert.True(salz != null, "a used salt stays in the trunk");

            salz.GetComponent<Drop>().DropAufladen(); // refilled where it lies, the trunk takes it at its next ask
            Engine.Frames(60);
            Assert.Equal(2, auto.Liste_Inventar_Auto_Salz.Count);
            Assert.True(salz == null, "a full one goes back into the car");
        }
    }
}
