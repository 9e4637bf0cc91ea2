// What the player meets in a mission house (J26, J27, J31): the windows and the waiting screen the player's scripts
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

        /// <summary>The player's scripts look up these in every scene: the waiting screen (child 0 shows while others
        /// load), the journal (with its notes) and the windows the menu keys open. Made only where the house lacks them.</summary>
        static void HousePart_Spieler()
        {
            Nachbearbeitung();
            if (GameObject.Find("WarteAufSpieler") == null) Obj("Warten", Obj("WarteAufSpieler"), active: false);
            if (GameObject.Find("Buch") == null)
            {
                var buch = Fenster("Buch");
                View(buch, 451);
                Add<BuchNotizen>(buch, b => { b.TextImBuchObj = Label("Notizen", buch).gameObject; b.Notes = Add<InputField>(Obj("NotizenEingabe", buch)); });
            }
            foreach (var name in new[] { "Kaufen", "KaufenBunkerRaum", "BillyLevelauswahl", "Fazit", "Kleidung", "Autofarbe" })
                if (GameObject.Find(name) == null) Fenster(name);
        }

        /// <summary>"AlleArtefakte" (Artefakte): the artifacts (tag "Artefakt", inactive until the master places three of
        /// them) and the places they may lie, in the living room.</summary>
        static void HousePart_Artefakte()
        {
            var alle = Obj("AlleArtefakte");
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
        /// pays; made last and only if no other part of the table made it.</summary>
        static void HubPart_Zaehlwerk()
        {
            if (GameObject.Find("Fortschritt") != null) return;
            var f = Obj("Fortschritt");
            Add<deepl_integration>(f); Add<fortschritt>(f);
        }
    }
}
