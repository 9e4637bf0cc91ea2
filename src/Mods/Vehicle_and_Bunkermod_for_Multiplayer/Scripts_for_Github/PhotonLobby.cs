/*
 * Runs one persistent object that manages the multiplayer session. Each room is a Photon room
 * named by a random six-digit number on a licence plate, and hosts advertise it through a Steam
 * lobby that carries its name, region, build and visibility flags. Creating a room, joining
 * another player's room, switching Photon region and falling back to offline mode all run through
 * Photon callbacks such as OnConnectedToMaster, OnDisconnected and OnJoinedRoom, plus short
 * coroutines that poll or wait a few seconds before the next step. Steam lobby lists arrive
 * through callbacks pumped in Update, are filtered by visibility, friendship and version, and are
 * drawn as rows in the join menu. Shared fields such as RaumName, JoinRaumName, current_lobbyID
 * and RaumChangeBool link these paths, and most failure paths end by creating a fresh room.
 */
using UnityEngine;
using Photon.Pun;
using System;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Steamworks;
using Photon.Voice.Unity;
using Photon.Voice.PUN;
using TMPro;
using Photon.Realtime;

// der MonoBehaviourPunCallbacks Teil, ist für den PhotonLobby. Das sind Funktionen spezifisch von Photon, die das ganze
// händeln. Ein Teil der Funktionen wurde geändert, zB Photon_Room, Photon_OfflienMode etc. entweder kommen diese Script
// vom Design GameObject oder sind anderweitig für mich erstellt
public class PhotonLobby : MonoBehaviourPunCallbacks
{
    /// <summary>
    /// These Photon_ flags and RaumCount are copied from PhotonNetwork and cachedRoomList on every
    /// Update. LobbyBeitreten and OnCreatedRoom read Photon_OfflineMode, so they see the state from
    /// the last frame, not changes made earlier in the same frame.
    /// </summary>
    public bool Photon_OfflineMode;
    public bool Photon_Master;
    public bool Photon_Lobby;
    public bool Photon_Room;
    public bool Steam_Lobby_erstellt;
    /// <summary>
    /// Holds the SteamNetwork component that OnCreatedRoom passes each new room name to.
    /// </summary>
    public GameObject Steam_Netzwerk_Obj;
    public int RaumCount;


    // Die Callbacks von Steam, kommen von Steam selber!
    protected Callback<LobbyCreated_t> Callback_lobbyCreated;
    protected Callback<LobbyMatchList_t> Callback_lobbyList;
    protected Callback<LobbyEnter_t> Callback_lobbyEnter;


    protected Callback<LobbyDataUpdate_t> Callback_lobbyInfo;
    /// <summary>
    /// Created again each time LobbyUI or LobbyUIEigen builds a row; it routes Steam's avatar-ready
    /// notices to OnAvatarImageLoaded.
    /// </summary>
    protected Callback<AvatarImageLoaded_t> avatarImageLoaded;
    protected Callback<PersonaStateChange_t> Callback_UserInfo;



    /// <summary>
    /// Static handle to the instance set in Awake, so other scripts can reach the lobby without a
    /// scene search.
    /// </summary>
    public static PhotonLobby lobby;
    public GameObject JoinButton;
    public GameObject PlayerPrefab;
    public GameObject Spawn;
    /// <summary>
    /// Filled by InitialPlayerSpawn with the objects tagged Player at that moment.
    /// </summary>
    public GameObject[] ObjAlleSpieler;
    public GameObject DT;
    public GameObject HUDSpielerName;
    public GameObject HostHUD;
    public GameObject JoinHUD;
    public GameObject KaufMenu;
    public GameObject JournalMenu;
    public GameObject AutofabreMenu;
    public GameObject KleidungMenu;
    /// <summary>
    /// The plate's TextMeshPro text is the source of the room name. RaumErstellen,
    /// OnConnectedToMaster and OnCreateRoomFailed write a random number there, and Update copies it
    /// into RaumName every frame.
    /// </summary>
    public GameObject Nummernschild;
    public GameObject PhotonRaum;
    public GameObject Zeitung;
    public GameObject PausenMenu;
    /// <summary>
    /// RaumName is the room this client creates or returns to. JoinRaumName is the room Beitreten
    /// tries to join; it is set from the join HUD or from a Steam lobby row.
    /// </summary>
    public string RaumName;
    public string JoinRaumName;

    public GameObject UI_RoomList;
    public GameObject UI_RoomList_Eigen;

    public GameObject UI_RoomList_Prefab;

    /// <summary>
    /// Values loaded elsewhere and handed to PhotonRoom in ErstelleSpieler. Null strings and zero
    /// money are not passed on.
    /// </summary>
    public string Lade_SpielerName;
    public string Lade_Outfit;
    public int Lade_Geld;
    public int Lade_AutoFarbe;

    public GameObject ZweiteCamObj;
    /// <summary>
    /// Player objects that announced readiness through RPC_SpielerReadyAdd; each object appears at
    /// most once.
    /// </summary>
    public List<GameObject> SpielerReady;
    public Dictionary<string, GameObject> Herunterzuladene_Bilder;
    /// <summary>
    /// DontDestroyOnLoad keeps this object alive through the LoadLevel in OnJoinedRoom. Photon only
    /// matches clients with equal GameVersion, so builds with different application versions never
    /// share rooms.
    /// </summary>
    private void Awake()
    {
        lobby = this;
        DontDestroyOnLoad(gameObject);
        PhotonNetwork.GameVersion = Application.version;
    }

    /// <summary>
    /// Photon room list updates are deltas. Each entry either replaces the cached room with the
    /// same name or, when flagged RemovedFromList, drops it, so cachedRoomList holds the full
    /// current list. Example: cache {A, B} plus update [B removed, C] gives {A, C}.
    /// </summary>
    private void UpdateCachedRoomList(List<RoomInfo> roomList)
    {
        for (int i = 0; i < roomList.Count; i++)
        {
            RoomInfo info = roomList[i];

            if (info.RemovedFromList)
            {
                cachedRoomList.Remove(info.Name);
            }
            else
            {
                cachedRoomList[info.Name] = info;
            }
        }
    }
    /// <summary>
    /// Online, joining the Photon lobby leads to OnJoinedLobby, which then creates a room. Offline
    /// there is no lobby, so a room is created directly.
    /// </summary>
    public void LobbyBeitreten()
    {
        if (!Photon_OfflineMode)
        {
            Debug.Log("Netzwerkfehler: LobbyBeitreten in PhotonLobby. Starte PhotonNetwork.JoinLobby");
            PhotonNetwork.JoinLobby();
        }
        else
        {
            RaumErstellen();
        }
    }
    /// <summary>
    /// Requests the Steam lobby list so the join menu can fill, and creates this client's own room
    /// right away.
    /// </summary>
    public override void OnJoinedLobby()
    {
        Steam_Lobby_Check();
        RaumErstellen();
    }

    public void RaumBeitreten(string Raumname_Button)
    {

        Debug.Log("Netzwerkfehler: RaumBeitreten in PhotonLobby. Starte PhotonNetwork.JoinRoom: " + Raumname_Button);
        PhotonNetwork.JoinRoom(Raumname_Button);
    }
    /// <summary>
    /// Destroy only takes effect at the end of the frame, so childCount stays fixed during the loop
    /// and every old row is removed. New rows are added in the same frame, each showing text such
    /// as "Raum: 482913 (2/6)".
    /// </summary>
    public override void OnRoomListUpdate(List<RoomInfo> roomList)
    {
        UpdateCachedRoomList(roomList);
        for (int i = 0; i < UI_RoomList.transform.childCount; i++)
        {
            Destroy(UI_RoomList.transform.GetChild(i).gameObject);
        }

        foreach (RoomInfo room in cachedRoomList.Values)
        {
            Transform Raumgo = Instantiate(UI_RoomList_Prefab, UI_RoomList.transform).transform;
            Raumgo.GetComponent<Text>().text = "Raum: " + room.Name + " (" + room.PlayerCount + "/" + room.MaxPlayers + ")";
        }

    }
    /// <summary>
    /// No room list updates arrive outside the lobby, so leaving it empties the cache.
    /// </summary>
    public override void OnLeftLobby()
    {
        cachedRoomList.Clear();
    }
    /// <summary>
    /// Acts only when online. Leaving the Steam lobby and disconnecting leads to OnDisconnected
    /// with DisconnectByClientLogic, which switches to offline mode and creates a new room. The
    /// bunker restart runs only if an object named LvLStartBunker exists and is active; otherwise
    /// the method only logs.
    /// </summary>
    public void OfflineGehen()
    {
        if (!PhotonNetwork.OfflineMode)
        {
            SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
            PhotonNetwork.Disconnect();
            if (GameObject.Find("LvLStartBunker"))
            {
                if (GameObject.Find("LvLStartBunker").activeInHierarchy)
                {
                    GameObject.Find("LvLStartBunker").transform.GetComponent<BunkerParentScript>().WarteRestartBunker();
                }
                else
                {
                    Debug.Log("Bunkerparent: LvLStartBunker NICHT aktiv");
                }
            }
            else
            {
                Debug.Log("Bunkerparent: LvLStartBunker NICHT gefunden");
            }

        }
    }
    /// <summary>
    /// Expects a Text three children deep under the first child of RaumExistiertNicht. It fills
    /// that text, shows the first child for two seconds, then hides it again.
    /// </summary>
    public IEnumerator DisconnectFehlerMeldung(string fehlermeldung)
    {
        var Meldung = GameObject.Find("RaumExistiertNicht").transform.GetChild(0).transform.GetChild(0).transform.GetChild(0)
            .transform.GetComponent<Text>();
        Meldung.text = "The connection to the online server was interrupted.\nError: " + fehlermeldung;
        GameObject.Find("RaumExistiertNicht").transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        GameObject.Find("RaumExistiertNicht").transform.GetChild(0).gameObject.SetActive(false);

    }
    public override void OnDisconnected(DisconnectCause cause)
    {
        // Any ID with two or more digits counts as a lobby here. The default 0 prints as "0", so
        // the Steam leave is skipped.
        if (current_lobbyID.ToString().Length > 1)
        {
            SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
        }

        cachedRoomList.Clear();
        // RaumChangeBool set by ChangeRoom or BeitretenViaSteam marks a region switch. ChangeRoom
        // then reconnects instead of falling back to offline mode.
        if (RaumChangeBool)
        {
            ChangeRoom();
            return;
        }
        // A client-side Disconnect, such as the one from OfflineGehen, switches to offline mode
        // and creates a local room.
        if (cause.ToString() == "DisconnectByClientLogic") // offline
        {
            PhotonNetwork.OfflineMode = true;
            Debug.Log("Offline: auf true: " + PhotonNetwork.OfflineMode);
            RaumErstellen();
            return;
        }
        else
        {
            // Cause None only recreates a room, without going offline. Every other cause shows the
            // cause text for two seconds and then continues offline, like a client disconnect.
            if (cause.ToString() == "None")
            {
                RaumErstellen();
                return;
            }
            StartCoroutine(DisconnectFehlerMeldung(cause.ToString()));
            PhotonNetwork.OfflineMode = true;
            Debug.Log("Offline: auf true: " + PhotonNetwork.OfflineMode);
            RaumErstellen();
        }
    }
    /// <summary>
    /// Resolves the PhotonView by its view ID on this client and records its game object once; a
    /// second call for the same player leaves the list unchanged.
    /// </summary>
    [PunRPC]
    public void RPC_SpielerReadyAdd(int IDdesSpielers)
    {
        if (!SpielerReady.Contains(PhotonNetwork.GetPhotonView(IDdesSpielers).transform.gameObject))
        {
            SpielerReady.Add(PhotonNetwork.GetPhotonView(IDdesSpielers).transform.gameObject);
        }
    }
    /// <summary>
    /// AllViaServer sends the call through the server to every client, the sender included, so all
    /// lists receive the same additions. This requires a PhotonView on this object.
    /// </summary>
    public void SpielerReadyAdd(int IDdesSpielers)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_SpielerReadyAdd", RpcTarget.AllViaServer, IDdesSpielers);
    }

    #region LobbyFilter
    //Farben abhängig von der Auswahl
    public Color ButtonFarbeAusgewählt;
    public Color ButtonFarbeNichtGewählt;
    /// <summary>
    /// The flag is set before the branch, so the friends button always gets the selected colour
    /// here. The list is requested again, and LobbyUI applies the filter when the new result
    /// reaches OnGetLobbiesList.
    /// </summary>
    public void FreundeFilterChange()
    {
        NurFreundeFilter = true;
        Steam_Lobby_Check();
        if (NurFreundeFilter)
        {
            FreundeLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeAusgewählt;
            AlleLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeNichtGewählt;
        }
        else
        {
            FreundeLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeNichtGewählt;
            AlleLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeAusgewählt;
        }
    }
    /// <summary>
    /// Works like FreundeFilterChange with the filter off: the all button is coloured as selected
    /// and rows are no longer restricted to friends.
    /// </summary>
    public void AlleFilterChange()
    {
        NurFreundeFilter = false;
        Steam_Lobby_Check();
        if (NurFreundeFilter)
        {
            FreundeLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeAusgewählt;
            AlleLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeNichtGewählt;
        }
        else
        {
            FreundeLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeNichtGewählt;
            AlleLobbiesButton.transform.GetComponent<Image>().color = ButtonFarbeAusgewählt;
        }
    }


    #endregion

    #region Callbacks
    /// <summary>
    /// The Steam lobby this client is in, set by OnLobbyEntered and 0 until then. Every method that
    /// leaves the Steam lobby reads it.
    /// </summary>
    public ulong current_lobbyID;
    public CSteamID current_lobbyID_CSteamID;
    /// <summary>
    /// Lobbies with at least one member from the latest list result; cleared when a new non-empty
    /// result arrives.
    /// </summary>
    public List<CSteamID> lobbyIDS;
    /// <summary>
    /// Room names for which OnCreatedRoom already requested a Steam lobby; a name already in this
    /// list gets no second lobby.
    /// </summary>
    public List<string> Namen_Aller_Lobbies;

    /// <summary>
    /// When true, LobbyUI only builds rows for hosts that Steam reports as friends.
    /// </summary>
    public bool NurFreundeFilter;

    public GameObject AlleLobbiesButton;
    public GameObject FreundeLobbiesButton;

    public GameObject BeitrittsMenu;
    /// <summary>
    /// A single fixed row for this client's own lobby, filled by LobbyUIEigen instead of a new
    /// prefab instance.
    /// </summary>
    public GameObject EigeneLobbyObj;
    /// <summary>
    /// Lobby IDs and the row objects drawn for them. OnGetLobbiesList destroys the rows and clears
    /// both lists before drawing a new non-empty result.
    /// </summary>
    public List<CSteamID> AlleLobbiesSteam;
    public List<GameObject> AlleLobbiesSteam_Objs;
    public List<GameObject> EigeneLobbies;

    /// <summary>
    /// Both objects carry SteamStichtbarButton state: AnAus (0, 1 or 2 for visibility, 0 or 1 for
    /// open) and the lobbyID bound in OnGetLobbiesList.
    /// </summary>
    public GameObject SichtbarObj;
    public GameObject OffenObj;
    /// <summary>
    /// The Steam callbacks registered here only fire while SteamAPI.RunCallbacks is called, which
    /// Update does every frame. Photon starts in offline mode, so the first room is a local one
    /// until OnlineGehen connects.
    /// </summary>
    private void Start()
    {
        lobbyIDS = new List<CSteamID>();
        Callback_lobbyCreated = Callback<LobbyCreated_t>.Create(OnLobbyCreated);
        Callback_lobbyList = Callback<LobbyMatchList_t>.Create(OnGetLobbiesList);
        Callback_lobbyEnter = Callback<LobbyEnter_t>.Create(OnLobbyEntered);
        Callback_lobbyInfo = Callback<LobbyDataUpdate_t>.Create(OnGetLobbyInfo);
        Callback_UserInfo = Callback<PersonaStateChange_t>.Create(OnGetUserInfo);

        SteamAPI.Init();
        // GameObject.Find only sees active objects. If LevelAuswahlBuchChild or PauseHUD is
        // missing or inactive at start, the SetActive calls below throw.
        Spawn = GameObject.Find("PlayerSpawner");
        HUDSpielerName = GameObject.Find("Name");
        Zeitung = GameObject.Find("LevelAuswahlBuchChild");

        PausenMenu = GameObject.Find("PauseHUD");
        Zeitung.SetActive(false);
        HostHUD.SetActive(false);
        JoinHUD.SetActive(false);
        PausenMenu.transform.GetChild(0).gameObject.SetActive(false);

        PhotonNetwork.OfflineMode = true;

        // The level calculation runs only when SteamAPI.Init reports success.
        if (SteamAPI.Init())
        {
            GameObject.Find("LevelRechnerSteamObj").transform.GetComponent<LevelRechnerSteam>().BerechnungLevelSteam();
        }
    }
    /// <summary>
    /// Sets RaumChangeBool before connecting, so OnConnected knows to wait for readiness and join
    /// the lobby. OnConnected clears the flag again.
    /// </summary>
    public void ChangeRoom()
    {
        SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
        JoinHUD.SetActive(false);
        ZweiteCamObj.SetActive(true);
        RaumChangeBool = true;
        PhotonNetwork.ConnectUsingSettings();
    }
    /// <summary>
    /// Starts a new copy of itself at the end of every frame until Photon is connected and ready,
    /// then joins the lobby. There is no limit on attempts.
    /// </summary>
    public IEnumerator WarteDannLobbyBeitreten()
    {
        yield return new WaitForEndOfFrame();
        if (PhotonNetwork.IsConnectedAndReady)
        {
            LobbyBeitreten();
        }
        else
        {
            StartCoroutine(WarteDannLobbyBeitreten());
        }
    }
    public Vector3 NeueSpawnPos;
    public void SpawnPunktAnpassen(Vector3 PosSpieler)
    {
        NeueSpawnPos = PosSpieler;
    }
    /// <summary>
    /// LobbyBeitreten runs in the same frame as ConnectUsingSettings, while Photon_OfflineMode
    /// still holds last frame's value. If that value was true, it goes to RaumErstellen, whose
    /// coroutine waits until the connection is ready before creating a room.
    /// </summary>
    public void OnlineGehen()
    {
        PhotonNetwork.OfflineMode = false;
        Debug.Log("Offline: auf false: " + PhotonNetwork.OfflineMode);
        JoinHUD.SetActive(false);
        ZweiteCamObj.SetActive(true);
        PhotonNetwork.ConnectUsingSettings();
        LobbyBeitreten();
    }
    /// <summary>
    /// After two seconds it reconnects and adopts the current plate number as RaumName.
    /// RaumErstellen then draws a new number and retries room creation.
    /// </summary>
    public IEnumerator ErneutVerbinden()
    {
        yield return new WaitForSeconds(2);
        //es kann auch sein dass man schon eine Verbidnung hat. Zumindest kann es passieren dass der Raum schon erstellt wird,
        //aber gar nicht joinbar ist. dafür wird der alte Raum verlassen bzw ein connectUsingSettings
        PhotonNetwork.ConnectUsingSettings();
        RaumName = Nummernschild.transform.GetComponent<TextMeshPro>().text;
        Nummernschild.transform.GetComponent<Nummernschild>().Nummer =
            RaumName;
        RaumErstellen();
    }

    /// <summary>
    /// The single | evaluates both checks, so either HUD missing after a scene load triggers a
    /// search by tag.
    /// </summary>
    private void OnSceneFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        if (HostHUD == null | JoinHUD == null)
        {
            FindeMissingGO();
        }
    }
    /// <summary>
    /// FindGameObjectWithTag returns only active objects, so a HUD that is inactive at this point
    /// stays null.
    /// </summary>
    public void FindeMissingGO()
    {
        HostHUD = GameObject.FindGameObjectWithTag("HostMenu");
        JoinHUD = GameObject.FindGameObjectWithTag("JoinMenu");
    }
    /// <summary>
    /// AutomaticallySyncScene makes clients follow the master's PhotonNetwork.LoadLevel, as used in
    /// OnJoinedRoom. Random.Range with int bounds excludes the upper bound, so plate numbers run
    /// from 100000 to 999998 and always have six digits.
    /// </summary>
    public override void OnConnectedToMaster()
    {

        PhotonNetwork.AutomaticallySyncScene = true;
        Nummernschild.transform.GetComponent<TextMeshPro>().text =
            UnityEngine.Random.Range(100000, 999999).ToString();
        RaumName = Nummernschild.transform.GetComponent<TextMeshPro>().text;
        Nummernschild.transform.GetComponent<Nummernschild>().Nummer =
            RaumName;
    }
    /// <summary>
    /// Runs only on the client that created the room. Online with Steam ready, it creates an
    /// invisible Steam lobby for up to six members and resets both toggles to 0, matching the
    /// "nein" and "zu" values that OnLobbyCreated writes.
    /// </summary>
    public override void OnCreatedRoom()
    {
        if (GameObject.Find("RaumExistiertNicht") != null)
        {
            if ((GameObject.Find("RaumExistiertNicht").transform.GetChild(0).gameObject.activeSelf))
            {
                GameObject.Find("RaumExistiertNicht").transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        if (!Photon_OfflineMode)
        {
            if (SteamManager.Initialized)
            {
                if (!Namen_Aller_Lobbies.Contains(RaumName))
                {
                    Steam_Netzwerk_Obj.transform.GetComponent<SteamNetwork>().ErhalteRaumNamen(RaumName);
                    Namen_Aller_Lobbies.Add(RaumName);
                    SteamMatchmaking.CreateLobby(ELobbyType.k_ELobbyTypeInvisible, 6);
                    SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 0;
                    SichtbarObj.transform.GetComponent<SteamStichtbarButton>().ButtonAnpassen();
                    OffenObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 0;
                    OffenObj.transform.GetComponent<SteamStichtbarButton>().ButtonAnpassen();
                }
            }
        }
    }
    /// <summary>
    /// Cycles AnAus through 0, 1, 2 and back to 0. At 1 the lobby is public with SichtBar "mitte",
    /// which OnGetLobbiesList shows only to the host's friends. At 2 it is public with "ja" and
    /// shown to everyone. Back at 0 it is invisible with "nein", and the Photon room is closed.
    /// Steps 1 and 2 open the Photon room and set Steam_Offen to "auf".
    /// </summary>
    public void Steam_Sichtbarkeit_Change()
    {
        if (SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus == 0) //alle
        {
            SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 1; //alle, freunde
            SteamMatchmaking.SetLobbyType(SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID,
                ELobbyType.k_ELobbyTypePublic);
            SteamMatchmaking.SetLobbyData(SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID, "SichtBar", "mitte");

            OffenObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 1; // auf
            PhotonNetwork.CurrentRoom.IsOpen = true;
            SteamMatchmaking.SetLobbyData(OffenObj.transform.GetComponent<SteamStichtbarButton>().lobbyID, "Steam_Offen", "auf");
        }
        else
        {
            if (SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus == 1)
            {
                SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 2;
                SteamMatchmaking.SetLobbyType(SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID,
                    ELobbyType.k_ELobbyTypePublic);
                SteamMatchmaking.SetLobbyData(SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID, "SichtBar", "ja");

                OffenObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 1; // auf
                PhotonNetwork.CurrentRoom.IsOpen = true;
                SteamMatchmaking.SetLobbyData(OffenObj.transform.GetComponent<SteamStichtbarButton>().lobbyID, "Steam_Offen", "auf");
            }
            else
            {
                if (SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus == 2)
                {
                    SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 0;
                    SteamMatchmaking.SetLobbyType(SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID,
                        ELobbyType.k_ELobbyTypeInvisible);
                    SteamMatchmaking.SetLobbyData(SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID, "SichtBar", "nein");

                    OffenObj.transform.GetComponent<SteamStichtbarButton>().AnAus = 0;
                    PhotonNetwork.CurrentRoom.IsOpen = false;
                    SteamMatchmaking.SetLobbyData(OffenObj.transform.GetComponent<SteamStichtbarButton>().lobbyID, "Steam_Offen", "zu");
                }
            }
        }
        // Redraws the toggle and requests the list again, so the own row reflects the new state.
        SichtbarObj.transform.GetComponent<SteamStichtbarButton>().ButtonAnpassen();
        Steam_Lobby_Check();
    }
    public void Steam_Offen_Change()
    {

    }
    /// <summary>
    /// Builds one row in the join list from a Steam lobby's data. With NurFreundeFilter set, a
    /// lobby whose host is not a Steam friend gets no row. Host_ID_Cache must be a decimal number,
    /// because Convert.ToUInt64 throws on other text.
    /// </summary>
    public void LobbyUI(bool ErstellenOderEntfernen, string LobbyName, string SpielerInLobby, string Host, CSteamID Host_ID, CSteamID Lobby_ID, string Host_ID_Cache, bool offen, string VersionsNummer, string region)
    {
        CSteamID Host_ID_Cache_CrSteamID = new CSteamID(Convert.ToUInt64(Host_ID_Cache));
        if (NurFreundeFilter)
        {
            if (SteamFriends.GetFriendRelationship(Host_ID_Cache_CrSteamID) == EFriendRelationship.k_EFriendRelationshipFriend)
            {
                GameObject Raum = Instantiate(UI_RoomList_Prefab, UI_RoomList.transform);

                CSteamID BesitzerSteamID = SteamUser.GetSteamID();
                int Anzahl = SteamMatchmaking.GetNumLobbyMembers(Lobby_ID);
                int Gesamt = SteamMatchmaking.GetLobbyMemberLimit(Lobby_ID);

                Raum.transform.localScale = new Vector3(1, 1, 1);
                Raum.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, 100f);

                Raum.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                // Child indices of the row prefab: 1 avatar image, 3 host name, 5 lobby name, 6
                // join button, 8 member count, 10 version.
                Raum.transform.GetChild(3).transform.GetComponent<Text>().text = Host;
                Raum.transform.GetChild(5).transform.GetComponent<Text>().text = LobbyName;
                Raum.transform.GetChild(10).transform.GetComponent<Text>().text = VersionsNummer;
                Raum.transform.GetChild(6).gameObject.transform.GetComponent<SteamJoinButton>().region = region;

                // For the own lobby the join button is hidden and gets no lobby ID. The open and
                // version check below runs after this, so it decides the button's final
                // visibility.
                if (BesitzerSteamID == Host_ID_Cache_CrSteamID)
                {
                    Raum.transform.GetChild(6).gameObject.SetActive(false);
                }
                else
                {
                    Raum.transform.GetChild(6).transform.GetComponent<SteamJoinButton>().lobbyID = Lobby_ID;
                }

                // Shows current members over the limit, for example 3/6 for a lobby made by
                // OnCreatedRoom with three members.
                Raum.transform.GetChild(8).transform.GetComponent<Text>().text = Anzahl + "/" + Gesamt;

                // A closed lobby, or one built with another version, gets no active join button.
                // Only an open lobby whose version equals Application.version shows it.
                if (!offen)
                {
                    Raum.transform.GetChild(6).gameObject.SetActive(false);
                }
                else
                {
                    if (VersionsNummer == Application.version)
                    {
                        Raum.transform.GetChild(6).gameObject.SetActive(true);
                    }
                    else
                    {
                        Raum.transform.GetChild(6).gameObject.SetActive(false);
                    }
                }
                // Recorded so OnGetLobbiesList can destroy the row when the next result arrives.
                AlleLobbiesSteam.Add(Lobby_ID);
                AlleLobbiesSteam_Objs.Add(Raum);
                avatarImageLoaded = Callback<AvatarImageLoaded_t>.Create(OnAvatarImageLoaded);
                // The avatar is filled now if Steam already has it; otherwise it is filled when
                // OnAvatarImageLoaded fires for this host.
                HandleSteamIdUpdated(Host_ID_Cache_CrSteamID.m_SteamID, Raum.transform.GetChild(1).gameObject);
                Raum.transform.GetComponent<SteamGUI_Aussehen_Anpassen>().CheckIfFriend(Host_ID_Cache_CrSteamID, Lobby_ID, VersionsNummer);
            }
        }
        else
        {
            // Builds the same row as the friends branch, without the friendship check.
            GameObject Raum = Instantiate(UI_RoomList_Prefab, UI_RoomList.transform);

            CSteamID BesitzerSteamID = SteamUser.GetSteamID();
            int Anzahl = SteamMatchmaking.GetNumLobbyMembers(Lobby_ID);
            int Gesamt = SteamMatchmaking.GetLobbyMemberLimit(Lobby_ID);

            Raum.transform.localScale = new Vector3(1, 1, 1);
            Raum.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, 100f);

            Raum.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
            Raum.transform.GetChild(3).transform.GetComponent<Text>().text = Host;
            Raum.transform.GetChild(5).transform.GetComponent<Text>().text = LobbyName;
            Raum.transform.GetChild(10).transform.GetComponent<Text>().text = VersionsNummer;
            Raum.transform.GetChild(6).gameObject.transform.GetComponent<SteamJoinButton>().region = region;

            if (BesitzerSteamID == Host_ID_Cache_CrSteamID)
            {
                Raum.transform.GetChild(6).gameObject.SetActive(false);
            }
            else
            {
                Raum.transform.GetChild(6).transform.GetComponent<SteamJoinButton>().lobbyID = Lobby_ID;
            }

            Raum.transform.GetChild(8).transform.GetComponent<Text>().text = Anzahl + "/" + Gesamt;

            if (!offen)
            {
                Raum.transform.GetChild(6).gameObject.SetActive(false);
            }
            else
            {
                if (VersionsNummer == Application.version)
                {
                    Raum.transform.GetChild(6).gameObject.SetActive(true);
                }
                else
                {
                    Raum.transform.GetChild(6).gameObject.SetActive(false);
                }
            }
            AlleLobbiesSteam.Add(Lobby_ID);
            AlleLobbiesSteam_Objs.Add(Raum);
            avatarImageLoaded = Callback<AvatarImageLoaded_t>.Create(OnAvatarImageLoaded);
            HandleSteamIdUpdated(Host_ID_Cache_CrSteamID.m_SteamID, Raum.transform.GetChild(1).gameObject);
            Raum.transform.GetComponent<SteamGUI_Aussehen_Anpassen>().CheckIfFriend(Host_ID_Cache_CrSteamID, Lobby_ID, VersionsNummer);
        }
    }
    /// <summary>
    /// Fills the fixed own-lobby panel instead of creating a row, and always hides its join button.
    /// Only the lobby ID is recorded, not the object, so OnGetLobbiesList never destroys this
    /// panel.
    /// </summary>
    public void LobbyUIEigen(bool ErstellenOderEntfernen, string LobbyName, string SpielerInLobby, string Host, CSteamID Host_ID, CSteamID Lobby_ID, string VersionsNummer, string region)
    {
        int Anzahl = SteamMatchmaking.GetNumLobbyMembers(Lobby_ID);
        int Gesamt = SteamMatchmaking.GetLobbyMemberLimit(Lobby_ID);

        EigeneLobbyObj.transform.localScale = new Vector3(1, 1, 1);
        EigeneLobbyObj.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(100f, 100f);

        EigeneLobbyObj.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(50, -105);
        EigeneLobbyObj.transform.GetChild(3).transform.GetComponent<Text>().text = Host;
        EigeneLobbyObj.transform.GetChild(5).transform.GetComponent<Text>().text = LobbyName;
        EigeneLobbyObj.transform.GetChild(10).transform.GetComponent<Text>().text = VersionsNummer;
        EigeneLobbyObj.transform.GetChild(6).gameObject.SetActive(false);
        EigeneLobbyObj.transform.GetChild(8).transform.GetComponent<Text>().text = Anzahl + "/" + Gesamt;
        EigeneLobbyObj.transform.GetChild(6).gameObject.transform.GetComponent<SteamJoinButton>().region = region;

        AlleLobbiesSteam.Add(Lobby_ID);

        avatarImageLoaded = Callback<AvatarImageLoaded_t>.Create(OnAvatarImageLoaded);
        HandleSteamIdUpdated(Host_ID.m_SteamID, EigeneLobbyObj.transform.GetChild(1).gameObject);
    }

    /// <summary>
    /// Sets the texture on each waiting image for the Steam user named in the callback. Entries
    /// stay in the dictionary afterwards.
    /// </summary>
    private void OnAvatarImageLoaded(AvatarImageLoaded_t callback)
    {
        foreach (var EinBild in LobbiesMitFehlendenBildern)
        {
            if (EinBild.Key == callback.m_steamID)
            {
                EinBild.Value.transform.GetComponent<RawImage>().texture =
                    GetSteamImageAsTexture(callback.m_iImage);
            }
        }
    }
    /// <summary>
    /// Maps a Steam user to the image waiting for their avatar. A later row for the same host
    /// replaces the earlier one, so the callback fills only the newest image.
    /// </summary>
    private Dictionary<CSteamID, GameObject> LobbiesMitFehlendenBildern = new Dictionary<CSteamID, GameObject>();
    /// <summary>
    /// RequestUserInformation with false asks Steam for the full persona, avatar included. A handle
    /// of -1 means the avatar is still loading, so the image is parked in
    /// LobbiesMitFehlendenBildern. Any other handle is converted at once, and a failed conversion
    /// uses the KeinBildSteam placeholder from the row's component.
    /// </summary>
    private void HandleSteamIdUpdated(ulong newSteamID, GameObject Bild)
    {
        CSteamID Host_ID_Cache_CrSteamID = new CSteamID(newSteamID);
        SteamFriends.RequestUserInformation(Host_ID_Cache_CrSteamID, false);
        int avatarHandle = SteamFriends.GetLargeFriendAvatar(Host_ID_Cache_CrSteamID);

        if (avatarHandle == -1)
        {
            LobbiesMitFehlendenBildern[Host_ID_Cache_CrSteamID] = Bild;
        }

        else
        {

            Texture2D avatarTexture = GetSteamImageAsTexture(avatarHandle);
            if (avatarTexture != null)
            {
                Bild.transform.GetComponent<RawImage>().texture =
                    avatarTexture;
            }
            else
            {
                Bild.transform.GetComponent<RawImage>().texture = Bild.transform.parent
                    .GetComponent<SteamGUI_Aussehen_Anpassen>().KeinBildSteam;
            }
        }
    }
    /// <summary>
    /// Steam returns raw RGBA at 4 bytes per pixel, so a 64x64 image needs 16384 bytes. Returns
    /// null when reading the size or pixels fails, and callers treat null as no image. The texture
    /// has no mipmaps and is created as linear.
    /// </summary>
    private Texture2D GetSteamImageAsTexture(int iImage)
    {
        Texture2D texture = null;
        if (SteamUtils.GetImageSize(iImage, out uint width, out uint height))
        {
            byte[] image = new byte[width * height * 4];
            if (SteamUtils.GetImageRGBA(iImage, image, (int)(width * height * 4)))
            {
                texture = new Texture2D((int)width, (int)height, TextureFormat.RGBA32, false, true);
                texture.LoadRawTextureData(image);
                texture.Apply();
            }
        }
        return texture;
    }
    /// <summary>
    /// Two retries start here. ErneutVerbinden reconnects after two seconds and calls
    /// RaumErstellen, and RaumErstellen is also called at once; each draws a new plate number.
    /// </summary>
    public override void OnCreateRoomFailed(short returnCode, string message)
    {
        Debug.Log("Netzwerkfehler: OnCreateRoomFailed in PhotonLobby. Raum konnte nicht erstellt werden: " + returnCode + ". Meldung: " + message);
        base.OnCreateRoomFailed(returnCode, message);
        StartCoroutine(ErneutVerbinden());
        Nummernschild.transform.GetComponent<TextMeshPro>().text = UnityEngine.Random.Range(100000, 999999).ToString();
        RaumName = Nummernschild.transform.GetComponent<TextMeshPro>().text;
        RaumErstellen();
    }
    private void OnFailedToConnectToPhoton(DisconnectCause cause)
    {

    }
    public void JoinGeklickt()
    {
    }
    /// <summary>
    /// Waits two seconds, then sets IsVisible to false and back to true on the current room.
    /// Outside a room nothing happens.
    /// </summary>
    public IEnumerator ServerListeAnpassen_NachZeit()
    {
        yield return new WaitForSeconds(2);
        if (PhotonNetwork.InRoom)
        {
            PhotonNetwork.CurrentRoom.IsVisible = false;
            PhotonNetwork.CurrentRoom.IsVisible = true;
        }
    }
    public void ServerListeAnpassen()
    {
        StartCoroutine(ServerListeAnpassen_NachZeit());
    }
    /// <summary>
    /// Copies the typed room name from the join HUD. While the HUD is hidden, JoinRaumName keeps
    /// its old value.
    /// </summary>
    public void NummernSchildToRaumName()
    {
        if (JoinHUD.activeSelf)
        {
            JoinRaumName = JoinHUD.transform.GetChild(3).transform.GetChild(1).GetComponent<Text>().text;
        }
    }
    /// <summary>
    /// Requests the Steam list and holds SucheNachLobbiesSteam for two seconds. Update starts no
    /// new request while the flag is set, so an open join menu refreshes about every two seconds.
    /// </summary>
    public IEnumerator UpdateNachXFramesInLobbyMenu()
    {
        Steam_Lobby_Check();
        SucheNachLobbiesSteam = true;
        yield return new WaitForSeconds(2);
        SucheNachLobbiesSteam = false;
    }
    public bool SucheNachLobbiesSteam;
    private Dictionary<string, RoomInfo> cachedRoomList = new Dictionary<string, RoomInfo>();
    /// <summary>
    /// RaumName is overwritten from the plate text every frame, so code that changes the room name
    /// must also write the plate, or the change is lost on the next frame.
    /// </summary>
    private void Update()
    {
        Photon_OfflineMode = PhotonNetwork.OfflineMode;
        Photon_Master = PhotonNetwork.IsConnected;
        Photon_Lobby = PhotonNetwork.InLobby;
        Photon_Room = PhotonNetwork.InRoom;
        RaumCount = cachedRoomList.Count;
        RaumName = Nummernschild.transform.GetComponent<TextMeshPro>().text;

        if (Spawn == null)
        {
            Spawn = GameObject.Find("PlayerSpawner");
        }
        if (BeitrittsMenu != null)
        {
            if (BeitrittsMenu.transform.parent.transform.parent.gameObject.activeSelf)
            {
                // New refreshes can only start on every tenth frame; together with the flag, this
                // limits requests to one per two-second window.
                if (Time.frameCount % 10 == 0 && !SucheNachLobbiesSteam)
                {
                    StartCoroutine(UpdateNachXFramesInLobbyMenu());
                }
            }
            else
            {
                // Closing the join menu clears the flag, so reopening it can refresh on the next
                // tenth frame.
                SucheNachLobbiesSteam = false;
            }
        }
        // Pumps Steam so registered callbacks such as OnLobbyCreated, OnGetLobbiesList and
        // OnLobbyEntered run here on the main thread.
        SteamAPI.RunCallbacks();
    }
    #endregion

    #region RaumErstellenUndJoined
    /// <summary>
    /// Spawns the player prefab locally at the PlayerSpawner, not through
    /// PhotonNetwork.Instantiate, names it after DatenTransfer's name text and sets LayerNummer to
    /// 20. While the HUD name field is inactive, child 1 of each tagged player is switched on.
    /// </summary>
    public void InitialPlayerSpawn()
    {
        GameObject GO;
        GO = Instantiate(PlayerPrefab, Spawn.transform.position, Spawn.transform.rotation);
        GO.gameObject.name = "Spieler " + DT.transform.GetComponent<DatenTransfer>().Namenstext;
        GO.transform.GetComponent<Spieler>().LayerNummer = 20;
        ObjAlleSpieler = GameObject.FindGameObjectsWithTag("Player");

        foreach (GameObject GO_Spieler in ObjAlleSpieler)
        {
            if (!HUDSpielerName.activeSelf)
            {
                GO_Spieler.transform.GetChild(1).gameObject.SetActive(true);
            }
        }
    }
    //ruft den IEnumerator PhotonLobby.RaumErstelleFunktion auf
    public void RaumErstellen()
    {

        // Each call draws a fresh six-digit plate number and takes it as RaumName; the coroutine
        // uses it two seconds later, and Update keeps RaumName in step with the plate in between.
        Nummernschild.transform.GetComponent<TextMeshPro>().text = UnityEngine.Random.Range(100000, 999999).ToString();
        RaumName = Nummernschild.transform.GetComponent<TextMeshPro>().text;
        StartCoroutine(RaumErstelleFunktion());
    }

    /// <summary>
    /// Closes and hides both the Photon room and the Steam lobby, so no one can join during the
    /// mission. BackToLobbyAusMission reopens both.
    /// </summary>
    public void MissionStarten()
    {
        PhotonNetwork.CurrentRoom.IsOpen = false;
        PhotonNetwork.CurrentRoom.IsVisible = false;
        CSteamID Host_ID_Cache_CrSteamID = new CSteamID(current_lobbyID);
        SteamMatchmaking.SetLobbyJoinable(Host_ID_Cache_CrSteamID, false);
        SteamMatchmaking.SetLobbyType(Host_ID_Cache_CrSteamID, ELobbyType.k_ELobbyTypeInvisible);
    }
    public void BackToLobbyAusMission()
    {
        PhotonNetwork.CurrentRoom.IsOpen = true;
        PhotonNetwork.CurrentRoom.IsVisible = true;
        CSteamID Host_ID_Cache_CrSteamID = new CSteamID(current_lobbyID);
        SteamMatchmaking.SetLobbyJoinable(Host_ID_Cache_CrSteamID, true);
        // Steam visibility returns to public when the visibility toggle is 1 or 2 and to invisible
        // at 0, matching Steam_Sichtbarkeit_Change.
        SteamMatchmaking.SetLobbyType(Host_ID_Cache_CrSteamID, SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus != 0 ? ELobbyType.k_ELobbyTypePublic : ELobbyType.k_ELobbyTypeInvisible);
    }

    /// <summary>
    /// Waits two seconds on each attempt. If Photon is not ready, it starts a fresh copy and stops,
    /// so it retries every two seconds without limit. When ready and outside a room, it creates a
    /// six-player room named RaumName.
    /// </summary>
    public IEnumerator RaumErstelleFunktion()
    {
        yield return new WaitForSeconds(2);
        RoomOptions RaumOptionen = new RoomOptions { MaxPlayers = 6 };

        if (PhotonNetwork.IsConnectedAndReady)
        {
            if (PhotonNetwork.IsConnected)
            {
                if (!PhotonNetwork.InRoom)
                {
                    Debug.Log("Netzwerkfehler: RaumErstelleFunktion in PhotonLobby. Erstelle Raum mit Namen: " + RaumName);
                    PhotonNetwork.CreateRoom(RaumName, RaumOptionen);
                    yield break;
                }
            }
        }

        else
        {
            StartCoroutine(RaumErstelleFunktion());
            yield break;
        }

        // Reached when ready and already in a room. If the room name differs, the client leaves
        // the Steam lobby and the room, then joins RaumName. Example: in 482913 with RaumName
        // 730155, it tries to join 730155; if that room does not exist, OnJoinRoomFailed shows the
        // region message and calls RaumErstellen again. With the same name, nothing happens.
        if (PhotonNetwork.IsConnectedAndReady)
        {
            if (PhotonNetwork.InRoom)
            {
                if (PhotonNetwork.CurrentRoom.Name != RaumName)
                {
                    Debug.Log("Netzwerkfehler: RaumErstelleFunktion in PhotonLobby. Du befindest dich nicht in einem Raum. Aktueller Raum wird verlassen.");
                    if (current_lobbyID.ToString().Length > 1)
                    {
                        SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
                    }
                    PhotonNetwork.LeaveRoom();
                    Debug.Log("Netzwerkfehler: RaumErstelleFunktion in PhotonLobby. Starte PhotonNetwork.JoinRoom: " + RaumName);
                    PhotonNetwork.JoinRoom(RaumName);
                }
            }
            else
            {
                Debug.Log("Netzwerkfehler: RaumErstelleFunktion in PhotonLobby. Du befindest dich nicht in einem Raum. Starte PhotonNetwork.JoinRoom: " + RaumName);
                PhotonNetwork.JoinRoom(RaumName);
            }
        }
        else
        {
            StartCoroutine(RaumErstelleFunktion());
        }
    }
    #endregion
    /// <summary>
    /// Results arrive asynchronously in OnGetLobbiesList. Without an initialised SteamManager,
    /// nothing is requested.
    /// </summary>
    public void Steam_Lobby_Check()
    {
        if (SteamManager.Initialized)
        {
            SteamMatchmaking.RequestLobbyList();
        }
    }
    #region JoinRoom
    /// <summary>
    /// Any failed join shows the region hint for two seconds, creates a new own room and hides
    /// ZweiteCam if it is active.
    /// </summary>
    public override void OnJoinRoomFailed(short returnCode, string message)
    {
        StartCoroutine(DisconnectFehlerMeldung("Wrong region? Your region is: " + PhotonNetwork.CloudRegion));
        RaumErstellen();

        if (GameObject.Find("ZweiteCam") != null)
        {
            GameObject.Find("ZweiteCam").SetActive(false);
        }

    }
    /// <summary>
    /// Only after ChangeRoom or a region switch: waits for readiness, then joins the lobby, and
    /// clears RaumChangeBool so later connects do not repeat this.
    /// </summary>
    public override void OnConnected()
    {
        base.OnConnected();

        if (RaumChangeBool)
        {
            StartCoroutine(WarteDannLobbyBeitreten());
            RaumChangeBool = false;
        }
    }
    /// <summary>
    /// In a room with a different name, it leaves the Steam lobby and the Photon room, and
    /// VerzögerungBeitritt joins JoinRaumName three seconds later. Already in JoinRaumName, it does
    /// nothing. Outside any room, it joins at once.
    /// </summary>
    public void RaumVerlassenUNDBeitreten()
    {
        if (PhotonNetwork.InRoom)
        {
            if (JoinRaumName != PhotonNetwork.CurrentRoom.Name)
            {
                if (current_lobbyID.ToString().Length > 1)
                {
                    SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
                }
                Debug.Log("Netzwerkfehler: RaumVerlassenUNDBeitreten in PhotonLobby. Starte PhotonNetwork.LeaveRoom");
                PhotonNetwork.LeaveRoom();

                StartCoroutine(VerzögerungBeitritt());
            }
        }
        else
        {
            Debug.LogError("Netzwerkfehler: Du bist in keinem Raum!");
            Beitreten();
        }
    }
    /// <summary>
    /// After three seconds it joins only if the client is not in a room; otherwise no join is made.
    /// </summary>
    private IEnumerator VerzögerungBeitritt()
    {
        yield return new WaitForSeconds(3);
        if (!PhotonNetwork.InRoom)
        {
            Beitreten();
        }
    }
    /// <summary>
    /// Allows five seconds for the region switch. It then joins only when the lobby's
    /// Game_VersionsNummer equals Application.version; otherwise it does nothing.
    /// </summary>
    public IEnumerator WarteBisRegionwechselDannJoinRoom(string Raum, CSteamID lobbyID)
    {
        yield return new WaitForSeconds(5);
        if (SteamMatchmaking.GetLobbyData(lobbyID, "Game_VersionsNummer") == Application.version)
        {
            if (PhotonNetwork.InRoom)
            {
                if (PhotonNetwork.CurrentRoom.Name != Raum)
                {
                    JoinRaumName = Raum;
                    RaumVerlassenUNDBeitreten();
                    SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
                    SteamMatchmaking.JoinLobby(lobbyID);
                }
            }
            else
            {
                JoinRaumName = Raum;
                RaumVerlassenUNDBeitreten();
                SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
                SteamMatchmaking.JoinLobby(lobbyID);
            }
        }

    }
    /// <summary>
    /// For a lobby in another Photon region, FixedRegion is changed and the client disconnects.
    /// With RaumChangeBool set, OnDisconnected reconnects through ChangeRoom, and
    /// WarteBisRegionwechselDannJoinRoom completes the join five seconds later. In the same region,
    /// the version check and join happen at once.
    /// </summary>
    public void BeitretenViaSteam(string Raum, GameObject button, string region)
    {
        if (PhotonNetwork.CloudRegion != region)
        {
            PhotonNetwork.PhotonServerSettings.AppSettings.FixedRegion = region;
            RaumChangeBool = true; //OnDisconnected verbindet dann mit ChangeRoom in der neuen Region, statt offline zu gehen
            PhotonNetwork.Disconnect();
            StartCoroutine(WarteBisRegionwechselDannJoinRoom(Raum, button.transform.GetComponent<SteamJoinButton>().lobbyID));
        }
        else
        {
            if (SteamMatchmaking.GetLobbyData(button.transform.GetComponent<SteamJoinButton>().lobbyID, "Game_VersionsNummer") == Application.version)
            {

                // The Steam lobby changes together with the Photon room: the old lobby is left,
                // the host's lobby is joined, and OnLobbyEntered records the new ID.
                if (PhotonNetwork.InRoom)
                {
                    if (PhotonNetwork.CurrentRoom.Name != Raum)
                    {
                        JoinRaumName = Raum;
                        RaumVerlassenUNDBeitreten();
                        SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
                        SteamMatchmaking.JoinLobby(button.transform.GetComponent<SteamJoinButton>().lobbyID);
                    }
                }
                else
                {
                    JoinRaumName = Raum;
                    RaumVerlassenUNDBeitreten();
                    if (button != null)
                    {
                        SteamMatchmaking.LeaveLobby((CSteamID)current_lobbyID);
                        SteamMatchmaking.JoinLobby(button.transform.GetComponent<SteamJoinButton>().lobbyID);
                    }
                }
            }
        }
    }
    /// <summary>
    /// JoinRaumName must be set first, by NummernSchildToRaumName or the Steam join paths. Failures
    /// come back through OnJoinRoomFailed.
    /// </summary>
    public void Beitreten()
    {
        Debug.Log("Netzwerkfehler: Beitreten in PhotonLobby. Starte PhotonNetwork.JoinRoom: " + JoinRaumName);
        PhotonNetwork.JoinRoom(JoinRaumName);
    }
    public bool RaumChangeBool;

    /// <summary>
    /// Only set values overwrite PhotonRoom's fields: null strings and zero money leave them as
    /// they are, while the car colour is always copied. CreatePlayer runs last, so it sees the
    /// copied values.
    /// </summary>
    public void ErstelleSpieler()
    {

        if (Lade_SpielerName != null)
        {
            PhotonRaum.transform.GetComponent<PhotonRoom>().Lade_SpielerName = Lade_SpielerName;
        }

        if (Lade_Outfit != null)
        {
            PhotonRaum.transform.GetComponent<PhotonRoom>().Lade_Outfit = Lade_Outfit;
        }

        if (Lade_Geld != 0)
        {
            PhotonRaum.transform.GetComponent<PhotonRoom>().Lade_Geld = Lade_Geld;
        }
        PhotonRaum.transform.GetComponent<PhotonRoom>().Lade_AutoFarbe = Lade_AutoFarbe;
        PhotonRaum.transform.GetComponent<PhotonRoom>().CreatePlayer();
    }

    //Die Funktion wird erst ausgeführt wenn Raum-ERstellt
    //wirkt erstmal etwas kompliziert, aber diese Funktion wird wie ein Teil des Host-Erstellen-RPC's ausgeführt
    public override void OnJoinedRoom()
    {
        Debug.Log("Netzwerkfehler: OnJoinedRoom in PhotonLobby. Raum beigetreten. JoinRaumName: " + PhotonNetwork.CurrentRoom.Name + ". Erstelle Spieler...");
        // On the master, LoadLevel also moves the clients, because AutomaticallySyncScene is on.
        PhotonNetwork.LoadLevel("MainMenuAfterStart");
        // The master closes the room at once; it reopens only through Steam_Sichtbarkeit_Change or
        // BackToLobbyAusMission.
        if (PhotonNetwork.IsMasterClient)
        {
            PhotonNetwork.CurrentRoom.IsOpen = false;

        }
        ErstelleSpieler();
    }
    #endregion
    #region SteamCallback
    /// <summary>
    /// The metadata is written whether creation succeeded or not. OnGetLobbiesList, LobbyUI and the
    /// join paths read these keys: RName is the Photon room, region the Photon cloud region, and
    /// Game_VersionsNummer the build. SichtBar "nein" and Steam_Offen "zu" match the toggles that
    /// OnCreatedRoom reset to 0.
    /// </summary>
    private void OnLobbyCreated(LobbyCreated_t result)
    {
        if (result.m_eResult == EResult.k_EResultOK)
        {
            Debug.Log("STEAM: Lobby created -- SUCCESS!");
        }
        else
        {
            Debug.Log("STEAM: Lobby created -- failure ...");
        }
        string Anwendername = SteamFriends.GetPersonaName();
        string RName = RaumName;

        var Host_SteamID = SteamUser.GetSteamID();
        var Host_SteamID_Konvertiert = Host_SteamID.ToString();

        var VersionsNummer = Application.version;

        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "name", Anwendername);
        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "RName", RName);
        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "SichtBar", "nein");
        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "Steam_ID_Host", Host_SteamID_Konvertiert);
        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "Steam_Offen", "zu");
        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "Game_VersionsNummer", VersionsNummer);
        SteamMatchmaking.SetLobbyData(new CSteamID(result.m_ulSteamIDLobby), "region", PhotonNetwork.CloudRegion);
    }
    public List<string> AlleFreunde_Steam_Callback_Cache;
    /// <summary>
    /// Friend IDs are stored as decimal strings, so they compare directly with the Steam_ID_Host
    /// lobby value in OnGetLobbiesList. Each ID is added once.
    /// </summary>
    private void OnGetUserInfo(PersonaStateChange_t Ergebnis_m_ulSteamID)
    {
        if (SteamFriends.HasFriend((CSteamID)Ergebnis_m_ulSteamID.m_ulSteamID, EFriendFlags.k_EFriendFlagImmediate))
        {
            if (AlleFreunde_Steam_Callback_Cache.Contains(Ergebnis_m_ulSteamID.m_ulSteamID.ToString()) == false)
            {
                AlleFreunde_Steam_Callback_Cache.Add(Ergebnis_m_ulSteamID.m_ulSteamID.ToString());
            }
        }
    }
    /// <summary>
    /// Old rows and ID lists are cleared only when the new result has at least one lobby; an empty
    /// result leaves the previous rows on screen.
    /// </summary>
    private void OnGetLobbiesList(LobbyMatchList_t result)
    {

        if (result.m_nLobbiesMatching > 0)
        {
            if (AlleLobbiesSteam_Objs.Count > 0)
            {
                foreach (GameObject JedesLobbyObjekt in AlleLobbiesSteam_Objs)
                {
                    Destroy(JedesLobbyObjekt);
                }
                AlleLobbiesSteam_Objs.Clear();
            }
            if (EigeneLobbies.Count > 0)
            {
                foreach (GameObject JedesLobbyObjekt in EigeneLobbies)
                {
                    Destroy(JedesLobbyObjekt);
                }
                EigeneLobbies.Clear();
            }
            if (AlleLobbiesSteam.Count > 0)
            {
                AlleLobbiesSteam.Clear();
            }
            if (lobbyIDS.Count > 0)
            {
                lobbyIDS.Clear();
            }
        }

        for (int i = 0; i < (int)result.m_nLobbiesMatching; i++)
        {
            CSteamID lobbyID = SteamMatchmaking.GetLobbyByIndex(i);
            CSteamID EigeneLobbyID = SteamMatchmaking.GetLobbyOwner(lobbyID);
            var Abfrage = SteamUser.GetSteamID();
            string RaumName = SteamMatchmaking.GetLobbyData(lobbyID, "RName");
            string SpielerInLobby = SteamMatchmaking.GetNumLobbyMembers(lobbyID).ToString();
            string Host = SteamMatchmaking.GetLobbyData(lobbyID, "name");
            string Host_ID_Cache = SteamMatchmaking.GetLobbyData(lobbyID, "Steam_ID_Host");
            string VersionsNummer = SteamMatchmaking.GetLobbyData(lobbyID, "Game_VersionsNummer");
            string region = SteamMatchmaking.GetLobbyData(lobbyID, "region");

            // Here name is this component's game object name, used as the member data key. When
            // the call returns null and the lobby's RName equals JoinRaumName, the client joins
            // that Steam lobby.
            if (SteamMatchmaking.GetLobbyMemberData(lobbyID, Abfrage, name) == null)
            {
                if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "RName") == JoinRaumName)
                {
                    SteamMatchmaking.JoinLobby((CSteamID)lobbyID);
                }
            }

            // Lobbies with no members get no row, no ID entry and no data request.
            if (SteamMatchmaking.GetNumLobbyMembers(lobbyID) > 0)
            {

                SteamFriends.RequestUserInformation(EigeneLobbyID, true);

                // The own lobby always fills the own panel and binds both toggles to its ID. It
                // also appears in the main list when visibility is 1 or 2.
                if (EigeneLobbyID == Abfrage)
                {
                    LobbyUIEigen(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, VersionsNummer, region);
                    SichtbarObj.transform.GetComponent<SteamStichtbarButton>().lobbyID = lobbyID;
                    OffenObj.transform.GetComponent<SteamStichtbarButton>().lobbyID = lobbyID;
                    if (SichtbarObj.transform.GetComponent<SteamStichtbarButton>().AnAus != 0)
                    {
                        if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "Steam_Offen") == "auf")
                        {
                            LobbyUI(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, Host_ID_Cache, true, VersionsNummer, region);
                        }
                        else
                        {
                            LobbyUI(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, Host_ID_Cache, false, VersionsNummer, region);
                        }

                    }
                }
                else
                {
                    // For other hosts, SichtBar "ja" lists the lobby for everyone. Any other value
                    // except "nein", such as "mitte", lists it only if the host's ID is in the
                    // friend cache filled by OnGetUserInfo, and "nein" hides it. Steam_Offen "auf"
                    // decides whether the row's join button may be active.
                    if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "SichtBar") != "nein")
                    {
                        //alle
                        if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "SichtBar") == "ja")
                        {
                            if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "Steam_Offen") == "auf")
                            {
                                LobbyUI(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, Host_ID_Cache, true, VersionsNummer, region);
                            }
                            else
                            {
                                LobbyUI(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, Host_ID_Cache, false, VersionsNummer, region);
                            }
                        }
                        else
                        {
                            if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "SichtBar") != "nein")
                            {
                                //Nur Freunde
                                if (AlleFreunde_Steam_Callback_Cache.Contains(Host_ID_Cache))
                                {
                                    if (SteamMatchmaking.GetLobbyData((CSteamID)lobbyID, "Steam_Offen") == "auf")
                                    {
                                        LobbyUI(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, Host_ID_Cache, true, VersionsNummer, region);
                                    }
                                    else
                                    {
                                        LobbyUI(true, RaumName, SpielerInLobby, Host, EigeneLobbyID, lobbyID, Host_ID_Cache, false, VersionsNummer, region);
                                    }
                                    
                                }
                            }
                        }
                    }

                }
                // Each lobby with members is recorded and its data refreshed, whether or not a row
                // was drawn.
                lobbyIDS.Add(lobbyID);
                SteamMatchmaking.RequestLobbyData(lobbyID);
            }
        }//for i lobby
    }
    private void OnGetLobbyInfo(LobbyDataUpdate_t result)
    {
        for (int i = 0; i < lobbyIDS.Count; i++)
        {
            if (lobbyIDS[i].m_SteamID == result.m_ulSteamIDLobby)
            {
                return;
            }
        }
    }
    /// <summary>
    /// The ID is stored even when entering failed. A response of 1 is Steam's success value.
    /// </summary>
    private void OnLobbyEntered(LobbyEnter_t result)
    {
        current_lobbyID = result.m_ulSteamIDLobby;
        if (result.m_EChatRoomEnterResponse == 1)
        {
            Debug.Log("STEAM: Lobby joined!");
        }
        else
        {
            Debug.Log("STEAM: Failed to join lobby.");
        }
    }
    #endregion
}
