// The items: each item the player can carry twice on the player prefab, seen from outside ("…Außen", on
// the outer inventory that follows the body) and in the own hand ("…Innen", under the camera, with its
// ObjektFunktion); the drops ("Drops/…") that a dropped item or dropped money becomes; the car's trunk slots
// (AutoInventar's Obj_Inventar, clicked to take an item) and the trunk that takes full items back.
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>Which expert skin each item wears (ExpertenSkinChangeObjekt's flag, read from ExpertenStatus).</summary>
        static readonly System.Collections.Generic.Dictionary<string, string> Skinart = new System.Collections.Generic.Dictionary<string, string>
        {
            ["Taschenlampe"] = "Taschenlampe", ["Flinte"] = "Flinte", ["EMF"] = "EMF", ["Salz"] = "Salz", ["Kreide"] = "Kreide", ["BMelder"] = "BMelder",
            ["Thermo"] = "Thermometer", ["FZ"] = "Feuerzeug", ["Benzin"] = "Benzin", ["Schaufel"] = "Schaufel", ["Katana"] = "Katana", ["Exobuch"] = "ExoBuch",
            ["Radio"] = "Ghostbox", ["Weihwasser"] = "Weihwasser", ["Messer"] = "Messer", ["Alk"] = "Sake", ["Teppich"] = "Teppich", ["VideoCamera"] = "Kamera",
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
            var egoCam = Obj("EgoInventar", kamera);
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
                {
                    var x = Add<ExpertenSkinChangeObjekt>(o, k => { k.Innen_Obj = o == e; k.Außen_Obj = a; k.Standard_Skin = Obj("Standard", o); k.Experte_Skin = Obj("Experte", o, active: false); });
                    if (!Skinart.TryGetValue(g.inventar, out var art)) continue;
                    typeof(ExpertenSkinChangeObjekt).GetField(art).SetValue(x, true);
                    // the further tiers the journal offers for this item (Experten: "Flinte_2", "Flinte_3")
                    if (Experten.Contains(art + "_2")) x.Experte_Skin_2 = Obj("Experte_2", o, active: false);
                    if (Experten.Contains(art + "_3")) x.Experte_Skin_3 = Obj("Experte_3", o, active: false);
                }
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
            var anzeige = Obj("Anzeige", kamera);
            inv.EinblendungGegenstand_Obj = Obj("EinblendungGegenstand", anzeige);
            var name = Label("Name", inv.EinblendungGegenstand_Obj);
            Add<Sprache_Text>(name.gameObject); Add<Animator>(name.gameObject);

            // the hover text over items the player looks at
            var hover = Add<HoverTextSchrift>(p);
            var symbole = anzeige;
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
            if (name == "BMelder") g.GetComponent<Drop>().Munition = 1; // its charge, which a drop of it keeps (it is sent without)
            if (name == "Kreide") g.GetComponent<Drop>().KreideStifte = Kinder(g, "Stift", 2); // the sticks an empty box hides
            if (name == "EMF") Add<Drop_EMF>(g, e => { e.EMF_An = Kinder(g, "AnzeigeAn", 1, false); e.EMF_Aus = Kinder(g, "AnzeigeAus", 1); }); // stays on or off
            return g;
        }

        /// <summary>The car's trunk space that takes full items back (KofferraumReturn, with its own view), and the
        /// places artifacts taken from a house go to; the car itself and its slots are completed by the shops' part.</summary>
        static void HubPart_Kofferraum()
        {
            var wagen = GameObject.Find("Auto");
            var auto = wagen.GetComponentInChildren<AutoInventar>();
            ArtefaktPlaetze(wagen);
            if (wagen.transform.Find("KofferraumZone") != null) return;
            var kofferraum = Obj("KofferraumZone", wagen);
            kofferraum.transform.localPosition = new Vector3(0, 0.5f, 0.5f);
            Add<BoxCollider>(kofferraum, c => { c.isTrigger = true; c.size = new Vector3(1.6f, 0.6f, 1f); });
            View(kofferraum, 450);
            Add<KofferraumReturn>(kofferraum, k => k.AutoInventarOBJ = auto.gameObject);
        }
    }
}
