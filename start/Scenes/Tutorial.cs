// The tutorial's task display (kept across scenes: its last tasks are in the house), the hub's
// trigger zones (trunk, driver's door, the zone that shows the shopping hint), the shopping list in the shop
// window, and the lighter on the player that the tutorial keeps full.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void HubPart_Tutorial()
        {
            var tutorial = GameObject.Find("Tutorial");
            if (tutorial == null)
            {
                tutorial = Obj("Tutorial");
                Add<DDOL>(tutorial); Add<deepl_integration>(tutorial);
                Add<Tutorial>(tutorial, t =>
                {
                    t.AufgabeAufDisplay = Label("Aufgabe", tutorial);
                    t.HinweisBG = Obj("HinweisBG", tutorial, active: false);
                    t.HinweisAufDisplay = Label("Hinweis", t.HinweisBG);
                    t.Anim = Add<Animator>(tutorial);
                });
            }
            var kofferraum = Obj("GeheZumKofferraum");
            kofferraum.transform.position = new Vector3(0, 1, -3);
            var fahrertuer = Obj("GeheZurFahrertür");
            fahrertuer.transform.position = new Vector3(2, 1, -1);
            foreach (var zone in new[] { kofferraum, fahrertuer })
            {
                Add<BoxCollider>(zone, b => { b.isTrigger = true; b.size = new Vector3(2, 2, 2); });
                Add<GeheZumKofferraum>(zone);
            }
            var hinweis = Obj("HinweisLaden", active: false);
            var hinweisVorher = Obj("HinweisKofferraum");
            var zoneLaden = Obj("TutorialZoneLaden");
            zoneLaden.transform.position = new Vector3(0, 1, -6); // past the trunk, seen from the spawn point
            Add<BoxCollider>(zoneLaden, b => { b.isTrigger = true; b.size = new Vector3(2, 2, 2); });
            Add<Tutorial_Collider>(zoneLaden, c => { c.Einzublenden = hinweis; c.Auszublenden = hinweisVorher; c.ZielStufe = 2; });

            var fenster = GameObject.Find("Kaufen").transform.GetChild(0).gameObject;
            if (fenster.transform.Find("Einkaufsliste") != null) return; // the shop came along with the car
            var shop = GameObject.Find("Kaufen").GetComponent<Kaufen>(); // the shop of Shops.cs
            var liste = Obj("Einkaufsliste", fenster);
            var fertig = Obj("ListeFertig", liste, active: false);
            Add<Tutorial_Kaufen>(liste, k => { k.Einzukaufen = "Nüscht"; k.Tut = tutorial; k.Einzublenden = fertig; k.Auszublenden = Obj("ListeOffen", liste); });
            var zeilen = Obj("Zeilen", liste);
            foreach (var ware in new[] { "Taschenlampe", "EMF", "Thermo", "Benzin", "Feuerzeug" })
            {
                var zeile = Obj(ware, zeilen);
                Obj("Kaestchen", zeile);
                Add<Tutorial_Kaufen>(zeile, k => { k.Einzukaufen = ware; k.Shop = shop.gameObject; k.Tut = tutorial; k.TM = Add<TextMeshPro>(zeile); });
            }
            Add<Tutorial_Kaufen>(Obj("LadenHinweis", fenster), k => { k.Einzukaufen = "Tut"; k.Tut = tutorial; });
        }

        static void PlayerPart_Tutorial(GameObject p)
        {
            var inv = p.GetComponent<SteuerungInventar>();
            if (inv.Ego_FZ == null) { inv.Ego_FZ = Obj("FeuerzeugInnen", p.transform.GetChild(1).Find("Hand").gameObject, active: false); Add<ObjektFunktion>(inv.Ego_FZ); }
        }
    }
}
