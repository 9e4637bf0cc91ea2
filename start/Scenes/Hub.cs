// The hub: the main menu (MainMenu, offline) and the hub after going online (MainMenuAfterStart) share the
// network objects, the menus the player opens and the car; the player prefab is in Player.cs.
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>A menu object whose child 0 is the window that opens (the games's menus are found that way).</summary>
        internal static GameObject Menu(string name, GameObject parent = null)
        {
            var g = Obj(name, parent);
            Obj(name + "Fenster", g, active: false);
            return g;
        }

        internal static PhotonView View(GameObject g, int id)
        {
            var v = Add<PhotonView>(g);
            v.ViewID = id;
            return v;
        }

        /// <summary>What the main menu and the hub both hold; the network objects are kept across scenes.</summary>
        static void HubObjects()
        {
            SaveSystemObjects();
            Obj("PlayerSpawner").transform.position = new Vector3(0, 0, 0);
            Obj("PlayerSpawnTP").transform.position = new Vector3(100, 0, 100);
            var boden = GameObject.CreatePrimitive(PrimitiveType.Plane);
            boden.name = "Boden"; boden.tag = "SetupGround";
            boden.transform.localScale = new Vector3(100, 1, 100);
            // the hub's join sign the player clicks (Klick): offline it goes online, online it opens the join menu
            var beitreten = GameObject.CreatePrimitive(PrimitiveType.Cube);
            beitreten.name = "Join";
            beitreten.transform.position = new Vector3(-6, 1.7f, -8);

            if (GameObject.Find("PhotonNetzwerk") == null) NetworkObjects();
            Obj("Name", active: false);
            Add<LevelRechnerSteam>(Obj("LevelRechnerSteamObj"));
            Add<SpielSpeichern>(Obj("SpielSpeichern"));
            Add<Camera>(Obj("ZweiteCam", active: false));
            Add<Camera>(Obj("StatischKamera", active: false));
            Obj("GeistAttrappe", tag: "Geist"); // the object tagged Geist of every scene (the EMF looks it up; no creature here)
            HubMenus();
            Car();
            Parts("HubPart_");
        }


        /// <summary>A window the player opens: child 0 is the window, whose child 1 turns its pages (Demo).</summary>
        internal static GameObject Fenster(string name)
        {
            var g = Obj(name);
            var fenster = Obj(name + "Fenster", g, active: false);
            Obj("Hintergrund", fenster);
            Add<Demo>(Obj("Seiten", fenster), d => d.pages = new[] { Obj("Seite1", d.gameObject), Obj("Seite2", d.gameObject) });
            return g;
        }

        /// <summary>The hub's windows: journal, shops, Billy, summary, options, and the scripts that run them.</summary>
        static void HubMenus()
        {
            // The journal keeps itself across scenes (its part in Journal.cs keeps the first); GeistCreator and the car too.
            var buch = Fenster("Buch");
            View(buch, 10);
            Add<BuchNotizen>(buch, b => { b.TextImBuchObj = Label("Notizen", buch).gameObject; b.Notes = Add<InputField>(Obj("NotizenEingabe", buch)); });
            Fenster("KaufenBunkerRaum");
            Fenster("BillyLevelauswahl");
            Add<Fazit>(Fenster("Fazit"));
            Fenster("Kleidung");
            var farbe = Fenster("Autofarbe");
            Add<Camera>(Obj("Kamera", farbe));
            var optionen = Obj("Spracheinstellungen");
            Add<OptionenBuffer>(optionen);
            Add<spracheinstellungen>(optionen);
            if (GameObject.Find("OptionenGrafik") == null) Obj("OptionenGrafik");
            Add<AddToAdvancedRenderSystem>(Obj("AlleSpielerCams"));
            var exo = Obj("StimmerkennungExo");
            Add<Stimmerkennung>(exo);
            if (GameObject.Find("Levelauswahl") == null)
            {
                var levelauswahl = Obj("Levelauswahl");
                View(levelauswahl, 11);
                Add<ZeitungLevelAuswahl>(levelauswahl);
            }
            Add<GlobalInventarSystem>(Obj("GlobalInventarSystem"));
            if (GameObject.Find("GeistCreator") == null)
            {
                var geistCreator = Obj("GeistCreator");
                View(geistCreator, 12);
                Add<GeistCreator>(geistCreator);
            }
        }

        /// <summary>The players' car with its trunk (AutoInventar, child 0 of "Auto") and the equipment shop "Kaufen" that the
        /// magazine in the trunk opens; both go along to every scene (AutoInventar keeps the car), where the trunk finds the shop's counts.</summary>
        static void Car()
        {
            if (GameObject.Find("Auto") != null) return;
            var auto = Obj("Auto");
            var inventar = Obj("AutoInventar", auto);
            View(inventar, 13);
            Add<AutoInventar>(inventar);
            Fenster("Kaufen").transform.SetParent(auto.transform, false);
        }

        /// <summary>PhotonNetzwerk (PhotonLobby) and RoomController (PhotonRoom), kept across scenes by themselves.</summary>
        static void NetworkObjects()
        {
            var room = Obj("RoomController");
            View(room, 2);
            var photonRoom = Add<PhotonRoom>(room, r => r.NameInput = Label("NameInput"));

            var netz = Obj("PhotonNetzwerk");
            View(netz, 1);
            var host = Obj("HostMenu", tag: "HostMenu");
            var join = Obj("JoinMenu", tag: "JoinMenu");
            for (int i = 0; i < 4; i++) Obj("JoinTeil" + i, join);
            Label("RaumNummer", join.transform.GetChild(3).gameObject);
            Label("RaumNummerText", join.transform.GetChild(3).gameObject);
            var schild = Obj("Nummernschild");
            Add<TextMeshPro>(schild); Add<Nummernschild>(schild);
            var raumListe = Obj("RaumListe");
            var raumEintrag = Obj("RaumEintrag", active: false);
            Add<Text>(raumEintrag);
            var sichtbar = Obj("SteamSichtbar"); Add<Image>(sichtbar); Add<SteamStichtbarButton>(sichtbar);
            var offen = Obj("SteamOffen"); Add<Image>(offen); Add<SteamStichtbarButton>(offen);
            Add<PhotonLobby>(netz, l =>
            {
                l.HostHUD = host; l.JoinHUD = join;
                l.Nummernschild = schild; l.PhotonRaum = room;
                l.UI_RoomList = raumListe; l.UI_RoomList_Prefab = raumEintrag;
                l.ZweiteCamObj = Obj("ZweiteCamNetz", netz, active: false);
                l.KaufMenu = Menu("KaufMenu", netz); l.JournalMenu = Menu("JournalMenu", netz);
                l.AutofabreMenu = Menu("AutofarbeMenu", netz); l.KleidungMenu = Menu("KleidungMenu", netz);
                l.SichtbarObj = sichtbar; l.OffenObj = offen;
                l.ButtonFarbeAusgewählt = Color.white; l.ButtonFarbeNichtGewählt = Color.gray;
                l.Steam_Netzwerk_Obj = Obj("SteamNetzwerk", netz);
                Add<SteamNetwork>(l.Steam_Netzwerk_Obj);
                l.AlleLobbiesButton = Obj("AlleLobbies", join); Add<Image>(l.AlleLobbiesButton);
                l.FreundeLobbiesButton = Obj("FreundeLobbies", join); Add<Image>(l.FreundeLobbiesButton);
                Add<Button>(l.AlleLobbiesButton).onClick.AddListener(l.AlleFilterChange);
                Add<Button>(l.FreundeLobbiesButton).onClick.AddListener(l.FreundeFilterChange);
            });
            var zeitung = Obj("LevelAuswahlBuchChild");
            Obj("Seiten", zeitung); Add<Demo>(Obj("Demo", zeitung));
            var pause = Obj("PauseHUD");
            var pauseMenu = Obj("PauseMenu", pause, active: false);
            Add<PauseHUD>(pauseMenu, h =>
            {
                h.PausenMenu_Button_1 = Obj("Fortsetzen", pauseMenu); h.PausenMenu_Button_2 = Obj("Optionen", pauseMenu);
                h.PausenMenu_Button_3 = Obj("Speichern", pauseMenu); h.PausenMenu_Button_4 = Obj("Auftrag", pauseMenu);
                h.PausenMenu_Button_5 = Obj("Lobby", pauseMenu); h.PausenMenu_Button_6 = Obj("Beenden", pauseMenu);
                h.PausenMenu_Button_7 = Obj("Hilfe", pauseMenu); h.PausenMenu_Einblendungen_Sonstiges = Obj("Sonstiges", pauseMenu);
            });
            Add<Pause>(pause, pa =>
            {
                pa.PauseChild = pauseMenu; pa.Optionen = Obj("OptionenFenster", pause, active: false);
                pa.StreamerParentObj = Obj("StreamParent", pause); Add<StreamParent>(pa.StreamerParentObj);
                pa.DemoCrazyMenu = Obj("DemoCrazy", pause, active: false); pa.DemoCrazyMenuButton = Obj("DemoCrazyButton", pause);
            });
            var voice = Obj("PhotonVoice");
            Add<Photon.Voice.Unity.Recorder>(voice);
            foreach (var g in new[] { host, join, schild, raumListe, raumEintrag, sichtbar, offen, zeitung, pause, voice })
                Object.DontDestroyOnLoad(g);
        }

        // ---- scenes ----

        /// <summary>The main menu: the hub before going online (offline room).</summary>
        static void MainMenu()
        {
            HubObjects();
            Add<VersionsNummer>(Label("Version").gameObject);
            var loeschen = Obj("SpielstandLoeschen");
            var delete = Add<deleteSaveGame>(loeschen);
            Add<Button>(loeschen).onClick.AddListener(delete.Delete);
            Add<Button>(Obj("Online")).onClick.AddListener(GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().OnlineGehen);
        }

        /// <summary>The hub after going online: the players' car and menus.</summary>
        static void MainMenuAfterStart()
        {
            HubObjects();
        }
    }
}
