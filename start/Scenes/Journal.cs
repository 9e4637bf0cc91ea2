// The journal ("Buch", BuchNotizen, built in Hub.cs) completed: its pages, arrows, bookmarks with the cross
// that rules a creature out, the evidence page with the creature choice, the creature pages with their
// trait symbols, expert locks and behaviour levels; and on the player the journal background with the
// page sounds (BuchSounds) and the windows Steuerrung checks before opening the journal.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        internal const int JournalSeiten = 52, BeweiseSeite = 1, ErsteKreaturSeite = 24;
        /// <summary>The roles page (RollenSeite, Rollen.cs) and the statistics page (Stats.cs): the last pages, after the creatures.</summary>
        internal const int RollenBuchSeite = 50, StatistikBuchSeite = 51;

        /// <summary>Creature keys of BuchNotizen, their English names (the OR_String_* fields) and their pages' names.</summary>
        internal static readonly (string Key, string Name, string Seite)[] JournalKreaturen =
        {
            ("Geist", "Ghost", "Der Geist"), ("Dschinn", "Djinn", "Der Dschinn"), ("Nonne", "Nun", "Die Nonne"),
            ("Dämon", "Demon", "Der Dämon"), ("Nachtmahr", "Nightmare", "Der Nachtmahr"), ("Poltergeist", "Poltergeist", "Der Poltergeist"),
            ("Wiedergänger", "Revenant", "Wiedergänger"), ("Buruburu", "Buruburu", "Der Buruburu"), ("Shojo", "Shojo", "Der Shojo"),
            ("Yuki Onna", "Yuki Onna", "Die Yuki Onna"), ("Banshee", "Banshee", "Der Banshee"), ("Domowoj", "Domovoi", "Der Domowoj"),
            ("Baba Yaga", "Baba Yaga", "Die Baba Yaga"), ("Drak", "Drak", "Der Drak"), ("Phantom", "Phantom", "Das Phantom"),
            ("Formwandler", "Shapeshifter", "Formwandler"), ("Arachne", "Arachne", "Arachne"), ("Ghul", "Ghoul", "Ghul"),
            ("Sirene", "Siren", "Sirene"), ("Gargoyle", "Gargoyle", "Gargoyle"), ("Wendigo", "Wendigo", "Wendigo"), ("Werwolf", "Werewolf", "Werwolf"),
        };

        static void HubPart_Journal()
        {
            var roots = SceneManager.GetActiveScene().GetRootGameObjects();
            var buch = roots.First(g => g.name == "Buch");
            var behalten = Object.FindObjectsOfType<BuchNotizen>(true).FirstOrDefault(b => !roots.Contains(b.gameObject));
            if (behalten != null)
            {
                // the journal of the main menu stays (DontDestroyOnLoad): the hub after the start has none of its own
                Object.DestroyImmediate(buch);
                behalten.GetComponent<Photon.Pun.PhotonView>().ViewID = 10;
                return;
            }
            var notizen = buch.GetComponent<BuchNotizen>();
            Add<deepl_integration>(buch);
            Add<SeasonalCreature>(buch, s => s.Obj_Kreatur_Defense = Obj("SaisonKreaturAbwehr", buch, active: false));
            notizen.Notes.onEndEdit.AddListener(_ => notizen.Text_Senden());
            notizen.OR_not_selected = "not selected";
            foreach (var k in JournalKreaturen)
                typeof(BuchNotizen).GetField("OR_String_" + k.Key.Replace(" ", "")).SetValue(notizen, k.Name);

            var fenster = buch.transform.GetChild(0).gameObject;
            var seiten = fenster.transform.GetChild(1).gameObject;
            var demo = seiten.GetComponent<Demo>();
            foreach (var p in demo.pages) Object.DestroyImmediate(p);
            demo.pages = Enumerable.Range(0, JournalSeiten).Select(i =>
            {
                var seite = Obj("Seite" + i, seiten, active: i == 0);
                Add<BuchSeitenAngabe>(Label("SeitenAngabe", seite).gameObject, a => a.BuchSteuerung = seiten);
                return seite;
            }).ToArray();
            foreach (var (name, vor) in new[] { ("links", false), ("rechts", true) })
            {
                var pfeil = Obj(name, fenster);
                Add<RawImage>(pfeil);
                var p = Add<BuchPfeile>(pfeil, x => { x.BookController = seiten; x.AktiveFarbe = Color.white; x.InaktiveFarbe = Color.grey; });
                Add<Button>(pfeil).onClick.AddListener(vor ? p.NächsteSeite : p.VorherigeSeite);
                demo.Pfeile.Add(pfeil);
            }

            JournalBeweise(notizen, fenster, seiten);
            var tooltips = JournalEigenschaften(fenster, seiten);
            var lesezeichen = Obj("Lesezeichen", fenster);
            Lesezeichen(lesezeichen, "Zu den Beweisen", BeweiseSeite, seiten, buch);
            Lesezeichen(lesezeichen, "Rollen", RollenBuchSeite, seiten, buch);
            Lesezeichen(lesezeichen, "Statistik", StatistikBuchSeite, seiten, buch);
            for (int i = 0; i < JournalKreaturen.Length; i++)
            {
                var k = JournalKreaturen[i];
                var zeichen = Lesezeichen(lesezeichen, k.Key, ErsteKreaturSeite + i, seiten, buch);
                var kreuz = Obj("Ausblenden", zeichen);
                Add<RawImage>(kreuz, r => r.color = Color.white);
                var aus = Add<KreaturAusblenden>(kreuz, a => { a.Buch = buch; a.NormaleFarbe = Color.white; a.AusgeblendetFarbe = Color.red; });
                Add<Button>(kreuz).onClick.AddListener(aus.KreaturAusblendenFunktion);
                KreaturSeite(demo.pages[ErsteKreaturSeite + i], k.Seite, buch, tooltips);
            }
            var keineKreatur = Obj("AusblendenWennKeineKreatur", fenster);
            Obj("KreaturHinweis", keineKreatur);
            Add<AusblendenWennKeineKreatur>(keineKreatur, a => a.BuchContoller = seiten);
        }

        /// <summary>A page of the journal (the one kept across scenes, or this scene's).</summary>
        internal static GameObject JournalSeite(int seite) => GameObject.Find("Buch").transform.GetChild(0).GetChild(1).GetComponent<Demo>().pages[seite];

        static GameObject Lesezeichen(GameObject parent, string name, int seite, GameObject seiten, GameObject buch)
        {
            var zeichen = Obj(name, parent);
            Add<RawImage>(zeichen);
            var l = Add<Lesezeichen>(zeichen, x =>
            {
                x.BuchScriptObj = seiten; x.BuchParent = buch; x.ZielSeite = seite;
                x.Kreatur = seite >= ErsteKreaturSeite && seite < RollenBuchSeite; x.KreaturName = name;
                x.Farbe_InFrageKommend = Color.green; x.Farbe_NichtInFrageKommend = Color.grey;
            });
            Add<Button>(zeichen).onClick.AddListener(l.ButtonGedrückt);
            return zeichen;
        }

        /// <summary>The evidence page: the eight evidence marks (tick, cross), the creature choice and the notes.</summary>
        static void JournalBeweise(BuchNotizen notizen, GameObject fenster, GameObject seiten)
        {
            var beweise = Obj("Beweise", fenster);
            GameObject Zeile(string name, string methode)
            {
                var zeile = Obj(name, beweise, active: false);
                Obj("Checkmark", zeile, active: false); Obj("Strich", zeile, active: false);
                var m = typeof(BuchNotizen).GetMethod(methode);
                Add<Button>(zeile).onClick.AddListener(() => m.Invoke(notizen, null));
                foreach (var teil in new[] { "Toggle_", "_Checkmark", "_Strich" })
                {
                    var feld = teil == "Toggle_" ? "Toggle_" + name : (name == "Minus" ? "MinusGrade" : name) + teil;
                    typeof(BuchNotizen).GetField(feld).SetValue(notizen, teil == "Toggle_" ? zeile : zeile.transform.GetChild(teil == "_Checkmark" ? 0 : 1).gameObject);
                }
                return zeile;
            }
            var auswahl = Obj("AuswahlGeist", beweise, active: false);
            Obj("Pfeil", auswahl);
            var dropdown = Add<Dropdown>(auswahl, d => d.captionText = Label("Label", auswahl));
            dropdown.options.Add(new Dropdown.OptionData(notizen.OR_not_selected));
            dropdown.RefreshShownValue();
            dropdown.onValueChanged.AddListener(_ => notizen.SetzeGewähltenGeist());
            notizen.AuswahlGeist = auswahl;
            notizen.BeweiseObj = beweise;
            Add<Beweise>(beweise, b =>
            {
                b.EMF = Zeile("EMF", "Toogle_EMF"); b.EMF5 = Zeile("EMF5", "Toogle_EMF5");
                b.Temperatur = Zeile("Temp", "Toogle_Temp"); b.Minusgrade = Zeile("Minus", "Toogle_Minus");
                b.BMelder = Zeile("BMelder", "Toogle_BMelder"); b.Ghostbox = Zeile("Ghostbox", "Toogle_Ghostbox");
                b.FingerPrint = Zeile("Fingerprint", "Toogle_Fingerprints"); b.Orb = Zeile("Orb", "Toogle_Orb");
                b.TextBereich = Obj("TextBereich", beweise, active: false);
                b.Geisttyp = auswahl; b.AuswahlAufSeite = Label("AuswahlAufSeite", beweise).gameObject;
                b.BuchSeite = seiten; b.BeweiseSeite = BeweiseSeite; b.SeiteBeweise = seiten.GetComponent<Demo>().pages[BeweiseSeite];
                b.DauerBisEinblenden = 0.2f;
            });
            var hinweis = Obj("BeweiseHinweis", fenster, active: false);
            Add<BuchOverlay>(Obj("BeweiseOverlay", fenster), o => { o.BuchDemo = seiten; o.Zielseite = BeweiseSeite; o.Auszublenden.Add(hinweis); });
        }

        /// <summary>The trait overlay over the creature pages (BuchEigenschaftenOLParent): its panel, one overlay per
        /// creature, the trait tooltips and the behaviour overlay. Returns the tooltips by trait.</summary>
        static GameObject[] JournalEigenschaften(GameObject fenster, GameObject seiten)
        {
            var ol = Obj("EigenschaftenOL", fenster);
            var panel = Obj("Panel", ol, active: false);
            var tooltips = Enumerable.Range(0, 17).Select(i => Add<SimpleTooltip>(Obj("Tooltip" + i, panel)).gameObject).ToArray();
            var verhalten = Obj("VerhaltenOverlay", panel);
            for (int i = 0; i <= 10; i++) Obj("Verhalten" + i, verhalten);
            Add<VerhaltenStufeOverlay>(verhalten);
            Add<BuchEigenschaftenOLParent>(ol, p =>
            {
                p.BuchContoller = seiten; p.BuchScriptObj = seiten;
                foreach (var f in typeof(BuchEigenschaftenOLParent).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(p) == null))
                    f.SetValue(p, Obj(f.Name, ol, active: false));
            });
            return tooltips;
        }

        static readonly string[] Eigenschaften = { "Salz", "Kreide", "Kreide_Sieht", "Flinte", "WW", "Katana", "Messer", "Licht", "Licht_Destroy", "Sicherung", "TV", "Wand_Blut", "Klopfen", "Schreit", "Haucht", "TL_Deak", "Kreuz" };

        /// <summary>A creature page: title, the trait symbols (JournalSymboleUI), the photo with the name, the defence and
        /// behaviour symbols, the behaviour levels learnt (VerhaltenStufeLernen) and the expert lock.</summary>
        static void KreaturSeite(GameObject seite, string name, GameObject buch, GameObject[] tooltips)
        {
            var inhalt = Obj(name, seite);
            Obj("Titel", inhalt);
            var symbole = Obj("Symbole", inhalt);
            var info = Obj("Info", inhalt);
            var foto = Obj("Foto", info);
            Obj("Bild", foto); Obj("Rahmen", foto); Add<Text>(Obj("Name", foto));
            var eigenschaften = Obj("Eigenschaften", info);
            var abwehr = Obj("Abwehr", eigenschaften);
            var verhalten = Obj("Verhalten", eigenschaften);
            for (int i = 0; i <= 7; i++) Add<RawImage>(Obj("Bild", Obj("Abwehr" + i, abwehr)));
            for (int i = 0; i <= 10; i++) Add<RawImage>(Obj("Bild", Obj("Verhalten" + i, verhalten)));
            var gesperrt = Obj("Gesperrt", verhalten);
            for (int i = 1; i <= 3; i++) Obj("Experte_" + i * 10, gesperrt);
            Add<Journal_Experte_Gesperrt_Overlay>(gesperrt);
            Add<VerhaltenStufeLernen>(verhalten, v => v.VerhaltenOverlay_obj = tooltips[0].transform.parent.Find("VerhaltenOverlay").gameObject);
            Add<JournalSymboleUI>(symbole, j =>
            {
                j.BuchParent = buch;
                j.NameAufFoto_Font_Latin = new Font { name = "Latin" }; j.NameAufFoto_Font_RU = new Font { name = "RU" };
                foreach (var f in typeof(JournalSymboleUI).GetFields().Where(f => f.FieldType == typeof(Texture)))
                    f.SetValue(j, new Texture2D { name = f.Name });
                for (int i = 0; i < Eigenschaften.Length; i++)
                    typeof(JournalSymboleUI).GetField("GO_" + Eigenschaften[i] + "_OL").SetValue(j, tooltips[i]);
            });
        }

        /// <summary>The windows Steuerrung looks at before it opens the journal (where no other part made them).</summary>
        static void PlayerPart_Journal(GameObject player)
        {
            var steuerung = player.GetComponent<Steuerrung>();
            var kamera = player.transform.GetChild(1);
            if (steuerung.menu == null) steuerung.menu = kamera.GetComponent<Mausblick>().menu;
            foreach (var feld in new[] { "Interaktionsmenu", "VoicemenuGB", "VoicemenuExo" })
            {
                var f = typeof(Steuerrung).GetField(feld);
                if ((GameObject)f.GetValue(steuerung) == null) f.SetValue(steuerung, Obj(feld, kamera.gameObject, active: false));
            }
        }

        /// <summary>Named to run last: the journal background, whichever part made it, plays the page sounds (BuchSounds).</summary>
        static void PlayerPart_zz_Journal(GameObject player)
        {
            var steuerung = player.GetComponent<Steuerrung>();
            if (steuerung.JournalBG == null) steuerung.JournalBG = Obj("JournalBG", player.transform.GetChild(1).gameObject, active: false);
            if (steuerung.JournalBG.GetComponent<BuchSounds>() != null) return;
            if (steuerung.JournalBG.GetComponent<AudioSource>() == null) Add<AudioSource>(steuerung.JournalBG);
            Add<BuchSounds>(steuerung.JournalBG, s =>
            {
                s.Buch_Sound_Kurz.Add(new AudioClip { name = "SeiteKurz" });
                s.Buch_Sound_Lang.Add(new AudioClip { name = "SeiteLang" });
                s.BillyJobs_Sounds.Add(new AudioClip { name = "BillyJobs" });
            });
        }
    }
}
