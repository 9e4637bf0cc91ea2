/*
 * Listens for spoken phrases with Unity's Windows KeywordRecognizer and sends each one to one of
 * five ghost-answer handlers. ListenBefüllen refills the German, English, Russian and Spanish
 * phrase lists. SpracherkennungSetup maps the saved language's lists onto handlers in actions, and
 * SpracherkennungStarten builds or borrows a recognizer from those keys and subscribes
 * WortErkannt. StimmerkennungGhostbox turns each recognized text into its display form and picks
 * an aggro amount. Then, by scene and radio state, it either invokes the handler or raises the
 * ghost's aggro. The ViewID 666 instance takes over the ViewID 667 instance's recognizer and
 * returns it on destroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using TMPro;
using Photon.Pun;
using UnityEngine.Windows.Speech;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Component that owns one KeywordRecognizer (its own or a borrowed one) together with the
/// phrase-to-handler map it listens for. Several methods here look up PhotonView 667 and its
/// StimmerkennungLvL whenever this object's own PhotonView has ViewID 666, so both objects must
/// exist in the scene for that path to run without a null reference.
/// </summary>
public class StimmerkennungLvL : MonoBehaviour
{
    /// <summary>
    /// Only its parent's activeSelf is read, in StimmerkennungGhostbox, and only in the two menu
    /// scenes: a recognized phrase is handled there only while that parent is active.
    /// </summary>
    public GameObject Parent;
    /// <summary>
    /// Object whose UI Text shows the recognized phrase. On the ViewID 666 instance it is copied
    /// from the ViewID 667 instance rather than assigned in the inspector, and Update copies it
    /// again whenever it turns null.
    /// </summary>
    public GameObject TestGO;
    /// <summary>
    /// Copy of the recognizer's Keywords, set right after the recognizer starts and refreshed in
    /// Update whenever its count differs from the recognizer's, so it mirrors what is actually
    /// being listened for.
    /// </summary>
    public List<string> KeyWordListe;
    /// <summary>
    /// Mirror of keywordRecognizerNew.IsRunning, updated every frame in Update; the
    /// RPC_Status_keywordRecognizerNew RPC can also set it directly from the network.
    /// </summary>
    public bool Status_keywordRecognizer;
    /// <summary>
    /// Filled with every object tagged "Radio" when a phrase arrives while the local player holds a
    /// switched-on radio in a level scene.
    /// </summary>
    public GameObject[] AlleRadios;
    /// <summary>
    /// Maps each keyword phrase to the handler it triggers. Its key set is exactly what each new
    /// KeywordRecognizer is built from, so a phrase must be added here before the recognizer is
    /// created to be heard at all. Keys use the default case-sensitive string comparer, so "Show
    /// yourself" and "show yourself" are two distinct entries.
    /// </summary>
    Dictionary<string, System.Action> actions = new Dictionary<string, System.Action>();
    Dictionary<string, System.Action> actionsTest = new Dictionary<string, System.Action>();
    /// <summary>
    /// Recognizer currently listening. It may be shared with the ViewID 667 instance, which is why
    /// disposal is skipped or checked on the ViewID 666 path.
    /// </summary>
    public KeywordRecognizer keywordRecognizerNew;

    /// <summary>
    /// Local player's object, found by LokalenSpielerFinden; its SteuerungInventar and Spieler
    /// components supply the radio state and the speaker name passed along with each phrase.
    /// </summary>
    public GameObject Spieler;
    /// <summary>
    /// AudioSource that plays the ghost answer clips in the RPC handlers. It is also checked so a
    /// new answer is only triggered while no clip is playing.
    /// </summary>
    public AudioSource GeistStimme;

    /// <summary>
    /// Object carrying the RadioExtern component whose clip lists (A_Ort, A_Alter and the others)
    /// are used for random answer indices and playback.
    /// </summary>
    public GameObject Radio_extern_obj;
    /// <summary>
    /// Object carrying the RadioErgebnis component that displays the recognized phrase together
    /// with the speaker's name.
    /// </summary>
    public GameObject RadioErgebnisObj;

    /// <summary>
    /// Set by SpracherkennungSetup to "DE", "RU", "ES" or "EN", matching whichever phrase lists
    /// were loaded into actions.
    /// </summary>
    public string VoiceRecognitionLanguage;

    /// <summary>
    /// Location-question phrases per language, each mapped to Ort. All twenty per-language lists
    /// are cleared and refilled by ListenBefüllen on every restart, so anything set in the
    /// inspector is discarded.
    /// </summary>
    public List<string> Ort_DE;
    public List<string> Ort_EN;
    public List<string> Ort_RU;
    public List<string> Ort_ES;

    /// <summary>
    /// Age-question phrases per language, mapped to Alter_Radio.
    /// </summary>
    public List<string> Alter_DE;
    public List<string> Alter_EN;
    public List<string> Alter_RU;
    public List<string> Alter_ES;

    /// <summary>
    /// Name-question phrases per language, mapped to FragtManNicht.
    /// </summary>
    public List<string> FragtManNicht_DE;
    public List<string> FragtManNicht_EN;
    public List<string> FragtManNicht_RU;
    public List<string> FragtManNicht_ES;

    /// <summary>
    /// Gender-question phrases per language, mapped to Geschlecht_Radio.
    /// </summary>
    public List<string> Geschlecht_Radio_DE;
    public List<string> Geschlecht_Radio_EN;
    public List<string> Geschlecht_Radio_RU;
    public List<string> Geschlecht_Radio_ES;

    /// <summary>
    /// Greetings, exclamations, insults and ghost-type words per language, all mapped to
    /// GeistFragtZUrück.
    /// </summary>
    public List<string> GeistFragtZUrück_DE;
    public List<string> GeistFragtZUrück_EN;
    public List<string> GeistFragtZUrück_RU;
    public List<string> GeistFragtZUrück_ES;

    public List<string> Beleidigungen;

    public GameObject EinRadioObj;

    public GameObject SpracheOptionen;

    public string SpracheSpiel;

    public GameObject GeistObj;

    public string Geschlecht;

    public int Alter;

    /// <summary>
    /// Display form of the last recognized phrase: the raw keyword, replaced by an accented,
    /// Cyrillic or apostrophe spelling where StimmerkennungGhostbox has a rule for it.
    /// WarteDannResultLeeren resets it to an empty string two seconds after it is shown.
    /// </summary>
    public string erkanntePhrase;

    /// <summary>
    /// Set true once SpracherkennungStarten has built and started a recognizer. Update reads it to
    /// decide between simply restarting a stopped recognizer (true) and rebuilding everything from
    /// the phrase lists (false).
    /// </summary>
    public bool StimmerkennungInitialisiert;
    /// <summary>
    /// One-shot guard for Update while no recognizer exists: it is set before a rebuild is
    /// attempted and reset to false only by SpracherkennungStarten. If the rebuild never yields a
    /// recognizer, the rebuild is therefore not retried every frame.
    /// </summary>
    public bool StimmerkennungRetarded;

    /// <summary>
    /// Unity entry point: it first locates the local player, then clears and refills all phrase
    /// lists. ListenBefüllen chains into setup and start, so the recognizer is running by the end
    /// of Start.
    /// </summary>
    private void Start()
    {
        // The player references must be in place before any recognized phrase arrives, since every
        // handler reads Spieler, Radio_extern_obj and GeistStimme.
        LokalenSpielerFinden();

        // Clearing first is required because ListenBefüllen only appends; without it each restart
        // would duplicate every phrase in the lists. The duplicates would be harmless for actions
        // thanks to the ContainsKey guard, but they would grow the lists on every restart.
        Ort_DE.Clear();
        Alter_DE.Clear();
        FragtManNicht_DE.Clear();
        Geschlecht_Radio_DE.Clear();
        GeistFragtZUrück_DE.Clear();

        Ort_EN.Clear();
        Alter_EN.Clear();
        FragtManNicht_EN.Clear();
        Geschlecht_Radio_EN.Clear();
        GeistFragtZUrück_EN.Clear();

        Ort_RU.Clear();
        Alter_RU.Clear();
        FragtManNicht_RU.Clear();
        Geschlecht_Radio_RU.Clear();
        GeistFragtZUrück_RU.Clear();

        Ort_ES.Clear();
        Alter_ES.Clear();
        FragtManNicht_ES.Clear();
        Geschlecht_Radio_ES.Clear();
        GeistFragtZUrück_ES.Clear();

        // Refills the lists and, through SpracherkennungSetup and SpracherkennungStarten, rebuilds
        // actions and the recognizer.
        ListenBefüllen();
    }

    /// <summary>
    /// Public entry for a full restart with the same steps as Start. It is meant for use after the
    /// saved language changes, because SpracherkennungSetup only reads that setting while
    /// rebuilding actions.
    /// </summary>
    public void RestartSprachErkennung()
    {
        LokalenSpielerFinden();

        Ort_DE.Clear();
        Alter_DE.Clear();
        FragtManNicht_DE.Clear();
        Geschlecht_Radio_DE.Clear();
        GeistFragtZUrück_DE.Clear();

        Ort_EN.Clear();
        Alter_EN.Clear();
        FragtManNicht_EN.Clear();
        Geschlecht_Radio_EN.Clear();
        GeistFragtZUrück_EN.Clear();

        Ort_RU.Clear();
        Alter_RU.Clear();
        FragtManNicht_RU.Clear();
        Geschlecht_Radio_RU.Clear();
        GeistFragtZUrück_RU.Clear();

        Ort_ES.Clear();
        Alter_ES.Clear();
        FragtManNicht_ES.Clear();
        Geschlecht_Radio_ES.Clear();
        GeistFragtZUrück_ES.Clear();

        ListenBefüllen();
    }

    /// <summary>
    /// Appends the fixed phrase sets to the per-language lists and then calls SpracherkennungSetup.
    /// Callers clear the lists beforehand. Each of the German, Russian and Spanish lists also
    /// receives a few English phrases, so players of those languages can still ask basic English
    /// questions.
    /// </summary>
    public void ListenBefüllen()
    {
        #region DE

        // German location questions. Matching is on whole recognized phrases, so every wording
        // variant needs its own entry.
        Ort_DE.Add("wo bist du");
        Ort_DE.Add("zeige dich");
        Ort_DE.Add("zeige dich mir");
        Ort_DE.Add("zeige dich uns");
        Ort_DE.Add("bist du in diesem raum");
        Ort_DE.Add("bist du in diesem zimmer");
        Ort_DE.Add("bist du hier");


        // German age questions.
        Alter_DE.Add("wie alt bist du");
        Alter_DE.Add("bist du ein kind");

        // German name questions.
        FragtManNicht_DE.Add("wie ist dein name");
        FragtManNicht_DE.Add("wie heisst du");

        // German gender questions, in both orderings of the "or" question.
        Geschlecht_Radio_DE.Add("bist du ein mann");
        Geschlecht_Radio_DE.Add("bist du eine frau");
        Geschlecht_Radio_DE.Add("bist du eine frau oder ein mann");
        Geschlecht_Radio_DE.Add("bist du ein mann oder eine frau");

        // German catch-all phrases. Some of these also count as insults in StimmerkennungGhostbox
        // and raise the aggro amount from 2 to 5.
        GeistFragtZUrück_DE.Add("hallo");
        GeistFragtZUrück_DE.Add("guten tag");
        GeistFragtZUrück_DE.Add("guten morgen");
        GeistFragtZUrück_DE.Add("guten abend");
        GeistFragtZUrück_DE.Add("hi");
        GeistFragtZUrück_DE.Add("hai");
        GeistFragtZUrück_DE.Add("o mein gott");
        GeistFragtZUrück_DE.Add("gib uns ein zeichen");
        GeistFragtZUrück_DE.Add("gib mir ein zeichen");
        GeistFragtZUrück_DE.Add("ist hier jemand");
        GeistFragtZUrück_DE.Add("ist jemand hier");
        GeistFragtZUrück_DE.Add("arschloch");
        GeistFragtZUrück_DE.Add("bitch");
        GeistFragtZUrück_DE.Add("schlampe");
        GeistFragtZUrück_DE.Add("spast");
        GeistFragtZUrück_DE.Add("spaten");
        GeistFragtZUrück_DE.Add("arsch");
        GeistFragtZUrück_DE.Add("fotze");
        GeistFragtZUrück_DE.Add("fotzenkopp");
        GeistFragtZUrück_DE.Add("fotzenkopf");
        GeistFragtZUrück_DE.Add("penner");
        GeistFragtZUrück_DE.Add("wichser");
        GeistFragtZUrück_DE.Add("scheisse");
        GeistFragtZUrück_DE.Add("fuck");
        GeistFragtZUrück_DE.Add("fack");
        GeistFragtZUrück_DE.Add("kacke");
        GeistFragtZUrück_DE.Add("schit");
        GeistFragtZUrück_DE.Add("hure");
        GeistFragtZUrück_DE.Add("hurensohn");
        GeistFragtZUrück_DE.Add("jesus christus");
        GeistFragtZUrück_DE.Add("gott");
        GeistFragtZUrück_DE.Add("trottel");
        GeistFragtZUrück_DE.Add("dumm");
        GeistFragtZUrück_DE.Add("nutte");
        GeistFragtZUrück_DE.Add("komm her");
        GeistFragtZUrück_DE.Add("jagd");
        GeistFragtZUrück_DE.Add("jagt");
        GeistFragtZUrück_DE.Add("ich habe angst");
        GeistFragtZUrück_DE.Add("hilfe");
        GeistFragtZUrück_DE.Add("rettet mich");
        GeistFragtZUrück_DE.Add("miststück");
        GeistFragtZUrück_DE.Add("mistvieh");
        GeistFragtZUrück_DE.Add("vieh");
        GeistFragtZUrück_DE.Add("willst du dass ich gehe");
        GeistFragtZUrück_DE.Add("willst du dass wir gehen");
        GeistFragtZUrück_DE.Add("geist");
        GeistFragtZUrück_DE.Add("dschinn");
        GeistFragtZUrück_DE.Add("nonne");
        GeistFragtZUrück_DE.Add("dämon");
        GeistFragtZUrück_DE.Add("nachtmahr");
        GeistFragtZUrück_DE.Add("poltergeist");
        GeistFragtZUrück_DE.Add("wiedergänger");
        GeistFragtZUrück_DE.Add("buruburu");
        GeistFragtZUrück_DE.Add("shojo");
        GeistFragtZUrück_DE.Add("yuki onna");
        GeistFragtZUrück_DE.Add("banshee");
        GeistFragtZUrück_DE.Add("banschie");
        GeistFragtZUrück_DE.Add("domowoj");
        GeistFragtZUrück_DE.Add("domowoy");
        GeistFragtZUrück_DE.Add("baba yaga");
        GeistFragtZUrück_DE.Add("drak");
        GeistFragtZUrück_DE.Add("drake");
        GeistFragtZUrück_DE.Add("phantom");
        GeistFragtZUrück_DE.Add("fantom");
        GeistFragtZUrück_DE.Add("formwandler");
        GeistFragtZUrück_DE.Add("gestaltwandler");
        GeistFragtZUrück_DE.Add("shapeshifter");
        GeistFragtZUrück_DE.Add("arachne");
        GeistFragtZUrück_DE.Add("spinne");
        GeistFragtZUrück_DE.Add("ghul");
        GeistFragtZUrück_DE.Add("gul");

        #endregion

        #region EN

        // These English phrases go into the German lists, so a German-language game also reacts to
        // them. "Show yourself" keeps its capital S, which makes it a different key from the
        // lowercase form in Ort_EN.
        Ort_DE.Add("where are you");
        Ort_DE.Add("Show yourself");

        Alter_DE.Add("how old are you");

        FragtManNicht_DE.Add("what is your name");

        Geschlecht_Radio_DE.Add("are you male or female");

        GeistFragtZUrück_DE.Add("give us a sign");

        // English lists, used when the saved language is neither DE, RU nor ES.
        Ort_EN.Add("where are you");
        Ort_EN.Add("are you in this room");
        Ort_EN.Add("are you here");
        Ort_EN.Add("show yourself");
        Ort_EN.Add("show yourself to me");
        Ort_EN.Add("show yourself to us");

        Alter_EN.Add("how old are you");
        Alter_EN.Add("are you a child");
        Alter_EN.Add("are you old");

        FragtManNicht_EN.Add("what is your name");
        FragtManNicht_EN.Add("whats your name");

        Geschlecht_Radio_EN.Add("are you a man");
        Geschlecht_Radio_EN.Add("are you a men");
        Geschlecht_Radio_EN.Add("are you male");
        Geschlecht_Radio_EN.Add("are you a woman");
        Geschlecht_Radio_EN.Add("are you female");
        Geschlecht_Radio_EN.Add("are you a woman or a man");
        Geschlecht_Radio_EN.Add("are you a men or a woman");
        Geschlecht_Radio_EN.Add("are you male or female");
        Geschlecht_Radio_EN.Add("are you female or male");

        GeistFragtZUrück_EN.Add("hello");
        GeistFragtZUrück_EN.Add("good day");
        GeistFragtZUrück_EN.Add("good morning");
        GeistFragtZUrück_EN.Add("good evening");
        GeistFragtZUrück_EN.Add("hi");
        GeistFragtZUrück_EN.Add("hai");
        GeistFragtZUrück_EN.Add("o my god");
        GeistFragtZUrück_EN.Add("give us a sign");
        GeistFragtZUrück_EN.Add("give me a sign");
        GeistFragtZUrück_EN.Add("is anyone here");
        GeistFragtZUrück_EN.Add("is someone here");
        GeistFragtZUrück_EN.Add("cunt");
        GeistFragtZUrück_EN.Add("bitch");
        GeistFragtZUrück_EN.Add("ass");
        GeistFragtZUrück_EN.Add("motherfucker");
        GeistFragtZUrück_EN.Add("bloody");
        GeistFragtZUrück_EN.Add("o lord");
        GeistFragtZUrück_EN.Add("jesus");
        GeistFragtZUrück_EN.Add("jesus christ");
        GeistFragtZUrück_EN.Add("shit");
        GeistFragtZUrück_EN.Add("balls");
        GeistFragtZUrück_EN.Add("penis");
        GeistFragtZUrück_EN.Add("crap");
        GeistFragtZUrück_EN.Add("fuck");
        GeistFragtZUrück_EN.Add("fack");
        GeistFragtZUrück_EN.Add("damn");
        GeistFragtZUrück_EN.Add("god");
        GeistFragtZUrück_EN.Add("jerk");
        GeistFragtZUrück_EN.Add("stupid");
        GeistFragtZUrück_EN.Add("dork");
        GeistFragtZUrück_EN.Add("imbecile");
        GeistFragtZUrück_EN.Add("dunce");
        GeistFragtZUrück_EN.Add("hunt");
        GeistFragtZUrück_EN.Add("are you pooping");
        GeistFragtZUrück_EN.Add("help");
        GeistFragtZUrück_EN.Add("afraid");
        GeistFragtZUrück_EN.Add("are you pizza");
        GeistFragtZUrück_EN.Add("are you french");
        GeistFragtZUrück_EN.Add("are you friendly");
        GeistFragtZUrück_EN.Add("ghost");
        GeistFragtZUrück_EN.Add("spirit");
        GeistFragtZUrück_EN.Add("dschinn");
        GeistFragtZUrück_EN.Add("djinn");
        GeistFragtZUrück_EN.Add("nun");
        GeistFragtZUrück_EN.Add("demon");
        GeistFragtZUrück_EN.Add("nightmare");
        GeistFragtZUrück_EN.Add("poltergeist");
        GeistFragtZUrück_EN.Add("revenant");
        GeistFragtZUrück_EN.Add("buruburu");
        GeistFragtZUrück_EN.Add("shojo");
        GeistFragtZUrück_EN.Add("yuki onna");
        GeistFragtZUrück_EN.Add("banshee");
        GeistFragtZUrück_EN.Add("banschie");
        GeistFragtZUrück_EN.Add("domowoj");
        GeistFragtZUrück_EN.Add("domowoy");
        GeistFragtZUrück_EN.Add("baba yaga");
        GeistFragtZUrück_EN.Add("drak");
        GeistFragtZUrück_EN.Add("drake");
        GeistFragtZUrück_EN.Add("phantom");
        GeistFragtZUrück_EN.Add("fantom");
        GeistFragtZUrück_EN.Add("shapeshifter");
        GeistFragtZUrück_EN.Add("arachne");
        GeistFragtZUrück_EN.Add("spider");
        GeistFragtZUrück_EN.Add("ghule");
        GeistFragtZUrück_EN.Add("ghul");
        GeistFragtZUrück_EN.Add("gul");

        #endregion

        #region RU

        // Russian phrases are written in Latin letters, often with several spellings each
        // ("ty"/"ti", "zh"/"sh"), so that small recognition differences still give an exact match.
        // StimmerkennungGhostbox maps many of them to Cyrillic for display.
        Ort_RU.Add("gde ty");
        Ort_RU.Add("gde ti");
        Ort_RU.Add("ty gde");
        Ort_RU.Add("ti gde");
        Ort_RU.Add("ty zdes");
        Ort_RU.Add("ti zdes");
        Ort_RU.Add("ty sdes");
        Ort_RU.Add("ti sdes");
        Ort_RU.Add("pokazhi sebya");
        Ort_RU.Add("pokazhis mne");
        Ort_RU.Add("pokazhi sebya nam");
        Ort_RU.Add("pokazhis nam");
        Ort_RU.Add("pokashi sebya");
        Ort_RU.Add("pokashis mne");
        Ort_RU.Add("pokashi sebya nam");
        Ort_RU.Add("pokashis nam");

        Alter_RU.Add("skolko tebe let");

        FragtManNicht_RU.Add("kak tebya zovut");
        FragtManNicht_RU.Add("kak tebya savut");
        FragtManNicht_RU.Add("kak tibya zovut");
        FragtManNicht_RU.Add("kak tibya savut");
        FragtManNicht_RU.Add("kak tvoye imya");

        Geschlecht_Radio_RU.Add("ty muzhchina");
        Geschlecht_Radio_RU.Add("ty muzhik");
        Geschlecht_Radio_RU.Add("ti muzhchina");
        Geschlecht_Radio_RU.Add("ti muzhik");
        Geschlecht_Radio_RU.Add("ty zhenshchina");
        Geschlecht_Radio_RU.Add("ty baba");
        Geschlecht_Radio_RU.Add("ti zhenshchina");
        Geschlecht_Radio_RU.Add("ti baba");
        Geschlecht_Radio_RU.Add("ty shenshchina");
        Geschlecht_Radio_RU.Add("ti shenshchina");
        Geschlecht_Radio_RU.Add("ty muzhchina ili zhenshchina");
        Geschlecht_Radio_RU.Add("ty zhenshchina ili muzhchina");
        Geschlecht_Radio_RU.Add("ty muzhchina ili baba");
        Geschlecht_Radio_RU.Add("ty muzhik ili baba");
        Geschlecht_Radio_RU.Add("ty baba ili muzhik");
        Geschlecht_Radio_RU.Add("ty baba ili muzhchina");
        Geschlecht_Radio_RU.Add("ti muzhchina ili zhenshchina");
        Geschlecht_Radio_RU.Add("ti zhenshchina ili muzhchina");
        Geschlecht_Radio_RU.Add("ti muzhchina ili baba");
        Geschlecht_Radio_RU.Add("ti muzhik ili baba");
        Geschlecht_Radio_RU.Add("ti baba ili muzhik");
        Geschlecht_Radio_RU.Add("ti baba ili muzhchina");

        GeistFragtZUrück_RU.Add("privet");
        GeistFragtZUrück_RU.Add("dobry den");
        GeistFragtZUrück_RU.Add("dobri den");
        GeistFragtZUrück_RU.Add("dobroye utro");
        GeistFragtZUrück_RU.Add("dobry vecher");
        GeistFragtZUrück_RU.Add("dobri vecher");
        GeistFragtZUrück_RU.Add("spokoynoy nochi");
        GeistFragtZUrück_RU.Add("hi");
        GeistFragtZUrück_RU.Add("hai");
        GeistFragtZUrück_RU.Add("bozhe");
        GeistFragtZUrück_RU.Add("bozhe moy");
        GeistFragtZUrück_RU.Add("boshe");
        GeistFragtZUrück_RU.Add("boshe moy");
        GeistFragtZUrück_RU.Add("day mne znak");
        GeistFragtZUrück_RU.Add("day nam znak");
        GeistFragtZUrück_RU.Add("bitch");
        GeistFragtZUrück_RU.Add("ass");
        GeistFragtZUrück_RU.Add("motherfucker");       
        GeistFragtZUrück_RU.Add("day mne snak");
        GeistFragtZUrück_RU.Add("day nam snak");
        GeistFragtZUrück_RU.Add("jesus");
        GeistFragtZUrück_RU.Add("jesuschrist");
        GeistFragtZUrück_RU.Add("shit");        
        GeistFragtZUrück_RU.Add("zdes yest kto nibud");
        GeistFragtZUrück_RU.Add("penis");
        GeistFragtZUrück_RU.Add("zdes kto nibud yest");
        GeistFragtZUrück_RU.Add("fuck");
        GeistFragtZUrück_RU.Add("fack");
        GeistFragtZUrück_RU.Add("yest tut kto nibud");
        GeistFragtZUrück_RU.Add("god");
        GeistFragtZUrück_RU.Add("gandon");
        GeistFragtZUrück_RU.Add("idiot");
        GeistFragtZUrück_RU.Add("debil");
        GeistFragtZUrück_RU.Add("skatina");
        GeistFragtZUrück_RU.Add("suka");
        GeistFragtZUrück_RU.Add("ty blizka");
        GeistFragtZUrück_RU.Add("ty bliska");
        GeistFragtZUrück_RU.Add("idi syuda");
        GeistFragtZUrück_RU.Add("idi suda");
        GeistFragtZUrück_RU.Add("blyat");
        GeistFragtZUrück_RU.Add("pizdets");
        GeistFragtZUrück_RU.Add("pisdets");
        GeistFragtZUrück_RU.Add("hui");
        GeistFragtZUrück_RU.Add("pisda");
        GeistFragtZUrück_RU.Add("prisrak");
        GeistFragtZUrück_RU.Add("spirit");
        GeistFragtZUrück_RU.Add("dschinn");
        GeistFragtZUrück_RU.Add("djinn");
        GeistFragtZUrück_RU.Add("manashka");
        GeistFragtZUrück_RU.Add("monaschka");
        GeistFragtZUrück_RU.Add("demon");
        GeistFragtZUrück_RU.Add("mara");
        GeistFragtZUrück_RU.Add("mare");
        GeistFragtZUrück_RU.Add("poltergeist");
        GeistFragtZUrück_RU.Add("revenant");
        GeistFragtZUrück_RU.Add("buruburu");
        GeistFragtZUrück_RU.Add("sodzo");
        GeistFragtZUrück_RU.Add("yukionna");
        GeistFragtZUrück_RU.Add("banshee");
        GeistFragtZUrück_RU.Add("banschi");
        GeistFragtZUrück_RU.Add("domowoj");
        GeistFragtZUrück_RU.Add("domowoy");
        GeistFragtZUrück_RU.Add("babayaga");
        GeistFragtZUrück_RU.Add("drak");
        GeistFragtZUrück_RU.Add("drake");
        GeistFragtZUrück_RU.Add("phantom");
        GeistFragtZUrück_RU.Add("fantom");
        GeistFragtZUrück_RU.Add("oboroten");
        GeistFragtZUrück_RU.Add("arachne");
        GeistFragtZUrück_RU.Add("spider");
        GeistFragtZUrück_RU.Add("ghule");
        GeistFragtZUrück_RU.Add("ghul");
        GeistFragtZUrück_RU.Add("gul");

        #endregion

        #region Englisch für Russisch

        // English fallback phrases added to the Russian lists.
        Ort_RU.Add("where are you");
        Ort_RU.Add("Show yourself");

        Alter_RU.Add("how old are you");

        FragtManNicht_RU.Add("what is your name");

        Geschlecht_Radio_RU.Add("are you male or female");

        GeistFragtZUrück_RU.Add("give us a sign");

        #endregion

        #region ES

        // Spanish phrases are entered both with and without accents. The unaccented keys are
        // mapped back to the accented spelling for display in StimmerkennungGhostbox.
        Ort_ES.Add("dónde estás");
        Ort_ES.Add("donde estas");
        Ort_ES.Add("Dónde está usted");
        Ort_ES.Add("donde esta usted");
        Ort_ES.Add("muéstrate");
        Ort_ES.Add("muestrate");
        Ort_ES.Add("muéstrate ante mí");
        Ort_ES.Add("muestrate ante mi");
        Ort_ES.Add("muéstrate ante nosotros");
        Ort_ES.Add("muestrate ante nosotros");

        Alter_ES.Add("cuántos años tienes");
        Alter_ES.Add("cuantos anos tienes");
        Alter_ES.Add("cuántos años tiene");
        Alter_ES.Add("cuantos anos tiene");

        FragtManNicht_ES.Add("Cómo te llamas");
        FragtManNicht_ES.Add("Como te llamas");
        FragtManNicht_ES.Add("Cómo se llama");
        FragtManNicht_ES.Add("Como se llama");

        Geschlecht_Radio_ES.Add("Es usted un hombre");
        Geschlecht_Radio_ES.Add("Es usted hombre");
        Geschlecht_Radio_ES.Add("Es usted una mujer");
        Geschlecht_Radio_ES.Add("Es usted mujer");
        Geschlecht_Radio_ES.Add("Eres una mujer o un hombre");
        Geschlecht_Radio_ES.Add("Es usted hombre o mujer");
        Geschlecht_Radio_ES.Add("Es usted mujer o hombre");

        GeistFragtZUrück_ES.Add("hola");
        GeistFragtZUrück_ES.Add("buenos días");
        GeistFragtZUrück_ES.Add("Buenos dias");
        GeistFragtZUrück_ES.Add("Buenas noches");
        GeistFragtZUrück_ES.Add("O Dios mío");
        GeistFragtZUrück_ES.Add("O Dios mio");
        GeistFragtZUrück_ES.Add("hi");
        GeistFragtZUrück_ES.Add("hai");
        GeistFragtZUrück_ES.Add("Dios mio");
        GeistFragtZUrück_ES.Add("Danos una señal");
        GeistFragtZUrück_ES.Add("Danos una senal");
        GeistFragtZUrück_ES.Add("Dame una señal");
        GeistFragtZUrück_ES.Add("Dame una senal");
        GeistFragtZUrück_ES.Add("Hay alguien aquí");
        GeistFragtZUrück_ES.Add("Hay alguien aqui");
        GeistFragtZUrück_ES.Add("ass");
        GeistFragtZUrück_ES.Add("motherfucker");
        GeistFragtZUrück_ES.Add("conjo");
        GeistFragtZUrück_ES.Add("culo");
        GeistFragtZUrück_ES.Add("jesus");
        GeistFragtZUrück_ES.Add("jesus christ");
        GeistFragtZUrück_ES.Add("shit");
        GeistFragtZUrück_ES.Add("hijo de puta");
        GeistFragtZUrück_ES.Add("penis");
        GeistFragtZUrück_ES.Add("maldito");
        GeistFragtZUrück_ES.Add("fuck");
        GeistFragtZUrück_ES.Add("fack");
        GeistFragtZUrück_ES.Add("oh dios");
        GeistFragtZUrück_ES.Add("god");
        GeistFragtZUrück_ES.Add("mierda");
        GeistFragtZUrück_ES.Add("idiot");
        GeistFragtZUrück_ES.Add("pene");
        GeistFragtZUrück_ES.Add("dios");
        GeistFragtZUrück_ES.Add("estupido");
        GeistFragtZUrück_ES.Add("caza");
        GeistFragtZUrück_ES.Add("fantasma");
        GeistFragtZUrück_ES.Add("espiritu");
        GeistFragtZUrück_ES.Add("dschinn");
        GeistFragtZUrück_ES.Add("djinn");
        GeistFragtZUrück_ES.Add("monja");
        GeistFragtZUrück_ES.Add("demonio");
        GeistFragtZUrück_ES.Add("pesadilla");
        GeistFragtZUrück_ES.Add("mare");
        GeistFragtZUrück_ES.Add("poltergeist");
        GeistFragtZUrück_ES.Add("revenant");
        GeistFragtZUrück_ES.Add("buruburu");
        GeistFragtZUrück_ES.Add("sodzo");
        GeistFragtZUrück_ES.Add("yuki onna");
        GeistFragtZUrück_ES.Add("banshee");
        GeistFragtZUrück_ES.Add("banschi");
        GeistFragtZUrück_ES.Add("domowoj");
        GeistFragtZUrück_ES.Add("domowoy");
        GeistFragtZUrück_ES.Add("baba yaga");
        GeistFragtZUrück_ES.Add("drak");
        GeistFragtZUrück_ES.Add("drake");
        GeistFragtZUrück_ES.Add("phantom");
        GeistFragtZUrück_ES.Add("fantom");
        GeistFragtZUrück_ES.Add("cambiaformas");
        GeistFragtZUrück_ES.Add("arachne");
        GeistFragtZUrück_ES.Add("araña");
        GeistFragtZUrück_ES.Add("arania");
        GeistFragtZUrück_ES.Add("ghule");
        GeistFragtZUrück_ES.Add("ghul");
        GeistFragtZUrück_ES.Add("gul");

        #endregion

        #region Englisch für Spanisch

        // English fallback phrases added to the Spanish lists.
        Ort_ES.Add("where are you");
        Ort_ES.Add("Show yourself");

        Alter_ES.Add("how old are you");

        FragtManNicht_ES.Add("what is your name");

        Geschlecht_Radio_ES.Add("are you male or female");

        GeistFragtZUrück_ES.Add("give us a sign");

        #endregion

        // Continues straight into building actions and the recognizer, so every ListenBefüllen
        // call ends with a freshly started recognizer.
        SpracherkennungSetup();
    }

    /// <summary>
    /// Drops the previous recognizer, rebuilds actions from the lists of the saved language and
    /// calls SpracherkennungStarten. Languages are tested in the order DE, RU, ES, and any other
    /// saved value falls through to the English lists.
    /// </summary>
    public void SpracherkennungSetup()
    {
        // Unsubscribing before release keeps WortErkannt from firing twice once the new recognizer
        // subscribes it again.
        if (keywordRecognizerNew != null)
        {
            keywordRecognizerNew.OnPhraseRecognized -= WortErkannt;
            // The ViewID 666 instance may be holding the ViewID 667 instance's recognizer (see
            // SpracherkennungStarten), so it only drops its reference. Disposing would also kill
            // the recognizer the other instance restarts in OnDestroy.
            if (GetComponent<PhotonView>().ViewID != 666)
            {
                keywordRecognizerNew.Dispose();
            }
            // Nulling is needed: on the ViewID 666 path, SpracherkennungStarten borrows the other
            // recognizer only when this field is null.
            keywordRecognizerNew = null;
        }

        // Clearing leaves only the newly selected language's phrases, so switching from DE to EN
        // removes the German keys.
        actions.Clear();

        // The setting is read with the key "Spiel_Sprache_Kurz" and "EN" as the second argument,
        // once per comparison. This can return up to three separate loads for the English case.
        if (DataToSave.Load("Spiel_Sprache_Kurz", "EN") == "DE")
        {
            VoiceRecognitionLanguage = "DE";

            // The same phrase can sit in more than one list. The ContainsKey check prevents the
            // ArgumentException that Dictionary.Add throws for a repeated key, and whichever
            // category is processed first (Ort, then Alter_Radio, FragtManNicht, Geschlecht_Radio,
            // GeistFragtZUrück) keeps that phrase.
            foreach (string element in Ort_DE)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Ort);
                }
            }
            foreach (string element in Alter_DE)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Alter_Radio);
                }
            }
            foreach (string element in FragtManNicht_DE)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, FragtManNicht);
                }
            }
            foreach (string element in Geschlecht_Radio_DE)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Geschlecht_Radio);
                }
            }
            foreach (string element in GeistFragtZUrück_DE)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, GeistFragtZUrück);
                }
            }
        }
        else if (DataToSave.Load("Spiel_Sprache_Kurz", "EN") == "RU")
        {
            VoiceRecognitionLanguage = "RU";

            foreach (string element in Ort_RU)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Ort);
                }
            }
            foreach (string element in Alter_RU)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Alter_Radio);
                }
            }
            foreach (string element in FragtManNicht_RU)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, FragtManNicht);
                }
            }
            foreach (string element in Geschlecht_Radio_RU)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Geschlecht_Radio);
                }
            }
            foreach (string element in GeistFragtZUrück_RU)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, GeistFragtZUrück);
                }
            }
        }
        else if (DataToSave.Load("Spiel_Sprache_Kurz", "EN") == "ES")
        {
            VoiceRecognitionLanguage = "ES";

            foreach (string element in Ort_ES)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Ort);
                }
            }
            foreach (string element in Alter_ES)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Alter_Radio);
                }
            }
            foreach (string element in FragtManNicht_ES)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, FragtManNicht);
                }
            }
            foreach (string element in Geschlecht_Radio_ES)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Geschlecht_Radio);
                }
            }
            foreach (string element in GeistFragtZUrück_ES)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, GeistFragtZUrück);
                }
            }
        }
        else
        {
            VoiceRecognitionLanguage = "EN";

            foreach (string element in Ort_EN)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Ort);
                }
            }
            foreach (string element in Alter_EN)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Alter_Radio);
                }
            }
            foreach (string element in FragtManNicht_EN)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, FragtManNicht);
                }
            }
            foreach (string element in Geschlecht_Radio_EN)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, Geschlecht_Radio);
                }
            }
            foreach (string element in GeistFragtZUrück_EN)
            {
                if (!actions.ContainsKey(element))
                {
                    actions.Add(element, GeistFragtZUrück);
                }
            }
        }

        // Creates and starts the recognizer from the key set just built.
        SpracherkennungStarten();
    }

    /// <summary>
    /// Produces a running recognizer whose keywords come from actions, subscribes WortErkannt and
    /// marks speech recognition as initialized. The ViewID 666 instance reuses the ViewID 667
    /// instance's recognizer when possible and disables that other object. Every other instance
    /// builds its own recognizer at ConfidenceLevel.Medium.
    /// </summary>
    public void SpracherkennungStarten()
    {
        if (GetComponent<PhotonView>().ViewID == 666)
        {
            // Takes over the ViewID 667 instance's display object, so results appear where that
            // instance would have shown them.
            TestGO = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().TestGO;
            // The other recognizer is stopped before its object is disabled; OnDestroy reverses
            // both steps.
            PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew.Stop();
            PhotonNetwork.GetPhotonView(667).gameObject.SetActive(false);
            if (keywordRecognizerNew == null)
            {

                // Borrows the other instance's recognizer first, and replaces it only if it knows
                // fewer phrases than actions.
                keywordRecognizerNew = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew;
                // Example: if the borrowed recognizer knows 120 phrases and actions holds 150
                // keys, 120 < 150, so a new recognizer with all 150 is built. With 150 or more it
                // is reused as it is.
                if (keywordRecognizerNew.Keywords.ToArray().Length < actions.Keys.ToArray().Length)
                {
                    if (PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew.Keywords != actions.Keys.ToArray())
                    {
                        // The new recognizer is stored on the ViewID 667 instance too, so both
                        // instances keep referring to the same recognizer object.
                        PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
                    }
                    keywordRecognizerNew = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew;
                }
            }

            // Starts the borrowed recognizer if it is not already running.
            if (keywordRecognizerNew.IsRunning == false)
            {
                keywordRecognizerNew.Start();
            }
        }
        else
        {
            // Non-666 instances build a recognizer from the current keys of actions in both
            // branches.
            if (keywordRecognizerNew != null)
            {
                if (keywordRecognizerNew.Keywords != actions.Keys.ToArray())
                {
                    keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
                }
            }
            else
            {
                keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
            }
        }
        // Snapshot of the keywords for the inspector and for the count comparison in Update.
        KeyWordListe = keywordRecognizerNew.Keywords.ToList();

        keywordRecognizerNew.Start();

        // WortErkannt is subscribed only after Start. SpracherkennungSetup unsubscribes it before
        // every rebuild, which keeps a single subscription per rebuild.
        keywordRecognizerNew.OnPhraseRecognized += WortErkannt;

        // Marks successful setup: Update will now restart a stopped recognizer instead of
        // rebuilding, and the rebuild guard is reset for later use.
        StimmerkennungInitialisiert = true;
        StimmerkennungRetarded = false;
    }

    /// <summary>
    /// Unity calls this every time the object becomes active.
    /// </summary>
    private void OnEnable()
    {
        ChangeParent();
    }

    /// <summary>
    /// The coroutine is only started while the object is active, because StartCoroutine on an
    /// inactive GameObject raises an error.
    /// </summary>
    public void ChangeParent()
    {
        if (gameObject.activeSelf == true)
        {
            StartCoroutine(WarteDannChangeParent());
        }
    }

    /// <summary>
    /// Coroutine that yields for five seconds and then ends.
    /// </summary>
    public IEnumerator WarteDannChangeParent()
    {
        yield return new WaitForSeconds(5f);
    }

    /// <summary>
    /// Scans every object tagged "Player" and keeps the one whose PhotonView IsMine is true, then
    /// caches the ghost voice source, the external radio object and the result display from fixed
    /// child indices. If no player is local, the fields keep their previous values; if several
    /// were, the last one found would win.
    /// </summary>
    public void LokalenSpielerFinden()
    {
        GameObject[] AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject Spieler in AlleSpieler)
        {
            if (Spieler.transform.GetComponent<PhotonView>().IsMine)
            {
                this.Spieler = Spieler;
                // The AudioSource and the RadioExtern object are both read from child index 10 of
                // the player. A player hierarchy with fewer children makes GetChild throw here.
                GeistStimme = Spieler.transform.GetChild(10).transform.GetComponent<AudioSource>();
                Radio_extern_obj = Spieler.transform.GetChild(10).transform.GetChild(0).gameObject;
                // The result display is child 32 of the radio held in the player's inventory, not
                // of the player itself.
                RadioErgebnisObj = Spieler.transform.GetComponent<SteuerungInventar>().Ego_Radio.transform.GetChild(32).gameObject;
            }
        }
    }

    /// <summary>
    /// Adds a fixed mixed-language phrase set to actions, then creates or borrows and starts a
    /// recognizer exactly as SpracherkennungStarten does, but without setting the initialization
    /// flags. These entries are added on top of what SpracherkennungSetup already put into actions,
    /// rather than replacing it.
    /// </summary>
    public void ErkannteSpracheEinfuegen()
    {
        // Only presence of "is someone here" is checked. Dictionary.Add throws ArgumentException
        // for any key already present, so the block needs actions to hold none of the phrases
        // below beforehand. After an English setup that key is present and the whole block is
        // skipped.
        if (!actions.ContainsKey("is someone here"))
        {
            // German entries. A few phrases appear here that are not in the German lists, such as
            // "bist du da" and "bist du gefaehrlich".
            actions.Add("wo bist du", Ort);
            actions.Add("zeige dich", Ort);
            actions.Add("zeige dich mir", Ort);
            actions.Add("zeige dich uns", Ort);
            actions.Add("bist du in diesem raum", Ort);
            actions.Add("bist du hier", Ort);
            actions.Add("bist du da", Ort);
            actions.Add("wie alt bist du", Alter_Radio);
            actions.Add("wie ist dein name", FragtManNicht);
            actions.Add("bist du ein mann", Geschlecht_Radio);
            actions.Add("bist du eine frau", Geschlecht_Radio);
            actions.Add("bist du eine frau oder ein mann", Geschlecht_Radio);
            actions.Add("bist du ein mann oder eine frau", Geschlecht_Radio);
            actions.Add("hallo", GeistFragtZUrück);
            actions.Add("guten tag", GeistFragtZUrück);
            actions.Add("guten morgen", GeistFragtZUrück);
            actions.Add("guten abend", GeistFragtZUrück);
            actions.Add("hi", GeistFragtZUrück);
            actions.Add("hai", GeistFragtZUrück);
            actions.Add("o mein gott", GeistFragtZUrück);
            actions.Add("gib uns ein zeichen", GeistFragtZUrück);
            actions.Add("gib mir ein zeichen", GeistFragtZUrück);
            actions.Add("ist hier jemand", GeistFragtZUrück);
            actions.Add("ist jemand hier", GeistFragtZUrück);
            actions.Add("arschloch", GeistFragtZUrück);
            actions.Add("bitch", GeistFragtZUrück);
            actions.Add("schlampe", GeistFragtZUrück);
            actions.Add("spast", GeistFragtZUrück);
            actions.Add("spaten", GeistFragtZUrück);
            actions.Add("arsch", GeistFragtZUrück);
            actions.Add("fotze", GeistFragtZUrück);
            actions.Add("fotzenkopp", GeistFragtZUrück);
            actions.Add("fotzenkopf", GeistFragtZUrück);
            actions.Add("penner", GeistFragtZUrück);
            actions.Add("wichser", GeistFragtZUrück);
            actions.Add("scheisse", GeistFragtZUrück);
            actions.Add("fuck", GeistFragtZUrück);
            actions.Add("fack", GeistFragtZUrück);
            actions.Add("kacke", GeistFragtZUrück);
            actions.Add("schit", GeistFragtZUrück);
            actions.Add("hure", GeistFragtZUrück);
            actions.Add("hurensohn", GeistFragtZUrück);
            actions.Add("bist du gefaehrlich", GeistFragtZUrück);
            actions.Add("willst du mir was sagen", GeistFragtZUrück);
            actions.Add("kannst du das e em ef ausschlagen lassen", GeistFragtZUrück);
            actions.Add("wie heißt du", GeistFragtZUrück);
            actions.Add("sprich mit mir", GeistFragtZUrück);
            actions.Add("bist du verrueckt", GeistFragtZUrück);
            actions.Add("hast du ein problem", GeistFragtZUrück);
            actions.Add("weiche von mir", GeistFragtZUrück);
            actions.Add("willst du dass ich gehe", GeistFragtZUrück);
            actions.Add("willst du dass wir gehen", GeistFragtZUrück);
            actions.Add("jesus christus", GeistFragtZUrück);
            actions.Add("gott", GeistFragtZUrück);
            actions.Add("trottel", GeistFragtZUrück);
            actions.Add("dumm", GeistFragtZUrück);
            actions.Add("nutte", GeistFragtZUrück);
            actions.Add("komm her", GeistFragtZUrück);
            actions.Add("jagd", GeistFragtZUrück);
            actions.Add("jagt", GeistFragtZUrück);
            actions.Add("ich habe angst", GeistFragtZUrück);
            actions.Add("hilfe", GeistFragtZUrück);
            actions.Add("rettet mich", GeistFragtZUrück);
            actions.Add("miststück", GeistFragtZUrück);
            actions.Add("mistvieh", GeistFragtZUrück);
            actions.Add("vieh", GeistFragtZUrück);
            actions.Add("geist", GeistFragtZUrück);
            actions.Add("dschinn", GeistFragtZUrück);
            actions.Add("nonne", GeistFragtZUrück);
            actions.Add("dämon", GeistFragtZUrück);
            actions.Add("nachtmahr", GeistFragtZUrück);
            actions.Add("poltergeist", GeistFragtZUrück);
            actions.Add("wiedergänger", GeistFragtZUrück);
            actions.Add("buruburu", GeistFragtZUrück);
            actions.Add("shojo", GeistFragtZUrück);
            actions.Add("yuki onna", GeistFragtZUrück);
            actions.Add("banshee", GeistFragtZUrück);
            actions.Add("banschie", GeistFragtZUrück);
            actions.Add("domowoj", GeistFragtZUrück);
            actions.Add("domowoy", GeistFragtZUrück);
            actions.Add("baba yaga", GeistFragtZUrück);
            actions.Add("drak", GeistFragtZUrück);
            actions.Add("drake", GeistFragtZUrück);
            actions.Add("where are you", Ort);
            actions.Add("are you in this room", Ort);
            actions.Add("are you here", Ort);
            actions.Add("are you in here", Ort);
            actions.Add("are you there", Ort);
            actions.Add("show yourself", Ort);
            actions.Add("show yourself to me", Ort);
            actions.Add("show yourself to us", Ort);
            actions.Add("are you close", Ort);
            actions.Add("how old are you", Alter_Radio);
            actions.Add("what is your name", FragtManNicht);
            actions.Add("whats your name", FragtManNicht);
            actions.Add("are you a men", Geschlecht_Radio);
            actions.Add("are you male", Geschlecht_Radio);
            actions.Add("are you a woman", Geschlecht_Radio);
            actions.Add("are you female", Geschlecht_Radio);
            actions.Add("are you a woman or a man", Geschlecht_Radio);
            actions.Add("are you a men or a woman", Geschlecht_Radio);
            actions.Add("are you male or female", Geschlecht_Radio);
            actions.Add("are you female or male", Geschlecht_Radio);
            actions.Add("are you crazy", GeistFragtZUrück);
            actions.Add("whats up", GeistFragtZUrück);
            actions.Add("whats ap", GeistFragtZUrück);
            actions.Add("do you want to talk with me", GeistFragtZUrück);
            actions.Add("hello", GeistFragtZUrück);
            actions.Add("good day", GeistFragtZUrück);
            actions.Add("good morning", GeistFragtZUrück);
            actions.Add("good evening", GeistFragtZUrück);
            actions.Add("o my god", GeistFragtZUrück);
            actions.Add("give us a sign", GeistFragtZUrück);
            actions.Add("give me a sign", GeistFragtZUrück);
            actions.Add("is anyone here", GeistFragtZUrück);
            actions.Add("is someone here", GeistFragtZUrück);
            actions.Add("cunt", GeistFragtZUrück);
            actions.Add("ass", GeistFragtZUrück);
            actions.Add("motherfucker", GeistFragtZUrück);
            actions.Add("bloody", GeistFragtZUrück);
            actions.Add("o lord", GeistFragtZUrück);
            actions.Add("Jesus", GeistFragtZUrück);
            actions.Add("shit", GeistFragtZUrück);
            actions.Add("are you pizza", GeistFragtZUrück);
            actions.Add("are you french", GeistFragtZUrück);
            actions.Add("are you friendly", GeistFragtZUrück);
            actions.Add("do you want to tell me something", GeistFragtZUrück);
            actions.Add("what is your problem", GeistFragtZUrück);
            actions.Add("talk to me", GeistFragtZUrück);
            actions.Add("get off me", GeistFragtZUrück);
            actions.Add("balls", GeistFragtZUrück);
            actions.Add("penis", GeistFragtZUrück);
            actions.Add("crap", GeistFragtZUrück);
            actions.Add("damn", GeistFragtZUrück);
            actions.Add("jesus christ", GeistFragtZUrück);
            actions.Add("god", GeistFragtZUrück);
            actions.Add("son of a bitch", GeistFragtZUrück);
            actions.Add("jerk", GeistFragtZUrück);
            actions.Add("stupid", GeistFragtZUrück);
            actions.Add("dork", GeistFragtZUrück);
            actions.Add("imbecile", GeistFragtZUrück);
            actions.Add("dunce", GeistFragtZUrück);
            actions.Add("hunt", GeistFragtZUrück);
            actions.Add("are you pooping", GeistFragtZUrück);            
            actions.Add("ghost", GeistFragtZUrück);
            actions.Add("spirit", GeistFragtZUrück);
            actions.Add("dshinn", GeistFragtZUrück);
            actions.Add("djinn", GeistFragtZUrück);
            actions.Add("nun", GeistFragtZUrück);
            actions.Add("demon", GeistFragtZUrück);
            actions.Add("nightmare", GeistFragtZUrück);
            actions.Add("revenant", GeistFragtZUrück);

            // Russian entries in Latin letters. Unlike the lists, "ty blizka", "idi syuda",
            // "blyat" and "pizdets" are mapped to Ort here, not to GeistFragtZUrück.
            actions.Add("gde ty", Ort);
            actions.Add("ty gde", Ort);
            actions.Add("ty zdes", Ort);
            actions.Add("ty sdes", Ort);
            actions.Add("pokazhi sebya", Ort);
            actions.Add("pokazhis mne", Ort);
            actions.Add("pokazhi sebya nam", Ort);
            actions.Add("pokazhis nam", Ort);
            actions.Add("skolko tebe let", Alter_Radio);
            actions.Add("kak tebya zovut", FragtManNicht);
            actions.Add("kak tebya savut", FragtManNicht);
            actions.Add("kak tvoye imya", FragtManNicht);
            actions.Add("ty muzhchina", Geschlecht_Radio);
            actions.Add("ty muzhik", Geschlecht_Radio);
            actions.Add("ty zhenshchina", Geschlecht_Radio);
            actions.Add("ty baba", Geschlecht_Radio);
            actions.Add("ty muzhchina ili zhenshchina", Geschlecht_Radio);
            actions.Add("ty zhenshchina ili muzhchina", Geschlecht_Radio);
            actions.Add("ty muzhchina ili baba", Geschlecht_Radio);
            actions.Add("ty muzhik ili baba", Geschlecht_Radio);
            actions.Add("ty baba ili muzhik", Geschlecht_Radio);
            actions.Add("ty baba ili muzhchina", Geschlecht_Radio);


            actions.Add("privet", GeistFragtZUrück);
            actions.Add("dobryy den", GeistFragtZUrück);
            actions.Add("dobroye utro", GeistFragtZUrück);
            actions.Add("dobryy vecher", GeistFragtZUrück);
            actions.Add("spokoynoy nochi", GeistFragtZUrück);
            actions.Add("bozhe", GeistFragtZUrück);
            actions.Add("bozhe moy", GeistFragtZUrück);
            actions.Add("bosche", GeistFragtZUrück);
            actions.Add("bosche moy", GeistFragtZUrück);
            actions.Add("day mne znak", GeistFragtZUrück);
            actions.Add("day nam znak", GeistFragtZUrück);
            actions.Add("day mne snak", GeistFragtZUrück);
            actions.Add("day nam snak", GeistFragtZUrück);
            actions.Add("zdes yest kto nibud", GeistFragtZUrück);
            actions.Add("zdes kto nibud yest", GeistFragtZUrück);
            actions.Add("yest tut kto nibud", GeistFragtZUrück);
            actions.Add("gandon", GeistFragtZUrück);
            actions.Add("idiot", GeistFragtZUrück);
            actions.Add("debil", GeistFragtZUrück);
            actions.Add("skatina", GeistFragtZUrück);
            actions.Add("suka", GeistFragtZUrück);
            actions.Add("ty blizka", Ort);
            actions.Add("idi syuda", Ort);
            actions.Add("blyat", Ort);
            actions.Add("pizdets", Ort);
            actions.Add("hui", GeistFragtZUrück);
            actions.Add("pisda", GeistFragtZUrück);
            actions.Add("prisrak", GeistFragtZUrück);
            actions.Add("manashka", GeistFragtZUrück);
            actions.Add("monaschka", GeistFragtZUrück);
            actions.Add("mara", GeistFragtZUrück);
            actions.Add("mare", GeistFragtZUrück);
            actions.Add("sodzo", GeistFragtZUrück);
            actions.Add("banschi", GeistFragtZUrück);

            // Spanish entries, again with accented and unaccented variants of each phrase.
            actions.Add("dónde estás", Ort);
            actions.Add("donde estas", Ort);
            actions.Add("Dónde está usted", Ort);
            actions.Add("donde esta usted", Ort);
            actions.Add("muéstrate", Ort);
            actions.Add("muestrate", Ort);
            actions.Add("muéstrate ante mí", Ort);
            actions.Add("muestrate ante mi", Ort);
            actions.Add("muéstrate ante nosotros", Ort);
            actions.Add("muestrate ante nosotros", Ort);

            actions.Add("cuántos años tienes", Alter_Radio);
            actions.Add("cuantos anos tienes", Alter_Radio);
            actions.Add("cuántos años tiene", Alter_Radio);
            actions.Add("cuantos anos tiene", Alter_Radio);

            actions.Add("Cómo te llamas", FragtManNicht);
            actions.Add("Como te llamas", FragtManNicht);
            actions.Add("Cómo se llama", FragtManNicht);
            actions.Add("Como se llama", FragtManNicht);

            actions.Add("Es usted un hombre", Geschlecht_Radio);
            actions.Add("Es usted hombre", Geschlecht_Radio);
            actions.Add("Es usted una mujer", Geschlecht_Radio);
            actions.Add("Es usted mujer", Geschlecht_Radio);
            actions.Add("Eres una mujer o un hombre", Geschlecht_Radio);
            actions.Add("Es usted hombre o mujer", Geschlecht_Radio);
            actions.Add("Es usted mujer o hombre", Geschlecht_Radio);

            actions.Add("Hola", GeistFragtZUrück);
            actions.Add("Buenos días", GeistFragtZUrück);
            actions.Add("Buenos dias", GeistFragtZUrück);
            actions.Add("Buenas noches", GeistFragtZUrück);
            actions.Add("O Dios mío", GeistFragtZUrück);
            actions.Add("O Dios mio", GeistFragtZUrück);
            actions.Add("Dios mio", GeistFragtZUrück);
            actions.Add("Danos una señal", GeistFragtZUrück);
            actions.Add("Danos una senal", GeistFragtZUrück);
            actions.Add("Dame una señal", GeistFragtZUrück);
            actions.Add("Dame una senal", GeistFragtZUrück);
            actions.Add("Hay alguien aquí", GeistFragtZUrück);
            actions.Add("Hay alguien aqui", GeistFragtZUrück);
            actions.Add("conjo", GeistFragtZUrück);
            actions.Add("culo", GeistFragtZUrück);
            actions.Add("hijo de puta", GeistFragtZUrück);
            actions.Add("maldito", GeistFragtZUrück);
            actions.Add("oh dios", GeistFragtZUrück);
            actions.Add("mierda", GeistFragtZUrück);
            actions.Add("pene", GeistFragtZUrück);
            actions.Add("dios", GeistFragtZUrück);
            actions.Add("estupido", GeistFragtZUrück);
            actions.Add("caza", GeistFragtZUrück);
            actions.Add("fantasma", GeistFragtZUrück);
            actions.Add("espiritu", GeistFragtZUrück);
            actions.Add("monja", GeistFragtZUrück);
            actions.Add("demonio", GeistFragtZUrück);
            actions.Add("pesadilla", GeistFragtZUrück);
        }
        // Same recognizer takeover logic as in SpracherkennungStarten, applied to the enlarged key
        // set.
        if (GetComponent<PhotonView>().ViewID == 666)
        {
            TestGO = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().TestGO;
            PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew.Stop();
            PhotonNetwork.GetPhotonView(667).gameObject.SetActive(false);
            if (keywordRecognizerNew == null)
            {

                keywordRecognizerNew = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew;
                if (keywordRecognizerNew.Keywords.ToArray().Length < actions.Keys.ToArray().Length)
                {
                    if (PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew.Keywords != actions.Keys.ToArray())
                    {
                        PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
                    }
                    keywordRecognizerNew = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew;
                }
            }

            if (keywordRecognizerNew.IsRunning == false)
            {
                keywordRecognizerNew.Start();
            }
        }
        else
        {
            if (keywordRecognizerNew != null)
            {
                if (keywordRecognizerNew.Keywords != actions.Keys.ToArray())
                {
                    keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
                }
            }
            else
            {
                keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
            }
        }
        // Refreshes the keyword snapshot and starts the recognizer.
        KeyWordListe = keywordRecognizerNew.Keywords.ToList();

        keywordRecognizerNew.Start();

        // Each call adds another WortErkannt subscription to the current recognizer, and this
        // method has no matching unsubscribe.
        keywordRecognizerNew.OnPhraseRecognized += WortErkannt;
    }

    /// <summary>
    /// Releases the recognizer when the component is destroyed. The ViewID 666 instance gives
    /// control back to the ViewID 667 instance; others stop and dispose their own recognizer.
    /// </summary>
    private void OnDestroy()
    {
        // Unsubscribes first so no phrase arriving during teardown reaches this destroyed
        // component.
        if (keywordRecognizerNew != null)
        {
            keywordRecognizerNew.OnPhraseRecognized -= WortErkannt;
        }
        if(GetComponent<PhotonView>().ViewID == 666)
        {
            // A recognizer that is still the ViewID 667 instance's one is left alone, because that
            // instance restarts it right below. Only a recognizer not shared with it is disposed.
            if (keywordRecognizerNew != null && keywordRecognizerNew != PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew)
            {
                keywordRecognizerNew.Dispose();
            }
            // Reactivates the object that SpracherkennungStarten disabled and starts its
            // recognizer again.
            PhotonNetwork.GetPhotonView(667).gameObject.SetActive(true);
            PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().keywordRecognizerNew.Start();
        }
        else if (keywordRecognizerNew != null)
        {
            // Stops before disposing so the recognizer no longer listens once it is released.
            keywordRecognizerNew.Stop();
            keywordRecognizerNew.Dispose();
        }
    }

    /// <summary>
    /// Each frame: keeps the keyword snapshot in sync, restores TestGO on the ViewID 666 instance,
    /// restarts or rebuilds recognition when it is not running, and mirrors the running state into
    /// Status_keywordRecognizer.
    /// </summary>
    private void Update()
    {

        // Compares only counts. Example: an empty snapshot (0) against 150 recognizer keywords
        // triggers a copy; a different set of the same size would not.
        if (keywordRecognizerNew != null)
        {
            if (KeyWordListe.Count != keywordRecognizerNew.Keywords.Count())
            {
                KeyWordListe = keywordRecognizerNew.Keywords.ToList();
            }
        }

        // The ViewID 667 instance's TestGO can be null when it is first read, so the copy is
        // retried every frame until it succeeds.
        if (GetComponent<PhotonView>().ViewID == 666 && TestGO == null)
        {
            TestGO = PhotonNetwork.GetPhotonView(667).transform.GetComponent<StimmerkennungLvL>().TestGO;
        }

        // A recognizer that stopped is restarted if setup already completed; otherwise the whole
        // chain from the player search through list refilling and setup is rerun.
        if (keywordRecognizerNew != null)
        {
            if (keywordRecognizerNew.IsRunning == false)
            {
                if (StimmerkennungInitialisiert == true)
                {
                    keywordRecognizerNew.Start();
                }
                else
                {
                    // Full rebuild: the same clear-and-refill sequence as Start, ending in
                    // SpracherkennungStarten through ListenBefüllen.
                    LokalenSpielerFinden();

                    Ort_DE.Clear();
                    Alter_DE.Clear();
                    FragtManNicht_DE.Clear();
                    Geschlecht_Radio_DE.Clear();
                    GeistFragtZUrück_DE.Clear();

                    Ort_EN.Clear();
                    Alter_EN.Clear();
                    FragtManNicht_EN.Clear();
                    Geschlecht_Radio_EN.Clear();
                    GeistFragtZUrück_EN.Clear();

                    Ort_RU.Clear();
                    Alter_RU.Clear();
                    FragtManNicht_RU.Clear();
                    Geschlecht_Radio_RU.Clear();
                    GeistFragtZUrück_RU.Clear();

                    Ort_ES.Clear();
                    Alter_ES.Clear();
                    FragtManNicht_ES.Clear();
                    Geschlecht_Radio_ES.Clear();
                    GeistFragtZUrück_ES.Clear();

                    ListenBefüllen();
                }
            }
        }
        else
        {
            // No recognizer exists. A rebuild is attempted once, and it can only repeat after
            // SpracherkennungStarten has reset the guard.
            if (StimmerkennungRetarded == false)
            {
                // The flag is set before the rebuild, so an exception inside the rebuild cannot
                // make Update retry it every frame.
                StimmerkennungRetarded = true;

                LokalenSpielerFinden();

                Ort_DE.Clear();
                Alter_DE.Clear();
                FragtManNicht_DE.Clear();
                Geschlecht_Radio_DE.Clear();
                GeistFragtZUrück_DE.Clear();

                Ort_EN.Clear();
                Alter_EN.Clear();
                FragtManNicht_EN.Clear();
                Geschlecht_Radio_EN.Clear();
                GeistFragtZUrück_EN.Clear();

                Ort_RU.Clear();
                Alter_RU.Clear();
                FragtManNicht_RU.Clear();
                Geschlecht_Radio_RU.Clear();
                GeistFragtZUrück_RU.Clear();

                Ort_ES.Clear();
                Alter_ES.Clear();
                FragtManNicht_ES.Clear();
                Geschlecht_Radio_ES.Clear();
                GeistFragtZUrück_ES.Clear();

                ListenBefüllen();

            }

        }

        // Each branch updates the flag only when it differs from IsRunning, so
        // Status_keywordRecognizer always ends the frame equal to the recognizer's running state.
        if (keywordRecognizerNew != null)
        {

            if (keywordRecognizerNew.IsRunning == true && Status_keywordRecognizer == false)
            {
                Status_keywordRecognizer = true;
            }
            else if (keywordRecognizerNew.IsRunning == false && Status_keywordRecognizer == true)
            {
                Status_keywordRecognizer = false;
               
            }
        }
    }

    /// <summary>
    /// Photon RPC that sets the running-status flag from a network message. The next Update
    /// overwrites it with the local recognizer's actual IsRunning whenever a recognizer exists.
    /// </summary>
    [PunRPC]
    public void RPC_Status_keywordRecognizerNew(bool Status)
    {
        Status_keywordRecognizer = Status;
    }

    /// <summary>
    /// Starts the current recognizer; keywordRecognizerNew must already be set.
    /// </summary>
    public void StarteStimmerkennung()
    {
        keywordRecognizerNew.Start();
    }

    public void StoppeStimmerkennung()
    {
    }

    /// <summary>
    /// Invokes the handler stored for the given phrase. The dictionary indexer throws
    /// KeyNotFoundException for a phrase that is not a key.
    /// </summary>
    public void SpracheBefehl(string Texttext)
    {
        actions[Texttext].Invoke();
    }

    /// <summary>
    /// Central handler for every recognized text. It computes the display form and an aggro amount,
    /// shows the phrase on the radio display when a switched-on radio is in hand, and then invokes
    /// the phrase's handler or raises the ghost's aggro, depending on the scene and radio state.
    /// </summary>
    public void StimmerkennungGhostbox(string Sprache)
    {
        //ERHÖHUNG AGGRO PUNKTE der Beleidigungen
        int Aggrosteigerung = 2;

        // The display form starts as the raw keyword. Each rule below is an independent if on the
        // unchanged Sprache, so at most one of the differing rules applies and the order only
        // matters among repeated ones.
        erkanntePhrase = Sprache;

        // Spelling variants collapse into one display form; both "whats up" and "whats ap" show as
        // "what's up".
        if (Sprache == "fack")
        {
            erkanntePhrase = "fuck";
        }
        if (Sprache == "schit")
        {
            erkanntePhrase = "shit";
        }
        if (Sprache == "whats up")
        {
            erkanntePhrase = "what's up";
        }
        if (Sprache == "whats ap")
        {
            erkanntePhrase = "what's up";
        }
        if (Sprache == "gul")
        {
            erkanntePhrase = "ghoul";
        }
        if (Sprache == "fack")
        {
            erkanntePhrase = "fuck";
        }
        if (Sprache == "schit")
        {
            erkanntePhrase = "shit";
        }
        if (Sprache == "bist du gefaehrlich")
        {
            erkanntePhrase = "bist du gefährlich";
        }        
        if (Sprache == "kannst du das e em ef ausschlagen lassen")
        {
            erkanntePhrase = "kannst du das emf ausschlagen lassen";
        }
        if (Sprache == "bist du verrueckt")
        {
            erkanntePhrase = "bist du verrückt";
        }

        // Latin-letter Russian keys are shown in Cyrillic. Example: "kak tebya savut" shows as
        // "как тебя зовут", the same display as "kak tebya zovut".
        if (Sprache == "gde ty")
        {
            erkanntePhrase = "где ты";
        }
        if (Sprache == "ty gde")
        {
            erkanntePhrase = "ты где";
        }
        if (Sprache == "pokazhi sebya")
        {
            erkanntePhrase = "покажи себя";
        }
        if (Sprache == "pokazhis mne")
        {
            erkanntePhrase = "покажись мне";
        }
        if (Sprache == "pokazhi sebya nam")
        {
            erkanntePhrase = "покажи себя нам";
        }
        if (Sprache == "pokazhis nam")
        {
            erkanntePhrase = "покажись нам";
        }
        if (Sprache == "skolko tebe let")
        {
            erkanntePhrase = "сколько тебе лет";
        }
        if (Sprache == "kak tebya zovut")
        {
            erkanntePhrase = "как тебя зовут";
        }
        if (Sprache == "kak tebya savut")
        {
            erkanntePhrase = "как тебя зовут";
        }
        if (Sprache == "kak tvoye imya")
        {
            erkanntePhrase = "как твое имя";
        }
        if (Sprache == "ty muzhchina")
        {
            erkanntePhrase = "ты мужчина";
        }
        if (Sprache == "ty muzhik")
        {
            erkanntePhrase = "ты мужик";
        }
        if (Sprache == "ty zhenshchina")
        {
            erkanntePhrase = "ты женщина";
        }
        if (Sprache == "ty baba")
        {
            erkanntePhrase = "ты баба";
        }
        if (Sprache == "ty muzhchina ili zhenshchina")
        {
            erkanntePhrase = "ты мужчина или женщина";
        }
        if (Sprache == "ty zhenshchina ili muzhchina")
        {
            erkanntePhrase = "ты женщина или мужчина";
        }
        if (Sprache == "ty muzhchina ili baba")
        {
            erkanntePhrase = "ты мужчина или баба";
        }
        if (Sprache == "ty muzhik ili baba")
        {
            erkanntePhrase = "ты мужик или баба";
        }
        if (Sprache == "ty baba ili muzhik")
        {
            erkanntePhrase = "ты баба или мужик";
        }
        if (Sprache == "ty baba ili muzhchina")
        {
            erkanntePhrase = "ты баба или мужчина";
        }


        // Russian greetings, exclamations and insults get their Cyrillic display form. Keys
        // without a rule here, such as "idiot", are displayed unchanged.
        if (Sprache == "privet")
        {
            erkanntePhrase = "привет";
        }
        if (Sprache == "dobryy den")
        {
            erkanntePhrase = "добрый день";
        }
        if (Sprache == "dobroye utro")
        {
            erkanntePhrase = "доброе утро";
        }
        if (Sprache == "dobryy vecher")
        {
            erkanntePhrase = "добрый вечер";
        }
        if (Sprache == "spokoynoy nochi")
        {
            erkanntePhrase = "спокойной ночи";
        }
        if (Sprache == "bozhe")
        {
            erkanntePhrase = "боже";
        }
        if (Sprache == "bozhe moy")
        {
            erkanntePhrase = "боже мой";
        }
        if (Sprache == "bosche")
        {
            erkanntePhrase = "боже";
        }
        if (Sprache == "bosche moy")
        {
            erkanntePhrase = "боже мой";
        }
        if (Sprache == "day mne znak")
        {
            erkanntePhrase = "дай мне знак";
        }
        if (Sprache == "day nam znak")
        {
            erkanntePhrase = "дай нам знак";
        }
        if (Sprache == "day mne snak")
        {
            erkanntePhrase = "дай мне знак";
        }
        if (Sprache == "day nam snak")
        {
            erkanntePhrase = "дай нам знак";
        }
        if (Sprache == "zdes yest kto nibud")
        {
            erkanntePhrase = "здесь есть кто нибудь";
        }
        if (Sprache == "zdes kto nibud yest")
        {
            erkanntePhrase = "здесь кто нибудь есть";
        }
        if (Sprache == "yest tut kto nibud")
        {
            erkanntePhrase = "есть тут кто нибудь";
        }
        if (Sprache == "ty zdes")
        {
            erkanntePhrase = "ты здесь";
        }
        if (Sprache == "ty sdes")
        {
            erkanntePhrase = "ты здесь";
        }
        if (Sprache == "gandon")
        {
            erkanntePhrase = "гандон";
        }
        if (Sprache == "debil")
        {
            erkanntePhrase = "дебил";
        }
        if (Sprache == "skatina")
        {
            erkanntePhrase = "скатина";
        }
        if (Sprache == "suka")
        {
            erkanntePhrase = "сука";
        }
        if (Sprache == "ty blizka")
        {
            erkanntePhrase = "ты близка";
        }
        if (Sprache == "idi syuda")
        {
            erkanntePhrase = "иди сюда";
        }
        if (Sprache == "blyat")
        {
            erkanntePhrase = "блядь";
        }
        if (Sprache == "pizdets")
        {
            erkanntePhrase = "пиздец";
        }
        if (Sprache == "hui")
        {
            erkanntePhrase = "хуй";
        }
        if (Sprache == "pisda")
        {
            erkanntePhrase = "пизда";
        }


        // Unaccented Spanish keys are shown with their accents.
        if (Sprache == "donde estas")
        {
            erkanntePhrase = "dónde estás";
        }
        if (Sprache == "donde esta usted")
        {
            erkanntePhrase = "Dónde está usted";
        }
        if (Sprache == "muestrate")
        {
            erkanntePhrase = "muéstrate";
        }
        if (Sprache == "muestrate ante mi")
        {
            erkanntePhrase = "muéstrate ante mí";
        }
        if (Sprache == "muestrate ante nosotros")
        {
            erkanntePhrase = "muéstrate ante nosotros";
        }
        if (Sprache == "cuantos anos tienes")
        {
            erkanntePhrase = "cuántos años tienes";
        }
        if (Sprache == "cuantos anos tiene")
        {
            erkanntePhrase = "cuántos años tiene";
        }

        if (Sprache == "Como te llamas")
        {
            erkanntePhrase = "Cómo te llamas";
        }

        if (Sprache == "Como se llama")
        {
            erkanntePhrase = "Cómo se llama";
        }

        if (Sprache == "Buenos dias")
        {
            erkanntePhrase = "Buenos días";
        }

        if (Sprache == "O Dios mio")
        {
            erkanntePhrase = "O Dios mío";
        }

        if (Sprache == "Danos una senal")
        {
            erkanntePhrase = "Danos una señal";
        }
        if (Sprache == "Dame una senal")
        {
            erkanntePhrase = "Dame una señal";
        }

        if (Sprache == "Hay alguien aqui")
        {
            erkanntePhrase = "Hay alguien aquí";
        }

        if (Sprache == "conjo")
        {
            erkanntePhrase = "coño";
        }

        if (Sprache == "estupido")
        {
            erkanntePhrase = "estúpido";
        }
        if (Sprache == "espiritu")
        {
            erkanntePhrase = "espíritu";
        }


        #region Beleidigungen
        // Insults raise the aggro amount from 2 to 5. This first group compares the normalized
        // erkanntePhrase, which lets Latin keys such as "suka" match through their Cyrillic form
        // "сука".
        if (erkanntePhrase == "bitch")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "скатина")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "сука")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "гандон")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "дебил")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "arsch")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "fotze")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "fotzenkopf")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "penner")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "wichser")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "spast")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "spaten")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "schlampe")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "arschloch")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "hure")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "hurensohn")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "cunt")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "ass")
        {
            Aggrosteigerung = 5;
        }
        if (erkanntePhrase == "motherfucker")
        {
            Aggrosteigerung = 5;
        }
        // From here on the checks compare the raw recognized text Sprache, so they only match the
        // keyword exactly as it is registered in actions.
        if (Sprache == "hui")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "pisda")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "jesus christus")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "jesus christ")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "jesus")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "gott")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "god")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "trottel")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "dumm")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "nutte")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "komm her")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "jagd")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "jagt")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "balls")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "penis")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "crap")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "damn")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "jerk")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "stupid")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "dork")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "imbecile")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "dunce")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "hunt")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "are you pooping")
        {
            Aggrosteigerung = 5;
        }

        // Spanish insult and exclamation words, likewise compared with the raw text.
        if (Sprache == "coño")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "culo")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "hijo de puta")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "culo")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "maldito")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "oh dios")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "mierda")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "pene")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "dios")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "estúpido")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "caza")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "fantasma")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "espíritu")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "monja")
        {
            Aggrosteigerung = 5;
        }
        if (Sprache == "pesadilla")
        {
            Aggrosteigerung = 5;
        }
        #endregion


        #region Radio
        // When the local player holds the radio and it is switched on, the phrase is shown with
        // the player's name. This happens in every scene, before the scene-dependent branch below.
        if (RadioErgebnisObj != null)
        {
            if (Spieler.transform.GetComponent<SteuerungInventar>().InHand_Radio && Spieler.transform.GetComponent<SteuerungInventar>().Ego_Radio.transform.GetComponent<ObjektFunktion>().RadioAn)
            {

                RadioErgebnisObj.transform.GetComponent<RadioErgebnis>().TextAnzeigenString(erkanntePhrase, Spieler.transform.GetComponent<Spieler>().Spielername);
            }
        }
        #endregion

        // Menu scenes: no ghost exists there, so the handler itself only displays the phrase. It
        // runs only while Parent's parent is active, and the indexer requires Sprache to be a key
        // of actions.
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (Parent.transform.parent.gameObject.activeSelf)
            {
                actions[Sprache].Invoke();
            }
        }
        else
        {
            // Level scenes with a switched-on radio in hand: the phrase is meant as a question to
            // the ghost and can get an audio answer.
            if (Spieler.transform.GetComponent<SteuerungInventar>().InHand_Radio && Spieler.transform.GetComponent<SteuerungInventar>().Ego_Radio.transform.GetComponent<ObjektFunktion>().RadioAn)
            {

                AlleRadios = GameObject.FindGameObjectsWithTag("Radio");
                if(SceneManager.GetActiveScene().name != "MainMenu")
                {
                    if(SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                    {
                        // Assumes exactly one object tagged "Geist" exists; FindGameObjectWithTag
                        // returns null otherwise, and the next line dereferences it.
                        GameObject GeistGO = GameObject.FindGameObjectWithTag("Geist");
                        if(GeistGO.transform.GetComponent<Geist>().ReagiertAufGhostBox == true)
                        {
                            if (GeistGO.transform.GetComponent<Geist>().Zerstört != true)
                            {
                                // All must hold for an answer: this player's ViewID as a string is
                                // in AlleSpielerImHaus, the ghost is in this player's room, and no
                                // ghost clip is currently playing. The last check means a new
                                // question during playback gets no answer. The indexer requires
                                // Sprache to be a key of actions.
                                if (GeistGO.transform.GetComponent<Geist>().AlleSpielerImHaus.Contains(Spieler.transform.GetComponent<PhotonView>().ViewID.ToString()) && Spieler.transform.GetComponent<Spieler>().GeistInDeinemZimmer == true && GeistStimme.isPlaying == false && actions[Sprache] != null)
                                {

                                    if (actions.ContainsKey(Sprache) == false)
                                    {
                                        keywordRecognizerNew.Dispose();
                                        keywordRecognizerNew = new KeywordRecognizer(actions.Keys.ToArray(), ConfidenceLevel.Medium);
                                        keywordRecognizerNew.OnPhraseRecognized += WortErkannt;
                                        SpracheBefehl(Sprache);
                                    }
                                    else
                                    {
                                        // Calls Ort, Alter_Radio, FragtManNicht, Geschlecht_Radio
                                        // or GeistFragtZUrück, whichever the phrase was mapped to.
                                        actions[Sprache].Invoke();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Level scenes without a switched-on radio in hand: the phrase gets no answer but
                // raises the ghost's aggro. The "Loading" scene is excluded here, unlike in the
                // radio branch.
                if (SceneManager.GetActiveScene().name != "MainMenu")
                {
                    if (SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                    {
                        if (SceneManager.GetActiveScene().name != "Loading")
                        {
                            // The ghost must not be destroyed and this player must be listed as
                            // inside the house for the aggro to rise.
                            GameObject GeistGO = GameObject.FindGameObjectWithTag("Geist");
                            if (GeistGO.transform.GetComponent<Geist>().Zerstört != true)
                            {
                                if (GeistGO.transform.GetComponent<Geist>().AlleSpielerImHaus.Contains(Spieler.transform.GetComponent<PhotonView>().ViewID.ToString()))
                                {
                                    // Example: a plain "hallo" adds 2, while "arschloch" or "suka"
                                    // adds 5.
                                    GeistGO.transform.GetComponent<Geist>().GeistAggroSteigerungRadio(Aggrosteigerung);
                                }
                            }
                            // Shows the phrase on TestGO for two seconds, but only while both this
                            // object and TestGO are active.
                            if (gameObject.activeSelf == true && TestGO.activeSelf == true)
                            {
                                ZeigeNurErgebnis();
                            }

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Event handler registered on the recognizer's OnPhraseRecognized; it forwards only the
    /// recognized text, without confidence or timing.
    /// </summary>
    public void WortErkannt(PhraseRecognizedEventArgs Sprache)
    {
        StimmerkennungGhostbox(Sprache.text);
    }

    /// <summary>
    /// Clears the display text and erkanntePhrase after two seconds. Earlier coroutines are not
    /// cancelled: a phrase shown at 0 s and another at 1.5 s are both cleared at 2 s, so the second
    /// stays visible for only 0.5 s.
    /// </summary>
    public IEnumerator WarteDannResultLeeren()
    {
        yield return new WaitForSeconds(2f);
        TestGO.transform.GetComponent<Text>().text = "";
        erkanntePhrase = "";
    }

    /// <summary>
    /// Same two-second clear as WarteDannResultLeeren, started by ZeigeNurErgebnis.
    /// </summary>
    public IEnumerator WarteDannResultLeerenImLevel()
    {
        yield return new WaitForSeconds(2f);
        TestGO.transform.GetComponent<Text>().text = "";
        erkanntePhrase = "";
    }

    /// <summary>
    /// Shows erkanntePhrase on TestGO and schedules its removal; it does nothing while this object
    /// is inactive, since the coroutine could not start then.
    /// </summary>
    public void ZeigeNurErgebnis()
    {
        if (gameObject.activeSelf == true)
        {
            TestGO.transform.GetComponent<Text>().text = erkanntePhrase;

            StartCoroutine(WarteDannResultLeerenImLevel());
        }
    }


    /// <summary>
    /// Handler for location questions. In menu scenes it only shows the phrase. In levels it also
    /// draws a random clip index and passes it to RadioExtern.Geiststimme_Fkt with category 0,
    /// along with the phrase and the player's name.
    /// </summary>
    public void Ort()
    {
        // TestGO is dereferenced here without a null check, so it must be assigned before any
        // phrase arrives.
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (TestGO.activeSelf)
            {
                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

        }
        else
        {
            if (TestGO.activeSelf)
            {
                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());

            }

            // Integer Random.Range excludes its upper bound. Example: with 4 clips in A_Ort,
            // Zufall is 0, 1, 2 or 3, always a valid index.
            int Zufall = UnityEngine.Random.Range(0, Radio_extern_obj.transform.GetComponent<RadioExtern>().A_Ort.Count);

            // The five handlers pass category numbers 0 (Ort), 1 (Alter_Radio), 2
            // (Geschlecht_Radio), 3 (FragtManNicht) and 4 (GeistFragtZUrück), each with an index
            // drawn from the matching clip list.
            Radio_extern_obj.transform.GetComponent<RadioExtern>().Geiststimme_Fkt(0, Zufall, erkanntePhrase, Spieler.transform.GetComponent<Spieler>().Spielername);
        }
    }


    /// <summary>
    /// Photon RPC that plays the location answer clip at index Zufall on GeistStimme and shows the
    /// phrase with its speaker. Zufall must be valid for the receiver's A_Ort list, as the range
    /// drawn in Ort is for the sender's list.
    /// </summary>
    [PunRPC]
    public void RPC_Ort(int Zufall, string phrase, string speaker)
    {
        // Assigning the clip replaces whatever clip GeistStimme had before; Play then starts it
        // from the beginning.
        GeistStimme.clip = Radio_extern_obj.transform.GetComponent<RadioExtern>().A_Ort[Zufall];

        GeistStimme.Play();

        // Only this RPC also updates the result display; the other four RPCs just play audio.
        RadioErgebnisObj.transform.GetComponent<RadioErgebnis>().TextAnzeigen(phrase, speaker);
    }

    /// <summary>
    /// Handler for age questions: same flow as Ort, with clips from A_Alter and category 1.
    /// </summary>
    public void Alter_Radio()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (TestGO.activeSelf)
            {

                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

        }
        else
        {
            if (TestGO.activeSelf)
            {

                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

            // Index range comes from A_Alter, so RPC_Alter's lookup stays in bounds when both ends
            // use the same list.
            int Zufall = UnityEngine.Random.Range(0, Radio_extern_obj.transform.GetComponent<RadioExtern>().A_Alter.Count);

            // Category 1 selects the age answers.
            Radio_extern_obj.transform.GetComponent<RadioExtern>().Geiststimme_Fkt(1, Zufall, erkanntePhrase, Spieler.transform.GetComponent<Spieler>().Spielername);
        }
    }


    /// <summary>
    /// Photon RPC that plays the age answer clip at index Zufall.
    /// </summary>
    [PunRPC]
    public void RPC_Alter(int Zufall)
    {
        GeistStimme.clip = Radio_extern_obj.transform.GetComponent<RadioExtern>().A_Alter[Zufall];

        GeistStimme.Play();
    }

    /// <summary>
    /// Handler for gender questions: same flow as Ort, with clips from A_Geschlecht and category 2.
    /// </summary>
    public void Geschlecht_Radio()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (TestGO.activeSelf)
            {

                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

        }
        else
        {
            if (TestGO.activeSelf)
            {

                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

            // Random index within A_Geschlecht, upper bound excluded.
            int Zufall = UnityEngine.Random.Range(0, Radio_extern_obj.transform.GetComponent<RadioExtern>().A_Geschlecht.Count);

            Radio_extern_obj.transform.GetComponent<RadioExtern>().Geiststimme_Fkt(2, Zufall, erkanntePhrase, Spieler.transform.GetComponent<Spieler>().Spielername);
        }
    }

    /// <summary>
    /// Photon RPC that plays the gender answer clip at index Zufall.
    /// </summary>
    [PunRPC]
    public void RPC_Geschlecht_Radio(int Zufall)
    {
        GeistStimme.clip = Radio_extern_obj.transform.GetComponent<RadioExtern>().A_Geschlecht[Zufall];

        GeistStimme.Play();
    }

    /// <summary>
    /// Handler for name questions: same flow as Ort, with clips from A_FragtManNicht and category
    /// 3.
    /// </summary>
    public void FragtManNicht()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (TestGO.activeSelf)
            {
                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

        }
        else
        {
            if (TestGO.activeSelf)
            {
                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }


            // Random index within A_FragtManNicht, upper bound excluded.
            int Zufall = UnityEngine.Random.Range(0, Radio_extern_obj.transform.GetComponent<RadioExtern>().A_FragtManNicht.Count);

            Radio_extern_obj.transform.GetComponent<RadioExtern>().Geiststimme_Fkt(3, Zufall, erkanntePhrase, Spieler.transform.GetComponent<Spieler>().Spielername);
        }
    }

    /// <summary>
    /// Photon RPC that plays the name answer clip at index Zufall.
    /// </summary>
    [PunRPC]
    public void RPC_FragtManNicht(int Zufall)
    {
        GeistStimme.clip = Radio_extern_obj.transform.GetComponent<RadioExtern>().A_FragtManNicht[Zufall];

        GeistStimme.Play();
    }

    /// <summary>
    /// Handler for greetings, insults and all other catch-all phrases. In levels it also changes
    /// two ghost flags before choosing a clip from A_GeistFragtZUrück with category 4.
    /// </summary>
    public void GeistFragtZUrück()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (TestGO.activeSelf)
            {

                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

        }
        else
        {
            if (TestGO.activeSelf)
            {

                TestGO.transform.GetComponent<Text>().text = erkanntePhrase;
                StartCoroutine(WarteDannResultLeeren());
            }

            // The local variable named Geist hides the Geist type, which is why the component is
            // fetched below as global::Geist.
            GameObject Geist = GameObject.FindGameObjectWithTag("Geist");

            // Before the answer is played, the ghost's CoolDown_ZerstoertLampen is switched off
            // and BereitZumSchreien is switched on. A catch-all phrase therefore also changes
            // ghost state, unlike the other four handlers.
            Geist.transform.GetComponent<global::Geist>().CoolDown_ZerstoertLampen = false;
            Geist.transform.GetComponent<global::Geist>().BereitZumSchreien = true;

            // Random index within A_GeistFragtZUrück, upper bound excluded.
            int Zufall = UnityEngine.Random.Range(0, Radio_extern_obj.transform.GetComponent<RadioExtern>().A_GeistFragtZUrück.Count);

            Radio_extern_obj.transform.GetComponent<RadioExtern>().Geiststimme_Fkt(4, Zufall, erkanntePhrase, Spieler.transform.GetComponent<Spieler>().Spielername);
        }
    }

    /// <summary>
    /// Photon RPC that plays the catch-all answer clip at index Zufall.
    /// </summary>
    [PunRPC]
    public void RPC_GeistFragtZUrück(int Zufall)
    {
        GeistStimme.clip = Radio_extern_obj.transform.GetComponent<RadioExtern>().A_GeistFragtZUrück[Zufall];

        GeistStimme.Play();
    }
}
