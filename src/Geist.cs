/*
 * Holds the ghost's configuration and runtime state and sets up its networked identity. Start
 * caches scene objects by tag, resets core flags, builds a short-range 3D audio source for breath
 * sounds and queues the first job. Appearance and properties are settled by a chain the master
 * drives: random numbers are buffered to every client first. A second buffered RPC then makes each
 * client apply GeistEigenschaften and GeistAussehen with the same numbers. Breath sounds, gender,
 * names and an aggro drop are likewise chosen on one client and replayed through Photon RPCs, so
 * players share the result.
 */
using Photon.Pun;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public partial class Geist : MonoBehaviour
{
    /// <summary>
    /// When true, Attacke runs the player-steered damage coroutine on the PhotonView owner instead
    /// of the AI coroutine on the master client.
    /// </summary>
    public bool GesteuertVonSpieler;
    public GameObject GesteuertVonSpieler_Spieler;
    public GameObject GeistKamera;
    public GameObject ZerstörtEinblendung;
    public GameObject GeistKameraEffektBeiJagd;
    public GameObject GeistKameraEffektOhneJagd;
    public List<GameObject> AllePowerUps = new List<GameObject>();

    public int[] MöglichePowerUps;
    public List<int> MöglichePowerUpPositionen = new List<int>();

    public GameObject fortschrittObj;

    public bool AndereEMFQuelle;
    public Vector3 PosAndereEMFQuelle;

    public float VergangeneZeit;
    public int VergangeneZeit_INT;

    public float VergangeneZeit_Aggrobonus;
    public float VergangeneZeit_Aggrobonusbuffer;

    public GameObject FortSchrittObj;
    public string BillyEventName;
    public int BillyEventReward;

    public List<string> AlleSpielerImHaus = new List<string>();
    public List<GameObject> LetzteBekanntePositionenSpieler = new List<GameObject>();

    public int Geist_Typ_Int;

    public string ToDo;

    public NavMeshAgent Agent;
    
    [Header("Stats")]
    public float Speed;
    public float Speed_Boost;
    public bool JagdCoolDown;
    public bool aggressiv = false;
    /// <summary>
    /// Reset to 1 in Start. RPC_KreaturAggroChange lowers it by 20 on the master or owner client,
    /// e.g. 85 becomes 65.
    /// </summary>
    public float AggroLevel;
    public float BeweiseLevel;
    public bool AggroOver90;

    public bool SpielerImHaus;
    public bool SpielerImHausNachgucken;
    public int SpielerImHausCount;

    public float ForceAggroLevel;
    public float AggroBoostBeiSichtStart;
    public float AggroBoostBeiSicht;
    public bool SofortAggroBeiSicht;

    public float AggroZwischenSpeicher;
    public int AggroZufallBonus;

    public bool GeistSiehtSpieler;
    public SensorToolkit.RangeSensor sensor;
    public SensorToolkit.RangeSensor Ohren;

    /// <summary>
    /// Start sets this to 10 again, so a value entered in the Inspector is overwritten when the
    /// scene starts.
    /// </summary>
    public float IdleZeit = 10f;

    /// <summary>
    /// Written through RPC_SyncSchwierigkeitsgrad, so each receiving client holds the value the
    /// sender passed.
    /// </summary>
    public float Schwierigkeitsgrad;

    public GameObject Außen;
    public GameObject Auge1;
    public GameObject Auge2;

    public bool Sichtbar = false;
    public float AbWannSichtbar;

    /// <summary>
    /// Counted once in Start from the Player-tagged objects present at that moment.
    /// </summary>
    public int Spieleranzahl;

    public bool SucheNamenImGange;
    public bool SucheNamenAbgeschlossen = false;

    public bool Idle;
    public bool SpielerErwischt;
    public bool GeistTötetSpieler = false;

    public int Zufall;
    public float ZeitAnfang;
    public float ZeitMax;

    public GameObject[] AlleZiele;
    public GameObject AktuellesZiel;
    public GameObject Opfer;

    /// <summary>
    /// Task names queued for the ghost. Start adds "NeuesZiel" as the first entry.
    /// </summary>
    public List<string> Jobs = new List<string>();
    public Vector3 EigenePosition_Buffer;

    public AudioClip[] Schreie;
    public AudioClip[] Schreie_W;
    public AudioClip[] Schreie_M;
    public AudioClip[] Schreie_K_W;
    public AudioClip[] Schreie_K_M;
    public AudioClip[] Schreie_NM;

    public bool BereitZumSchreien = true;
    /// <summary>
    /// Cleared by RPC_StarteHauch on each client that plays a breath, and set again by
    /// Hauch_Cooldown 60 seconds later. StarteHauch sends nothing while it is false.
    /// </summary>
    public bool BereitZumHauchen = true;

    public List<GameObject> LichtschalterImZimmer = new List<GameObject>();

    public Animator Anim;
    public bool Bewegung;
    public Vector3 Geschwindigkeit;

    public bool ZeigtBeweise;
    public bool ZeigtEMF;
    public bool ForceEMFDuringHunt;
    public bool EMF_Verfügbar = true;
    public int MinBeweiseTrigger = 1;
    public int MaxBeweiseTrigger = 1;
    public int BeweiseTrigger;
    public bool ReagiertAufEMF = false;
    public bool ReagiertAufSalz = false;
    public bool ReagiertAufBMelder = false;
    public bool ReagiertAufGhostBox = false;
    public bool ReagiertAufKreide = false;
    public bool SiehtKreide = false;
    public bool ReagiertAufTemp;
    public bool MinusGrade;
    public bool EMF5;
    public bool ReagiertAufWand_Blut;
    public bool Schreit = false;
    public bool GibtFingerabdruck = false;
    public bool KannGegenständeWerfen = false;
    public bool ÄndertFormNachTeleport = false;
    public bool FreezeBeimLicht = false;
    public List<GameObject> WandBlutBereitsGenutzt = new List<GameObject>();

    public bool angeschossen = false;

    public bool AbgestochenMesser = false;
    public bool AbgestochenKatana = false;

    public bool MitWWBespritzt = false;

    public bool MitFlinteVerletzbar;
    public bool MitMesserVerletzbar = false;
    public bool MitKatanaVerletzbar;
    public bool MitFlinteVerletzbar_Silber;

    public GameObject[] Gräber;
    public GameObject AusgewähltesGrab;

    /// <summary>
    /// Set to "w" or "m" by RPC_GeschlechtFestlegen. StarteHauch sends no breath for any other
    /// value unless Alter is 1.
    /// </summary>
    public string Geschlecht;
    /// <summary>
    /// An Alter of 1 makes StarteHauch pick from the child clips, whatever Geschlecht holds.
    /// </summary>
    public int Alter;
    public string NameDesGeistes;
    public string Vorname;
    public string Nachname;

    /// <summary>
    /// Raised together with NachnameErhalten in RPC_NamenFestlegen once the names arrive.
    /// </summary>
    public bool VornameErhalten;
    public bool NachnameErhalten;

    public float ReichweiteSpielerAngriffTrigger = 0.1f;

    public bool JagdModus;
    public bool JagdModusBuffer;
    public bool JagdImGange;

    public bool HatOpfer;

    public GameObject[] AlleSpieler;
    public bool HatSchonGeschlagen;


    public Vector3 LetztePosSpieler;
    public GameObject ZuletztGesehenerSpieler;

    public bool MerkePosSpielerImGange;

    public GameObject GesehenerSpieler;
    public bool SpielerInReichweite = false;
    public List<GameObject> AlleGemerktenPos = new List<GameObject>();

    public Vector3 PreTeleportPos_Geist;
    public Vector3 PreTeleportPos_Spieler;
    public GameObject TeleportierterSpieler;
    /// <summary>
    /// Looked up by the name "TP_Ort" in Start. GameObject.Find returns null if no active object
    /// has that name.
    /// </summary>
    public GameObject Teleport_Manager_obj;

    public AudioClip SchritteGeist;

    public float Macht;
    public float Macht_Ziel;
    public float Macht_Verwendbar;
    public float Macht_Sparschwein;
    public bool Macht_NeuesZielGesetzt;
    public int PowerUpPoints;

    public float Macht_Preis_Schrei;
    public float Macht_Preis_KreuzDrehen;
    public float Macht_Preis_LichtSchalter;
    public float Macht_Preis_LightBreak;
    public float Macht_Preis_TV;
    public float Macht_Preis_Klopfen;
    public float Macht_Preis_Sicherung;
    public float Macht_Preis_BlutSchrift;
    public float Macht_Preis_Hauch;
    public float Macht_Preis_Ghostbox;
    public float Macht_Preis_EMF;
    public float Macht_Preis_WurfGegenstand;

    public int Artefakte_aktiv;

    public bool AddiereAngstZuSpielern = false;
    public bool ReagiertAufKreuz = false;
    public bool ReagiertAufWW = false;
    public bool SchaltetLichtAus = false;
    public bool SchaltetSicherungAus = false;
    public bool SchaltetTVan = false;
    public bool ReagiertAufKlopf = false;
    public bool HatOrb;

    public bool HautSpielerAn = false;
    public bool DeaktiviertTL;
    public bool TL_BereitsDeaktiviert = false;

    public bool ZerstoertLampen = false;
    public bool CoolDown_ZerstoertLampen;

    public int Dauer_CoolDown_ZerstoertLampen;
    /// <summary>
    /// Created in Start as a new component, so any value assigned before Start is replaced.
    /// </summary>
    public AudioSource GeistHauchAudioS;
    /// <summary>
    /// RPC_StarteHauch indexes these arrays with the RandomValue it receives: code 1 uses the M
    /// array, 2 the W array and 3 the K array.
    /// </summary>
    public AudioClip[] GeistHauch_M;
    public AudioClip[] GeistHauch_W;
    public AudioClip[] GeistHauch_K;
    public AudioClip[] GeistHauch_A;

    public GameObject[] AlleLichtSchalter;
    public GameObject NächsterLichtSchalter;
    public GameObject[] AlleSicherungsSchalter;
    public GameObject NächsterSicherungsschalter;
    public GameObject[] AlleTVSchalter;
    public GameObject NächsterTVSchalter;

    public float InteraktionsDistanzSchalter;

    public float InteraktionsTimerLicht;
    public float InteraktionsCoolDownLicht;

    public float InteraktionsTimerTV;
    public float InteraktionsCoolDownTV;

    public float InteraktionsTimerSicherung;
    public float InteraktionsCoolDownSicherung;

    public GameObject[] Eingangstüren;

    public GameObject Gefunden;
    public GameObject GesehenerSpielerSensor;
    public GameObject GehörterSpieler;

    public GameObject Feuer_obj;
    public Material Feuer_Mat;
    public Material[] Feuer_Mat_Array;
    public SkinnedMeshRenderer[] OptikAlles;
    public MeshRenderer[] OptikAllesAndere;

    public bool TodFlinteNachTeleport;
    public bool GrabTod;
    public bool SalzGrab;
    public bool Teleport;
    public bool TeleportEntführung;
    public bool Exo;
    public bool Katana;
    public bool Alk = false;
    public bool AlkhöreGesang;
    public bool Grabschwächung;

    public bool BereitsTeleportiert = false;
    public bool ExoNachTeleport = false;

    public string Geist_Typ;
    public bool Zerstört = false;
    public bool Gebrannt = false;
    public bool TodBeiLichtAn;
    public bool ImPentaGefangen;
    public GameObject PentaInDemGefangen;

    public List<string> Wand_Texte_1 = new List<string>();
    public List<string> Wand_Texte_2 = new List<string>();

    public GameObject Orb;
    public bool Orb_aktiviert;

    public int HP = 3;
    public int HP_Voll;
    public bool AngriffMöglich;

    public bool GrabAngezündet;

    public float DistanzZuZiel;
    public bool WarteAufAufgabe;

    public Vector3 QuelleGeräusch;

    public AudioClip TeleportSound;
    public AudioClip TeleportSound_Nonne;
    public AudioClip TeleportSound_Dschinn;
    public AudioClip TeleportSound_BabaYaga;
    public AudioClip TeleportSound_Arachne;
    public AudioClip TeleportSound_Wendigo;

    public int Exorzismus_Stufe;

    public List<int> BewegungsArten = new List<int>();
    public int BewegungsArt;
    public bool AlternativeBewegungsArtenIgnorieren = false;

    public AnimatorOverrideController AnimOverride_1;
    public AnimatorOverrideController AnimOverride_2;
    public RuntimeAnimatorController AnimStandard;

    /// <summary>
    /// Holds 0 to 2, drawn on the master and replicated through RPC_ZufallsNummern_Aussehen so each
    /// client works with the same number.
    /// </summary>
    public int ZufallAussehenModel_3;
    /// <summary>
    /// Holds 0 or 1, drawn and replicated the same way as ZufallAussehenModel_3.
    /// </summary>
    public int ZufallAussehenModel_2;
    public GameObject Chosen_Aussehen;

    public GameObject[] AllePools;
    public GameObject Pool_A_1;
    public GameObject Pool_Dschinn;
    public GameObject Pool_B_1;
    public GameObject Pool_B_2;
    public GameObject Pool_Nachtmahr;
    public GameObject Pool_Nonne;
    public GameObject Pool_Drak;
    public GameObject Pool_Domowoj;
    public GameObject Pool_Kind;
    public GameObject Pool_Alt;
    public GameObject Pool_BabaYaga;
    public GameObject Pool_Phantom;
    public GameObject Pool_Formwandler;
    public GameObject Pool_Arachne;
    public GameObject Pool_Ghul;
    public GameObject Pool_Krampus;
    public GameObject Pool_Sirene;
    public GameObject Pool_Werwolf;
    public GameObject Pool_Gargoyle;
    public GameObject Pool_Wendigo;
    public GameObject Pool_Getarnt;
    public bool getarnt = false;

    public GameObject FormNachTeleport;
    public int ZufallBewegung;
    public GameObject SkinChangeObj;

    public bool EingangBereitsZu = false;

    public AudioSource SchreiObj;
    public AudioSource VerbrennenSchreiObj;

    public List<AudioClip> Verbrennen_Schreie_M;
    public List<AudioClip> Verbrennen_Schreie_W;
    public List<AudioClip> Verbrennen_Schreie_K;

    public List<AudioClip> Verbrennen_Schreie_MO;

    public bool SonstigeGeistEigenschaftenVomHostErhalten = false;

    public bool Formwandler_Aussehen_Angepasst = false;
    public List<GameObject> InFrageKommendeAussehen = new List<GameObject>();
    public List<float> InFrageKommendeAussehen_Abstand = new List<float>();
    public GameObject ErwählterSpielerAussehen;
    public string Formwandler_Aussehen_Kleidung;

    public List<GameObject> Arachne_Spinnennetze = new List<GameObject>();

    public bool SpinnenMöglich;
    public bool SpinnennetzMöglich = false;
    public bool SpielerImNetz = false;
    public bool AnimiertAngriff = false;

    public bool ExoStopAndGoBool = true;

    public bool Horror_Event_Lachen = false;
    public bool Horror_Event_Weinen = false;
    public bool Horror_Event_Singen = false;
    public bool Horror_Event_FakeHunt = false;

    public bool WarteDerzeitNachTeleport = false;
    public bool NachTeleportGewartet = false;

    public bool PentaPosAngepasst = false;

    public bool StartetJagdNurBeiLichtAus = false;
    /// <summary>
    /// Set by Attacke when a damage coroutine starts.
    /// </summary>
    public bool GeiftGeradeAn = false;
    public bool DamageCoolDaunLäuft = false;

    public GameObject WerWolf_ZusatzKreatur;

    public AudioSource SireneAudio;
    public List<AudioClip> SireneAudioClips;

    public List<GameObject> DurchWendigoEntführteSpieler = new List<GameObject>();

    public GameObject GeistInteraktionenObj;

    public List<AudioClip> SpielerDropSounds;


    // Start is called before the first frame update
    void Start()
    {

        Teleport_Manager_obj = GameObject.Find("TP_Ort");

        // These tag lookups run once here, so objects tagged later are not in the cached arrays.
        Eingangstüren = GameObject.FindGameObjectsWithTag("EingangsTür");

        AlleZiele = GameObject.FindGameObjectsWithTag("Ziel");

        IdleZeit = 10f;

        // Aggro begins at 1 whatever value was serialized.
        AggroLevel = 1f;

        AngriffMöglich = true;

        BereitZumSchreien = true;
        BereitZumHauchen = true;
        EMF_Verfügbar = true;

        // The breath source is fully 3D with linear rolloff, so the sound fades out linearly up to
        // 5 units from the ghost.
        GeistHauchAudioS = gameObject.AddComponent<AudioSource>();
        GeistHauchAudioS.spatialBlend = 1f;
        GeistHauchAudioS.maxDistance = 5f;
        GeistHauchAudioS.rolloffMode = AudioRolloffMode.Linear;

        // The grave and name search runs as a coroutine, so Start carries on without waiting for
        // it.
        StartCoroutine(FindeGräberUndNamen());
        Jobs.Add("NeuesZiel");

        // Save Stat
        StatsLogger.SaveStatsFrequent("StatNew_10", "-", SceneManager.GetActiveScene().name);

        // Spieleranzahl is incremented rather than assigned, so the count adds onto whatever value
        // the field already held, normally 0.
        foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
        {
            Spieleranzahl = Spieleranzahl + 1;
        }

    }

    [PunRPC]
    public void RPC_SyncSchwierigkeitsgrad(float RPC_Schwierigkeitsgrad)
    {
        // Each client that receives the RPC overwrites its local value with the one sent.
        Schwierigkeitsgrad = RPC_Schwierigkeitsgrad;
    }

    /// <summary>
    /// Starts the appearance chain; only the master draws numbers. Random.Range with ints excludes
    /// the upper bound, so the draws give 0 to 2 and 0 or 1.
    /// </summary>
    public void BefehlZu_RPC_GeistEigenschaften()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            ZufallAussehenModel_3 = Random.Range(0, 3);
            ZufallAussehenModel_2 = Random.Range(0, 2);
            // AllBufferedViaServer routes through the server, so the master receives its own call
            // too. Buffering also replays the call to clients that join later.
            transform.GetComponent<PhotonView>().RPC("RPC_ZufallsNummern_Aussehen", RpcTarget.AllBufferedViaServer, ZufallAussehenModel_3, ZufallAussehenModel_2);            
        }        
    }

    [PunRPC]
    public void RPC_ZufallsNummern_Aussehen(int Zufall_3, int Zufall_2)
    {
        ZufallAussehenModel_3 = Zufall_3;
        ZufallAussehenModel_2 = Zufall_2;

        // Only the master continues, and only after the numbers have arrived.
        // RPC_GeistEigenschaften is therefore buffered after this RPC, and every client, late
        // joiners included, stores the numbers before applying properties and appearance.
        if (PhotonNetwork.IsMasterClient)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_GeistEigenschaften", RpcTarget.AllBufferedViaServer);
        }
    }

    /// <summary>
    /// Chooses gender code and clip index on the calling client. It sends them so that each client
    /// plays the identical clip.
    /// </summary>
    public void StarteHauch()
    {
        // Skips when a breath is already playing locally, during the cooldown, or when the ghost
        // shows no evidence.
        if (!GeistHauchAudioS.isPlaying && BereitZumHauchen && ZeigtBeweise)
        {
            // Random.value lies between 0 and 1, so about half of the eligible calls produce a
            // breath.
            if (Random.value > 0.5)
            {
                if (Alter == 1)
                {
                    // The index is drawn here and sent with the RPC so every client plays the same
                    // clip. With 4 child clips, for example, it lies between 0 and 3.
                    int RandomValue = Random.Range(0, GeistHauch_K.Length);
                    int GeschlechtNr = 3;

                    transform.GetComponent<PhotonView>().RPC("RPC_StarteHauch", RpcTarget.AllViaServer, RandomValue, GeschlechtNr);
                }
                else
                {
                    // A Geschlecht other than "m" or "w" sends nothing.
                    if (Geschlecht == "m")
                    {
                        int RandomValue = Random.Range(0, GeistHauch_M.Length);
                        int GeschlechtNr = 1;

                        transform.GetComponent<PhotonView>().RPC("RPC_StarteHauch", RpcTarget.AllViaServer, RandomValue, GeschlechtNr);
                    }
                    if (Geschlecht == "w")
                    {
                        int RandomValue = Random.Range(0, GeistHauch_W.Length);
                        int GeschlechtNr = 2;

                        transform.GetComponent<PhotonView>().RPC("RPC_StarteHauch", RpcTarget.AllViaServer, RandomValue, GeschlechtNr);
                    }
                }
            }
        }
    }

    public IEnumerator Hauch_Cooldown()
    {
        // WaitForSeconds uses scaled time, so the 60 seconds stretch or shrink with
        // Time.timeScale.
        yield return new WaitForSeconds(60);
        BereitZumHauchen = true;
    }

    [PunRPC]
    public void RPC_StarteHauch(int RandomValue, int GeschlechtNr)
    {
        // Each receiver checks its own source. A client already playing a breath skips this one
        // and leaves its BereitZumHauchen unchanged.
        if (!GeistHauchAudioS.isPlaying)
        {
            // Any code other than 1, 2 or 3 plays nothing and starts no cooldown.
            if (GeschlechtNr == 1)
            {
                GeistHauchAudioS.PlayOneShot(GeistHauch_M[RandomValue]);
                BereitZumHauchen = false;
                StartCoroutine(Hauch_Cooldown());
            }
            if (GeschlechtNr == 2)
            {            
                GeistHauchAudioS.PlayOneShot(GeistHauch_W[RandomValue]);
                BereitZumHauchen = false;
                StartCoroutine(Hauch_Cooldown());
            }
            if (GeschlechtNr == 3)
            {                
                GeistHauchAudioS.PlayOneShot(GeistHauch_K[RandomValue]);
                BereitZumHauchen = false;
                StartCoroutine(Hauch_Cooldown());
            }
        }
    }

    [PunRPC]
    public void RPC_KreaturAggroChange(int INT)
    {
        // Only the master or the PhotonView owner applies the change, the same clients on which
        // Attacke starts attacks. Other receivers ignore it.
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            // Only the value 666 changes anything here.
            if (INT == 666)
            {
                AggroLevel = AggroLevel - 20;
            }
        }
    }

    public void BeendeJagdExtern()
    {
        // The value is sent to all clients instead of changing AggroLevel locally, so a call from
        // any client reaches the master or owner.
        transform.GetComponent<PhotonView>().RPC("RPC_KreaturAggroChange", RpcTarget.AllViaServer, 666);
    }

    [PunRPC]
    public void RPC_GeistEigenschaften()
    {
        // Order matters: each client applies the properties first and the appearance second, using
        // the numbers stored by RPC_ZufallsNummern_Aussehen.
        GeistEigenschaften();
        GeistAussehen();
    }

    [PunRPC]
    public void RPC_GeschlechtFestlegen(int G)
    {
        // 0 gives "w" and 1 gives "m". Any other value leaves Geschlecht unchanged.
        if (G == 0)
        {
            Geschlecht = "w";
        }
        if (G == 1)
        {
            Geschlecht = "m";
        }
    }

    [PunRPC]
    public void RPC_NamenFestlegen(string RPC_Vorname, string RPC_Nachname)
    {
        Vorname = RPC_Vorname;
        Nachname = RPC_Nachname;

        // Both flags are set here, even if one of the passed names is empty.
        VornameErhalten = true;
        NachnameErhalten = true;

        // Every client renames its copy of the object to "Geist" once names are set.
        gameObject.name = "Geist";
    }

    public void GeschlechtFestlegen(int G)
    {
        // Sent unbuffered with AllViaServer, so clients joining after this call do not receive the
        // gender through it.
        transform.GetComponent<PhotonView>().RPC("RPC_GeschlechtFestlegen", RpcTarget.AllViaServer, G);
    }

    public void NamenFestlegen(string RPC_Vorname, string RPC_Nachname)
    {
        // Buffered, so clients joining later still receive both names and the renaming.
        transform.GetComponent<PhotonView>().RPC("RPC_NamenFestlegen", RpcTarget.AllBufferedViaServer, RPC_Vorname, RPC_Nachname);
    }
}
