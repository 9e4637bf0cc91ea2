// Voice: the exorcism recognition "StimmerkennungExo" (built in Hub.cs) is kept under the pause menu across
// scenes, so it reaches the house; the ghost-box recognition "StimmerkennungLVL" (view 667) is built once in the hub
// and kept, the house has its own (view 666, which takes over 667's recogniser while it stands); the heard phrase
// shows in the pause menu; the house shows what roles do (RollenEinblendungen). On the player: the exorcism book and the radio in the hand (with its screen RadioErgebnis,
// child 32), the creature's voice on the radio (RadioExtern, child 0 of the voice) and the radial menus of spoken
// lines (ghost box, exorcism).
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        internal static readonly string[] ExoZeilen = { "exorcizamus te omnis immundus spiritus", "omnis satanica potestas omnis incursio", "omnis congregatio et secta diabolica", "amen" };
        internal static readonly string[] GhostboxZeilen = { "where are you", "how old are you", "what is your name", "are you male", "hello", "give us a sign", "is anyone here", "show yourself" };

        static void HubPart_Stimme()
        {
            var roots = SceneManager.GetActiveScene().GetRootGameObjects();
            var exo = roots.First(g => g.name == "StimmerkennungExo");
            var pauseObj = GameObject.Find("PauseHUD");
            // the exorcism recognition knows the local player from the player's start: it is kept under the pause menu
            if (pauseObj.transform.Find("StimmerkennungExo") != null) Object.DestroyImmediate(exo);
            else exo.transform.SetParent(pauseObj.transform, false);
            // the ghost-box recognition 667 is built once in the hub after going online (it finds the local player when it
            // starts) and kept across scenes; the pause menu and the room controller (both kept) point at it
            var lvl = Photon.Pun.PhotonNetwork.GetPhotonView(667)?.gameObject;
            if (lvl == null)
            {
                if (SceneManager.GetActiveScene().name == "MainMenu") return; // no player before going online
                Object.DontDestroyOnLoad(lvl = Ghostbox(Obj("StimmerkennungLVL"), 667));
            }
            pauseObj.GetComponent<Pause>().StimmerkennungLVLObj = lvl;
            GameObject.Find("RoomController").GetComponent<PhotonRoom>().StimmerkennungObj = lvl;
        }

        static void HousePart_Stimme()
        {
            Ghostbox(Obj("StimmerkennungLVL"), 666);
            if (GameObject.Find("RollenEinblendungen") == null)
            {
                var einblendung = Obj("RollenEinblendungen");
                Add<deepl_integration>(einblendung);
                Add<RollenEinblendungen>(einblendung, r => r.EinblendungText = Label("Text", einblendung));
            }
        }

        /// <summary>A ghost-box recognition: it finds the local player when it starts; what it heard shows in the pause menu.</summary>
        static GameObject Ghostbox(GameObject lvl, int viewId)
        {
            View(lvl, viewId);
            Add<StimmerkennungLvL>(lvl, e =>
            {
                e.Parent = Obj("Sprachtest", Obj("SprachtestFenster", lvl, active: false));
                e.TestGO = GameObject.Find("PauseHUD").GetComponent<Pause>().PauseChild.GetComponent<PauseHUD>().spracherkennung_result_Text.gameObject;
            });
            return lvl;
        }

        static TextMeshPro Zeile(string name, GameObject parent, string text) => Add<TextMeshPro>(Obj(name, parent), t => t.text = text);

        static void PlayerPart_Stimme(GameObject player)
        {
            var inventar = player.GetComponent<SteuerungInventar>();
            var kamera = player.transform.GetChild(1).gameObject;
            // the exorcism book in hand (the items' part may have made it already): its lines
            if (inventar.Ego_Exobuch == null) inventar.Ego_Exobuch = Obj("ExoBuchInnen", kamera, active: false);
            var buch = inventar.Ego_Exobuch;
            if (buch.GetComponent<ExoBuch>() == null)
                Add<ExoBuch>(buch, b =>
                {
                    b.Part1 = Zeile("Part1", buch, ExoZeilen[0]).gameObject; b.Part2 = Zeile("Part2", buch, ExoZeilen[1]).gameObject;
                    b.Part3 = Zeile("Part3", buch, ExoZeilen[2]).gameObject; b.Part9 = Zeile("Part9", buch, ExoZeilen[3]).gameObject;
                });

            // the creature's voice on the radio: every clip list holds one clip named after it
            var stimme = player.transform.GetChild(10).gameObject;
            var radioExtern = stimme.transform.GetChild(0).gameObject;
            Add<Photon.Pun.PhotonView>(radioExtern);
            var extern_ = Add<RadioExtern>(radioExtern, r =>
            {
                r.Radio_Geiststimme = Add<AudioSource>(Obj("Geiststimme", radioExtern));
                r.Radio_Rauschen = Add<AudioSource>(Obj("Rauschen", radioExtern));
                foreach (var f in typeof(RadioExtern).GetFields().Where(f => f.FieldType == typeof(System.Collections.Generic.List<AudioClip>) && !f.Name.StartsWith("A_")))
                    f.SetValue(r, new System.Collections.Generic.List<AudioClip> { new AudioClip { name = f.Name, length = 1 } });
            });

            // the radio in hand (the items' part may have made it already): its screen is child 32
            if (inventar.Ego_Radio == null) { inventar.Ego_Radio = Obj("RadioInnen", kamera, active: false); Add<AudioSource>(inventar.Ego_Radio); }
            if (inventar.Ego_Radio.GetComponentInChildren<RadioErgebnis>(true) == null)
            {
                var radio = inventar.Ego_Radio;
                while (radio.transform.childCount < 32) Obj("Teil" + radio.transform.childCount, radio);
                var schirm = Obj("RadioErgebnis", radio);
                Add<RadioErgebnis>(schirm, e =>
                {
                    e.text = Add<TextMeshPro>(Obj("Text", schirm));
                    e.An = Obj("An", schirm); e.Aus = Obj("Aus", schirm, active: false); e.Screen = Obj("Screen", schirm);
                    e.RedLightObj = Obj("RotesLicht", schirm);
                    Add<MeshRenderer>(Obj("Lampe", e.RedLightObj));
                    e.RedLight_Mat_Green = new[] { new Material { name = "Gruen" } }; e.RedLight_Mat_Red = new[] { new Material { name = "Rot" } };
                    e.GeistStimme = extern_.Radio_Geiststimme;
                });
                var o = radio.GetComponent<ObjektFunktion>() ?? Add<ObjektFunktion>(radio);
                o.Player ??= player; o.Audio ??= radio.GetComponent<AudioSource>(); o.RadioExtern_Obj ??= radioExtern;
                o.Rauschen ??= new AudioClip { name = "Rauschen", length = 1 };
                o.An = Kinder(radio, "AnzeigeAn", 1, false); o.Aus = Kinder(radio, "AnzeigeAus", 1); // its display on or off, hidden while the screen shows an answer
                o.RadioScreen = new System.Collections.Generic.List<GameObject> { schirm.GetComponent<RadioErgebnis>().Screen };
                if (radio.GetComponent<RadioStimmerkennung>() == null) Add<RadioStimmerkennung>(radio);
                inventar.RadioErgebnis = schirm;
            }
            extern_.RadioErgebnis_Obj = inventar.Ego_Radio.transform.GetChild(32).gameObject;

            // the radial menus of spoken lines (held keys Ghostbox and Exo): eight buttons round the middle
            var steuerung = player.GetComponent<Steuerrung>();
            var spieler = player.GetComponent<Spieler>();
            foreach (var (menue, zeilen, gb) in new[] { (steuerung.VoicemenuGB, GhostboxZeilen, true), (steuerung.VoicemenuExo, ExoZeilen, false) })
            {
                var radial = Add<StimmerkennungRadial>(menue, s =>
                {
                    s.GB = gb; s.Exo = !gb; s.Sätze.AddRange(zeilen);
                    foreach (var liste in new[] { s.ListeExo_W, s.ListeExo_M, s.ListeExo_Renmero, s.ListeExo_Fensabex, s.ListeGB_W, s.ListeGB_M, s.ListeGB_Renmero, s.ListeGB_Fensabex })
                        liste.AddRange(zeilen.Select(z => new AudioClip { name = z, length = 1 }));
                });
                Add<RadialMenu>(menue, m =>
                {
                    m.Achtel = true; m.LoklerSpieler = player;
                    m.Farbe_Normal = Color.white; m.Farbe_ImKreis = Color.yellow; m.Farbe_Klick = Color.green;
                    for (int i = 1; i <= 8; i++)
                    {
                        var option = Obj("Option" + i, menue);
                        Add<RawImage>(option);
                        var knopf = Add<Button>(option);
                        if (i <= zeilen.Length) knopf.onClick.AddListener(Add<RadialKnopf>(option, k => { k.Menue = radial; k.Nummer = i - 1; }).Klick);
                        typeof(RadialMenu).GetField("Inter_" + i).SetValue(m, knopf);
                        typeof(RadialMenu).GetField("RadialOpt_" + i).SetValue(m, option);
                    }
                });
            }
            spieler.RadialGB = steuerung.VoicemenuGB;
            spieler.RadialExo = steuerung.VoicemenuExo;
        }
    }

    /// <summary>What Unity keeps as a button's inspector call with a number (RadialStimme(n)): a copy of the player
    /// prefab calls its own menu.</summary>
    public class RadialKnopf : MonoBehaviour
    {
        public StimmerkennungRadial Menue;
        public int Nummer;
        public void Klick() => Menue.RadialStimme(Nummer);
    }
}
