// The bunker in the hub: one of the hub's start levels (LVLRandomizer picks the bunker once it is bought).
// LvLStartBunker (BunkerParentScript) holds the players' rooms (tag Bunkerraum: furniture, pinboard, door, the
// room magazine that opens the furniture shop KaufenBunkerRaum), the alarm with its safety catch, the artifacts
// room lamp, the prayer corner, the interview corner and the artifact collection. Billy's bunker offer stands in
// the hub (BillyBunkerKaufAlles), shown from level 10 until the bunker is bought.
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static readonly string[] Einrichtungen = { "Bett", "Schreibtisch", "Planze", "Wandlampe", "Teppich", "TV" };

        /// <summary>Something the player clicks with the interact key: a box collider at a world position.</summary>
        static GameObject KlickZiel(string name, GameObject parent, Vector3 position)
        {
            var g = GameObject.CreatePrimitive(PrimitiveType.Cube);
            g.name = name;
            if (parent != null) g.transform.SetParent(parent.transform, false);
            g.transform.position = position;
            return g;
        }

        static void HubPart_Bunker()
        {
            var kaufen = FurnitureShop();
            var bunker = Obj("LvLStartBunker", active: false);
            View(bunker, 302);
            Add<deepl_integration>(bunker);
            bunker.transform.position = new Vector3(60, 0, 0);
            for (int i = 1; i <= 4; i++) BunkerRoom(bunker, kaufen, i);

            // The alarm: first the safety catch, then the button; the speakers sound and the artifacts room lamp blinks.
            var kasten = Obj("AlarmKasten", bunker);
            KlickZiel("AlarmSicherung", Obj("Deckel", kasten), new Vector3(70, 1.7f, 10));
            KlickZiel("Alarm", kasten, new Vector3(80, 1.7f, 10));
            var lampe = Obj("ArtefakteRaumLampe", bunker);
            Add<ArtifactsRaumLampe>(lampe, l =>
            {
                var lod = Obj("LampeLOD", lampe); Add<MeshRenderer>(lod);
                var licht = Obj("LampeLichtSpotWandLampeBunker", Obj("B", Obj("A", lod))); Add<Light>(licht);
                l.LampenLODs = new List<GameObject> { lod }; l.LampeLicht = new List<GameObject> { Obj("LampeLicht", lampe, active: false) };
                l.LampenNormalLichtLODs = new List<GameObject> { licht };
                l.LampeMat_Leuchtend = new[] { new Material { name = "LampeAn" } }; l.LampeMat_NichtLeuchtend = new[] { new Material { name = "LampeAus" } };
            });
            var alarm = Add<BunkerAlarm>(Obj("Alarmanlage", bunker), a =>
            {
                a.AlarmSound = Resources.Load<AudioClip>("Sounds/BunkerAlarm"); a.LichtObj = lampe;
                a.Lautsprecher = new List<GameObject> { Obj("Lautsprecher1", a.gameObject), Obj("Lautsprecher2", a.gameObject) };
                foreach (var l in a.Lautsprecher) Add<AudioSource>(l);
            });
            Add<BunkerParentScript>(bunker, b => b.AlarmObj = alarm.gameObject);

            // The prayer corner: a photo with the name for each player who died.
            var gebet = Obj("GebetseckeFotos", bunker);
            View(gebet, 304);
            Add<BunkerGebetsEcke>(gebet, g =>
            {
                var t = typeof(BunkerGebetsEcke);
                for (int i = 1; i <= 6; i++)
                {
                    var bild = Obj("Bild" + i, gebet, active: false);
                    Add<MeshRenderer>(Obj("Foto", bild)); Obj("Rahmen", bild); Obj("Kerze", bild); Add<TextMeshPro>(Obj("Name", bild));
                    t.GetField("Bild" + i).SetValue(g, bild);
                }
            });

            InterviewCorner(bunker);
            Add<ExoSchreiArtefakteRaum>(Obj("ExoSchrei", bunker));
            Add<ArtefakteBunkerSammlung>(Obj("ArtefakteSammlung", bunker), s =>
            {
                for (int i = 1; i <= 18; i++) typeof(ArtefakteBunkerSammlung).GetField("Artefakt_" + i).SetValue(s, Obj("Artefakt_" + i, s.gameObject));
            });

            // The hub's start levels: the bunker first, then the others.
            var starts = new[] { bunker, Obj("LvLStart1"), Obj("LvLStart2", active: false) };
            foreach (var s in starts) Add<LvlStart>(s);
            var randomizer = Obj("LVLRandomizer");
            View(randomizer, 303);
            Add<LVLrandomizer>(randomizer, r => r.LvLStarts = starts);
            var billy = GameObject.Find("Billy");
            if (billy != null) billy.GetComponent<BillyScript>().BunkerParent = bunker;

            // Billy's bunker offer.
            var angebot = Obj("BillyBunkerKaufAlles");
            var verkaeufer = BillyFigur("BillyBunkerK", null);
            verkaeufer.BunkerParent = bunker;
            verkaeufer.transform.SetParent(angebot.transform, false);
            Add<BillyBunkerkaufMausZiel>(KlickZiel("Billy_Bunkerkauf", angebot, new Vector3(10, 1.7f, 10)));
            var einblendung = Obj("BillyBunkerEinblendung");
            View(einblendung, 301);
            Add<BillyBunkerkaufEinblendung>(einblendung);
        }

        /// <summary>KaufenBunkerRaum: the room magazine's shop, with a price and a buy button for each piece of furniture.</summary>
        static GameObject FurnitureShop()
        {
            var kaufen = GameObject.Find("KaufenBunkerRaum");
            var fenster = kaufen.transform.GetChild(0).gameObject;
            var shop = Add<KaufenBunkerraum>(kaufen);
            var t = typeof(KaufenBunkerraum);
            int[] preise = { 0, 300, 600, 1000 };
            foreach (var e in Einrichtungen)
                for (int i = 1; i <= 4; i++)
                {
                    string name = e + "_" + i;
                    int preis = e == "Bett" || e == "Schreibtisch" || e == "Wandlampe" || i > 1 ? preise[i - 1] : 150;
                    t.GetField("Preis_" + name).SetValue(shop, preis);
                    t.GetField("Preis_" + name + "_Obj").SetValue(shop, Label("Preis_" + name, fenster).gameObject);
                    var knopf = Label("Kaufen_button_" + name, fenster);
                    t.GetField("Kaufen_button_" + name + "_Obj").SetValue(shop, knopf.gameObject);
                    Add<Button>(knopf.gameObject).onClick.AddListener(() => shop.KaufeEinrichtung(name));
                }
            return kaufen;
        }

        /// <summary>A player's room: furniture (shown when active), privacy screen, pinboard by the workroom door, room magazine.</summary>
        static void BunkerRoom(GameObject bunker, GameObject kaufen, int nummer)
        {
            var raum = Obj("Bunkerraum_" + nummer, bunker, tag: "Bunkerraum");
            raum.transform.position = new Vector3(60 + 10 * nummer, 0, 30);
            Add<deepl_integration>(raum);
            var br = Add<BunkerRaum>(raum, r => { r.BunkerParent = bunker; r.KaufenBunkerRaumObj = kaufen; r.SichtschutzObj = Obj("Sichtschutz", raum); });
            foreach (var e in Einrichtungen)
                for (int i = 1; i <= 4; i++)
                    typeof(BunkerRaum).GetField(e + "_" + i).SetValue(br, Obj(e + "_" + i, raum, active: false));

            // The workroom door (view 306-309): the sign sits three levels below the wing (door), four below the door (DoorClosed).
            var tuer = Obj("Arbeitsraumtuer", raum);
            View(tuer, 305 + nummer);
            Add<DoorClosed>(tuer, d => d.AudioS = Add<AudioSource>(tuer));
            var fluegel = Obj("Tuerfluegel", tuer);
            Add<BoxCollider>(fluegel);
            Add<door>(fluegel, d =>
            {
                d.FingerAbdruckObj = Obj("Fingerabdruck", fluegel);
                d.Tür = Add<AudioSource>(fluegel); d.TürBewegen = Add<AudioSource>(Obj("Scharnier", fluegel));
                d.VorTrigger = Obj("VorTrigger", tuer); Add<TürGriff>(d.VorTrigger);
                d.HinterTrigger = Obj("HinterTrigger", tuer); Add<TürGriff>(d.HinterTrigger);
            });
            var schild = Obj("Tuerschild", Obj("Halter", Obj("Rahmen", fluegel)));
            var pinnwand = Obj("Pinnwand", raum);
            var arbeitsraum = Obj("Arbeitsraum", raum);
            foreach (var platz in new[] { "Arzt", "Medium", "Hunter", "Prepper", "Priester", "Psychologe", "Leer" }) Obj(platz, arbeitsraum, active: false);
            br.PinnwandObj = pinnwand;
            Add<PinnwandStats>(pinnwand, p =>
            {
                p.Raum = raum; p.Arbeitsraum = arbeitsraum; p.TürSchildArbeitsraum = schild; Add<TextMeshPro>(schild);
                p.RollenZeichen = Obj("RollenZeichen", pinnwand); Add<MeshRenderer>(p.RollenZeichen);
                p.ExpertenTextObj = Obj("ExpertenText", pinnwand); Add<TextMeshPro>(p.ExpertenTextObj);
                foreach (var rolle in new[] { "Nichts", "Arzt", "Medium", "Hunter", "Prepper", "Priester", "Psychologe" })
                    typeof(PinnwandStats).GetField("Rollen_Mat_" + rolle).SetValue(p, new[] { Resources.Load<Material>("Rollen/" + rolle) });
            });
            Add<BunkerheftRaum>(KlickZiel("Bunkerheft", raum, raum.transform.position + new Vector3(0, 1.7f, 0)), h => h.Raum = raum);
        }

        /// <summary>The interview corner: three chairs (the interviewer's first) with a camera each, and three overview cameras.</summary>
        static void InterviewCorner(GameObject bunker)
        {
            var ecke = Obj("InterviewEcke", bunker);
            View(ecke, 305);
            var script = Add<InterviewEckeScript>(ecke);
            var kameras = Enumerable.Range(0, 3).Select(i => Obj("Uebersicht" + i, ecke)).ToList();
            var stuehle = new List<Hinsetzen>();
            for (int nr = 3; nr <= 5; nr++)
            {
                var stuhl = Obj("Stuhl" + nr, ecke);
                var sitz = KlickZiel("HinsetzenObj", stuhl, new Vector3(60 + 10 * nr, 1.7f, 60));
                var kamera = Obj("Kamera" + nr, stuhl);
                Add<Animator>(Obj("Einblendung", kamera));
                kameras.Add(kamera);
                int kameraNr = nr;
                stuehle.Add(Add<Hinsetzen>(sitz, h =>
                {
                    h.KameraNr = kameraNr; h.InterviewEckeParent = ecke; h.Position = Obj("Sitzplatz", stuhl);
                    h.NameObj = Label("Name", stuhl); h.RolleObj = Label("Rolle", stuhl);
                }));
            }
            script.AlleKameras = kameras;
            stuehle[0].Interviewer = true;
            stuehle[0].Kameras = kameras.Take(3).ToList();
            stuehle[0].Sitz1 = stuehle[1].gameObject; stuehle[0].Sitz2 = stuehle[2].gameObject;
        }

        static void PlayerPart_zz_Bunker(GameObject p)
        {
            if (p.GetComponent<RollenSpieler>() == null) Add<RollenSpieler>(p);
        }
    }
}
