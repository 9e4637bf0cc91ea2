/*
 * Keeps one record of a hunt alive across scene loads, and once play returns to the main menu
 * turns it into money, XP, saved statistics, Steam achievements and a filled-in result screen.
 * During a level the master client reads the creature's true traits two seconds after they become
 * available and broadcasts them with a buffered RPC, so every client holds the same Geist_* values
 * to compare with the Spieler_* answers. Update polls every fifth frame. Entering a level arms a
 * pending result by clearing FazitGezogen, and the first menu poll after that draws the result
 * once, saves it, resets the round state and sends all players to spawn. Money and XP multipliers
 * come from a MetaEvents object read in Awake.
 */
using UnityEngine;
using Photon.Pun;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;
using Steamworks;

/// <summary>
/// Needs a PhotonView and a deepl_integration component on the same object, because both are
/// fetched with GetComponent on this transform.
/// </summary>
public class fortschritt : MonoBehaviour
{
    /// <summary>
    /// The result screen object, found by the name "Fazit". This object outlives scene loads, so
    /// the reference is looked up again in OnEnable and whenever it is null during polling.
    /// </summary>
    public GameObject FazitObj;


    /// <summary>
    /// The player's answers for the eight evidence kinds. Each is compared for equality with the
    /// matching Geist_* flag, so an answer of false that matches a false trait also earns
    /// GeldBeweis.
    /// </summary>
    public bool Spieler_EMF;
    public bool Spieler_EMF5;
    public bool Spieler_Temp;
    public bool Spieler_Minus;
    public bool Spieler_BMelder;
    public bool Spieler_Ghostbox;
    public bool Spieler_Fingerprint;
    public bool Spieler_Orb;
    /// <summary>
    /// Written to Ref_Typ at the start of the result pass; the type check later sets that field to
    /// a money amount or "0".
    /// </summary>
    public string Spieler_Typ;
    /// <summary>
    /// Compared with Geist_Typ_Int to decide the correct-type pay and its XP bonus.
    /// </summary>
    public int Spieler_Typ_Int;
    public bool KontoSpielerGefunden;
    /// <summary>
    /// Set when the trait scan starts and cleared when the result is drawn. It stops the five-frame
    /// poll from starting the scan coroutine again while the scan waits.
    /// </summary>
    public bool GeistScan;

    //Geist
    public bool GeistInfoVomGeistErhalten = false;
    /// <summary>
    /// Guards the single copy of aggro, movement, type, difficulty and name into the result screen.
    /// Entering a level clears it again, so the difficulty XP bonus and GeldBesiegt are applied
    /// once per round.
    /// </summary>
    public bool InfosVomGeistEingearbeitet = false;
    /// <summary>
    /// The creature's true traits. The master's scan fills them and RPC_Sync fills them on every
    /// client.
    /// </summary>
    public bool Geist_EMF;
    public bool Geist_EMF5;
    public bool Geist_Temp;
    public bool Geist_Minus;
    public bool Geist_BMelder;
    public bool Geist_Ghostbox;
    public bool Geist_Fingerprint;
    public bool Geist_Orb;
    /// <summary>
    /// Selects the defeat branch of the result: defeat pay, round-length records, kill counters,
    /// achievements and event rankings. It is set back to false after each result.
    /// </summary>
    public bool GeistBesiegt;
    public string Geist_Schwirigkeit;
    /// <summary>
    /// Expected to be 1, 2 or 3, which picks the XP bonus, the defeat pay and the difficulty label.
    /// Any other value adds nothing and leaves GeldBesiegt at 100 from the last reset.
    /// </summary>
    public int Geist_Schwierigkeit_Int;
    public string Geist_Bewegung;
    public string Geist_Aggro;
    public string Geist_Name;
    public string Geist_Typ;
    public int Geist_Typ_Int;
    /// <summary>
    /// Number of artifacts found this round. Each one pays GeldArtefakt, and the count is zeroed
    /// after the result.
    /// </summary>
    public int Artefakte;
    /// <summary>
    /// Total artifact pay for this round; it is shown on the result screen and is 0 when no
    /// artifacts were found.
    /// </summary>
    public int ArtefakteGeldGesamt;

    /// <summary>
    /// Yes and no words for the current language. They are set at result time for Deutsch, English,
    /// Russisch and Spanisch; any other language keeps the previous values.
    /// </summary>
    public string JA;
    public string NEIN;

    /// <summary>
    /// True while no result is pending. Awake sets it to true, so a new object starting in a menu
    /// draws nothing. Entering a level clears it, and the menu poll sets it back after paying out.
    /// Update only handles the Pause key while it is true.
    /// </summary>
    public bool FazitGezogen;

    /// <summary>
    /// Pay for each evidence kind answered the same as the creature's trait. Up to eight payments
    /// can be made per round.
    /// </summary>
    public int GeldBeweis;
    /// <summary>
    /// Pay for naming the right creature type, multiplied by the Kreatur_Erkannt multiplier; it is
    /// reset to 50 after each result.
    /// </summary>
    public int KorrekterGeist;
    /// <summary>
    /// Defeat pay: 100 by default, 150 for difficulty 2 or 200 for difficulty 3, multiplied by the
    /// Besiegt multiplier when added.
    /// </summary>
    public int GeldBesiegt;
    /// <summary>
    /// Pay per artifact. It is 15, or 15 times the artifact multiplier when Awake sees an active
    /// artifact event.
    /// </summary>
    public int GeldArtefakt;

    /// <summary>
    /// Balance loaded from the saved "Geld" value at result time. It is raised by Gewinn times the
    /// total money multiplier and saved back.
    /// </summary>
    public int Spieler_Kontostand;
    /// <summary>
    /// Earnings for the round before the total money multiplier. They are built up step by step
    /// while the result is drawn and zeroed afterwards.
    /// </summary>
    public int Gewinn;

    /// <summary>
    /// Player-tagged objects, gathered in Start and gathered again when the result is drawn.
    /// </summary>
    public GameObject[] AlleSpieler;

    /// <summary>
    /// Looked up on entering a level. While this or Geist is null, the poll treats the scene as
    /// newly entered and arms the result again.
    /// </summary>
    public GameObject AlleZettel;
    public GameObject Geist;
    public GameObject SprachObj;


    public int levelstufe;
    public int xp_basis;
    /// <summary>
    /// XP earned this round before the XP multiplier. Difficulty, achievements and a correct type
    /// add to it. It is zeroed when the creature was not defeated and after each result.
    /// </summary>
    public int xp_bonus;

    /// <summary>
    /// The multipliers default to 1 and are set from MetaEvents only in Awake; the reset after each
    /// result puts them back to 1.
    /// </summary>
    public GameObject MetaEventObj;
    public int MetaEvent_Multiplikator_XP;
    public int MetaEvent_Multiplikator_Geld;
    public int MetaEvent_Multiplikator_Geld_Kreatur_Erkannt;
    public int MetaEvent_Multiplikator_Geld_Besiegt;
    public int MetaEvent_Multiplikator_Geld_Artefakt;

    /// <summary>
    /// Length of the round, used for the longest and shortest records and shown on both result
    /// pages.
    /// </summary>
    public int VergangeneZeit_INT;
    /// <summary>
    /// MetaEvents object, looked up lazily by EndMissionEvents.
    /// </summary>
    public GameObject EventObj;

    /// <summary>
    /// A non-empty name marks a bonus reward. On defeat the name is saved as a key with value "1"
    /// and BillyEventReward is added to Gewinn.
    /// </summary>
    public string BillyEventName;
    public int BillyEventReward;

    /// <summary>
    /// Only ever set to true, on the first menu poll, together with a log line.
    /// </summary>
    public bool FazitBereitsEingeblendet;

    /// <summary>
    /// Set on the first Pause press in MainMenuAfterStart. Nothing here clears it, so the stats
    /// block in Update runs once for the life of this object.
    /// </summary>
    public bool KannImLadeScreenVernichtetWerden;
    /// <summary>
    /// Translated name of the current map from MapToString; it is "-" outside the eleven Haus
    /// scenes.
    /// </summary>
    public string mapName;

    /// <summary>
    /// Source map names, one per Haus scene, set in Start and passed to the translation coroutines.
    /// </summary>
    public string Map_Haus1_Name_OR;
    public string Map_Haus2_Name_OR;
    public string Map_Haus3_Name_OR;
    public string Map_Haus4_Name_OR;
    public string Map_Haus5_Name_OR;
    public string Map_Haus6_Name_OR;
    public string Map_Haus7_Name_OR;
    public string Map_Haus8_Name_OR;
    public string Map_Haus9_Name_OR;
    public string Map_Haus10_Name_OR;
    public string Map_Haus11_Name_OR;

    /// <summary>
    /// Translated map names returned by MapToString; no code in this class writes them.
    /// </summary>
    public string Map_Haus1_Name_TR;
    public string Map_Haus2_Name_TR;
    public string Map_Haus3_Name_TR;
    public string Map_Haus4_Name_TR;
    public string Map_Haus5_Name_TR;
    public string Map_Haus6_Name_TR;
    public string Map_Haus7_Name_TR;
    public string Map_Haus8_Name_TR;
    public string Map_Haus9_Name_TR;
    public string Map_Haus10_Name_TR;
    public string Map_Haus11_Name_TR;

    /// <summary>
    /// Number of players killed by the creature. For the creature player this value alone sets the
    /// pay, at 25 per kill.
    /// </summary>
    public int PlayersKilled;
    /// <summary>
    /// PhotonView ID of the player who plays the creature. When it equals the local player's ID,
    /// the result switches to the creature page. It is reset to 0 after each result.
    /// </summary>
    public int viewIDOfPlayerPlayingCeature;
    /// <summary>
    /// Runs once, since the object persists. It prepares translations, makes the object survive
    /// scene changes, sets the default pay and reads any running meta event into the multipliers.
    /// </summary>
    void Awake()
    {

        // Starts as true so that no result is drawn before a level has armed it.
        FazitGezogen = true;

        // Two translation coroutines, one for the yes word and one for the no word, started once
        // for the whole life of the object.
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringYesNo("yes", "yes"));
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringYesNo("no", "no"));

        // DontDestroyOnLoad only works on root objects, so the object is detached first. It then
        // carries the round's data from the level into the menu.
        transform.parent = null;
        DontDestroyOnLoad(gameObject);
        // Default pay values; the same numbers are restored after every result.
        GeldBesiegt = 100;
        KorrekterGeist = 50;
        GeldArtefakt = 15;

        // If no MetaEvents object exists, every multiplier stays at 1.
        MetaEventObj = GameObject.Find("MetaEvents");
        MetaEvent_Multiplikator_XP = 1;
        MetaEvent_Multiplikator_Geld = 1;
        MetaEvent_Multiplikator_Geld_Kreatur_Erkannt = 1;
        MetaEvent_Multiplikator_Geld_Besiegt = 1;
        MetaEvent_Multiplikator_Geld_Artefakt = 1;
        if (MetaEventObj != null)
        {
            // Only an event that is running now counts. Event_Type picks which multiplier takes
            // Wert_Int_1. XP_Und_Geld_Event sets the XP multiplier from Wert_Int_1 and the total
            // money multiplier from Wert_Int_2.
            if (MetaEventObj.transform.GetComponent<MetaEvents>().EventFindetJetztStatt)
            {
                if (MetaEventObj.transform.GetComponent<MetaEvents>().Event_Type == "XP_Event")
                {
                    MetaEvent_Multiplikator_XP = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_1;
                }
                if (MetaEventObj.transform.GetComponent<MetaEvents>().Event_Type == "Geld_Gesamt_Event")
                {
                    MetaEvent_Multiplikator_Geld = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_1;
                }
                if (MetaEventObj.transform.GetComponent<MetaEvents>().Event_Type == "Geld_Erkannt_Event")
                {
                    MetaEvent_Multiplikator_Geld_Kreatur_Erkannt = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_1;
                }
                if (MetaEventObj.transform.GetComponent<MetaEvents>().Event_Type == "Geld_Besiegt_Event")
                {
                    MetaEvent_Multiplikator_Geld_Besiegt = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_1;
                }
                if (MetaEventObj.transform.GetComponent<MetaEvents>().Event_Type == "Geld_Artefakt_Event")
                {
                    MetaEvent_Multiplikator_Geld_Artefakt = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_1;
                }
                if (MetaEventObj.transform.GetComponent<MetaEvents>().Event_Type == "XP_Und_Geld_Event")
                {
                    MetaEvent_Multiplikator_XP = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_1;
                    MetaEvent_Multiplikator_Geld = MetaEventObj.transform.GetComponent<MetaEvents>().Wert_Int_2;
                }
                // Artifact pay is multiplied into GeldArtefakt itself, while the other multipliers
                // are applied when Gewinn is built. Example: a value of 3 turns 15 into 45 per
                // artifact.
                GeldArtefakt = GeldArtefakt * MetaEvent_Multiplikator_Geld_Artefakt;
            }
        }
    }

    /// <summary>
    /// Starts one translation per map, 0.1 s apart. Each call gets the source name, the scene key
    /// and this object. Two seconds after the last one starts, mapName is taken from the active
    /// scene through MapToString.
    /// </summary>
    public IEnumerator TranslateMapNames() //coroutine
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus1_Name_OR, "Haus1", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus2_Name_OR, "Haus2", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus3_Name_OR, "Haus3", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus4_Name_OR, "Haus4", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus5_Name_OR, "Haus5", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus6_Name_OR, "Haus6", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus7_Name_OR, "Haus7", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus8_Name_OR, "Haus8", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus9_Name_OR, "Haus9", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus10_Name_OR, "Haus10", gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateMapNamesFortschritt(Map_Haus11_Name_OR, "Haus11", gameObject));
        yield return new WaitForSeconds(0.1f);


        // MapToString reads the _TR fields, so mapName is taken only after this extra wait.
        yield return new WaitForSeconds(2);
        mapName = MapToString(SceneManager.GetActiveScene().name);
    }
    /// <summary>
    /// Maps the scene names "Haus1" to "Haus11" to the matching _TR field by exact comparison. Any
    /// other scene, such as a menu or Loading, returns "-".
    /// </summary>
    public string MapToString(string STRING)
    {
        if (STRING == "Haus1")
        {
            return Map_Haus1_Name_TR;
        }
        if (STRING == "Haus2")
        {
            return Map_Haus2_Name_TR;
        }
        if (STRING == "Haus3")
        {
            return Map_Haus3_Name_TR;
        }
        if (STRING == "Haus4")
        {
            return Map_Haus4_Name_TR;
        }
        if (STRING == "Haus5")
        {
            return Map_Haus5_Name_TR;
        }
        if (STRING == "Haus6")
        {
            return Map_Haus6_Name_TR;
        }
        if (STRING == "Haus7")
        {
            return Map_Haus7_Name_TR;
        }
        if (STRING == "Haus8")
        {
            return Map_Haus8_Name_TR;
        }
        if (STRING == "Haus9")
        {
            return Map_Haus9_Name_TR;
        }
        if (STRING == "Haus10")
        {
            return Map_Haus10_Name_TR;
        }
        if (STRING == "Haus11")
        {
            return Map_Haus11_Name_TR;
        }
        return "-";
    }
    /// <summary>
    /// Gewinn starts at 0. The source map names are set before TranslateMapNames starts, because
    /// that coroutine reads them after its first 0.1 s wait.
    /// </summary>
    void Start()
    {
        Gewinn = 0;
        SprachObj = GameObject.Find("Spracheinstellungen");
        Map_Haus1_Name_OR = "Stretford Isle";
        Map_Haus2_Name_OR = "Dawsbury Estate";
        Map_Haus3_Name_OR = "Bradfordshire Street";
        Map_Haus4_Name_OR = "Bradfordshire Street";
        Map_Haus5_Name_OR = "Abandoned Factory";
        Map_Haus6_Name_OR = "Salisbury Street";
        Map_Haus7_Name_OR = "Mysteria Lane";
        Map_Haus8_Name_OR = "Lehnitz Sanatoriums";
        Map_Haus9_Name_OR = "Trumbo Street 13";
        Map_Haus10_Name_OR = "St Cuthbert Monastery";
        Map_Haus11_Name_OR = "Trumbo Street 14";
        // Started after the names are assigned; it waits 0.1 s before the first translation.
        StartCoroutine(TranslateMapNames());
        AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
    }
    /// <summary>
    /// Receives the master's scan on every client. The values are applied only when the first flag
    /// is true. The call is buffered, so a client that joins later still gets them.
    /// </summary>
    [PunRPC]
    public void RPC_Sync(bool GeistEigenschaften, bool Geist_EMF_Sync, bool Geist_EMF5_Sync, bool Geist_Temp_Sync, bool Geist_Minus_Sync, bool Geist_BMelder_Sync, bool Geist_Ghostbox_Sync, bool Geist_Fingerprint_Sync, bool Geist_Orb_Sync, string Geist_Typ_Sync, int Geist_Typ_Int_Sync)
    {
        if (GeistEigenschaften)
        {
            Geist_EMF = Geist_EMF_Sync;
            Geist_EMF5 = Geist_EMF5_Sync;
            Geist_Temp = Geist_Temp_Sync;
            Geist_Minus = Geist_Minus_Sync;
            Geist_BMelder = Geist_BMelder_Sync;
            Geist_Ghostbox = Geist_Ghostbox_Sync;
            Geist_Fingerprint = Geist_Fingerprint_Sync;
            Geist_Orb = Geist_Orb_Sync;
            Geist_Typ = Geist_Typ_Sync;
            Geist_Typ_Int = Geist_Typ_Int_Sync;
        }
    }

    /// <summary>
    /// Static lookup from a creature number to its German name, used for event rankings and
    /// achievements. A number that is not listed, such as 0 or 2, returns an empty string, which
    /// matches no creature branch in SteamAchievment.
    /// </summary>
    public static string Kreatur_Int_To_String(int INT)
    {
        string STRING = "";
        if (INT == 1) { STRING = "Geist"; }
        if (INT == 3) { STRING = "Dschinn"; }
        if (INT == 5) { STRING = "Nonne"; }
        if (INT == 6) { STRING = "Dämon"; }
        if (INT == 8) { STRING = "Nachtmahr"; }
        if (INT == 9) { STRING = "Poltergeist"; }
        if (INT == 11) { STRING = "Wiedergänger"; }
        if (INT == 13) { STRING = "Shojo"; }
        if (INT == 14) { STRING = "Yuki Onna"; }
        if (INT == 15) { STRING = "Banshee"; }
        if (INT == 17) { STRING = "Buruburu"; }
        if (INT == 20) { STRING = "Domowoj"; }
        if (INT == 22) { STRING = "Baba Yaga"; }
        if (INT == 24) { STRING = "Drak"; }
        if (INT == 26) { STRING = "Phantom"; }
        if (INT == 28) { STRING = "Formwandler"; }
        if (INT == 30) { STRING = "Arachne"; }
        if (INT == 32) { STRING = "Ghul"; }
        if (INT == 34) { STRING = "Krampus"; }
        if (INT == 36) { STRING = "Sirene"; }
        if (INT == 38) { STRING = "Gargoyle"; }
        if (INT == 40) { STRING = "Wendigo"; }
        if (INT == 42) { STRING = "Werwolf"; }
        return STRING;
    }
    /// <summary>
    /// Reports a defeated creature to the MetaEvents ranking. Wert_Int_3 picks the event family (1
    /// or 2) and Event_Type picks the event. Wert_String_3 can limit the event to one difficulty:
    /// empty counts every difficulty, otherwise it must equal Geist_Schwirigkeit. Specific events
    /// pass the creature name, general ones an empty string.
    /// </summary>
    public void EndMissionEvents(int KreaturInt)
    {
        // Looked up on first use. If it is still missing, nothing is reported.
        if (EventObj == null)
        {
            EventObj = GameObject.Find("MetaEvents");
        }

        // Empty for an unknown number, in which case a specific ranking receives an empty creature
        // name.
        string KreaturString = Kreatur_Int_To_String(KreaturInt);

        if (EventObj != null)
        {
            // Family 1 covers the plain kill events.
            if (EventObj.transform.GetComponent<MetaEvents>().Wert_Int_3 == 1)
            {
                if (EventObj.transform.GetComponent<MetaEvents>().Event_Type == "Kill_Creature_Event_Specific")
                {
                    if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 != "")
                    {
                        if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 == Geist_Schwirigkeit)
                        {
                            EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Kill_Creature_Event_Specific", KreaturString);
                        }
                    }
                    else
                    {
                        EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Kill_Creature_Event_Specific", KreaturString);
                    }
                }

                // Same difficulty filter as above, but the ranking gets no creature name.
                if (EventObj.transform.GetComponent<MetaEvents>().Event_Type == "Kill_Creature_Event")
                {
                    if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 != "")
                    {
                        if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 == Geist_Schwirigkeit)
                        {
                            EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Kill_Creature_Event", "");
                        }
                    }
                    else
                    {
                        EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Kill_Creature_Event", "");
                    }
                }
            }
            // Family 2 repeats family 1 with the Ziel_ event names.
            if (EventObj.transform.GetComponent<MetaEvents>().Wert_Int_3 == 2)
            {
                if (EventObj.transform.GetComponent<MetaEvents>().Event_Type == "Ziel_Kill_Creature_Event_Specific")
                {
                    if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 != "")
                    {
                        if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 == Geist_Schwirigkeit)
                        {
                            EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Ziel_Kill_Creature_Event_Specific", KreaturString);
                        }
                    }
                    else
                    {
                        EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Ziel_Kill_Creature_Event_Specific", KreaturString);
                    }
                }

                if (EventObj.transform.GetComponent<MetaEvents>().Event_Type == "Ziel_Kill_Creature_Event")
                {
                    if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 != "")
                    {
                        if (EventObj.transform.GetComponent<MetaEvents>().Wert_String_3 == Geist_Schwirigkeit)
                        {
                            EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Ziel_Kill_Creature_Event", "");
                            return;
                        }
                    }
                    else
                    {
                        EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Ziel_Kill_Creature_Event", "");
                    }
                }
            }
        }
    }

    /// <summary>
    /// A KreaturInt of 0 means a named event. "ErsterAuftrag" unlocks an achievement and adds 50 XP
    /// bonus; "Spieler" unlocks another and returns. Any other number becomes a creature name, and
    /// a matching branch unlocks that creature's achievement, adds its XP bonus and increases its
    /// saved kill counter. The counter keys are the ones LadeKillStatus returns, so the result
    /// screen shows the new count.
    /// </summary>
    public void SteamAchievment(string Ereignis, int KreaturInt)
    {
        if (KreaturInt == 0)
        {
            if (Ereignis == "ErsterAuftrag")
            {
                // StoreStats follows each SetAchievement so that Steam stores the unlock.
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_1");
                SteamUserStats.StoreStats();
                // This bonus only counts because the call runs before the result pass saves the
                // XP.
                xp_bonus += 50;
            }
            if (Ereignis == "Spieler")
            {
                SteamUserStats.SetAchievement("Sonstiges_PlayerKiller");
                SteamUserStats.StoreStats();
                return;
            }
        }
        else
        {
            // An empty name, from an unknown number, skips every branch below.
            string KreaturString = Kreatur_Int_To_String(KreaturInt);


            // Example: 6 gives "Dämon". The achievement is unlocked, xp_bonus rises by 50, and a
            // saved Kill_Demon of 3 becomes 4. int.Parse throws if the saved value is not a
            // number.
            if (KreaturString == "Dämon")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_3");
                SteamUserStats.StoreStats();
                xp_bonus += 50;
                int KillCount = int.Parse(DataToSave.Load("Kill_Demon", "0"));
                KillCount++;
                DataToSave.Save("Kill_Demon", KillCount.ToString());
            }

            // Creature branches differ only in the achievement name, the XP bonus (25 to 50) and
            // the counter key.
            if (KreaturString == "Geist")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_4");
                SteamUserStats.StoreStats();
                xp_bonus += 25;
                int KillCount = int.Parse(DataToSave.Load("Kill_Geist", "0"));
                KillCount++;
                DataToSave.Save("Kill_Geist", KillCount.ToString());
            }

            if (KreaturString == "Dschinn")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_5");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Dschinn", "0"));
                KillCount++;
                DataToSave.Save("Kill_Dschinn", KillCount.ToString());
            }

            if (KreaturString == "Nonne")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_6");
                SteamUserStats.StoreStats();
                xp_bonus += 50;
                int KillCount = int.Parse(DataToSave.Load("Kill_Nonne", "0"));
                KillCount++;
                DataToSave.Save("Kill_Nonne", KillCount.ToString());
            }

            if (KreaturString == "Nachtmahr")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_7");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Nachtmahr", "0"));
                KillCount++;
                DataToSave.Save("Kill_Nachtmahr", KillCount.ToString());
            }

            if (KreaturString == "Poltergeist")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_8");
                SteamUserStats.StoreStats();
                xp_bonus += 30;
                int KillCount = int.Parse(DataToSave.Load("Kill_Poltergeist", "0"));
                KillCount++;
                DataToSave.Save("Kill_Poltergeist", KillCount.ToString());
            }

            if (KreaturString == "Wiedergänger")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_9");
                SteamUserStats.StoreStats();
                xp_bonus += 25;
                int KillCount = int.Parse(DataToSave.Load("Kill_Wiedergaenger", "0"));
                KillCount++;
                DataToSave.Save("Kill_Wiedergaenger", KillCount.ToString());
            }

            if (KreaturString == "Shojo")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_10");
                SteamUserStats.StoreStats();
                xp_bonus += 40;
                int KillCount = int.Parse(DataToSave.Load("Kill_Shojo", "0"));
                KillCount++;
                DataToSave.Save("Kill_Shojo", KillCount.ToString());
            }

            if (KreaturString == "Yuki Onna")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_11");
                SteamUserStats.StoreStats();
                xp_bonus += 30;
                int KillCount = int.Parse(DataToSave.Load("Kill_YukiOnna", "0"));
                KillCount++;
                DataToSave.Save("Kill_YukiOnna", KillCount.ToString());
            }

            if (KreaturString == "Banshee")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_12");
                SteamUserStats.StoreStats();
                xp_bonus += 30;
                int KillCount = int.Parse(DataToSave.Load("Kill_Banshee", "0"));
                KillCount++;
                DataToSave.Save("Kill_Banshee", KillCount.ToString());
            }

            if (KreaturString == "Buruburu")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_13");
                SteamUserStats.StoreStats();
                xp_bonus += 25;
                int KillCount = int.Parse(DataToSave.Load("Kill_Buruburu", "0"));
                KillCount++;
                DataToSave.Save("Kill_Buruburu", KillCount.ToString());
            }

            if (KreaturString == "Domowoj")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_16");
                SteamUserStats.StoreStats();
                xp_bonus += 40;
                int KillCount = int.Parse(DataToSave.Load("Kill_Domowoj", "0"));
                KillCount++;
                DataToSave.Save("Kill_Domowoj", KillCount.ToString());
            }

            if (KreaturString == "Baba Yaga")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_15");
                SteamUserStats.StoreStats();
                xp_bonus += 50;
                int KillCount = int.Parse(DataToSave.Load("Kill_BabaYaga", "0"));
                KillCount++;
                DataToSave.Save("Kill_BabaYaga", KillCount.ToString());
            }

            if (KreaturString == "Drak")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_14");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Drak", "0"));
                KillCount++;
                DataToSave.Save("Kill_Drak", KillCount.ToString());
            }

            if (KreaturString == "Phantom")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_18");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Phantom", "0"));
                KillCount++;
                DataToSave.Save("Kill_Phantom", KillCount.ToString());
            }

            if (KreaturString == "Formwandler")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_19");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Formwandler", "0"));
                KillCount++;
                DataToSave.Save("Kill_Formwandler", KillCount.ToString());
            }

            if (KreaturString == "Arachne")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_20");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Arachne", "0"));
                KillCount++;
                DataToSave.Save("Kill_Arachne", KillCount.ToString());
            }

            if (KreaturString == "Ghul")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_21");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Ghul", "0"));
                KillCount++;
                DataToSave.Save("Kill_Ghul", KillCount.ToString());
            }

            if (KreaturString == "Sirene")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_22");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Sirene", "0"));
                KillCount++;
                DataToSave.Save("Kill_Sirene", KillCount.ToString());
            }

            if (KreaturString == "Gargoyle")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_23");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Gargoyle", "0"));
                KillCount++;
                DataToSave.Save("Kill_Gargoyle", KillCount.ToString());
            }

            if (KreaturString == "Wendigo")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_24");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Wendigo", "0"));
                KillCount++;
                DataToSave.Save("Kill_Wendigo", KillCount.ToString());
            }

            if (KreaturString == "Werwolf")
            {
                SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_25");
                SteamUserStats.StoreStats();
                xp_bonus += 35;
                int KillCount = int.Parse(DataToSave.Load("Kill_Werwolf", "0"));
                KillCount++;
                DataToSave.Save("Kill_Werwolf", KillCount.ToString());
            }
        }
    }

    /// <summary>
    /// Returns the save key that holds the expert value for a creature number; the result screen
    /// loads and shows that value. The outer list gates the lookup, and any number outside it,
    /// including 34, returns "0".
    /// </summary>
    public string LadeExpertenStatus(int INT)
    {
        string ReturnSTR = "0";
        // Inside the list each number sets exactly one key; 6 maps to the key spelled "Demon".
        if (INT == 1 || INT == 3 || INT == 5 || INT == 6 || INT == 8 || INT == 9 || INT == 11 || INT == 13 || INT == 14 || INT == 15 || INT == 17 || INT == 20 || INT == 22 || INT == 24 || INT == 26 || INT == 28 || INT == 30 || INT == 32 || INT == 36 || INT == 38 || INT == 40 || INT == 42)
        {
            if (INT == 1)
            {
                ReturnSTR = "Experte_Geist";
            }
            if (INT == 6)
            {
                ReturnSTR = "Experte_Demon";
            }

            if (INT == 3)
            {
                ReturnSTR = "Experte_Dschinn";
            }

            if (INT == 5)
            {
                ReturnSTR = "Experte_Nonne";
            }

            if (INT == 8)
            {
                ReturnSTR = "Experte_Nachtmahr";
            }

            if (INT == 9)
            {
                ReturnSTR = "Experte_Poltergeist";
            }

            if (INT == 11)
            {
                ReturnSTR = "Experte_Wiedergaenger";
            }

            if (INT == 13)
            {
                ReturnSTR = "Experte_Shojo";
            }

            if (INT == 14)
            {
                ReturnSTR = "Experte_YukiOnna";
            }

            if (INT == 15)
            {
                ReturnSTR = "Experte_Banshee";
            }

            if (INT == 17)
            {
                ReturnSTR = "Experte_Buruburu";
            }

            if (INT == 20)
            {
                ReturnSTR = "Experte_Domowoj";
            }

            if (INT == 22)
            {
                ReturnSTR = "Experte_BabaYaga";
            }

            if (INT == 24)
            {
                ReturnSTR = "Experte_Drak";
            }

            if (INT == 26)
            {
                ReturnSTR = "Experte_Phantom";
            }

            if (INT == 28)
            {
                ReturnSTR = "Experte_Formwandler";
            }

            if (INT == 30)
            {
                ReturnSTR = "Experte_Arachne";
            }

            if (INT == 32)
            {
                ReturnSTR = "Experte_Ghul";
            }

            if (INT == 36)
            {
                ReturnSTR = "Experte_Sirene";
            }

            if (INT == 38)
            {
                ReturnSTR = "Experte_Gargoyle";
            }

            if (INT == 40)
            {
                ReturnSTR = "Experte_Wendigo";
            }

            if (INT == 42)
            {
                ReturnSTR = "Experte_Werwolf";
            }
            return ReturnSTR;
        }
        return ReturnSTR;
    }

    /// <summary>
    /// Returns the save key of the kill counter for a creature number, using the same keys
    /// SteamAchievment increases. Any number outside the list, including 34, returns "0".
    /// </summary>
    public string LadeKillStatus(int INT)
    {
        string ReturnSTR = "0";
        if (INT == 1 || INT == 3 || INT == 5 || INT == 6 || INT == 8 || INT == 9 || INT == 11 || INT == 13 || INT == 14 || INT == 15 || INT == 17 || INT == 20 || INT == 22 || INT == 24 || INT == 26 || INT == 28 || INT == 30 || INT == 32 || INT == 36 || INT == 38 || INT == 40 || INT == 42)
        {
            if (INT == 1)
            {
                ReturnSTR = "Kill_Geist";
            }
            if (INT == 6)
            {
                ReturnSTR = "Kill_Demon";
            }

            if (INT == 3)
            {
                ReturnSTR = "Kill_Dschinn";
            }

            if (INT == 5)
            {
                ReturnSTR = "Kill_Nonne";
            }

            if (INT == 8)
            {
                ReturnSTR = "Kill_Nachtmahr";
            }

            if (INT == 9)
            {
                ReturnSTR = "Kill_Poltergeist";
            }

            if (INT == 11)
            {
                ReturnSTR = "Kill_Wiedergaenger";
            }

            if (INT == 13)
            {
                ReturnSTR = "Kill_Shojo";
            }

            if (INT == 14)
            {
                ReturnSTR = "Kill_YukiOnna";
            }

            if (INT == 15)
            {
                ReturnSTR = "Kill_Banshee";
            }

            if (INT == 17)
            {
                ReturnSTR = "Kill_Buruburu";
            }

            if (INT == 20)
            {
                ReturnSTR = "Kill_Domowoj";
            }

            if (INT == 22)
            {
                ReturnSTR = "Kill_BabaYaga";
            }

            if (INT == 24)
            {
                ReturnSTR = "Kill_Drak";
            }

            if (INT == 26)
            {
                ReturnSTR = "Kill_Phantom";
            }

            if (INT == 28)
            {
                ReturnSTR = "Kill_Formwandler";
            }

            if (INT == 30)
            {
                ReturnSTR = "Kill_Arachne";
            }

            if (INT == 32)
            {
                ReturnSTR = "Kill_Ghul";
            }

            if (INT == 36)
            {
                ReturnSTR = "Kill_Sirene";
            }

            if (INT == 38)
            {
                ReturnSTR = "Kill_Gargoyle";
            }

            if (INT == 40)
            {
                ReturnSTR = "Kill_Wendigo";
            }

            if (INT == 42)
            {
                ReturnSTR = "Kill_Werwolf";
            }
            return ReturnSTR;
        }
        return ReturnSTR;
    }
    /// <summary>
    /// The flag is set first so the next poll, five frames later, does not start a second scan
    /// during the wait. mapName is refreshed at once. After two seconds only the master client
    /// reads the traits and broadcasts them.
    /// </summary>
    public IEnumerator GeistScanDurchführenMitWarten()
    {
        GeistScan = true;
        mapName = MapToString(SceneManager.GetActiveScene().name);
        // Every client waits. Clients other than the master then stop here and get the values
        // through RPC_Sync.
        yield return new WaitForSeconds(2);
        if (PhotonNetwork.IsMasterClient)
        {
            // Each line searches again for the object tagged "Geist"; that object must exist on
            // the master at this point.
            Geist_EMF = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().ReagiertAufEMF;
            Geist_EMF5 = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().EMF5;
            Geist_Temp = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().ReagiertAufTemp;
            Geist_Minus = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().MinusGrade;
            Geist_BMelder = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().ReagiertAufBMelder;
            Geist_Ghostbox = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().ReagiertAufGhostBox;
            Geist_Fingerprint = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GibtFingerabdruck;
            Geist_Orb = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().HatOrb;
            Geist_Typ = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Geist_Typ;
            Geist_Typ_Int = GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Geist_Typ_Int;

            // AllBufferedViaServer delivers the call through the server to every client, the
            // master included, and keeps it for players who join later. The leading true makes
            // RPC_Sync apply the values.
            transform.GetComponent<PhotonView>().RPC("RPC_Sync", RpcTarget.AllBufferedViaServer, true, Geist_EMF, Geist_EMF5, Geist_Temp, Geist_Minus, Geist_BMelder, Geist_Ghostbox, Geist_Fingerprint, Geist_Orb, Geist_Typ, Geist_Typ_Int);
        }
    }
    /// <summary>
    /// Finds the result screen by name each time the object is enabled.
    /// </summary>
    void OnEnable()
    {
        FazitObj = GameObject.Find("Fazit");
    }
    /// <summary>
    /// Drives the round cycle by scene name. In a level it starts the trait scan once, arms the
    /// result and keeps Geist_Name current. In MainMenu or MainMenuAfterStart it draws a pending
    /// result. In Loading nothing happens.
    /// </summary>
    void UpdateNachXFrames_Fortschritt()
    {
        // Level scenes only; both menus and Loading are excluded.
        if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart" && SceneManager.GetActiveScene().name != "Loading")
        {
            if (FazitObj == null)
            {
                FazitObj = GameObject.Find("Fazit");
            }

            // The scan starts once per round because GeistScan stays true until the result is
            // drawn.
            if (GeistScan == false && GeistInfoVomGeistErhalten == true)
            {
                StartCoroutine(GeistScanDurchführenMitWarten());
            }
        }

        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (FazitObj == null)
            {
                FazitObj = GameObject.Find("Fazit");
            }

            // Only the first menu poll reaches the log line; after that the flag stays true.
            if (FazitBereitsEingeblendet == false)
            {
                FazitBereitsEingeblendet = true;
                Debug.Log("Fazit Fortschritt: Fazit ausblenden: Fazit wurde eingeblendet!");
            }


            // Runs once per round, because FazitGezogen is cleared on entering a level and set
            // again at the end of this block.
            if (FazitGezogen == false)
            {
                // The old balance is handed to the screen before any earnings are added; int.Parse
                // throws if the saved value is not a number.
                Spieler_Kontostand = int.Parse(DataToSave.Load("Geld", "0"));
                FazitObj.transform.GetComponent<Fazit>().AlterKontostand = Spieler_Kontostand;
                FazitObj.transform.GetComponent<Fazit>().Ref_AlterKontostand.text = "0";
                if (SprachObj == null)
                {
                    SprachObj = GameObject.Find("Spracheinstellungen");
                }
                // The language component is found by name for each comparison.
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
                {
                    JA = "ja";
                    NEIN = "nein";
                }
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "English")
                {
                    JA = "yes";
                    NEIN = "no";
                }
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
                {
                    JA = "да";
                    NEIN = "нет";
                }
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
                {
                    JA = "sí";
                    NEIN = "no";
                }
                FazitObj.transform.GetComponent<Fazit>().Ref_Typ.text = Spieler_Typ;
                // Copied once per round. This block is also the only place where the difficulty XP
                // bonus and GeldBesiegt are set.
                if (GeistInfoVomGeistErhalten == true && InfosVomGeistEingearbeitet == false)
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Aggro.text = Geist_Aggro;
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Bewegung.text = Geist_Bewegung;


                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Typ.text = GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().KreaturIntToString(Geist_Typ_Int);
                    Debug.Log("Fazit Fortschritt: FazitTest: Kreatur wurde geändert zu: " + GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().KreaturIntToString(Geist_Typ_Int) + " und ist nun: " + FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Typ.text);


                    // Difficulty 1 gives no XP bonus and 100 defeat pay; difficulty 2 gives +20 XP
                    // and 150; difficulty 3 gives +30 XP and 200.
                    if (Geist_Schwierigkeit_Int == 1)
                    {
                        xp_bonus = xp_bonus + 0;
                        GeldBesiegt = 100;
                        FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Schwierigkeit.text = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().String_Rookie;
                    }
                    if (Geist_Schwierigkeit_Int == 2)
                    {
                        xp_bonus = xp_bonus + 20;
                        GeldBesiegt = 110 + 40;
                        FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Schwierigkeit.text = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().String_Hunter;
                    }
                    if (Geist_Schwierigkeit_Int == 3)
                    {
                        xp_bonus = xp_bonus + 30;
                        GeldBesiegt = 120 + 80;
                        FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Schwierigkeit.text = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().String_Winchester;
                    }
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Name.text = Geist_Name;
                    Debug.Log("Fazit Fortschritt: Fazit: Fortschrittsobjekt: Geist wurde eingestellt zu: " + GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().AlleKreaturen_String[Geist_Typ_Int]);
                    // Marks the copy as done, so a later pass in the same round does not add the
                    // difficulty bonus again.
                    InfosVomGeistEingearbeitet = true;
                }

                // Defeat branch: records, kill counters, any bonus reward, defeat pay,
                // achievements and rankings.
                if (GeistBesiegt == true)
                {

                    // StatNew_3 holds the longest round and StatNew_4 the shortest. A stored "-"
                    // means nothing was saved yet, so the first defeated round sets both. Example:
                    // longest 300, shortest 250, this round 420: StatNew_3 becomes 420 and
                    // StatNew_4 stays 250.
                    int RundendauerLongest = 0;
                    if (DataToSave.Load("StatNew_3", "-") == "-")
                    {
                        RundendauerLongest = 0;
                    }
                    else
                    {
                        RundendauerLongest = int.Parse(DataToSave.Load("StatNew_3", "0"));
                    }

                    if (VergangeneZeit_INT > RundendauerLongest)
                    {
                        DataToSave.Save("StatNew_3", VergangeneZeit_INT.ToString());
                    }

                    // Rundendauer - Shortest
                    int RundendauerShortest = 999999999;
                    if (DataToSave.Load("StatNew_4", "-") == "-")
                    {
                        RundendauerShortest = 999999999;
                    }
                    else
                    {
                        RundendauerShortest = int.Parse(DataToSave.Load("StatNew_4", "999999999"));
                    }

                    if (VergangeneZeit_INT < RundendauerShortest)
                    {
                        DataToSave.Save("StatNew_4", VergangeneZeit_INT.ToString());
                    }

                    // Only the master adds to the global kill count, giving one entry per round
                    // rather than one per client. Each client increases its own count below.
                    if (PhotonNetwork.IsMasterClient)
                    {
                        if (GameObject.Find("GlobalCreatureKillCount_Conn"))
                        {
                            GameObject.Find("GlobalCreatureKillCount_Conn").transform.GetComponent<GlobalCreatureKillCount_Conn>().GlobalKillCount_EintragVornehmen();
                        }
                    }

                    // Personal count of creature kills, saved locally.
                    int CreatureKillCount = int.Parse(DataToSave.Load("CreatureKillCountEigen", "0"));
                    CreatureKillCount++;
                    DataToSave.Save("CreatureKillCountEigen", CreatureKillCount.ToString());

                    //Stats
                    StatsLogger.SaveStatsFrequent("StatNew_6", "-", Geist_Typ_Int.ToString());

                    // A bonus reward is paid and shown only on defeat. The overlay is switched off
                    // explicitly in the other paths.
                    if (BillyEventName != "")
                    {
                        DataToSave.Save(BillyEventName, "1");
                        Gewinn = Gewinn + BillyEventReward;
                        Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + BillyEventReward + " (BillyEventReward)");
                        FazitObj.transform.GetComponent<Fazit>().BillyEventOverlay.gameObject.SetActive(true);
                        // The label text is translated by a coroutine into the overlay's Text
                        // component, while the reward amount is written directly.
                        string BillyEventNameTranslate = "Reward for " + BillyEventName + ":";
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(BillyEventNameTranslate, FazitObj.transform.GetComponent<Fazit>().BillyEvent_Name_Obj.transform.GetComponent<UnityEngine.UI.Text>()));
                        FazitObj.transform.GetComponent<Fazit>().BillyEvent_Reward_Obj.transform.GetComponent<UnityEngine.UI.Text>().text = "+ " + BillyEventReward + ",- !";
                        FazitObj.transform.GetComponent<Fazit>().BillyTalksAboutReward();

                        // Counts the bonus reward in the stats.
                        StatsLogger.SaveStatsZahlen("StatNew_8", "0");
                    }
                    else
                    {
                        FazitObj.transform.GetComponent<Fazit>().BillyEventOverlay.gameObject.SetActive(false);
                    }


                    // Defeat pay with its multiplier. Example: difficulty 2 with a multiplier of 2
                    // adds 300.
                    Gewinn = Gewinn + (GeldBesiegt * MetaEvent_Multiplikator_Geld_Besiegt);
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: + (" + GeldBesiegt + " (GeldBesiegt) * " + MetaEvent_Multiplikator_Geld_Besiegt + " (MetaEvent_Multiplikator_Geld_Besiegt) ) ");
                    FazitObj.transform.GetComponent<Fazit>().Ref_GeistErledigt.text = "" + (GeldBesiegt * MetaEvent_Multiplikator_Geld_Besiegt);
                    // Achievements and event rankings require SteamAPI.Init to succeed.
                    // StartCoroutine runs SteamAchievment at once, up to its first yield, so the
                    // XP it adds is already in xp_bonus when the XP is saved below.
                    if (SteamAPI.Init())
                    {
                        StartCoroutine(SteamAchievmentCoroutine("ErsterAuftrag", 0));
                        StartCoroutine(SteamAchievmentCoroutine("", Geist_Typ_Int));
                        EndMissionEvents(Geist_Typ_Int);
                    }
                }
                else
                {
                    // Not defeated: no defeat pay, and xp_bonus is zeroed, which removes any
                    // difficulty bonus added above.
                    FazitObj.transform.GetComponent<Fazit>().Ref_GeistErledigt.text = "0";
                    xp_bonus = 0;
                    FazitObj.transform.GetComponent<Fazit>().BillyEventOverlay.gameObject.SetActive(false);
                }

                // Each of the eight evidence kinds pays GeldBeweis when the player's flag equals
                // the creature's, whether both are true or both false. The screen shows the amount
                // or "0".
                if (Spieler_EMF == Geist_EMF)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_EMF.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_EMF.text = "0";
                }
                if (Spieler_EMF5 == Geist_EMF5)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_EMF5.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_EMF5.text = "0";
                }
                if (Spieler_Temp == Geist_Temp)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_Temp.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Temp.text = "0";
                }
                if (Spieler_Minus == Geist_Minus)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_Minus.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Minus.text = "0";
                }
                if (Spieler_BMelder == Geist_BMelder)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_BMelder.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_BMelder.text = "0";
                }
                if (Spieler_Ghostbox == Geist_Ghostbox)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_Ghostbox.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Ghostbox.text = "0";
                }
                if (Spieler_Fingerprint == Geist_Fingerprint)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_Fingerprint.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Fingerprint.text = "0";
                }
                if (Spieler_Orb == Geist_Orb)
                {
                    Gewinn = Gewinn + GeldBeweis;
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: +" + GeldBeweis + " (GeldBeweis)");
                    FazitObj.transform.GetComponent<Fazit>().Ref_Orb.text = "" + GeldBeweis;
                }
                else
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Orb.text = "0";
                }
                // Correct type: KorrekterGeist times its multiplier, plus 30 XP bonus. Both
                // outcomes are recorded in the stats.
                if (Spieler_Typ_Int == Geist_Typ_Int)
                {
                    Gewinn = Gewinn + (KorrekterGeist * MetaEvent_Multiplikator_Geld_Kreatur_Erkannt);
                    Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: + (" + KorrekterGeist + " (KorrekterGeist) * " + MetaEvent_Multiplikator_Geld_Kreatur_Erkannt + " (MetaEvent_Multiplikator_Geld_Kreatur_Erkannt) ) ");
                    FazitObj.transform.GetComponent<Fazit>().Ref_Typ.text = "" + (KorrekterGeist * MetaEvent_Multiplikator_Geld_Kreatur_Erkannt);
                    Debug.Log("Fazit Fortschritt: Fazit Journal: Geist korrekt. Berechnung: KorrekterGeist (" + KorrekterGeist + ") * MetaEvent_Multiplikator_Geld_Kreatur_Erkannt (" + MetaEvent_Multiplikator_Geld_Kreatur_Erkannt + ") = " + (KorrekterGeist * MetaEvent_Multiplikator_Geld_Kreatur_Erkannt));
                    xp_bonus = xp_bonus + 30;

                    //Stats
                    StatsLogger.SaveStatsZahlen("StatNew_2", "0"); // Correct Ghost ID
                }
                else
                {
                    //Stats
                    StatsLogger.SaveStatsZahlen("StatNew_1", "0"); // Wrong Ghost ID
                    Debug.Log("Fazit Fortschritt: Fazit Journal: Geist NICHT korrekt! Spieler_Typ_Int: " + Spieler_Typ_Int + ", Geist_Typ_Int = " + Geist_Typ_Int);
                    FazitObj.transform.GetComponent<Fazit>().Ref_Typ.text = "0";
                }
                Debug.Log("Fazit Fortschritt: Fazit Journal: Spieler_Typ_Int: " + Spieler_Typ_Int + ", Geist_Typ_Int = " + Geist_Typ_Int + ". Ergebnis: " + FazitObj.transform.GetComponent<Fazit>().Ref_Typ.text);

                // Example: 3 artifacts at 15 each add 45.
                if (Artefakte > 0)
                {
                    ArtefakteGeldGesamt = Artefakte * GeldArtefakt;
                    Gewinn = Gewinn + ArtefakteGeldGesamt;
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_ArtefakteGefunden.text = "" + ArtefakteGeldGesamt;
                }
                else
                {
                    ArtefakteGeldGesamt = 0;
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_ArtefakteGefunden.text = "" + ArtefakteGeldGesamt;
                }
                // A wrong type on an undefeated creature cancels the whole round's pay, including
                // evidence and artifacts. After a defeat, a wrong type only loses the type pay.
                if (Spieler_Typ_Int != Geist_Typ_Int)
                {
                    if (GeistBesiegt == false)
                    {
                        Gewinn = 0;
                    }
                }


                // The screen is looked up again before the stats section if the reference was
                // lost.
                if (FazitObj == null)
                {
                    FazitObj = GameObject.Find("Fazit");
                }
                // Round length, records and the per-creature expert and kill values, shown on both
                // the hunter page and the creature page.
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Rundendauer.text = "" + VergangeneZeit_INT;
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Rundendauer_Shortest.text = "" + DataToSave.Load("StatNew_4", "999999999");
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Rundendauer_Longest.text = "" + DataToSave.Load("StatNew_3", "0");
                // The kill count shown already includes this round when SteamAchievment ran for a
                // defeat.
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Expert.text = "" + DataToSave.Load(LadeExpertenStatus(Geist_Typ_Int), "0");
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Kill_Kill.text = "" + DataToSave.Load(LadeKillStatus(Geist_Typ_Int), "0");
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Map.text = "" + mapName;
                FazitObj.transform.GetComponent<Fazit>().Ref_Kill_Kreatur.text = "" + PlayersKilled;
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Rundendauer_Kreatur.text = "" + VergangeneZeit_INT;
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Rundendauer_Shortest_Kreatur.text = "" + DataToSave.Load("StatNew_4", "999999999");
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Rundendauer_Longest_Kreatur.text = "" + DataToSave.Load("StatNew_3", "0");
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Map_Kreatur.text = "" + mapName;
                FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Typ_Kreatur.text = GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().KreaturIntToString(Geist_Typ_Int);
                Debug.Log("Fazit Fortschritt: FazitTest: Kreatur (Kreaturansicht) wurde geändert zu: " + GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().KreaturIntToString(Geist_Typ_Int) + " und ist nun: " + FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Typ_Kreatur.text);
                // Same difficulty labels as above, for the creature page.
                if (Geist_Schwierigkeit_Int == 1)
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Schwierigkeit_Kreatur.text = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().String_Rookie;
                }
                if (Geist_Schwierigkeit_Int == 2)
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Schwierigkeit_Kreatur.text = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().String_Hunter;
                }
                if (Geist_Schwierigkeit_Int == 3)
                {
                    FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Schwierigkeit_Kreatur.text = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().String_Winchester;
                }
                FazitObj.transform.GetComponent<Fazit>().Ref_Geist_Name_Kreatur.text = Geist_Name;

                // Role of the local player, taken from the Player-tagged object whose PhotonView
                // is owned here; it stays empty if none is found.
                string Spieler_Rolle = "";
                foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
                {
                    if (Spieler.transform.GetComponent<PhotonView>().IsMine)
                    {
                        Spieler_Rolle = Spieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_String;
                    }
                }

                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Role.text = Spieler_Rolle;
                FazitObj.transform.GetComponent<Fazit>().Ref_Stats_Role.text = Spieler_Rolle;
                AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
                // The hunter page is the default. The local loop below switches to the creature
                // page for the creature player.
                FazitObj.transform.GetComponent<Fazit>().SeiteJäger.SetActive(true);
                FazitObj.transform.GetComponent<Fazit>().SeiteKreatur.SetActive(false);
                FazitObj.transform.GetChild(0).gameObject.SetActive(true);
                // Only the player object owned by this client is paid, because the balance and XP
                // are saved locally.
                foreach (GameObject Spieler in AlleSpieler)
                {
                    if (Spieler.transform.GetComponent<PhotonView>().IsMine)
                    {
                        // Turns off the local player's active camera at result time.
                        Spieler.transform.GetComponent<Spieler>().AktiveKamera.transform.GetComponent<Camera>().enabled = false;

                        // For the creature player, this pay replaces everything computed above: 25
                        // per killed player. Example: 3 kills give 75 before the money multiplier.
                        if (viewIDOfPlayerPlayingCeature == Spieler.transform.GetComponent<PhotonView>().ViewID)
                        {
                            Gewinn = PlayersKilled * 25;
                            Debug.Log("Fazit Fortschritt: Gewinn geändert! Gewinn ist nun " + Gewinn + ". Es wurde hinzugefügt: + ( " + PlayersKilled + " (PlayersKilled) * 25 (Belohnung pro Kill durch Kreatur) ) ");
                            FazitObj.transform.GetComponent<Fazit>().SeiteJäger.SetActive(false);
                            Debug.Log("Fazit Fortschritt: FazitAusblendung: SeiteJäger deaktiviert");
                            FazitObj.transform.GetComponent<Fazit>().SeiteKreatur.SetActive(true);
                            Debug.Log("Fazit Fortschritt: FazitAusblendung: SeiteKreatur aktiviert");
                        }

                        Debug.Log("Fazit Fortschritt: Kontostand: " + Spieler_Kontostand + ". Gewinn: " + Gewinn + ". MetaEvent_Multiplikator_Geld: " + MetaEvent_Multiplikator_Geld);
                        // Example: Gewinn 240 with a money multiplier of 2 adds 480. The new
                        // balance goes to the screen, the player object and the save.
                        Spieler_Kontostand = Spieler_Kontostand + (Gewinn * MetaEvent_Multiplikator_Geld);
                        Debug.Log("Fazit Fortschritt: Spieler_Kontostand geändert! Spieler_Kontostand ist nun " + Spieler_Kontostand + ". Es wurde hinzugefügt: + ( " + Gewinn + " (Gewinn) * " + MetaEvent_Multiplikator_Geld + " (MetaEvent_Multiplikator_Geld) ) ");
                        FazitObj.transform.GetComponent<Fazit>().NeuerKontostand = Spieler_Kontostand;
                        FazitObj.transform.GetComponent<Fazit>().KontostandEinbetten();
                        Spieler.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand;
                        DataToSave.Save("Geld", "" + Spieler_Kontostand);

                        // New XP is the saved XP plus xp_bonus times the XP multiplier. Example:
                        // difficulty 2 (+20), first job (+50), Dämon (+50) and a correct type
                        // (+30) make 150; with a multiplier of 2 the saved XP rises by 300.
                        int XP_Status_Alt = int.Parse(DataToSave.Load("XP", "0"));

                        int XP_Status_Neu = XP_Status_Alt + (xp_bonus * MetaEvent_Multiplikator_XP);

                        Debug.LogError("XPBoost: Fortschritt XP. Spieler '" + Spieler.transform.GetComponent<Spieler>().Spielername + "' hat folgende XP erhalten " + (xp_bonus * MetaEvent_Multiplikator_XP) + " und hat nun insgesamt " + (XP_Status_Alt + xp_bonus * MetaEvent_Multiplikator_XP) + " XP");

                        // The XP is saved before the player object receives the same value.
                        DataToSave.Save("XP", XP_Status_Neu.ToString());

                        Debug.Log("Fazit Fortschritt: XPBoost: speichere XP: " + XP_Status_Neu);

                        //Stats
                        int Stat_Geld_n = int.Parse(DataToSave.Load("StatNew_27", "0"));
                        // Running total of money gained, using the same multiplied amount that was
                        // added to the balance.
                        StatsLogger.SaveStats("StatNew_27", "" + ((Stat_Geld_n) + (Gewinn * MetaEvent_Multiplikator_Geld))); // Money Gained
                                                                                                                            //Stats - End

                        Spieler.transform.GetComponent<Spieler>().xp = XP_Status_Neu;

                        Debug.LogError("XPBoost: Fortschritt fertig. Spieler '" + Spieler.transform.GetComponent<Spieler>().Spielername + "' hat " + (Gewinn * MetaEvent_Multiplikator_Geld) + " erhalten.");
                    }
                }

                // Reset for the next round: the result is marked done, the scan is allowed again,
                // and the pay values and counters return to their defaults. The multipliers return
                // to 1; only Awake sets them from MetaEvents.
                FazitGezogen = true;
                // Cleared so that the next level can start its trait scan.
                GeistScan = false;
                Debug.Log("Fazit Fortschritt: XPBoost: Fazit gezogen = true (" + FazitGezogen + ")");
                viewIDOfPlayerPlayingCeature = 0;
                Gewinn = 0;
                PlayersKilled = 0;
                xp_bonus = 0;
                Artefakte = 0;
                GeldBesiegt = 100;
                KorrekterGeist = 50;
                GeldArtefakt = 15;
                MetaEvent_Multiplikator_XP = 1;
                MetaEvent_Multiplikator_Geld = 1;
                MetaEvent_Multiplikator_Geld_Kreatur_Erkannt = 1;
                MetaEvent_Multiplikator_Geld_Besiegt = 1;
                MetaEvent_Multiplikator_Geld_Artefakt = 1;
                GeistBesiegt = false;
                Debug.Log("Fazit Fortschritt: FazitAusblendung: viewIDOfPlayerPlayingCeature geändert auf: 0. Ergebnis: " + viewIDOfPlayerPlayingCeature);

                // Each client that draws a result sends this RPC.
                AlleSpielerZumSpawn();
            } //Fazit
        }
        else if (SceneManager.GetActiveScene().name != "Loading")
        {
            // First polls in a new level: find the note container and the creature, arm the result
            // and the one-time trait copy, and skip the rest of this poll. This repeats on each
            // poll until both objects are found.
            if (AlleZettel == null || Geist == null)
            {
                AlleZettel = GameObject.Find("AlleZettel");
                Geist = GameObject.FindGameObjectWithTag("Geist");

                FazitGezogen = false;
                InfosVomGeistEingearbeitet = false;
                Debug.Log("Fazit Fortschritt: XPBoost: Fazit gezogen = false (" + FazitGezogen + ")");
                return;
            }

            // Keeps Geist_Name as the first and last name joined by a space, and writes it only
            // when it has changed.
            if (Geist_Name != Geist.transform.GetComponent<Geist>().Vorname + " " + Geist.transform.GetComponent<Geist>().Nachname)
            {
                Geist_Name = Geist.transform.GetComponent<Geist>().Vorname + " " + Geist.transform.GetComponent<Geist>().Nachname;
            }
        }
    }
    /// <summary>
    /// Asks every client, through the server, to return all players to spawn.
    /// </summary>
    public void AlleSpielerZumSpawn()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_AlleSpielerZumSpawn", RpcTarget.AllViaServer);
    }
    /// <summary>
    /// Runs on each client and teleports every Player-tagged object there, not only the local one.
    /// </summary>
    [PunRPC]
    public void RPC_AlleSpielerZumSpawn()
    {
        foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
        {
            Spieler.transform.GetComponent<Spieler>().TeleportZumSpawnSpieler();
        }
    }

    /// <summary>
    /// The work happens synchronously when StartCoroutine first runs it; the coroutine then waits
    /// for the end of the frame and ends.
    /// </summary>
    public IEnumerator SteamAchievmentCoroutine(string text, int INT)
    {
        SteamAchievment(text, INT);
        yield return new WaitForEndOfFrame();
    }
    /// <summary>
    /// When this record is destroyed, the journal on the Buch object is reset if a Buch exists.
    /// </summary>
    private void OnDestroy()
    {
        if (GameObject.Find("Buch") != null) { GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().ResetJournal(); }
        Debug.Log("Fazit Fortschritt: Fazit: Fortschittsobjekt wurde gelöscht!");
    }
    /// <summary>
    /// Polls the round cycle on every fifth frame (frames 5, 10, 15 and so on), so the scene
    /// searches inside it run one frame in five. It also handles the Pause key.
    /// </summary>
    void Update()
    {
        if (Time.frameCount % 5 == 0)
        {
            UpdateNachXFrames_Fortschritt();
        }
        if (FazitGezogen == true)
        {
            // With no result pending, the first Pause press in MainMenuAfterStart logs the
            // difficulty by its untranslated OR_ label. It also adds the local player's time spent
            // with the creature to StatNew_22 and clears those timers on every player object.
            if (SpielerInput_Tasten.IsPressedDown("Pause"))
            {
                if (KannImLadeScreenVernichtetWerden == false)
                {
                    if (SceneManager.GetActiveScene().name == "MainMenuAfterStart")
                    {
                        KannImLadeScreenVernichtetWerden = true;
                        string Geist_Schwierigkeit_Int_string = "";
                        if (Geist_Schwierigkeit_Int == 1)
                        {
                            Geist_Schwierigkeit_Int_string = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().OR_String_Rookie;
                        }
                        if (Geist_Schwierigkeit_Int == 2)
                        {
                            Geist_Schwierigkeit_Int_string = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().OR_String_Hunter;
                        }
                        if (Geist_Schwierigkeit_Int == 3)
                        {
                            Geist_Schwierigkeit_Int_string = GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().OR_String_Winchester;
                        }
                        StatsLogger.SaveStatsFrequent("StatNew_9", "-", Geist_Schwierigkeit_Int_string);

                        //StatsCalc
                        foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
                        {
                            if (Spieler.transform.GetComponent<PhotonView>().IsMine)
                            {
                                int Stats_Seconds_Together_Run = int.Parse(DataToSave.Load("StatNew_22", "0"));
                                Stats_Seconds_Together_Run = Stats_Seconds_Together_Run + Spieler.transform.GetComponent<Spieler>().ZeitMitKreaturImZimmer_INT;
                                DataToSave.Save("StatNew_22", "" + Stats_Seconds_Together_Run);
                            }
                            // The timers are cleared for every player, and only after the local
                            // time has been added to the stats.
                            if (Spieler.transform.GetComponent<Spieler>().ZeitMitKreaturImZimmer != 0) { Spieler.transform.GetComponent<Spieler>().ZeitMitKreaturImZimmer = 0; }
                            if (Spieler.transform.GetComponent<Spieler>().ZeitMitKreaturImZimmer_INT != 0) { Spieler.transform.GetComponent<Spieler>().ZeitMitKreaturImZimmer_INT = 0; }
                        }
                    }
                }
            }
        }
    }



}
