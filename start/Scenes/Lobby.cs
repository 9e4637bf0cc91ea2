// Going online, the Photon room and the Steam lobby, the pause menu: the lobby's Steam buttons and
// lobby entries, the join menu's join button, the "room does not exist" message, the Steam test overlay and id
// check, the pause menu's buttons with the players' list (kick buttons, voice volumes), the join overlay, the
// house's waiting screen, the lobby opened again with the mission's summary, and the parts of the player prefab
// that Spieler, Steuerrung and Mausblick reach.
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_Lobby()
        {
            Engine.Prefabs["UI/LobbyEintrag"] = () => LobbyEintrag(Add<Text>(Obj("LobbyEintrag")).gameObject);
        }

        /// <summary>Completes the network objects (kept across scenes, so only once) and adds the hub's join overlay.</summary>
        static void HubPart_Lobby()
        {
            Add<JoinOverlay>(Obj("JoinOverlayObj"), j =>
            {
                var einblendung = Obj("Einblendung", j.gameObject, active: false);
                j.EinzublendenderStreamerTXT = Label("Name", einblendung);
            });
            Add<OpenLobbyAgain>(GameObject.Find("Fazit").transform.GetChild(0).gameObject); // the summary back from a mission
            var meldung = Obj("Meldung", Obj("RaumExistiertNicht"), active: false);
            Label("Text", Obj("Fenster", meldung));
            Add<SteamConnectionTestOverlay>(Label("SteamVerbindungstest", null, "Steam is not running.").gameObject);
            var geprueft = Obj("EntwicklerMenu");
            var pruefer = Obj("SteamIDChecker");
            View(pruefer, 151);
            Add<SteamIDChecker>(pruefer, c => { c.Objekte.Add(geprueft); c.ErlaubteIDsFür_Objekte.Add("76561198000000042"); });

            var lobby = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>();
            if (lobby.EigeneLobbyObj != null) return;

            foreach (var s in new[] { lobby.SichtbarObj.GetComponent<SteamStichtbarButton>(), lobby.OffenObj.GetComponent<SteamStichtbarButton>() })
            {
                s.Aus = Obj("Aus", s.gameObject); s.An = Obj("An", s.gameObject, active: false);
                s.OnlyFriends = Obj("NurFreunde", s.gameObject, active: false);
                s.SichtbarBeschreibung = Obj("SichtbarBeschreibung_0", s.gameObject);
            }
            lobby.OffenObj.GetComponent<SteamStichtbarButton>().OffenButton = true;
            Add<Button>(lobby.SichtbarObj).onClick.AddListener(lobby.Steam_Sichtbarkeit_Change);

            // a lobby entry: 1 the host's picture, 3 host, 5 room, 6 the join button, 8 players, 10 version
            lobby.UI_RoomList_Prefab = Engine.Prefab("UI/LobbyEintrag");
            lobby.EigeneLobbyObj = Obj("EigeneLobby", lobby.JoinHUD.transform.GetChild(2).gameObject);
            Add<Text>(lobby.EigeneLobbyObj);
            LobbyEintrag(lobby.EigeneLobbyObj);
            lobby.BeitrittsMenu = Obj("Lobbies", lobby.JoinHUD.transform.GetChild(2).gameObject);

            // the pause menu: its overview (Menu), texts, buttons, and the players' list with kick buttons and voice volumes
            var pause = GameObject.Find("PauseHUD").GetComponent<Pause>();
            var hud = pause.PauseChild.GetComponent<PauseHUD>();
            pause.Menu = Obj("Menu", pause.PauseChild);
            Add<Optionen_Steuerung>(pause.gameObject);
            hud.spracherkennung_result_Text = Label("SpracherkennungErgebnis", pause.Menu);
            hud.EigenerKillCount = Label("EigenerKillCount", pause.Menu);
            hud.SchriftAuftragBeenden = Label("SchriftAuftragBeenden", hud.PausenMenu_Button_4, "End mission").gameObject;
            hud.SchriftLeaveLobby = Label("SchriftLeaveLobby", hud.PausenMenu_Button_5, "Leave lobby").gameObject;
            Add<Button>(hud.PausenMenu_Button_3).onClick.AddListener(pause.Speichern);
            Add<Button>(hud.PausenMenu_Button_5).onClick.AddListener(pause.LeaveLobbyPause);
            Add<Button>(hud.PausenMenu_Button_6).onClick.AddListener(Pause.ExitGame);
            Add<MitspielerKick>(Obj("Mitspieler", pause.Menu), k =>
            {
                var liste = Obj("Liste", k.gameObject);
                k.Slots = new System.Collections.Generic.List<GameObject>();
                var lautstaerke = new GameObject[6];
                for (int i = 1; i <= 6; i++)
                {
                    var slot = Label("Spieler" + i, liste).gameObject;
                    var kick = Add<Button>(Obj("Kick", slot));
                    kick.onClick.AddListener(() => k.KickPlayer(slot));
                    k.Slots.Add(slot);
                    lautstaerke[i - 1] = Obj("Lautstaerke", slot);
                    Add<Slider>(lautstaerke[i - 1], sl => sl.value = 1);
                    var regler = Add<SprachChatSlider>(lautstaerke[i - 1]);
                    lautstaerke[i - 1].GetComponent<Slider>().onValueChanged.AddListener(_ => regler.LautStärkeAnpassenSpieler());
                }
                k.LautstärkeVoice1 = lautstaerke[0]; k.LautstärkeVoice2 = lautstaerke[1]; k.LautstärkeVoice3 = lautstaerke[2];
                k.LautstärkeVoice4 = lautstaerke[3]; k.LautstärkeVoice5 = lautstaerke[4]; k.LautstärkeVoice6 = lautstaerke[5];
            });

            var beitreten = Obj("Beitreten", lobby.JoinHUD);
            var knopfBeitreten = Add<Button>(beitreten);
            knopfBeitreten.onClick.AddListener(lobby.NummernSchildToRaumName);
            knopfBeitreten.onClick.AddListener(lobby.RaumVerlassenUNDBeitreten);
        }

        static GameObject LobbyEintrag(GameObject eintrag)
        {
            Add<RectTransform>(eintrag);
            Add<SteamGUI_Aussehen_Anpassen>(eintrag);
            for (int i = 0; i <= 10; i++)
            {
                var teil = Obj("Teil" + i, eintrag);
                if (i == 1) Add<RawImage>(teil);
                else if (i == 6)
                {
                    var knopf = Add<SteamJoinButton>(teil, b => b.RaumTextObj = eintrag.transform.GetChild(5).GetComponent<Text>());
                    Add<Button>(teil).onClick.AddListener(knopf.GoViaSteam);
                }
                else Add<Text>(teil);
            }
            return eintrag;
        }

        /// <summary>The house's waiting screen (child 0) until every player is ready: the six players' names with their
        /// ready marks, the skip hint, and the level's name, description, photo and a tip.</summary>
        static void HousePart_WarteAufSpieler()
        {
            var warten = Obj("WarteAufSpieler");
            View(warten, 150);
            var schirm = Obj("Warteschirm", warten);
            var namen = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                namen[i] = Label("Spieler" + (i + 1), schirm).gameObject;
                Obj("Bereit", namen[i], active: false);
            }
            Add<WarteAufSpieler>(warten, w =>
            {
                w.Obj_Spieler_1 = namen[0]; w.Obj_Spieler_2 = namen[1]; w.Obj_Spieler_3 = namen[2];
                w.Obj_Spieler_4 = namen[3]; w.Obj_Spieler_5 = namen[4]; w.Obj_Spieler_6 = namen[5];
                w.SkipText = Label("SkipText", schirm, "press [Space] to start").gameObject;
                w.SkipText.SetActive(false);
            });
            Add<WarteAufSpielerLevelInfo>(Obj("LevelInfo", schirm), l =>
            {
                l.Foto_Obj = Add<RawImage>(Obj("Foto", l.gameObject)).gameObject;
                l.BG_Foto_Obj = Add<RawImage>(Obj("Hintergrund", l.gameObject)).gameObject;
                l.LevelName_Obj = Label("LevelName", l.gameObject).gameObject;
                l.LevelBeschreibung_Obj = Label("LevelBeschreibung", l.gameObject).gameObject;
                l.Tipp_Obj = Label("Tipp", l.gameObject).gameObject;
            });
        }

        /// <summary>The own player's HUD menus that Steuerrung and Mausblick check, and what Spieler reaches.</summary>
        static void PlayerPart_Lobby(GameObject p)
        {
            var hud = Obj("HUD", p);
            var steuerrung = p.GetComponent<Steuerrung>();
            var mausblick = p.GetComponentInChildren<Mausblick>(true);
            steuerrung.menu = mausblick.menu;
            steuerrung.Interaktionsmenu = mausblick.Interaktionsmenu = Obj("Interaktionsmenu", hud, active: false);
            steuerrung.VoicemenuGB = mausblick.VoiceMenuGB = Obj("VoicemenuGB", hud, active: false);
            steuerrung.VoicemenuExo = mausblick.VoiceMenuExo = Obj("VoicemenuExo", hud, active: false);
            steuerrung.JournalBG = Obj("JournalBG", hud, active: false);
            steuerrung.FadenKreuz = Obj("FadenKreuz", hud);
            p.GetComponent<Klick>().Kamera = mausblick.gameObject;
            mausblick.playerbody = p.transform; mausblick.Player = p;
            var experte = p.GetComponent<ExperteAuszeichnung>();
            experte.Auszeichnung = Obj("Auszeichnung", p, active: false);
            experte.AuszeichnungText = Add<TextMeshPro>(Obj("AuszeichnungText", experte.Auszeichnung));

            var spieler = p.GetComponent<Spieler>();
            spieler.Inventar = p.transform.GetChild(1).GetChild(0).gameObject;
            spieler.HeilbarObj = Obj("Heilbar", p, active: false);
            spieler.HeilCollider = Add<BoxCollider>(Obj("HeilCollider", p), c => { c.isTrigger = true; c.enabled = false; });
        }
    }
}
