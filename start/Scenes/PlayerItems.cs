// The items (J25): each item the player can carry twice on the player prefab, seen from outside ("…Außen", on
// the outer inventory that follows the body) and in the own hand ("…Innen", under the camera, with its
// ObjektFunktion); the drops ("Drops/…") that a dropped item or dropped money becomes; the car's trunk slots
// (AutoInventar's Obj_Inventar, clicked to take an item) and the trunk that takes full items back.
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>The items: name in the inventory, the SteuerungInventar field suffix, the outer and the hand object, the drop prefab.</summary>
        internal static readonly (string inventar, string feld, string außen, string innen, string drop)[] Gegenstände =
        {
            ("Taschenlampe", "Taschenlampe", "FlashlightAußen", "FlashlightInnen", "Taschenlampe"),
            ("Flinte", "Flinte", "FlinteAußen", "FlinteInnen", "Flinte"),
            ("EMF", "EMF", "EMFAußen", "EMFInnen", "EMF"),
            ("Salz", "Salz", "SalzAußen", "SalzInnen", "Salz"),
            ("Kreide", "Kreide", "KreideBoxAußen", "KreideBoxInnen", "Kreide"),
            ("BMelder", "BMelder", "BewegungsmelderAußen", "BewegungsmelderInnen", "BMelder"),
            ("Thermo", "Thermo", "ThermometerAußen", "ThermometerInnen", "Thermo"),
            ("FZ", "FZ", "FeuerzeugAußen", "FeuerzeugInnen", "FZ"),
            ("Benzin", "Benzin", "BenzinAußen", "BenzinInnen", "Benzin"),
            ("Schaufel", "Schaufel", "SchaufelAußen", "SchaufelInnen", "Schaufel"),
            ("Katana", "Katana", "KatanaAußen", "KatanaInnen", "Katana"),
            ("Exobuch", "Exobuch", "ExoBuchAußen", "ExoBuchInnen", "Exobuch"),
            ("Radio", "Radio", "RadioAußen", "RadioInnen", "Radio"),
            ("Weihwasser", "Weihwasser", "WeihwasserAußen", "WeihwasserInnen", "Weihwasser"),
            ("Messer", "Messer", "MesserAußen", "MesserInnen", "Messer"),
            ("Alk", "Alk", "AlkAußen", "AlkInnen", "Alk"),
            ("Teppich", "Teppich", "TeppichAußen", "TeppichInnen", "Teppich"),
            ("Koffer", "Koffer", "KofferAußen", "KofferInnen", "Koffer"),
            ("VideoCamera", "VideoCam", "VideoCameraAußen", "VideoCameraInnen", "VideoCamera"),
        };

        static void PlayerPart_Gegenstaende(GameObject p)
        {
            var inv = p.GetComponent<SteuerungInventar>();
            var kamera = p.transform.GetChild(1).gameObject;
            var spieler = p.GetComponent<Spieler>();
            Add<deepl_integration>(p);
            inv.Player = p;

            // outer inventory (follows the body; its aim constraints turn the arms) and the hand under the camera
            var außen = Obj("AußenInventar", p);
            Add<InventarAußenFollow>(außen);
            inv.AußenInventar = außen; inv.InventarAussenObj = außen;
            var aim = Add<AimConstraintAdder>(außen);
            var rig = p.transform.GetChild(0).Find("Rig");
            aim.ArmeAim.Add(rig.Find("AimR").gameObject);
            aim.ArmeAim_L.Add(rig.Find("AimL").gameObject);
            var egoCam = Obj("EgoInventar", spieler.Inventar.transform.GetChild(0).gameObject);
            Add<InventarAußenFollow>(egoCam);
            inv.Ego_cam = egoCam;

            var t = typeof(SteuerungInventar);
            var alle = new List<GameObject>();
            foreach (var g in Gegenstände)
            {
                var a = Obj(g.außen, außen, active: false);
                var e = Obj(g.innen, egoCam, active: false);
                Add<PhotonView>(a); // the outer item shows its expert skin to all
                Add<AudioSource>(e);
                foreach (var o in new[] { a, e })
                    Add<ExpertenSkinChangeObjekt>(o, x => { x.Innen_Obj = o == e; x.Außen_Obj = a; x.Standard_Skin = Obj("Standard", o); x.Experte_Skin = Obj("Experte", o, active: false); });
                Add<ObjektFunktion>(e, f => { f.Player = p; f.Ego_Objekt = e; f.Ego_cam = egoCam; });
                t.GetField("Außen_" + g.feld).SetValue(inv, a);
                t.GetField("Ego_" + g.feld).SetValue(inv, e);
                alle.Add(e);
            }
            var flinte = inv.Ego_Flinte.GetComponent<ObjektFunktion>();
            flinte.CartridgeEjectEffect = Obj("Huelse", inv.Ego_Flinte, active: false);
            flinte.MuzzleFlashEffect = Obj("Muendungsfeuer", inv.Ego_Flinte, active: false);
            Add<RadioStimmerkennung>(inv.Ego_Radio);
            Komp<RollenSpieler>(p).AlleGegenstaende = alle;

            // the flashlight's lights (hand, outside, UV with its second light), the left-hand flashlight, muzzles
            Light Licht(string name, GameObject parent, bool active = false) => Add<Light>(Obj(name, parent, active: active), l => l.enabled = false);
            inv.TL_LichtKegel = Licht("LichtKegel", inv.Ego_Taschenlampe).gameObject;
            inv.TL_LichtKegelUV = Licht("LichtKegelUV", inv.Ego_Taschenlampe, true).gameObject;
            Licht("LichtKegelUV2", inv.TL_LichtKegelUV, true);
            inv.TL_LichtAußen = Obj("LichtAußen", inv.Außen_Taschenlampe, active: false);
            inv.TL_LichtAußenUV = Obj("LichtAußenUV", inv.Außen_Taschenlampe, active: false);
            inv.TL_links = Obj("TL_links", egoCam, active: false);
            inv.TL_links_aussen = Obj("TL_links_aussen", außen, active: false);
            inv.Muzzle1 = Obj("Muzzle1", inv.Ego_Flinte, active: false); inv.Muzzle2 = Obj("Muzzle2", inv.Ego_Flinte, active: false);
            inv.Muzzle1_Außen = Obj("Muzzle1", inv.Außen_Flinte, active: false); inv.Muzzle2_Außen = Obj("Muzzle2", inv.Außen_Flinte, active: false);
            inv.Shot_Source = Add<AudioSource>(inv.Ego_Flinte.transform.Find("Muzzle1").gameObject);
            inv.schaufelsound = Add<AudioSource>(inv.Außen_Schaufel);

            // where a dropped item lands (in front of the feet) and the name of the item in hand shown on the HUD
            inv.Drop = Obj("Drop", p);
            inv.Drop.transform.localPosition = new Vector3(0, 0.3f, 0.8f);
            inv.EinblendungGegenstand_Obj = Obj("EinblendungGegenstand", spieler.Inventar.transform.GetChild(1).gameObject);
            var name = Label("Name", inv.EinblendungGegenstand_Obj);
            Add<Sprache_Text>(name.gameObject); Add<Animator>(name.gameObject);

            // the hover text over items the player looks at
            var hover = Add<HoverTextSchrift>(p);
            var symbole = spieler.Inventar.transform.GetChild(1).gameObject;
            foreach (var f in new[] { "SchalterHover", "HandHover", "TürHover", "TürUnusedHover", "TürUsedHover", "TürLockedHover", "SchubladeHover", "TürPfeil", "TextLinks", "TextRechts", "RollenHover_Arzt", "RollenHover_Psychologe" })
            {
                var o = Obj(f, symbole, active: false);
                Label("Text", o);
                typeof(HoverTextSchrift).GetField(f).SetValue(hover, o);
            }
            hover.TextPrefab = Engine.Prefab("EigenePreFabs/HoverText");
        }

        static void Register_Drops()
        {
            Engine.Prefabs["EigenePreFabs/HoverText"] = () =>
            {
                var g = Obj("HoverText");
                Add<TMPro.TextMeshPro>(g); Add<HoverTextDestNachZeit>(g);
                return g;
            };
            // what a dropped item becomes: a small box lying on the ground, tagged Drop, that the master owns
            foreach (var g in Gegenstände)
                Engine.Prefabs["Drops/" + g.drop] = () => DropPrefab(g.drop, g.drop == "Taschenlampe" ? "TL" : g.drop);
            Engine.Prefabs["Drops/FZ_an"] = () => DropPrefab("Feuerzeug", "FZ");
            Engine.Prefabs["Drops/GeldDrop"] = () => DropPrefab("GeldDrop", "");
        }

        static GameObject DropPrefab(string name, string kofferraum)
        {
            var g = Obj(name, tag: "Drop");
            Add<PhotonView>(g);
            Add<BoxCollider>(g, c => c.size = new Vector3(0.3f, 0.2f, 0.3f));
            Add<Rigidbody>(g);
            Add<Drop>(g, d => { d.BezeichnungGegegstandKofferraum = kofferraum; d.Cash = name == "GeldDrop"; });
            return g;
        }

        /// <summary>The car's trunk: the slots AutoInventar shows by count (Obj_Inventar, 75 places from StartPos_TL 0 to
        /// StartPos_Koffer 72 + 2), clicked to take an item; grouped items sit one level deeper than single ones, as Klick
        /// reaches AutoInventar from them; and the trunk space that takes full items back (KofferraumReturn).</summary>
        static void HubPart_Kofferraum()
        {
            // a car kept from the hub before gives way to the one of this scene, which the room's buffered calls fill again
            var autos = Object.FindObjectsOfType<AutoInventar>(true);
            for (int i = 0; i < autos.Length - 1; i++) Object.DestroyImmediate(autos[i].transform.parent.gameObject);
            var auto = autos[autos.Length - 1];
            var wagen = auto.transform.parent.gameObject;
            if (wagen.transform.position == Vector3.zero) wagen.transform.position = new Vector3(0, 0, 2.5f);
            ArtefaktPlaetze(wagen);
            if (auto.Obj_Inventar != null && auto.Obj_Inventar.Length > 0) return;

            auto.Auto = wagen;
            auto.Motor = Obj("Motor", wagen); Add<AudioSource>(auto.Motor);
            auto.Licht = Obj("Licht", wagen, active: false);
            auto.Abblendlicht = Obj("Abblendlicht", wagen, active: false);
            auto.Standlicht = Obj("Standlicht", wagen);
            GameObject Lampe(int i)
            {
                var l = Obj("LampeImKofferraum_" + i, wagen);
                Add<Light>(l); Add<UnityEngine.Rendering.HighDefinition.HDAdditionalLightData>(l); Add<LichtSchattenUpdater>(l);
                return l;
            }
            auto.LampeImKofferraum_1 = Lampe(1); auto.LampeImKofferraum_2 = Lampe(2); auto.LampeImKofferraum_3 = Lampe(3); auto.LampeImKofferraum_4 = Lampe(4);
            (string gruppe, string name, int anzahl)[] plaetze =
            {
                ("Taschenlampen", "Taschenlampe", 6), ("Flinten", "Flinte", 6), ("EMFs", "EMF", 6), ("Salze", "Salz", 6),
                ("Thermometer", "Thermo", 6), ("Kreiden", "Kreide", 6), ("Bewegungsmelder", "Bewegungsmelder", 6),
                ("Schaufeln", "Schaufel", 3), ("Benzine", "Benzin", 1), ("Feuerzeuge", "Feuerzeug", 6),
                (null, "Katana", 3), (null, "ExoBuch", 1), ("Radios", "Radio", 6), (null, "Weihwasser", 3),
                (null, "Messer", 3), (null, "Alk", 1), (null, "Teppich", 1), (null, "Dosen", 1), (null, "ModeHeft", 1), (null, "Koffer", 3),
            };
            var slots = new List<Transform>();
            foreach (var (gruppe, name, anzahl) in plaetze)
            {
                var parent = gruppe == null ? auto.gameObject : Obj(gruppe, auto.gameObject);
                for (int i = 0; i < anzahl; i++)
                {
                    var slot = Obj(name, parent, active: false);
                    slot.transform.localPosition = new Vector3(-0.75f + 0.3f * (slots.Count % 6), 1.1f + 0.1f * (slots.Count / 6 % 3), 0.2f * (slots.Count / 18));
                    Add<BoxCollider>(slot, c => c.size = new Vector3(0.2f, 0.1f, 0.2f));
                    slots.Add(slot.transform);
                }
            }
            auto.Obj_Inventar = slots.ToArray();

            var kofferraum = Obj("Kofferraum", wagen);
            kofferraum.transform.localPosition = new Vector3(0, 0.5f, 0.5f);
            Add<BoxCollider>(kofferraum, c => { c.isTrigger = true; c.size = new Vector3(1.6f, 0.6f, 1f); });
            View(kofferraum, 450);
            Add<KofferraumReturn>(kofferraum, k => k.AutoInventarOBJ = auto.gameObject);
        }
    }
}
