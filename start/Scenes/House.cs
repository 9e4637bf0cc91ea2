// The house scenes Haus1..Haus11 (one layout for all) and the creature prefab "EigenePreFabs/Kreatur":
// the spawn points, rooms, graves, notes, doors, fuse and crucifix that the creature's and the mission's
// scripts look up. Other parts add to the house through HousePart_*.
// Layout (x, z): the player spawns outside at (0, -6); the entrance door is at (0, -1); the foyer runs to
// z = 5, the living room from z = 5 to 19 holds the creature's spawn at (0, 12); the kitchen from z = 26 to 38
// holds the objects it haunts around (0, 32); each of these rooms holds places it roams to; the dream worlds
// (TP_Ort) are far away at (100, 100).
using System.Collections.Generic;
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.AI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_House()
        {
            for (int i = 1; i <= 11; i++) Engine.Scenes["Haus" + i] = House;
            Engine.Prefabs["EigenePreFabs/Kreatur"] = KreaturPrefab;
            Engine.Prefabs["MultiplayerInst/SpinnenNetz"] = SpinnenNetzPrefab;
            Engine.Prefabs["MultiplayerInst/Spiders"] = () => { var g = Obj("Spiders"); Add<PhotonView>(g); return g; };
            Engine.Prefabs["MultiplayerInst/Werewolf_ZusatzKreatur"] = ZusatzKreaturPrefab;
        }

        static GameObject At(GameObject g, float x, float y, float z) { g.transform.position = new Vector3(x, y, z); return g; }

        static BoxCollider Box(GameObject g, Vector3 size, bool trigger = false) =>
            Add<BoxCollider>(g, b => { b.size = size; b.isTrigger = trigger; });

        static AudioClip Clip(string name) => new AudioClip { name = name };

        /// <summary>The house of a mission: floor, spawn points, rooms and what the creature haunts, then the other helpers' parts.</summary>
        static void House()
        {
            SaveSystemObjects();
            var boden = GameObject.CreatePrimitive(PrimitiveType.Plane);
            boden.name = "Boden"; boden.tag = "SetupGround";
            boden.transform.localScale = new Vector3(100, 1, 100);
            OptionenBufferObjekte();

            At(Obj("PlayerSpawner"), 0, 0, -6);
            At(Obj("SpawnGhost"), 0, 0, 12);
            At(Obj("PlayerSpawnTP"), 100, 0, 100);
            At(Obj("GeistSpawnTP"), 100, 0, 108);
            var tpOrt = At(Obj("TP_Ort"), 100, 0, 100);
            foreach (var welt in new[] { "Dschinn", "Nonne", "BabaYaga", "Arachne", "Wendigo" }) Obj("Traumwelt_" + welt, tpOrt, active: false);
            Add<PlayerPositionCorrector>(At(Obj("SpielerStartPunkt", tag: "Respawn"), 0, 0, -6));
            Add<AutoSpawnTeleport>(At(Obj("CarSpawner"), -6, 0, -8)); // the car parks here (AutoSpawnTeleport, AutoInventar)
            // the places the creature roams to (six, which also hold the power-ups' places), in each room it haunts something:
            // foyer, living room (clock, stairs), kitchen (around its middle, where its sensor reaches all the kitchen's objects)
            foreach (var (x, z) in new[] { (0f, 2f), (-4f, 8f), (4f, 16f), (-4f, 17f), (0f, 31f), (1f, 33f) }) At(Obj("Ziel", tag: "Ziel"), x, 0, z);

            var schalter = Lichtschalter(3, 32);
            var zimmer = Obj("ZimmerErkennung");
            Add<AlleZimmer>(zimmer);
            Raum(zimmer, "Draußen", new Vector3(0, 1, -10), new Vector3(40, 3, 16));
            Raum(zimmer, "Foyer", new Vector3(0, 1, 2), new Vector3(10, 3, 6));
            Raum(zimmer, "Wohnzimmer", new Vector3(0, 1, 12), new Vector3(10, 3, 14));
            Raum(zimmer, "Küche", new Vector3(0, 1, 32), new Vector3(10, 3, 12), schalter);

            Sicherung(-4, 34);
            var kreuz = View(At(Obj("Kruzefix"), -2, 1.5f, 33), 352);
            Add<Kruzefix>(kreuz.gameObject);
            Box(Obj("Kreuz", kreuz.gameObject), new Vector3(0.3f, 0.5f, 0.1f));
            Wurfgegenstand(2, 30);
            var klopfen = At(Obj("Knock"), -3, 1, 30);
            View(klopfen, 353); Box(klopfen, Vector3.one);
            Add<Klopfen>(klopfen, k => { k.Audio = Add<AudioSource>(klopfen); k.Klopf_Sounds = new[] { Clip("Klopfen_1") }; });
            var wand = At(Obj("WandText"), 4, 1.5f, 34);
            Add<TextMeshPro>(wand); Add<MeshRenderer>(wand, r => r.enabled = false);
            var schrift = Obj("Schrift", wand);
            View(schrift, 354); Box(schrift, new Vector3(1, 1, 0.1f));
            Add<WandSchrift>(schrift);
            var uhr = At(Obj("Standuhr"), 4, 0, 8);
            Add<AudioSource>(uhr);
            Add<Standuhr>(uhr, s => { s.Uhr_Laufen = Clip("Uhr_Laufen"); s.Uhr_Klingeln = Clip("Uhr_Klingeln"); });
            var treppe = At(Obj("Treppe"), -4, 0, 17);
            Add<Treppe>(treppe, t => { t.Audio = Add<AudioSource>(treppe); t.Treppensounds = new List<AudioClip> { Clip("Treppe_1") }; });

            Tuer("Eingangstür", 0, -1, 355, eingang: true);
            Tuer("Wohnzimmertür", 0, 5, 356, eingang: false);
            Graeber();
            Zettel();
            Parts("HousePart_");
        }

        /// <summary>A room volume of "ZimmerErkennung" with the light switches in it.</summary>
        static Zimmer Raum(GameObject alle, string name, Vector3 mitte, Vector3 groesse, params GameObject[] schalter)
        {
            var g = Obj(name, alle);
            g.transform.position = mitte;
            Box(g, groesse, trigger: true);
            return Add<Zimmer>(g, z => { z.Raum = name; z.LichtSchalterInDiesemZimmer = new List<GameObject>(schalter); });
        }

        /// <summary>A lamp with its switch "SchalterGeist": the switch is child 5 of its panel (its own view), the
        /// lamp's "off" look is child 1 and the fuse LED child 2 of the lamp, as Lichtschalter reaches them.</summary>
        static GameObject Lichtschalter(float x, float z)
        {
            var lampe = At(Obj("Lampe_Küche"), x, 1.2f, z);
            var licht = Obj("Beleuchtung", lampe, active: false);
            Add<Light>(licht);
            Obj("LampeAus", lampe); Obj("LED", lampe);
            var panel = Obj("Schalter", lampe);
            var oben = Obj("SchalterOben", panel, active: false);
            var unten = Obj("SchalterUnten", panel);
            Obj("Grafik_An", panel); Obj("Grafik_Aus", panel); Obj("Rahmen", panel);
            var s = Obj("SchalterGeist", panel);
            View(s, 350); Box(s, new Vector3(0.2f, 0.2f, 0.1f)); Add<AudioSource>(s);
            Add<Lichtschalter>(s, l => { l.Beleuchtung = licht; l.SchalterOben = oben; l.SchalterUnten = unten; l.SchalterSound = Clip("Schalter"); l.Broken_Sound = Clip("Glas"); });
            return s;
        }

        /// <summary>The fuse box "Sicherung_Fuse": child 0 holds the on/off looks and the trigger the creature uses.</summary>
        static void Sicherung(float x, float z)
        {
            var kasten = At(Obj("Sicherung_Fuse"), x, 1.2f, z);
            View(kasten, 351);
            var trigger = Obj("SicherungTrigger", kasten);
            Add<AudioSource>(trigger);
            Obj("An", trigger); Obj("Aus", trigger, active: false);
            Box(Obj("SchalterGeistSicherung", trigger), new Vector3(0.3f, 0.5f, 0.1f));
            Add<Sicherung>(kasten, s => { s.SicherungSoundAn = Clip("SicherungAn"); s.SicherungSoundAus = Clip("SicherungAus"); });
        }

        /// <summary>An object the creature throws: Gegenstand_Geist under the object, its child "WurfGegenstand_Kugel" is what the creature senses.</summary>
        static void Wurfgegenstand(float x, float z)
        {
            var vase = At(Obj("Vase"), x, 0.5f, z);
            Add<MeshRenderer>(vase);
            var gg = Obj("Gegenstand", vase);
            View(gg, 357);
            Add<SphereCollider>(Obj("WurfGegenstand_Kugel", gg), c => { c.radius = 0.3f; c.isTrigger = true; });
            Add<Gegenstand_Geist>(gg, g => { g.magnitude = 2f; g.AudioC = Clip("Scherben"); });
        }

        /// <summary>A door: frame (DoorClosed, view) under "Türen", the leaf (door) with its handle triggers; the
        /// entrance carries the "EingangsTür" marker the creature closes during a hunt.</summary>
        static void Tuer(string name, float x, float z, int viewId, bool eingang)
        {
            var tueren = GameObject.Find("Türen") ?? Obj("Türen");
            var rahmen = At(Obj(name, tueren), x, 0, z);
            View(rahmen, viewId).OwnershipTransfer = OwnershipOption.Takeover;
            var dc = Add<DoorClosed>(rahmen, d => { d.AudioS = Add<AudioSource>(rahmen); d.Türverschlossen = Clip("TürZu"); d.animController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { name = "Door_Idle" } } }; });
            var blatt = Obj("Tür", rahmen);
            Box(blatt, new Vector3(1, 2, 0.1f)).center = new Vector3(0, 1, 0);
            Obj("Griff", blatt);
            var vor = Obj("VorTrigger", blatt); Add<TürGriff>(vor); Box(vor, Vector3.one, trigger: true);
            var hinter = Obj("HinterTrigger", blatt); Add<TürGriff>(hinter); Box(hinter, Vector3.one, trigger: true);
            if (eingang) Add<DoorEigenschaften>(Obj("EingangsTür", blatt, tag: "EingangsTür"), d => d.WirklicherEingang = true);
            Add<door>(blatt, d =>
            {
                d.Tür = Add<AudioSource>(Obj("TürSound", blatt)); d.TürBewegen = Add<AudioSource>(Obj("TürBewegen", blatt));
                d.DoorClose = Clip("DoorClose"); d.DoorCreek = Clip("DoorCreek"); d.DoorClosed = Clip("DoorClosed");
                d.VorTrigger = vor; d.HinterTrigger = hinter; d.Griff = blatt.transform.GetChild(0).gameObject;
                d.FingerAbdruckObj = Obj("Fingerabdruck", blatt); d.EingangsDoor = eingang;
            });
        }

        /// <summary>"Gräber" (NamenSammlung) with five graves (tag "Grab"): five headstone looks with a name text each, coffin, skeleton and salt.</summary>
        static void Graeber()
        {
            var alle = At(Obj("Gräber"), 10, 0, -4);
            var graeber = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                var g = At(Obj("Grab" + (i + 1), alle, tag: "Grab"), 10 + 2 * i, 0, -4);
                View(g, 360 + i);
                var steine = new GameObject[5];
                for (int s = 0; s < 5; s++)
                {
                    steine[s] = Obj("Grabstein" + (char)('A' + s), g, active: s == 0);
                    Add<TextMeshPro>(Obj("Name", steine[s]), t => t.text = "Name Nachname");
                    Add<TextMeshPro>(Obj("HierRuht", steine[s]));
                }
                var sargOffen = Obj("SargOffen", g); Add<MeshRenderer>(sargOffen);
                var skelett = Obj("Skelett", g);
                var skelettObj = Obj("SkelettOBJ", skelett); Add<SkinnedMeshRenderer>(skelettObj);
                graeber[i] = Add<Grab>(g, b =>
                {
                    b.GrabsteinA = steine[0]; b.GrabsteinB = steine[1]; b.GrabsteinC = steine[2]; b.GrabsteinD = steine[3]; b.GrabsteinE = steine[4];
                    b.NameTextObj = steine[0].transform.GetChild(0).gameObject; b.ZufallsNummerGrab = i + 1; // the stone look chosen for this grave
                    b.SargOffen = sargOffen; b.SargZu = Obj("SargZu", g); b.Grabdeckel = Obj("Grabdeckel", g); b.Haufen = Obj("Haufen", g);
                    b.Skelett = skelett; b.SkelettOBJ = skelettObj; b.Salz = Obj("Salz", g, active: false);
                }).gameObject;
            }
            Add<NamenSammlung>(alle, n => { n.Grab_1 = graeber[0]; n.Grab_2 = graeber[1]; n.Grab_3 = graeber[2]; n.Grab_4 = graeber[3]; n.Grab_5 = graeber[4]; });
        }

        /// <summary>"AlleZettel" (ZettelMaster) with five notes (Zettel, text child 0) and the places they go to.</summary>
        static void Zettel()
        {
            var alle = Obj("AlleZettel");
            View(alle, 370);
            var zettel = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                var z = Obj("Zettel" + (i + 1), alle);
                View(z, 371 + i);
                Add<TextMeshPro>(Obj("Text", z));
                Add<MeshRenderer>(z); Add<BoxCollider>(z); Add<deepl_integration>(z);
                zettel[i] = Add<Zettel>(z, t => t.Kamera = Add<Camera>(Obj("ZettelKamera", z), c => c.enabled = false)).gameObject;
            }
            var orte = new GameObject[6];
            for (int i = 0; i < orte.Length; i++) Add<ZettelPosition>(orte[i] = At(Obj("ZettelOrt" + (i + 1)), -4 + 2 * i, 1, 6 + i));
            Add<ZettelMaster>(alle, m =>
            {
                m.Zettel_1 = zettel[0]; m.Zettel_2 = zettel[1]; m.Zettel_3 = zettel[2]; m.Zettel_4 = zettel[3]; m.Zettel_5 = zettel[4];
                m.AlleZettel = new List<GameObject>(zettel); m.Positionen = orte;
            });
        }

        // ---- the creature ----

        /// <summary>A pool of looks (inactive): each look has an Animator with the attack listener, its body (child 0) and skin (child 1).</summary>
        static GameObject Pool(GameObject aussen, string name, int looks, bool skinChange = false)
        {
            var pool = Obj(name, aussen, active: false);
            for (int i = 0; i < looks; i++) Look(pool, name + "_" + i, skinChange);
            return pool;
        }

        static GameObject Look(GameObject parent, string name, bool skinChange = false)
        {
            var look = Obj(name, parent, active: false);
            Add<Animator>(look); Add<KreaturAnimListener>(look);
            Add<SkinnedMeshRenderer>(Obj("Koerper", look));
            var haut = Obj("Haut", look);
            Add<SkinnedMeshRenderer>(haut);
            if (skinChange) Add<SkinChangeJagd>(haut, s => { s.Standard = new Material(); s.Jagd = new Material(); });
            return look;
        }

        /// <summary>The creature: Geist (all partials) with its agent, kinematic body, sensors (Sensor, Ohren), looks under
        /// "Außen" (child 0), and the scream source as child 5; GeistStimmErkennung hears the players provoke it.</summary>
        static GameObject KreaturPrefab()
        {
            var k = Obj("Kreatur", tag: "Geist");
            Add<PhotonView>(k, v => v.OwnershipTransfer = OwnershipOption.Takeover);
            Add<CapsuleCollider>(k, c => { c.height = 2f; c.radius = 0.4f; c.center = new Vector3(0, 1, 0); c.isTrigger = true; });
            Add<Rigidbody>(k, r => { r.isKinematic = true; r.useGravity = false; }); // the agent moves it; the room volumes feel it
            var agent = Add<NavMeshAgent>(k, a => { a.stoppingDistance = 1f; a.speed = 3f; });
            Add<AudioSource>(k, a => a.playOnAwake = false);

            var aussen = Obj("Außen", k);
            var sensor = Add<SensorToolkit.RangeSensor>(Obj("Sensor", k), s => s.SensorRange = 6f);
            // the ears hear only the players' noise spheres (MicInput puts them on layer 12); the sight sees all layers
            var ohren = Add<SensorToolkit.RangeSensor>(Obj("Ohren", k), s => { s.SensorRange = 10f; s.DetectsOnLayers = 1 << 12; });
            var orb = Obj("Orb", k, active: false);
            var feuer = Obj("Feuer", k, active: false);
            var schrei = Add<AudioSource>(Obj("Schrei", k));
            var verbrennen = Add<AudioSource>(Obj("VerbrennenSchrei", k));
            var sirene = Add<AudioSource>(Obj("SireneGesang", k));

            var pools = new Dictionary<string, GameObject>();
            foreach (var (name, looks) in new[] { ("A_1", 2), ("B_1", 2), ("B_2", 2), ("Nachtmahr", 1), ("Nonne", 1), ("Drak", 1), ("Domowoj", 1),
                         ("Kind", 2), ("Alt", 2), ("BabaYaga", 1), ("Phantom", 1), ("Arachne", 2), ("Ghul", 1), ("Krampus", 1), ("Sirene", 1),
                         ("Werwolf", 1), ("Gargoyle", 1), ("Wendigo", 1), ("Getarnt", 1) })
                pools[name] = Pool(aussen, "Pool_" + name, looks);
            pools["Dschinn"] = Pool(aussen, "Pool_Dschinn", 2, skinChange: true);
            var formwandler = Obj("Pool_Formwandler", aussen, active: false);
            for (int a = 0; a < 6; a++)
            {
                var reihe = Obj("Form_" + a, formwandler, active: false);
                for (int b = 0; b < 4; b++) Look(reihe, "Form_" + a + "_" + b);
            }
            pools["Formwandler"] = formwandler;

            AudioClip[] Clips(string n) => new[] { Clip(n) };
            List<AudioClip> ClipList(string n) => new List<AudioClip> { Clip(n) };
            var standard = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { name = "Idle" } } };
            Add<Geist>(k, g =>
            {
                g.Agent = agent; g.sensor = sensor; g.Ohren = ohren;
                g.Außen = aussen; g.Orb = orb; g.Feuer_obj = feuer;
                g.SchreiObj = schrei; g.VerbrennenSchreiObj = verbrennen; g.SireneAudio = sirene;
                g.AllePools = new List<GameObject>(pools.Values).ToArray();
                g.Pool_A_1 = pools["A_1"]; g.Pool_Dschinn = pools["Dschinn"]; g.Pool_B_1 = pools["B_1"]; g.Pool_B_2 = pools["B_2"];
                g.Pool_Nachtmahr = pools["Nachtmahr"]; g.Pool_Nonne = pools["Nonne"]; g.Pool_Drak = pools["Drak"]; g.Pool_Domowoj = pools["Domowoj"];
                g.Pool_Kind = pools["Kind"]; g.Pool_Alt = pools["Alt"]; g.Pool_BabaYaga = pools["BabaYaga"]; g.Pool_Phantom = pools["Phantom"];
                g.Pool_Formwandler = formwandler; g.Pool_Arachne = pools["Arachne"]; g.Pool_Ghul = pools["Ghul"]; g.Pool_Krampus = pools["Krampus"];
                g.Pool_Sirene = pools["Sirene"]; g.Pool_Werwolf = pools["Werwolf"]; g.Pool_Gargoyle = pools["Gargoyle"]; g.Pool_Wendigo = pools["Wendigo"];
                g.Pool_Getarnt = pools["Getarnt"];
                g.Anim = pools["A_1"].transform.GetChild(0).GetComponent<Animator>();
                g.AnimStandard = standard;
                g.AnimOverride_1 = new AnimatorOverrideController(standard); g.AnimOverride_2 = new AnimatorOverrideController(standard);
                g.Schreie = Clips("Schrei"); g.Schreie_W = Clips("Schrei_W"); g.Schreie_M = Clips("Schrei_M"); g.Schreie_K_W = Clips("Schrei_K_W");
                g.Schreie_K_M = Clips("Schrei_K_M"); g.Schreie_NM = Clips("Schrei_NM");
                g.Verbrennen_Schreie_M = ClipList("Brennen_M"); g.Verbrennen_Schreie_W = ClipList("Brennen_W");
                g.Verbrennen_Schreie_K = ClipList("Brennen_K"); g.Verbrennen_Schreie_MO = ClipList("Brennen_MO");
                g.GeistHauch_M = Clips("Hauch_M"); g.GeistHauch_W = Clips("Hauch_W"); g.GeistHauch_K = Clips("Hauch_K"); g.GeistHauch_A = Clips("Hauch_A");
                g.SireneAudioClips = ClipList("Sirene"); g.SpielerDropSounds = ClipList("Drop");
                g.SchritteGeist = Clip("Schritte");
                g.TeleportSound = g.TeleportSound_Nonne = g.TeleportSound_Dschinn = g.TeleportSound_BabaYaga = Clip("Teleport");
                g.TeleportSound_Arachne = g.TeleportSound_Wendigo = Clip("Teleport");
                g.Feuer_Mat_Array = new Material[0];
                g.ExoStopAndGoBool = false; // true only while an exorcism step holds the creature
                g.Macht_Preis_Schrei = 10; g.Macht_Preis_KreuzDrehen = 20; g.Macht_Preis_LichtSchalter = 10; g.Macht_Preis_LightBreak = 15;
                g.Macht_Preis_TV = 10; g.Macht_Preis_Klopfen = 10; g.Macht_Preis_Sicherung = 15; g.Macht_Preis_BlutSchrift = 20;
                g.Macht_Preis_Hauch = 10; g.Macht_Preis_Ghostbox = 10; g.Macht_Preis_EMF = 10; g.Macht_Preis_WurfGegenstand = 10;
            });
            Add<GeistStimmErkennung>(k);
            return k;
        }

        /// <summary>Arachne's web: SpinnenNetz on a trigger; child 0 is the web the hunt shows, "Brennen" its fire.</summary>
        static GameObject SpinnenNetzPrefab()
        {
            var n = Obj("SpinnenNetz");
            Add<PhotonView>(n);
            Box(n, new Vector3(1.5f, 2f, 1.5f), trigger: true);
            Obj("Netz", n);
            Add<SpinnenNetz>(n, s => { s.Brennen = Obj("Brennen", n, active: false); s.verfügbar = true; });
            return n;
        }

        /// <summary>The werewolf's add-on creature: Geist_ZusatzKreatur with its agent, animator and birth scream.</summary>
        static GameObject ZusatzKreaturPrefab()
        {
            var z = Obj("Werewolf_ZusatzKreatur", tag: "Geist_Zusatz");
            Add<PhotonView>(z, v => v.OwnershipTransfer = OwnershipOption.Takeover);
            Add<CapsuleCollider>(z, c => { c.height = 2f; c.radius = 0.4f; c.center = new Vector3(0, 1, 0); });
            var look = Obj("Werwolf", z);
            Add<SkinnedMeshRenderer>(Obj("Koerper", look));
            Add<Geist_ZusatzKreatur>(z, g =>
            {
                g.Agent = Add<NavMeshAgent>(z, a => a.stoppingDistance = 1f);
                g.Anim = Add<Animator>(look); Add<KreaturAnimListener>(look);
                g.audioS = Add<AudioSource>(z); g.Gebrutsschrei_Clip = Clip("Geburtsschrei");
            });
            return z;
        }
    }
}
