// J19 tutorial: the tutorial's task display (kept across scenes: its last tasks are in the house), the hub's
// trigger zones (trunk, driver's door, the zone that shows the shopping hint), the shopping list in the shop
// window, and the lighter on the player that the tutorial keeps full. Where the shop itself is not in the table
// yet, its wares with their prices.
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
            Add<BoxCollider>(zoneLaden, b => b.isTrigger = true);
            Add<Tutorial_Collider>(zoneLaden, c => { c.Einzublenden = hinweis; c.Auszublenden = hinweisVorher; c.ZielStufe = 2; });

            var fenster = GameObject.Find("Kaufen").transform.GetChild(0).gameObject;
            var shop = GameObject.Find("Kaufen").GetComponent<Kaufen>() ?? Laden(fenster);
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

        /// <summary>The shop's wares (child 3 of each holds its price) and the trunk they go to.</summary>
        static Kaufen Laden(GameObject fenster)
        {
            GameObject Ware(string name, int preis)
            {
                var w = Obj(name, fenster);
                for (int i = 0; i < 3; i++) Obj("Teil" + i, w);
                Label("Preis", w, preis.ToString());
                return w;
            }
            // the scene's trunk (view 13): the hub's car of the scene before may still stand, kept by AutoInventar
            var kofferraum = Photon.Pun.PhotonView.Find(13).GetComponent<AutoInventar>();
            if (kofferraum.Motor == null) // the car's engine and lights (the trunk switches them in the hub), the trunk's places
            {
                var auto = kofferraum.Auto = kofferraum.transform.parent.gameObject;
                Add<AudioSource>(kofferraum.Motor = Obj("Motor", auto));
                Add<Light>(kofferraum.Licht = Obj("Licht", auto));
                (kofferraum.Abblendlicht, kofferraum.Standlicht) = (Obj("Abblendlicht", auto), Obj("Standlicht", auto, active: false));
                kofferraum.Obj_Inventar = new Transform[75]; // the places of the wares in the trunk
                for (int i = 0; i < 75; i++) kofferraum.Obj_Inventar[i] = Obj("Platz" + i, kofferraum.gameObject, active: false).transform;
                var lampen = new GameObject[4];
                for (int i = 0; i < 4; i++)
                {
                    lampen[i] = Obj("LampeImKofferraum" + i, auto, active: false);
                    Add<Light>(lampen[i]); Add<UnityEngine.Rendering.HighDefinition.HDAdditionalLightData>(lampen[i]); Add<LichtSchattenUpdater>(lampen[i]);
                }
                (kofferraum.LampeImKofferraum_1, kofferraum.LampeImKofferraum_2, kofferraum.LampeImKofferraum_3, kofferraum.LampeImKofferraum_4) = (lampen[0], lampen[1], lampen[2], lampen[3]);
            }
            return Add<Kaufen>(fenster.transform.parent.gameObject, k =>
            {
                k.AutoInventar = kofferraum.gameObject;
                (k.Flinte, k.EMF, k.Thermo, k.TL, k.BMelder) = (Ware("Flinte", 300), Ware("EMF", 50), Ware("Thermo", 50), Ware("TL", 30), Ware("BMelder", 80));
                (k.Kreide, k.Salz, k.Schaufel, k.Benzin, k.FZ) = (Ware("Kreide", 20), Ware("Salz", 20), Ware("Schaufel", 60), Ware("Benzin", 40), Ware("FZ", 10));
                (k.Katana, k.ExoBuch, k.Radio, k.Weihwasser, k.Messer) = (Ware("Katana", 400), Ware("ExoBuch", 150), Ware("Radio", 120), Ware("Weihwasser", 90), Ware("Messer", 70));
                (k.Alk, k.Teppich, k.Dosen, k.Modeheft, k.Koffer) = (Ware("Alk", 30), Ware("Teppich", 200), Ware("Dosen", 250), Ware("Modeheft", 100), Ware("Koffer", 150));
            });
        }

        static void PlayerPart_Tutorial(GameObject p)
        {
            var inv = p.GetComponent<SteuerungInventar>();
            if (inv.Ego_FZ == null) { inv.Ego_FZ = Obj("FeuerzeugInnen", p.transform.GetChild(1).Find("Hand").gameObject, active: false); Add<ObjektFunktion>(inv.Ego_FZ); }
        }
    }
}
