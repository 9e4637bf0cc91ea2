// What the player meets in a mission house: the windows and the waiting screen the player's scripts
// look up in every scene, the drunk post-processing, the artifacts the master places (and the car's slots they
// go to), and the equipment's marks in the house.
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>The drunk post-processing volume (besoffen), found as "PostProcessing" in the hub and the house.</summary>
        static void Nachbearbeitung()
        {
            if (GameObject.Find("PostProcessing") != null) return;
            var post = Obj("PostProcessing");
            Add<UnityEngine.Rendering.Volume>(post, v => { v.weight = 0; v.enabled = false; });
            Add<besoffen>(post, b => { b.weightMin = 0.2f; b.weightMax = 1; b.weightAdd = 0.01f; });
        }

        static void HousePart_zz_Spieler() => SpielerObjekte();

        /// <summary>The player's scripts look up these in every scene (the house and the loading screen): the drunk
        /// post-processing, the waiting screen (child 0 shows while others load), the journal (with its notes) and the
        /// windows the menu keys open (closing them, Steuerrung.RPC_AlleFensterSchließen clears the bunker shop's user).
        /// Made only where the scene lacks them.</summary>
        static void SpielerObjekte()
        {
            Nachbearbeitung();
            if (GameObject.Find("WarteAufSpieler") == null) Obj("Warten", Obj("WarteAufSpieler"), active: false);
            if (GameObject.Find("Einbildungen") == null) Obj("Einbildung", Obj("Einbildungen"), active: false);
            if (GameObject.Find("Buch") == null)
            {
                var buch = Fenster("Buch");
                View(buch, 451);
                Add<BuchNotizen>(buch, b => { b.TextImBuchObj = Label("Notizen", buch).gameObject; b.Notes = Add<InputField>(Obj("NotizenEingabe", buch)); });
            }
            foreach (var name in new[] { "Kaufen", "KaufenBunkerRaum", "BillyLevelauswahl", "Fazit", "Kleidung", "Autofarbe" })
                if (GameObject.Find(name) == null) Fenster(name);
            Komp<KaufenBunkerraum>(GameObject.Find("KaufenBunkerRaum"));
        }

        /// <summary>"Artefakte" (Artefakte, the name the creature's end looks up): the artifacts (tag "Artefakt", inactive until the master places three of
        /// them) and the places they may lie, in the living room.</summary>
        static void HousePart_Artefakte()
        {
            var alle = Obj("Artefakte");
            View(alle, 452);
            var artefakte = new List<GameObject>();
            foreach (var name in new[] { "Gral", "Teddy", "Spieluhr", "Puppe" })
            {
                var a = Obj(name, alle, tag: "Artefakt", active: false);
                Add<BoxCollider>(a, c => c.size = new Vector3(0.3f, 0.3f, 0.3f));
                Add<AudioSource>(a);
                Add<EinArtefakt>(a, e => e.ArtefaktSaveBezeichnung = "Artefakt_" + name);
                artefakte.Add(a);
            }
            var orte = new List<GameObject>();
            foreach (var (x, z) in new[] { (-3f, 7f), (3f, 9f), (-3f, 15f), (3f, 17f) })
                orte.Add(Add<ArtefaktPosition>(At(Obj("ArtefaktOrt", alle), x, 1, z)).gameObject);
            Add<Artefakte>(alle, a => { a.AlleArtefakte_Array = artefakte.ToArray(); a.AlleArtefakte_Positionen_Array = orte.ToArray(); });
        }

        /// <summary>The car's places for artifacts taken from the house (ArtefaktOrte on "Auto").</summary>
        static void ArtefaktPlaetze(GameObject auto)
        {
            if (auto.GetComponent<ArtefaktOrte>() != null) return;
            var slots = new List<GameObject>();
            for (int i = 0; i < 3; i++) { var s = Obj("ArtefaktSlot" + i, auto); s.transform.localPosition = new Vector3(-0.4f + 0.4f * i, 0.6f, 0.8f); slots.Add(s); }
            Add<ArtefaktOrte>(auto, o => o.ArtefaktSlots = slots);
        }

        /// <summary>The mission's progress ("Fortschritt", fortschritt, kept across scenes) that counts what the summary
        /// pays; made only if no other part of the table made it.</summary>
        static void HubPart_Zaehlwerk()
        {
            if (GameObject.Find("Fortschritt") != null) return;
            var f = Obj("Fortschritt");
            Add<deepl_integration>(f); Add<fortschritt>(f);
        }

        /// <summary>The player's health, fear and death: the blood on the screen when hit (KameraEffekte on the
        /// camera, damageOverlay on DamageObj), the countdown over a fallen player (ToterSpielerEinblendungSkript on
        /// HeilbarObj), the four places beside the player where its items fall (DropLocation), the noise sphere of
        /// the microphone (MicInput) and the fall guard.</summary>
        static void PlayerPart_Leben(GameObject p)
        {
            var s = p.GetComponent<Spieler>();
            var kamera = p.transform.GetChild(1).gameObject;
            AudioClip Clip(string n) => new AudioClip { name = n };
            var schaden = Obj("Schaden", kamera, active: false);
            Add<UnityEngine.Rendering.Volume>(schaden);
            Add<KameraEffekte>(kamera, k =>
            {
                k.Schaden = schaden; k.Spieler = p; k.KameraParent = kamera.transform.GetChild(1).gameObject;
                k.AudioL = Add<AudioSource>(Obj("Treffer", kamera));
                k.Treffer = new List<AudioClip> { Clip("Treffer_M") }; k.Treffer_F = new List<AudioClip> { Clip("Treffer_W") };
                k.HeartBeatANDHeavyBreathing = Clip("Herzschlag_M"); k.HeartBeatANDHeavyBreathing_F = Clip("Herzschlag_W");
            });
            var blut = s.DamageObj;
            Add<RectTransform>(blut); Add<RawImage>(blut);
            var profil = ScriptableObject.CreateInstance<UnityEngine.Rendering.VolumeProfile>();
            profil.Add<UnityEngine.Rendering.HighDefinition.Bloom>();
            Add<damageOverlay>(blut, d =>
            {
                d.Bloods = new List<Texture> { new Texture2D(4, 4) { name = "Blut1" }, new Texture2D(4, 4) { name = "Blut2" } };
                d.SchadenVolume = Add<UnityEngine.Rendering.Volume>(Obj("SchadenVolume", kamera), v => v.sharedProfile = profil);
            });

            Obj("SireneEffekt", s.SireneSingtVolume.gameObject, active: false);
            s.FallSchutz ??= Obj("FallSchutz", p);

            var orte = Obj("DropLocations", p);
            GameObject Ort(string name, float x, float z)
            {
                var o = Obj(name, orte);
                o.transform.localPosition = new Vector3(x, 0.5f, z);
                Add<MeshRenderer>(o);
                return o;
            }
            s.DropLocations = orte;
            Add<DropLocation>(orte, d =>
            {
                d.Drop_Vorne = Ort("Vorne", 0, 1); d.Drop_Hinten = Ort("Hinten", 0, -1); d.Drop_Rechts = Ort("Rechts", 1, 0); d.Drop_Links = Ort("Links", -1, 0);
                d.Collider_Frei_Vorne = d.Collider_Frei_Hinten = d.Collider_Frei_Rechts = d.Collider_Frei_Links = true;
                d.Mat_Nichts = d.Mat_Getroffen = d.Mat_Gewählt = new Material[0];
            });

            if (p.GetComponent<MicInput>() == null)
            {
                var laut = Obj("Lautheit", p);
                laut.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                Add<SphereCollider>(laut, c => { c.isTrigger = true; c.enabled = false; });
                Add<MicInput>(p, m => { m.LautheitOBJ = laut; m.Min_Size = 0.1f; m.Max_Size = 3; });
            }
        }

        /// <summary>Made last, on what the other parts left: the countdown over the fallen player on its HeilbarObj, and the
        /// HUD inventory's quit button (child 2 of child 2) that Spieler reaches each frame.</summary>
        static void PlayerPart_zz_Leben(GameObject p)
        {
            var s = p.GetComponent<Spieler>();
            Komp<InventarAußenFollow>(p.transform.GetChild(1).gameObject); // KameraEffekte reaches it
            var heil = s.HeilbarObj;
            if (heil.GetComponent<ToterSpielerEinblendungSkript>() == null)
                Add<ToterSpielerEinblendungSkript>(heil, t => { t.DieserSpieler = p; t.FillObj = Obj("Fill", heil); t.TotCollider = Add<BoxCollider>(heil, c => { c.isTrigger = true; c.enabled = false; }); });
            while (s.Inventar.transform.childCount < 3) Obj("InventarTeil" + s.Inventar.transform.childCount, s.Inventar);
            var knoepfe = s.Inventar.transform.GetChild(2).gameObject;
            while (knoepfe.transform.childCount < 3) Obj("Knopf" + knoepfe.transform.childCount, knoepfe);
            Komp<Button>(knoepfe.transform.GetChild(2).gameObject);
        }

        /// <summary>The corpse of a dead player ("EigenePreFabs/Tot"): child 0 the onlooker's camera, 2 and 3 what
        /// the journal key swaps while dead.</summary>
        static void Register_Tot()
        {
            Engine.Prefabs["EigenePreFabs/Tot"] = () =>
            {
                var t = Obj("Tot");
                Add<PhotonView>(t);
                var cam = Obj("TotKamera", t);
                Add<Camera>(cam, c => c.enabled = false); Add<AudioListener>(cam, a => a.enabled = false);
                Obj("Leiche", t); Obj("Hinweis", t); Obj("HinweisJournal", t, active: false);
                Add<deepl_integration>(t); Add<tot>(t);
                return t;
            };
        }

        static void HubPart_Sprachchat()
        {
            Komp<SprachChatOptionen>(GameObject.Find("PauseHUD"));
        }
    }
}
