// The newspaper in the hub: Levelauswahl (ZeitungLevelAuswahl, kept across scenes) holds the newspaper
// window LevelAuswahlBuchChild with its articles, their overlays to choose one, the difficulty, the admin panel
// and the ads; the start button "Los" stands beside the window. The Loading scene shows the chosen house before
// the house scene is loaded.
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_Loading()
        {
            Engine.Scenes["Loading"] = Loading;
        }

        /// <summary>The loading screen: the overlay for the way back (child 0) and the one naming the house (child 1), and
        /// what the player's scripts look up in every scene (the start closes all windows here).</summary>
        static void Loading()
        {
            SaveSystemObjects();
            var einblendungen = Obj("Einblendungen");
            Obj("ZurueckZumHub", einblendungen, active: false);
            var level = Obj("LevelInfo", einblendungen, active: false);
            Add<TextMeshPro>(Obj("Titel", level));
            Label("Text", Obj("Beschreibung", level));
            Add<MeshRenderer>(Obj("Foto", level));
            Label("TippText");
            OptionenBufferObjekte();
            Obj("PlayerSpawner");
            Add<AudioListener>(Obj("Main Camera", tag: "MainCamera"));
            SpielerObjekte();
        }

        static void HubPart_Zeitung()
        {
            // Where the newspaper is picked up ("SP", clicked with the interact key).
            var sp = GameObject.CreatePrimitive(PrimitiveType.Cube);
            sp.name = "SP";
            sp.transform.position = new Vector3(-2, 1.7f, 2);
            var buch = GameObject.Find("Buch");
            if (buch.GetComponent<SeasonalCreature>() == null) Add<SeasonalCreature>(buch);
            var journal = buch.GetComponent<BuchNotizen>();   // the start button resets the journal's name counters
            var zahlen = typeof(BuchNotizen);
            for (int i = 1; i <= 5; i++)
                if (zahlen.GetField("Namen_Zahl_Obj_" + i).GetValue(journal) == null)
                    zahlen.GetField("Namen_Zahl_Obj_" + i).SetValue(journal, Label("NamenZahl" + i, buch, "0").gameObject);
            // Levelauswahl lives across scenes (the choice is carried through Loading into the house): completed once.
            if (GameObject.Find("Levelauswahl").GetComponent<DDOL>() != null) return;

            var auswahlObj = GameObject.Find("Levelauswahl");
            Add<DDOL>(auswahlObj);
            Add<deepl_integration>(auswahlObj);
            var auswahl = auswahlObj.GetComponent<ZeitungLevelAuswahl>();
            var zeitung = GameObject.Find("LevelAuswahlBuchChild");
            zeitung.transform.SetParent(auswahlObj.transform, false);
            auswahl.LevelAuswahlBuchChild = zeitung;
            auswahl.Datum = Label("Datum", zeitung).gameObject;
            auswahl.Anzahl_Start_Monster = 8;

            var artikel = new GameObject[15];
            var overlays = new GameObject[15];
            for (int i = 0; i < 15; i++)
            {
                var a = artikel[i] = Obj("Artikel_" + (i + 1), zeitung);
                Add<deepl_integration>(a);
                var foto = Add<RawImage>(Obj("Foto", a));
                Label("Name", Obj("Schild", foto.gameObject));
                var text = Label("ArtikelText", a);
                Add<RectTransform>(text.gameObject);
                Add<Photon.Pun.ZeitungArtikel>(a, z =>
                {
                    z.ZeitungParent = auswahlObj; z.Überschrift = Label("Ueberschrift", a); z.ArtikelText = text; z.FotoLevel = foto;
                    z.Klein_OR = "small"; z.Mittelgross_OR = "medium"; z.Gross_OR = "large"; z.Riesig_OR = "huge";
                });
                var ol = overlays[i] = Obj("Artikel_" + (i + 1) + "_OL", zeitung);
                Obj("Rahmen", ol); Obj("Ausgewaehlt", ol, active: false);
                var overlay = Add<ZeitungLevelOverlay>(ol, o => { o.Artikel = a; o.ZeitungParent = auswahlObj; });
                Add<Button>(ol).onClick.AddListener(overlay.Auswählen);
            }
            var f = typeof(ZeitungLevelAuswahl);
            for (int i = 0; i < 15; i++)
            {
                f.GetField("Artikel_" + (i + 1)).SetValue(auswahl, artikel[i]);
                f.GetField("Artikel_" + (i + 1) + "_OL").SetValue(auswahl, overlays[i]);
            }

            // Difficulty: the dropdown's choice goes to the GeistCreator.
            var diffObj = Obj("Schwierigkeit", zeitung);
            Add<deepl_integration>(diffObj);
            var drop = Add<Dropdown>(Obj("DropDown", diffObj), d => d.captionText = Label("Auswahl", d.gameObject));
            var diff = Add<ZeitungLevelDiff>(diffObj, d => d.DropDownMenu = drop.gameObject);
            drop.onValueChanged.AddListener(_ => diff.ChangeDiff());
            auswahl.DiffAuswahl = diffObj;

            // Who plays the creature (only offered with more than one player).
            var spielenPanel = Obj("KreaturSpielen", zeitung);
            var spielenDrop = Add<Dropdown>(Obj("SpielerDropDown", spielenPanel));
            var spielen = Add<LevelauswahlKreaturSpielen>(spielenDrop.gameObject, s => s.dropdown = spielenDrop);
            spielenDrop.onValueChanged.AddListener(_ => spielen.ChangeSpielerCreature());
            Add<KreaturDropDownAnpassenSpieler>(Obj("KreaturSpielenAnpassen", zeitung), k => k.SpielerSteuertObj = spielenDrop.gameObject);

            // The admin panel (child 0), shown only to the listed Steam ids: creature, map and "admin choice wins".
            var admin = Obj("CreatureAdminPanel", zeitung);
            var adminFenster = Obj("AdminFenster", admin);
            Dropdown AdminDrop(string name) { var d = Add<Dropdown>(Obj(name, adminFenster)); d.options.Add(new Dropdown.OptionData("-")); return d; }
            var kreaturDrop = AdminDrop("KreaturDrop");
            var creatureAdmin = Add<CreatureAdmin>(kreaturDrop.gameObject, c => { c.Drop = kreaturDrop; c.GeistCreatorGO = GameObject.Find("GeistCreator"); });
            kreaturDrop.onValueChanged.AddListener(_ => creatureAdmin.KreaturEinstellen());
            var mapDrop = AdminDrop("MapDrop");
            var mapAdmin = Add<MapAdmin>(mapDrop.gameObject, m => { m.Drop = mapDrop; m.LevelauswahlObj = auswahlObj; });
            mapDrop.onValueChanged.AddListener(_ => mapAdmin.KreaturEinstellen());
            var toggle = Add<Toggle>(Obj("AdminWahl", adminFenster));
            var adminToggle = Add<CreatureAdminToggle>(toggle.gameObject, t => { t.toggle = toggle; t.ZeitungLevelAuswahlObj = auswahlObj; });
            toggle.onValueChanged.AddListener(_ => adminToggle.DebugChange());
            Add<CreatureAdminCheckID>(admin, c => c.ID_Renmero = new Steamworks.CSteamID(76561198000004711));

            var werbung = Obj("Werbung_1", zeitung);
            Add<deepl_integration>(werbung);
            Add<WerbungZeitung>(werbung, w => { w.Überschrift = Label("Ueberschrift", werbung); w.WerbungText = Label("Text", werbung); w.WerbungFoto = Add<RawImage>(Obj("Foto", werbung)); });
            auswahl.AlleWerbungen = new[] { werbung };

            // The start button: ready (red) once a house is chosen; starts the car's engine for everyone.
            var los = Obj("Los", auswahlObj);
            View(los, 300);
            Label("Text", los);
            var motor = Add<AudioSource>(Obj("MotorSound", los));
            var losScript = Add<ZeitungLevelLos>(los, l => { l.ZeitungParent = auswahlObj; l.Motor = motor; l.MotorLosSound = Resources.Load<AudioClip>("Sounds/MotorLos"); });
            Add<Button>(los).onClick.AddListener(losScript.StarteLVL);
            auswahl.GogogoOV = los;

        }
    }
}
