using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using System.IO;
using UnityEngine.SceneManagement;
using Photon.Voice.Unity;
using UnityEngine.UI;

using System;
using Steamworks;

public class PhotonRoom : MonoBehaviourPunCallbacks, IInRoomCallbacks
{
    public GameObject StimmerkennungObj;
    public static PhotonRoom room;
    PhotonView PV;
    public GameObject Auto;
    public GameObject[] AlleSpieler;
    public GameObject[] LvLStarts;
    public int ZufallsNummerLVLStart;
    public Text NameInput;
    public string NameDesNeuenSpielers;
    public string Lade_SpielerName;
    public string Lade_Outfit;
    public int Lade_Geld;
    public int Lade_AutoFarbe;
    public GameObject PausenMenu;

    public int currentScene;
    public int multiplayerScene;
    public GameObject PlayerSpawn;

    public List<string> Liste_Inventar_Auto_Flinte;
    public List<string> Liste_Inventar_Auto_TL;
    public List<string> Liste_Inventar_Auto_EMF;
    public List<string> Liste_Inventar_Auto_Salz;
    public List<string> Liste_Inventar_Auto_Kreide;
    public List<string> Liste_Inventar_Auto_BMelder;
    public List<string> Liste_Inventar_Auto_Thermo;
    public List<string> Liste_Inventar_Auto_FZ;
    public List<string> Liste_Inventar_Auto_Benzin;
    public List<string> Liste_Inventar_Auto_Schaufel;
    public List<string> Liste_Inventar_Auto_Katana;
    public List<string> Liste_Inventar_Auto_ExoBuch;
    public List<string> Liste_Inventar_Auto_Radio;
    public List<string> Liste_Inventar_Auto_Weihwasser;
    public List<string> Liste_Inventar_Auto_Messer;
    public List<string> Liste_Inventar_Auto_Alk;
    public List<string> Liste_Inventar_Auto_Teppich;
    public List<string> Liste_Inventar_Auto_Dosen;
    public List<string> Liste_Inventar_Auto_Modeheft;

    public int Geschlecht; //0 = weiblich, 1 = männlich

    //Singleton für diese Klasse
    private void Awake()
    {
        if (room == null)
        {
            room = this;
        }
        else
        {
            if (room != this)
            {
                Destroy(room.gameObject);
                room = this;
            }
        }
        DontDestroyOnLoad(gameObject);
    }

    public override void OnEnable()
    {
        base.OnEnable();
        PhotonNetwork.AddCallbackTarget(this);
        SceneManager.sceneLoaded += OnSceneFinishedLoading;   
    }

    public override void OnDisable()
    {
        base.OnDisable();
        PhotonNetwork.RemoveCallbackTarget(this);
        SceneManager.sceneLoaded -= OnSceneFinishedLoading;
    }


    public override void OnJoinedRoom()
    {
        base.OnJoinedRoom();

        //das Inventar des Autos wird jedesmal geupdatet, wenn man einem Raum beitritt
        var HoleInvScript = GameObject.Find("AutoInventar").transform.GetComponent<AutoInventar>();
        HoleInvScript.DisplayInventar();

        //Die Script-Komponente der Zeitung: Levelauswahl wird in eine temporäre Variable eingelesen
        var HoleLevelAuswahlScriptKomp = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>();
        //Mit dieser TempVar wird die Variable HoleLevelAuswahlScriptKomp.AlleSpieler befüllt, dies ist eine Array, welche den neu hinzugekommenen Spieler der Levelauswahl bekannt macht.
        HoleLevelAuswahlScriptKomp.AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        AlleSpieler = HoleLevelAuswahlScriptKomp.AlleSpieler; //Die Liste mit allen "Player"-Tags wird vollständig aktualisiert

        //Ab hier wird das Objekt StimmerkennungObj immer für den Spieler der eigenständig startet durch diese Schleife finden. So kann mit einer Array gearbeitet werden (AlleSpieler). Das "Find"-Skript kann mit neuhinzugekommenen Spielern nicht umgehen.
        foreach (GameObject item in AlleSpieler)
        {
            if (item.transform.GetComponent<PhotonView>().IsMine)
            {
                StimmerkennungObj.transform.GetComponent<StimmerkennungLvL>().Spieler = item;
                StimmerkennungObj.transform.GetComponent<StimmerkennungLvL>().GeistStimme = item.transform.GetChild(10).transform.GetComponent<AudioSource>();
                StimmerkennungObj.transform.GetComponent<StimmerkennungLvL>().Radio_extern_obj = item.transform.GetChild(10).transform.GetChild(0).gameObject;
                StimmerkennungObj.transform.GetComponent<StimmerkennungLvL>().RadioErgebnisObj = item.transform.GetComponent<SteuerungInventar>().RadioErgebnis.gameObject;
            }
        }

        StartGame();

        if (GameObject.Find("AutoInventar").transform.GetComponent<AutoInventar>().LokalerSpieler == null)
        {
            GameObject.Find("AutoInventar").transform.GetComponent<AutoInventar>().SucheLokalenSpieler();
        }
    }

    public override void OnPlayerLeftRoom(Player otherPlayer)
    {
        base.OnPlayerLeftRoom(otherPlayer);
        GameObject.Find("AutoInventar").transform.GetComponent<AutoInventar>().CountJedenBesitzNachJoin();
    }

    void StartGame()
    {
        if (!PhotonNetwork.IsMasterClient)
        {
            return;
        }

        PhotonNetwork.AutomaticallySyncScene = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        PV = GetComponent<PhotonView>(); 
    }

    public void Neue_ZufallsNummerLVLStart()
    {
    }

    IEnumerator TeleportZumSpawn()
    {
        PlayerSpawn = GameObject.Find("PlayerSpawner");

        AlleSpieler = GameObject.FindGameObjectsWithTag("Player");

        if (AlleSpieler.Length != 0)
        {
            foreach (GameObject item in AlleSpieler)
            {
                PlayerSpawn = GameObject.Find("PlayerSpawner");

                item.transform.GetComponent<Teleport>().TeleportZumSpawn();
            }
        }

        yield return new WaitForSeconds(1f);
    }

    void OnSceneFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        currentScene = scene.buildIndex;

        //Hier wird jedes mal, wenn eine Szene geladen wird, der laufende Coroutine TeleportZumSpawn() gestartet
        //Dieser schleißt wiederum die geladenen Spieler im Raum ein und teleportiert sie, wenn notwendig, zum Spawnplatz / LVL-Startpunkt, was relativ zum LVL-Bunker gesetzt ist.
        StartCoroutine(TeleportZumSpawn());

        StartGame();
    }

    public void GeschlechtsWahl_W()
    {
        Geschlecht = 0;
    }

    public void GeschlechtsWahl_M()
    {
        Geschlecht = 1;
    }

    //Hier wird der Spieler instanziert und mit mit einer Position ausgestattet

    public void CreatePlayer()
{
    PlayerSpawn = GameObject.Find("PlayerSpawner");

    GameObject tempPlayer = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Spieler_Alle"), PlayerSpawn.transform.position, new Quaternion(0, 0, 0, 0));

    //Die Variablen vom Laden werden an die Laden-Methode gekoppelt.
    Lade_Geld = int.Parse(DataToSave.Load("Geld", "700"));

    if (SteamAPI.Init())
    {
        Lade_SpielerName = DataToSave.Load("SpielerName", SteamFriends.GetPersonaName());
    }

    //Überprüfung des Namens am Beginn des Raumes und ob der Raum verlassen wurde innerhalb der Gesamtsession
    if (Lade_SpielerName != "")
    {
        tempPlayer.transform.GetComponent<Spieler>().Spielername = Lade_SpielerName;
        tempPlayer.transform.GetComponent<Steuerrung>().PausenMenu = PausenMenu;
        tempPlayer.transform.GetComponent<Steuerrung>().Restart_Outfit_after_Loading();
    }
    else if (NameDesNeuenSpielers != "Name" && NameDesNeuenSpielers != "" && NameDesNeuenSpielers !="NoName")
    {
        tempPlayer.transform.GetComponent<Spieler>().Spielername = NameDesNeuenSpielers;
        if (tempPlayer.transform.GetComponent<PhotonView>().IsMine)
        {
            DataToSave.Save("SpielerName", NameDesNeuenSpielers);
        }

    }
    else
    {
        tempPlayer.transform.GetComponent<Spieler>().Spielername = "NoName";
        if (tempPlayer.transform.GetComponent<PhotonView>().IsMine)
        {
            DataToSave.Save("SpielerName", "NoName");
        }

    }

    if (tempPlayer.transform.GetComponent<PhotonView>().IsMine)
    {
        tempPlayer.transform.GetComponent<Steuerrung>().Kleidung = DataToSave.Load("Outfit", "Top(schwarz)");
    }

        if (Lade_Geld != 0)
    {
        tempPlayer.transform.GetComponent<Spieler>().Kontostand = Lade_Geld;
    }

    tempPlayer.transform.GetComponent<ExperteAuszeichnung>().ExpertenBerechnungAuszeichnung();

    //Wird hier benutzt, damit das AutoScript die Ladeinventare hochlädt
    if (PhotonNetwork.IsMasterClient)
    {
        GameObject.Find("AutoInventar");
    }

    //Hier wird dann wieder auf das Inventarskript zugegriffen und der Raumbeitrittreset und das neue Aktualisieren des Inventars befehligt.
    GameObject AutoInv = GameObject.Find("AutoInventar");
    var AutoScipt_wird_initialisiert = AutoInv.transform.GetComponent<AutoInventar>();
    AutoScipt_wird_initialisiert.DisplayInventar();

    if (tempPlayer.transform.GetComponent<PhotonView>().IsMine)
    {
        GameObject Pause = GameObject.Find("PauseHUD");
        var PauseIndetifizieren = Pause.transform.GetComponent<global::Pause>();
        PauseIndetifizieren.Laden();
        StartCoroutine(MikroEinrichtenPhotonRoom());
        

        //Der Geistcreator bekommt nochmal bescheid, dass er sich auf neue Inhalte einstellen muss
        GameObject GeistCreatorobj = GameObject.Find("GeistCreator");
        GeistCreatorobj.transform.GetComponent<GeistCreator>().NamenVomHostGeholt = false;
    }

    if (GameObject.Find("LVLRandomizer") != null)
    {
        GameObject.Find("LVLRandomizer").transform.GetComponent<LVLrandomizer>().RandomStartLVL();
        
    }

    if (GameObject.Find("LvLStartBunker"))
    {
        if (GameObject.Find("LvLStartBunker").activeInHierarchy)
        {
            GameObject.Find("LvLStartBunker").transform.GetComponent<BunkerParentScript>().WarteRestartBunker(); //Mit diesem Befehl wird dann eine Coroutine in BunkerParentScript.cs ausgelöst, die das LVLStart-Objekt deaktiviert WENN gerenderte Objekte in der Szenenansicht vorkommen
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
        
    DontDestroyOnLoad(tempPlayer);
}

    public IEnumerator MikroEinrichtenPhotonRoom()
    {
        //Weiterzugabe: die vorhergehende Mikrofoneinrichtung und das Up-Loadingsystem des Mikroneinrichtungssystems wird hier für den gerade geladenen Raum nachträglich eingepflegt
        GameObject Mic = GameObject.Find("PhotonVoice");
        if (Microphone.devices.Length == 0) yield break;
        int micIndex = int.Parse(DataToSave.Load("VoiceChatMic", "0"));
        if (micIndex < 0 || micIndex >= Microphone.devices.Length) micIndex = 0;
        Mic.transform.GetComponent<Recorder>().UnityMicrophoneDevice = Microphone.devices[micIndex];
        Debug.Log("MikroEinrichtenPhotonRoom Änderung Voice Mic: Mikrofon " + micIndex + " wurde aktiviert. Name des Mikros: " + Microphone.devices[micIndex]);
        Mic.transform.GetComponent<Recorder>().RestartRecording(false);
        yield return new WaitForEndOfFrame();
    }

    [PunRPC]
    public void KofferRaumSynchro()
    {
        GameObject AutoInv = GameObject.Find("AutoInventar");

        //Jetzt geht der Prozess los, den jetzigen Stand des Übergeordneten Scripts einzulesen und in ein mit [PunRPC] vorgeschriebenes Skripts einzufügen, was die Werte an den Ziel-Client / Server nachträglich aktualisiert!

        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Flinte = Liste_Inventar_Auto_Flinte;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_TL = Liste_Inventar_Auto_TL;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_EMF = Liste_Inventar_Auto_EMF;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Salz = Liste_Inventar_Auto_Salz;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Kreide = Liste_Inventar_Auto_Kreide;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_BMelder = Liste_Inventar_Auto_BMelder;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Thermo = Liste_Inventar_Auto_Thermo;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_FZ = Liste_Inventar_Auto_FZ;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Benzin = Liste_Inventar_Auto_Benzin;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Schaufel = Liste_Inventar_Auto_Schaufel;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Katana = Liste_Inventar_Auto_Katana;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_ExoBuch = Liste_Inventar_Auto_ExoBuch;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Radio = Liste_Inventar_Auto_Radio;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Weihwasser = Liste_Inventar_Auto_Weihwasser;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Messer = Liste_Inventar_Auto_Messer;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Alk = Liste_Inventar_Auto_Alk;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Teppich = Liste_Inventar_Auto_Teppich;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Dosen = Liste_Inventar_Auto_Dosen;
        AutoInv.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Modeheft = Liste_Inventar_Auto_Modeheft;
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerSpawn == null)
            PlayerSpawn = GameObject.Find("PlayerSpawner");

        if (SceneManager.GetActiveScene().name == "MainMenu")
        {
            if (NameInput.text != "" && NameDesNeuenSpielers != NameInput.text) //auch hier wird sichergestellt, dass der eingegebene Text nur gesetzt wird, wenn er in der richtigen Line im Inputfeld liegt
                NameDesNeuenSpielers = NameInput.text;
        }
    }
}
