// The hub's shops: the equipment magazine "Heft" (Kaufen) that fills the car's trunk (AutoInventar), the
// clothing magazine "ModeHeft" (KleidungKaufen) and the spray cans "Dosen" (AutoFarbe), which lie in the trunk
// once bought, and the expert skins in the journal (ExpertenSkinButton, ExpertenStatusObserver); on the player
// the outfit pieces (Steuerrung). The items' skins (ExpertenSkinChangeObjekt) are in PlayerItems.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>The equipment on sale: the item's name (AnzahlBesitz reads it), the Kaufen field and method, the price.</summary>
        static readonly (string name, string feld, int preis)[] Waren =
        {
            ("TL", "TL", 30), ("Flinte", "Flinte", 250), ("EMF", "EMF", 45), ("Thermo", "Thermo", 40), ("BMelder", "BMelder", 60),
            ("Kreide", "Kreide", 20), ("Salz", "Salz", 15), ("Schaufel", "Schaufel", 50), ("Benzin", "Benzin", 30), ("FZ", "FZ", 10),
            ("Katana", "Katana", 300), ("ExoBuch", "ExoBuch", 120), ("Radio", "Radio", 80), ("WW", "Weihwasser", 40), ("Messer", "Messer", 60),
            ("Alk", "Alk", 25), ("Teppich", "Teppich", 150), ("Dosen", "Dosen", 100), ("Modeheft", "Modeheft", 50), ("Koffer", "Koffer", 70),
        };

        /// <summary>The trunk's places (AutoInventar.Obj_Inventar from index 0 on): the name Klick knows each item by,
        /// how many places, and whether it lies in a box of its own (Klick reaches the trunk through the item's parent's parent).</summary>
        static readonly (string name, int plätze, bool kiste)[] Kofferraum =
        {
            ("Taschenlampe", 6, true), ("Flinte", 6, true), ("EMF", 6, true), ("Salz", 6, true), ("Thermo", 6, true), ("Kreide", 6, true),
            ("BMelder", 6, true), ("Schaufel", 3, true), ("Benzin", 1, true), ("Feuerzeug", 6, true), ("Katana", 3, false), ("ExoBuch", 1, false),
            ("Radio", 6, true), ("Weihwasser", 3, false), ("Messer", 3, false), ("Alk", 1, false), ("Teppich", 1, false), ("Dosen", 1, false),
            ("ModeHeft", 1, false), ("Koffer", 1, false), ("VideoCamera", 2, false), // the media kit: the case, then its cameras (Klick takes either through Nehme_Koffer)
        };

        static readonly string[] Kleider = { "Eins", "Zwei", "Drei", "Vier", "Fuenf", "Sechs", "Sieben", "Acht", "Neun", "Zehn", "Elf", "Zwoelf",
            "Dreizehn", "Vierzehn", "Fuenfzehn", "Sechzehn", "Siebzehn", "Achtzehn", "Neunzehn", "Zwanzig", "Einundzwanzig", "Zeiundzwanzig", "Dreiundzwanzig", "Vierundzwanzig" };

        static readonly string[] Experten = { "Flinte", "EMF", "Thermometer", "Taschenlampe", "BMelder", "Kreide", "Salz", "Schaufel", "Benzin", "Feuerzeug",
            "Katana", "ExoBuch", "Ghostbox", "Weihwasser", "Messer", "Sake", "Teppich", "Kamera", "Messer_2", "Flinte_2", "ExoBuch_2", "Flinte_3" };

        static void Setze(object ziel, string feld, object wert) => ziel.GetType().GetField(feld).SetValue(ziel, wert);

        static Button Knopf(string name, GameObject parent, object ziel, string methode)
        {
            var knopf = Add<Button>(Obj(name, parent));
            knopf.onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), ziel, methode));
            return knopf;
        }

        static GameObject Anklickbar(string name, GameObject parent, Vector3 pos)
        {
            var g = Obj(name, parent);
            g.transform.localPosition = pos;
            Add<BoxCollider>(g, c => c.size = new Vector3(0.3f, 0.3f, 0.3f));
            return g;
        }

        static void HubPart_Shops()
        {
            var auto = ShopAuto();
            ShopAusrüstung(auto);
            ShopKleidung();
            ShopAutofarbe(auto);
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenuAfterStart") ShopExpertenSkins();
        }

        /// <summary>Completes the car (what no other part of the table gave it yet): lights, engine, the trunk's places, the
        /// body that takes the paint.</summary>
        static GameObject ShopAuto()
        {
            var inventar = GameObject.Find("Auto").transform.GetChild(0).GetComponent<AutoInventar>();
            var auto = inventar.transform.parent.gameObject;
            auto.transform.position = new Vector3(30, 0, 30);
            inventar.Auto ??= auto;
            if (inventar.Motor == null) { inventar.Motor = Obj("Motor", auto); Add<AudioSource>(inventar.Motor); }
            inventar.Licht ??= Obj("Licht", auto, active: false);
            inventar.Abblendlicht ??= Obj("Abblendlicht", auto, active: false);
            inventar.Standlicht ??= Obj("Standlicht", auto);
            if (inventar.LampeImKofferraum_1 == null)
            {
                var lampen = Enumerable.Range(1, 4).Select(i =>
                {
                    var l = Obj("LampeImKofferraum_" + i, auto);
                    Add<Light>(l); Add<HDAdditionalLightData>(l); Add<LichtSchattenUpdater>(l);
                    return l;
                }).ToArray();
                (inventar.LampeImKofferraum_1, inventar.LampeImKofferraum_2, inventar.LampeImKofferraum_3, inventar.LampeImKofferraum_4) = (lampen[0], lampen[1], lampen[2], lampen[3]);
            }
            if (inventar.Obj_Inventar == null || inventar.Obj_Inventar.Length == 0)
            {
                var plätze = new List<Transform>();
                foreach (var (name, anzahl, kiste) in Kofferraum)
                {
                    var parent = kiste ? Obj(name + "Kiste", inventar.gameObject) : inventar.gameObject;
                    for (int i = 0; i < anzahl; i++)
                        plätze.Add(Anklickbar(name, parent, new Vector3(plätze.Count * 0.5f - 18, 1.7f, 0)).transform);
                }
                foreach (var p in plätze) p.gameObject.SetActive(false);
                inventar.Obj_Inventar = plätze.ToArray();
            }
            if (auto.GetComponentInChildren<MatChangeTest>() != null) return auto;
            var lack = Enumerable.Range(1, 20).Select(i => new Material(Shader.Find("Standard")) { name = "Autolack_" + i }).ToList();
            var karosserie = Obj("Karosserie", auto);
            Add<MeshRenderer>(karosserie).sharedMaterial = lack[0];
            var kofferraum = Obj("Kofferraum", auto);
            Add<MeshRenderer>(kofferraum).sharedMaterial = lack[0];
            Add<MatChangeTest>(karosserie, m =>
            {
                m.KofferRaumObj = kofferraum; m.Alle_Mats = lack;
                for (int i = 0; i < 20; i++) Setze(m, "Mat_" + (i + 1), lack[i]);
            });
            return auto;
        }

        /// <summary>The equipment shop in the car: the magazine "Heft" in the trunk opens the window "Kaufen" (tag Buch, as AutoInventar
        /// looks for it); each item shows its picture, its count in the trunk (AnzahlBesitz), its buy button and (child 3) its price.
        /// Made once: the shop came along with the car from the last scene.</summary>
        static void ShopAusrüstung(GameObject auto)
        {
            var go = auto.transform.Find("Kaufen").gameObject;
            if (go.GetComponent<Kaufen>() != null) return;
            Anklickbar("Heft", auto, new Vector3(-6, 1.7f, -4));
            go.tag = "Buch";
            var fenster = go.transform.GetChild(0).gameObject;
            var seiten = fenster.transform.GetChild(1).GetComponent<Demo>().pages;
            var kaufen = Add<Kaufen>(go, k => { k.AutoInventar = auto.transform.GetChild(0).gameObject; k.Anzahl_Obj = new List<GameObject>(); });
            for (int i = 0; i < Waren.Length; i++)
            {
                var (name, feld, preis) = Waren[i];
                var ware = Obj(name, seiten[i * seiten.Length / Waren.Length]);
                Add<RawImage>(Obj("Bild", ware));
                var anzahl = Obj("Anzahl", ware);
                Add<Text>(anzahl); Add<AnzahlBesitz>(anzahl, a => a.Kaufen = go);
                kaufen.Anzahl_Obj.Add(anzahl);
                Knopf("Knopf", ware, kaufen, "Kaufe_" + feld);
                Label("Preis", ware, preis.ToString());
                Setze(kaufen, feld, ware);
            }
            Add<KaufenOverlaySeite>(fenster, o =>
            {
                o.OBJ_Seite_1 = seiten[0]; o.OBJ_Seite_2 = seiten[1];
                o.OL_Seite_1 = Obj("Reiter1", fenster); o.OL_Seite_2 = Obj("Reiter2", fenster);
            });
            Add<KontostandShop>(Label("Kontostand", fenster).gameObject, k => k.Kaufen = go);
            Add<KontostandZuText>(Label("Ersparnisse", fenster).gameObject);
        }

        /// <summary>The clothing shop "Kleidung": 24 outfits, each with its picture, price, state text (buy / owned / worn),
        /// buy button and overlay; the buy text comes through deepl_integration; the coats (21 to 24) are sold from level 5 on;
        /// the gender symbol (GeschlechtUI) shows the worn outfit's face for its gender, the other one faded.</summary>
        static void ShopKleidung()
        {
            var go = GameObject.Find("Kleidung");
            var fenster = go.transform.GetChild(0).gameObject;
            var seiten = fenster.transform.GetChild(1).GetComponent<Demo>().pages;
            Add<deepl_integration>(go);
            go.SetActive(false);
            var laden = go.AddComponent<KleidungKaufen>();
            laden.KaufenBuchUI = fenster;
            laden.Kaufen = "kaufen"; laden.Benutzt = "benutzt"; laden.imBesitz = "im Besitz";
            for (int i = 1; i <= 24; i++)
            {
                var outfit = Obj("Outfit_" + i, seiten[(i - 1) / 12]);
                Add<RawImage>(Obj("Bild", outfit));
                Setze(laden, "Preis_" + i + "_GO", Label("Preis", outfit, (100 + 10 * i).ToString()).gameObject);
                Setze(laden, "Kaufen_" + i, Label("Zustand", outfit).gameObject);
                var knopf = Knopf("Knopf", outfit, laden, "Kleidung_" + Kleider[i - 1]).gameObject;
                Setze(laden, "OL_Kaufen_" + i, Obj("Overlay", outfit));
                if (i <= 20) continue;
                var stufe = Label("Stufe", outfit);
                Add<deepl_integration>(stufe.gameObject);
                Add<Kauf_ab_Spielerlevel>(stufe.gameObject, k => { k.Frei_ab_Spielerlevel = 5; k.Kaufen_Overlay = knopf; });
            }
            Add<KontostandShop>(Label("Kontostand", fenster).gameObject, k => k.Kaufen = go);
            Add<KontostandAnzeigeNeu>(Label("Ersparnisse", fenster).gameObject);
            var geschlecht = Obj("Geschlecht", fenster);
            Add<GeschlechtUI>(geschlecht, g =>
            {
                foreach (var feld in new[] { "M_aktiv", "M_passiv", "W_aktiv", "W_passiv" }) Setze(g, feld, Add<RawImage>(Obj(feld, geschlecht)).gameObject);
                for (int i = 1; i <= 8; i++) Setze(g, "Outift_" + i, new Texture2D { name = "Outfit_" + i });
            });
            go.SetActive(true);
        }

        /// <summary>The paint shop "Autofarbe" (a network view of its own): 20 colours with swatch, price and button, painted on
        /// the car's body and trunk lid; while the window is open, its camera (child 1) and the cans' light are on.</summary>
        static void ShopAutofarbe(GameObject auto)
        {
            var go = GameObject.Find("Autofarbe");
            var fenster = go.transform.GetChild(0).gameObject;
            var seiten = fenster.transform.GetChild(1).GetComponent<Demo>().pages;
            View(go, 200);
            go.SetActive(false);
            var laden = go.AddComponent<AutoFarbe>();
            laden.AutoOBJ = auto.GetComponentInChildren<MatChangeTest>().gameObject;
            laden.AutoFarbeUI = fenster;
            laden.PausenMenu = GameObject.Find("PauseHUD");
            for (int i = 1; i <= 20; i++)
            {
                var farbe = Obj("Farbe_" + i, seiten[(i - 1) / 10]);
                Setze(laden, "Farbe_" + i, Color.HSVToRGB(i / 20f, 0.8f, 0.8f));
                Setze(laden, "Farbe_" + i + "_GO", Add<RawImage>(Obj("Muster", farbe)).gameObject);
                Setze(laden, "Farbe_" + i + "_GO_Preis", Label("Preis", farbe, (150 + 50 * i).ToString()).gameObject);
                Knopf("Knopf", farbe, laden, "Anwenden_Farbe_" + i);
            }
            Add<KontostandShop>(Label("Kontostand", fenster).gameObject, k => k.Kaufen = go);
            var licht = Obj("DosenLicht", go);
            Add<Light>(licht);
            Add<LinkZuDosenLichtUndCam>(go.transform.GetChild(1).gameObject, l => l.Beleuchtung = licht);
            go.SetActive(true);
        }

        /// <summary>The expert skins, in the hub after going online: ExpertenStatus keeps the chosen tier of each item (and saves
        /// every tier when it starts, so it stays out of the main menu, whose first frame comes before the save file is read when
        /// the table starts there); the journal shows a picture per skin and tier ("Flinte_2") and its button "Experte_Flinte_2".</summary>
        static void ShopExpertenSkins()
        {
            var seite = GameObject.Find("Buch").transform.GetChild(0).GetChild(1).GetComponent<Demo>().pages[0];
            var status = Obj("ExpertenStatus");
            status.SetActive(false);
            var observer = Add<ExpertenStatusObserver>(status, o => { o.Aktiv = Color.white; o.Inaktiv = new Color(1, 1, 1, 0.3f); });
            foreach (var name in Experten)
                Setze(observer, "Bild_Aktiv_Journal_" + name, Add<RawImage>(Obj("Bild_Aktiv_Journal_" + name, seite)).gameObject);
            status.SetActive(true);
            GameObject Bild(string name) => (GameObject)typeof(ExpertenStatusObserver).GetField("Bild_Aktiv_Journal_" + name)?.GetValue(observer);
            foreach (var name in Experten)
            {
                var item = name.Split('_')[0];
                int stufe = name.Contains('_') ? int.Parse(name.Split('_')[1]) : 1;
                Add<ExpertenSkinButton>(Add<Button>(Obj("Experte_" + item + "_" + stufe, seite)).gameObject, b =>
                {
                    b.Experte_String = "Experte_" + item; b.IntOfButton = stufe;
                    b.GO_1 = Bild(item); b.GO_2 = Bild(item + "_2"); b.GO_3 = Bild(item + "_3"); b.ExpertenStatusObserverObject = status;
                });
            }
        }

        /// <summary>What the shops reach on the player: the camera Klick looks through (the main camera), the hover text it
        /// clears, the crosshair it hides (camera/hand child 6), the windows Steuerrung checks and the outfit pieces it wears.</summary>
        static void PlayerPart_Shops(GameObject p)
        {
            var charakter = p.transform.GetChild(0).gameObject;
            var kamera = p.transform.GetChild(1).gameObject;
            var hand = kamera.transform.GetChild(0).gameObject;
            if (!kamera.CompareTag("MainCamera")) kamera.tag = "MainCamera";
            var klick = p.GetComponent<Klick>();
            if (klick.Kamera == null) klick.Kamera = kamera;
            if (p.GetComponent<HoverTextSchrift>() == null) Add<HoverTextSchrift>(p);
            while (hand.transform.childCount < 7) Obj(hand.transform.childCount == 6 ? "Fadenkreuz" : "HandTeil" + hand.transform.childCount, hand);

            var st = p.GetComponent<Steuerrung>();
            st.AktiveKamera ??= kamera;
            st.menu ??= Obj("Menu", kamera, active: false);
            st.Interaktionsmenu ??= Obj("Interaktionsmenu", kamera, active: false);
            st.VoicemenuGB ??= Obj("VoicemenuGB", kamera, active: false);
            st.VoicemenuExo ??= Obj("VoicemenuExo", kamera, active: false);
            st.JournalBG ??= Obj("JournalBG", kamera, active: false);
            foreach (var feld in new[] { "Outfit", "Outfit_W", "Outfit_2", "Outfit_W_2", "Outfit_3", "Outfit_W_3", "Outfit_Dev_Renmero", "Outfit_Dev_Fensabex" })
            {
                if (typeof(Steuerrung).GetField(feld).GetValue(st) != null) continue;
                var satz = Obj(feld, charakter);
                for (int i = 0; i < (feld.StartsWith("Outfit_Dev") ? 1 : 4); i++) Obj(feld + "_" + i, satz, active: false);
                Setze(st, feld, satz);
            }
        }
    }
}
