// The equipment in use: what each item in hand shows (EMF lamps and needle, thermometer display, shotgun
// muzzle and fire, chalk sticks, lighter flame), the previews it places, and what it leaves in the house: salt
// piles (and the salt bridge between two), chalk pentagrams, motion detectors, shot marks; the graves' earth and
// gasoline zones that the shovel, salt and gasoline aim at, and walls to fix a motion detector to.
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

namespace GameStart
{
    public static partial class SceneTable
    {
        static List<GameObject> Kinder(GameObject parent, string name, int anzahl, bool active = true)
        {
            var l = new List<GameObject>();
            for (int i = 0; i < anzahl; i++) l.Add(Obj(name + i, parent, active: active));
            return l;
        }

        static void PlayerPart_Hand(GameObject p)
        {
            var inv = p.GetComponent<SteuerungInventar>();
            ObjektFunktion F(GameObject ego) => ego.GetComponent<ObjektFunktion>();

            var emf = F(inv.Ego_EMF);
            emf.EMF_Skala_An = Kinder(inv.Ego_EMF, "SkalaAn", 1, false); emf.EMF_Skala_Aus = Kinder(inv.Ego_EMF, "SkalaAus", 1);
            emf.EMFZeiger = Kinder(inv.Ego_EMF, "Zeiger", 1); emf.EMFZeigerAußen = Kinder(inv.Außen_EMF, "Zeiger", 1);
            emf.LampeAn1 = Kinder(inv.Ego_EMF, "LampeAn1_", 2, false); emf.LampeAus1 = Kinder(inv.Ego_EMF, "LampeAus1_", 2);
            emf.LampeAn2 = Kinder(inv.Ego_EMF, "LampeAn2_", 2, false); emf.LampeAus2 = Kinder(inv.Ego_EMF, "LampeAus2_", 2);
            emf.LampeAn3 = Kinder(inv.Ego_EMF, "LampeAn3_", 2, false); emf.LampeAus3 = Kinder(inv.Ego_EMF, "LampeAus3_", 2);
            emf.LampeAn4 = Kinder(inv.Ego_EMF, "LampeAn4_", 2, false); emf.LampeAus4 = Kinder(inv.Ego_EMF, "LampeAus4_", 2);
            emf.LampeAn5 = Kinder(inv.Ego_EMF, "LampeAn5_", 2, false); emf.LampeAus5 = Kinder(inv.Ego_EMF, "LampeAus5_", 2);
            inv.EMF_An = Kinder(inv.Ego_EMF, "AnzeigeAn", 1, false); inv.EMF_Aus = Kinder(inv.Ego_EMF, "AnzeigeAus", 1); // the display on or off

            var thermo = F(inv.Ego_Thermo);
            thermo.Thermo_Screens_An = Kinder(inv.Ego_Thermo, "BildschirmAn", 1, false); thermo.Thermo_Screens_Aus = Kinder(inv.Ego_Thermo, "BildschirmAus", 1);
            thermo.TemperaturText = new List<GameObject> { Add<TextMesh>(Obj("Temperatur", thermo.Thermo_Screens_An[0])).gameObject };

            var flinte = F(inv.Ego_Flinte);
            flinte.animator = Add<Animator>(inv.Ego_Flinte);
            flinte.Feuer_Parent_Außen = Obj("Feuer", inv.Außen_Flinte);
            flinte.Feuer1_Außen = Obj("Feuer1", flinte.Feuer_Parent_Außen); flinte.Feuer2_Außen = Obj("Feuer2", flinte.Feuer_Parent_Außen);
            Obj("Funken", flinte.Feuer2_Außen);
            flinte.distance = 50;

            var kreide = F(inv.Ego_Kreide);
            kreide.KreideStifte = Kinder(inv.Ego_Kreide, "Stift", 2);
            kreide.Kreide_Penta_Vorschau_Prefab = Engine.Prefab("Vorschau/Pentagram");
            F(inv.Ego_Salz).SalzVorschau_PreFab = Engine.Prefab("Vorschau/Salzhaufen");
            F(inv.Ego_BMelder).BMelderVorschau_Prefab = Engine.Prefab("Vorschau/Bewegungsmelder");
            F(inv.Ego_FZ).FeuerZeugFlamme = Obj("Flamme", inv.Ego_FZ, active: false);
            foreach (var e in new[] { inv.Ego_Salz, inv.Ego_Kreide, inv.Ego_Benzin, inv.Ego_Schaufel, inv.Ego_Alk }) F(e).animator = Add<Animator>(e);
            F(inv.Ego_Alk).KameraParent = p.transform.GetChild(1).GetChild(1).gameObject; // the arms' animator sways when drunk
            foreach (var e in new[] { inv.Ego_Salz, inv.Ego_Kreide }) F(e).distance = 4;
        }

        static void Register_Ausruestung()
        {
            foreach (var name in new[] { "Pentagram", "Salzhaufen", "Bewegungsmelder" }) Engine.Prefabs["Vorschau/" + name] = () => Obj(name + "Vorschau");
            foreach (var name in new[] { "Flinte_Kreatur_Rauch", "ConcreteImpact", "Blood5" })
                Engine.Prefabs["Schuss/" + name] = () => { var g = Obj(name); Add<PhotonView>(g); return g; };

            // a salt pile: a trigger the creature steps into; fresh, worn and trodden looks and the obstacle it may become
            Engine.Prefabs["MultiplayerInst/Salzhaufen"] = () =>
            {
                var g = Obj("Salzhaufen", tag: "Salz");
                Add<PhotonView>(g);
                Box(g, new Vector3(0.6f, 0.3f, 0.6f), trigger: true);
                Add<SalzHaufenCollision>(g, s => { s.Obstacle = Obj("Hindernis", g); s.Frisch = Obj("Frisch", g); s.Angebrochen = Obj("Angebrochen", g); s.Betreten = Obj("Betreten", g); });
                Add<SalzVerbindung>(g, v => { v.SalzVerbindungPrefab = Engine.Prefab("MultiplayerInst/SalzVerbindung"); v.MaximaleSalzDistanz = 4; });
                return g;
            };
            Engine.Prefabs["MultiplayerInst/SalzVerbindung"] = () => Obj("SalzVerbindung", tag: "Salz");

            // a chalk pentagram: the trap and block it raises, the decals that light up, the carpet it may carry
            Engine.Prefabs["MultiplayerInst/Pentagram"] = () =>
            {
                var g = Obj("Pentagram");
                Add<PhotonView>(g);
                var sicht = Obj("PentaSicht", g, tag: "PentaSearch");
                Add<PentaMultiplayerSichtbarkeit>(sicht, s => s.PentaParent = g);
                var aufheben = Obj("Teppich", g, active: false);
                Add<Drop>(aufheben, d => { d.NurComponent = true; d.Quelle = g; });
                Add<Rigidbody>(aufheben); Box(aufheben, new Vector3(1, 0.05f, 1));
                var decal = Obj("Decal", g);
                Add<DecalProjector>(decal);
                var mat = new List<Material> { new Material { name = "Kreide" } };
                Add<Pentagram>(g, p =>
                {
                    p.PentaSicht = sicht; p.Falle = Obj("Falle", g, active: false); p.Block = Obj("Block", g, active: false);
                    p.DecaylProjector = new List<GameObject> { decal }; p.Decal_Standard = mat; p.Decal_Gesehen = mat; p.BereitsVerpufft = mat;
                    p.Teppich = Kinder(g, "TeppichSkin", 2, false); p.Decal_Leuchten_Teppich = Kinder(g, "Leuchten", 1, false);
                    p.StandardSkin = Obj("Standard", g); p.ExpertenSkin = Obj("Experte", g, active: false);
                    p.AufhebenObj = aufheben; p.Time = 20;
                });
                return g;
            };

            // a motion detector fixed to a wall: its lasers and infrared lights, the beam it spans to the wall opposite
            Engine.Prefabs["MultiplayerInst/Bewegungsmelder"] = () =>
            {
                var g = Obj("Bewegungsmelder", tag: "Drop");
                Add<PhotonView>(g);
                Add<Drop>(g, d => { d.BezeichnungGegegstandKofferraum = "BMelder"; d.Munition = d.Maxmunition = 1; });
                var infra = Obj("Infrarot", g);
                Add<MeshRenderer>(infra);
                var mats = new Material[] { new Material { name = "Infrarot" } };
                Add<BMelder>(g, b =>
                {
                    b.Audio = Add<AudioSource>(g, a => a.clip = new AudioClip { name = "Alarm" });
                    b.Laser = new List<Light> { Add<Light>(Obj("Laser", g)) };
                    b.InfraLichtObj = new List<GameObject> { infra };
                    b.InfraLicht = new List<GameObject> { Add<Light>(Obj("InfraLicht", g), l => l.enabled = false).gameObject };
                    b.LaserBeam = Kinder(g, "Strahl", 1);
                    b.Standard_InfraLicht_Normal_Mat = b.Experte_InfraLicht_Normal_Mat = b.Standard_InfraLicht_Leuchtend_Mat = b.Experte_InfraLicht_Leuchtend_Mat = mats;
                    b.ToleranzFürWinkelberechnung = 5;
                    b.BmelderBrokenSound = new AudioClip { name = "Kaputt" }; b.BmelderKorrektSound = new AudioClip { name = "Korrekt" };
                });
                return g;
            };
        }

        /// <summary>Each grave's earth ("Grab_Erde", dug with the shovel) and its gasoline zone ("BenzinZone", for salt
        /// and gasoline) pointing to the grave, the salt's look that shows the preview, the wet and salt materials;
        /// walls along the living room.</summary>
        static void HousePart_Ausruestung()
        {
            foreach (var grab in Object.FindObjectsOfType<Grab>())
            {
                if (grab.transform.Find("Erde") != null) continue;
                var erde = Obj("Erde", grab.gameObject, tag: "Grab_Erde");
                erde.transform.localPosition = new Vector3(0, 0.1f, -0.5f);
                Box(erde, new Vector3(1, 0.2f, 1));
                Add<SchaufelZiel>(erde, z => z.Grab = grab.gameObject);
                var zone = Obj("BenzinZone", grab.gameObject, tag: "BenzinZone");
                zone.transform.localPosition = new Vector3(0, 0.1f, 0.5f);
                Box(zone, new Vector3(1, 0.2f, 1));
                Add<SchaufelZiel>(zone, z => z.Grab = grab.gameObject);
                // the salt lies two levels below the grave (ObjektFunktion reaches the grave as its parent's parent), its look right under it
                if (grab.Salz.transform.parent == grab.transform) grab.Salz.transform.SetParent(Obj("Sarg", grab.gameObject).transform, false);
                Add<SalzVorschauGrabMaterialChange>(Obj("SalzMesh", grab.Salz), s => Add<MeshRenderer>(s.gameObject));
                grab.Salz_Normal = new Material { name = "Salz" }; grab.Salz_Vorschau = new Material { name = "SalzVorschau" };
                grab.Grab_Standard = new Material { name = "Grab" }; grab.Grab_Nass = new Material { name = "GrabNass" };
                grab.Skelett_Standard = new Material { name = "Skelett" }; grab.Skelett_Nass = new Material { name = "SkelettNass" };
                grab.AnzündenSound = new AudioClip { name = "Anzuenden" }; grab.FeuerSound = new AudioClip { name = "Feuer" };
            }
            foreach (var x in new[] { -5f, 5f })
                Box(At(Obj("Wand", tag: "Untagged"), x, 1.5f, 12), new Vector3(0.2f, 3, 14));
        }
    }
}
