/*
 * Keeps a shared investigation journal in sync across a Photon room: a notes field, eight evidence
 * markers that each cycle through none, found and struck, a player-set ignore list, and a dropdown
 * of the creatures still possible under that evidence. Button handlers change local state and
 * broadcast it through buffered RPCs. Every client's RPC handler stores the value, mirrors it into
 * a bool and into the progress object when one exists, and rebuilds the candidate list in
 * UpdateGeisterNachBeweisen, while LateUpdate turns the stored integers into checkmark and strike
 * visuals each frame. Creature names come from translation coroutines started at startup and on
 * every language change. CreateDropDownLoop waits for them, fills the ID-to-name dictionary and
 * rebuilds the dropdown, and that dictionary turns the selected text back into the ID sent in the
 * selection RPC.
 */
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start, the translation code and the candidate code all fetch PhotonView, deepl_integration and
/// SeasonalCreature through GetComponent on this same object and use the result directly, so those
/// components have to sit next to this one.
/// </summary>
public class BuchNotizen : MonoBehaviour
{
    public GameObject LokalerSpieler;
    /// <summary>
    /// Its text is broadcast by Text_Senden and OnDisable and overwritten on every client by
    /// RPC_Notizen, so the last text received wins.
    /// </summary>
    public InputField Notes;
    /// <summary>
    /// Copy of the last notes text received through RPC_Notizen.
    /// </summary>
    public string TextNotes;
    /// <summary>
    /// Its Text component is set to wrap horizontally and truncate vertically in both Start and
    /// TextForceWrap.
    /// </summary>
    public GameObject TextImBuchObj;
    /// <summary>
    /// Filled in Start from this object; every broadcast in this class goes through it, so nothing
    /// can be sent before Start has run.
    /// </summary>
    public PhotonView PV;

    public GameObject Toggle_EMF;
    /// <summary>
    /// EMF_Checkmark is visible while INT_EMF is 1 and EMF_Strich while it is 2, and LateUpdate
    /// keeps both in line with the integer; each evidence group below pairs its objects with its
    /// INT_ field in the same way.
    /// </summary>
    public GameObject EMF_Checkmark;
    public GameObject EMF_Strich;

    public GameObject Toggle_EMF5;
    public GameObject EMF5_Checkmark;
    public GameObject EMF5_Strich;

    public GameObject Toggle_Temp;
    public GameObject Temp_Checkmark;
    public GameObject Temp_Strich;

    public GameObject Toggle_Minus;
    public GameObject MinusGrade_Checkmark;
    public GameObject MinusGrade_Strich;

    public GameObject Toggle_BMelder;
    public GameObject BMelder_Checkmark;
    public GameObject BMelder_Strich;

    public GameObject Toggle_Ghostbox;
    public GameObject Ghostbox_Checkmark;
    public GameObject Ghostbox_Strich;

    public GameObject Toggle_Fingerprint;
    public GameObject Fingerprint_Checkmark;
    public GameObject Fingerprint_Strich;

    public GameObject Toggle_Orb;
    public GameObject Orb_Checkmark;
    public GameObject Orb_Strich;

    /// <summary>
    /// Each bool is true exactly when its INT_ field is 1. The RPC handlers and LateUpdate both
    /// rewrite it from the integer, and UpdateGeisterNachBeweisen reads the bools as found
    /// evidence.
    /// </summary>
    public bool EMF = false;
    public bool EMF5 = false;
    public bool Temp = false;
    public bool Minus = false;
    public bool BMelder = false;
    public bool Ghostbox = false;
    public bool Fingerprint = false;
    public bool Orb = false;

    /// <summary>
    /// The Toogle_ methods cycle each value 0, 1, 2, 0, and UpdateGeisterNachBeweisen reads a 2 as
    /// struck evidence that removes every creature whose second test lists it.
    /// </summary>
    public int INT_EMF = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_EMF5 = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_Temp = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_Minus = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_BMelder = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_Ghostbox = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_Fingerprint = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich
    public int INT_Orb = 0; // 0 = weder Kreuz noch Strich - einer = Kreuz - 2 = Strich

    /// <summary>
    /// ButtonNameBuch counters: ResetJournal sets their Anzahl to zero, and RPC_NamenAnzahlSenden
    /// forwards network counts to the Plus ones, which it picks by slot number 1 to 5.
    /// </summary>
    public GameObject Namen_Anzahl_Plus_1;
    public GameObject Namen_Anzahl_Plus_2;
    public GameObject Namen_Anzahl_Plus_3;
    public GameObject Namen_Anzahl_Plus_4;
    public GameObject Namen_Anzahl_Plus_5;

    public GameObject Namen_Anzahl_Minus_1;
    public GameObject Namen_Anzahl_Minus_2;
    public GameObject Namen_Anzahl_Minus_3;
    public GameObject Namen_Anzahl_Minus_4;
    public GameObject Namen_Anzahl_Minus_5;

    /// <summary>
    /// Text labels whose shown count ResetJournal sets back to "0"; a label reading anything other
    /// than "0" is what triggers that reset block.
    /// </summary>
    public GameObject Namen_Zahl_Obj_1;
    public GameObject Namen_Zahl_Obj_2;
    public GameObject Namen_Zahl_Obj_3;
    public GameObject Namen_Zahl_Obj_4;
    public GameObject Namen_Zahl_Obj_5;

    /// <summary>
    /// Dropdown of the creatures still possible; after UpdateGeisterNachBeweisen rebuilds it,
    /// option 0 is the TR_not_selected entry.
    /// </summary>
    public GameObject AuswahlGeist;
    /// <summary>
    /// Text of the selected dropdown option in the current language; it is also copied to the
    /// progress object as Spieler_Typ.
    /// </summary>
    public string GewählterGeist;
    /// <summary>
    /// Its Beweise component is refreshed by RPC_WähleGeist after every selection change.
    /// </summary>
    public GameObject BeweiseObj;
    public bool ReagiertAufSalz;
    public bool ReagiertAufKreide;
    public bool SiehtKreide;
    public bool ReagiertAufKreuz;
    public bool SchaltetLichtAus;
    public bool SchaltetSicherungAus;
    public bool SchaltetTVan;
    public bool MitFlinteVerletzbar;
    public bool ReagiertAufWW;
    public bool MitMesserVerletzbar;
    public bool MitKatanaVerletzbar;
    public bool ReagiertAufWand_Blut;
    public bool ReagiertAufKlopf;
    public bool Schreit;
    public bool HautSpielerAn;
    public bool DeaktiviertTL;
    public bool ZerstoertLampen;

    /// <summary>
    /// Result of the last candidate filter, true while the creature is still possible.
    /// UpdateGeisterOptionenFunktion sets a flag true, the filter sets it false, and ResetJournal
    /// sets the fixed ones true just before recomputing them.
    /// </summary>
    public bool KommtInFrage_Geist = false;
    public bool KommtInFrage_Dschinn = false;
    public bool KommtInFrage_Nonne = false;
    public bool KommtInFrage_Dämon = false;
    public bool KommtInFrage_Nachtmahr = false;
    public bool KommtInFrage_Poltergeist = false;
    public bool KommtInFrage_Wiedergänger = false;
    public bool KommtInFrage_Buruburu = false;
    public bool KommtInFrage_Shojo = false;
    public bool KommtInFrage_YukiOnna = false;
    public bool KommtInFrage_Banshee = false;
    public bool KommtInFrage_Domowoj = false;
    public bool KommtInFrage_BabaYaga = false;
    public bool KommtInFrage_Drak = false;
    public bool KommtInFrage_Phantom = false;
    public bool KommtInFrage_Formwandler = false;
    public bool KommtInFrage_Arachne = false;
    public bool KommtInFrage_Ghul = false;
    public bool KommtInFrage_SeasonalCreature = false;
    public bool KommtInFrage_Sirene = false;
    public bool KommtInFrage_Gargoyle = false;
    public bool KommtInFrage_Wendigo = false;
    public bool KommtInFrage_Werwolf = false;

    /// <summary>
    /// Player-set exclusions, written on every client by RPC_Igno_Kreatur. A true flag keeps the
    /// creature out of the dropdown whatever the evidence, and ResetJournal clears the flags.
    /// </summary>
    public bool Igno_Geist = false;
    public bool Igno_Dschinn = false;
    public bool Igno_Nonne = false;
    public bool Igno_Dämon = false;
    public bool Igno_Nachtmahr = false;
    public bool Igno_Poltergeist = false;
    public bool Igno_Wiedergänger = false;
    public bool Igno_Buruburu = false;
    public bool Igno_Shojo = false;
    public bool Igno_YukiOnna = false;
    public bool Igno_Banshee = false;
    public bool Igno_Domowoj = false;
    public bool Igno_BabaYaga = false;
    public bool Igno_Drak = false;
    public bool Igno_Phantom = false;
    public bool Igno_Formwandler = false;
    public bool Igno_Arachne = false;
    public bool Igno_Ghul = false;
    public bool Igno_SeasonalCreature = false;
    public bool Igno_Sirene = false;
    public bool Igno_Gargoyle = false;
    public bool Igno_Wendigo = false;
    public bool Igno_Werwolf = false;

    /// <summary>
    /// Maps creature IDs (0 for not selected, the fixed IDs from 1 to 42 with gaps, and the
    /// seasonal creature's own ID) to translated names. CreateDropDownLoop fills it, and
    /// SetzeGewähltenGeist and UpdateGeisterNachBeweisen search it by value to turn dropdown text
    /// into the ID they send.
    /// </summary>
    [SerializeField]
    public Dictionary<int, string> AlleKreaturen_String = new Dictionary<int, string>();

    /// <summary>
    /// Checked by ResetJournal; any non-zero value makes it reset all ten name buttons and set
    /// these fields back to 0.
    /// </summary>
    public int Name_1;
    public int Name_2;
    public int Name_3;
    public int Name_4;
    public int Name_5;


    public GameObject Name_1_Plus;
    public GameObject Name_1_Minus;

    public GameObject Name_2_Plus;
    public GameObject Name_2_Minus;

    public GameObject Name_3_Plus;
    public GameObject Name_3_Minus;

    public GameObject Name_4_Plus;
    public GameObject Name_4_Minus;

    public GameObject Name_5_Plus;
    public GameObject Name_5_Minus;

    /// <summary>
    /// Looked up by name in Update while unset; its spracheinstellungen SprachKürzel is then
    /// compared with Sprache every frame.
    /// </summary>
    public GameObject SprachObj;
    /// <summary>
    /// Language code of the last translation run; when SprachKürzel differs, Update stores the new
    /// code and restarts TranslateKreaturen.
    /// </summary>
    public string Sprache;
    public string Sprache_Buffer;

    /// <summary>
    /// Source names handed to the translation coroutine, each paired with the creature ID that
    /// TranslateKreaturen passes with it.
    /// </summary>
    public string OR_not_selected;
    public string OR_String_Geist;
    public string OR_String_Dschinn;
    public string OR_String_Nonne;
    public string OR_String_Dämon;
    public string OR_String_Nachtmahr;
    public string OR_String_Poltergeist ;
    public string OR_String_Wiedergänger;
    public string OR_String_Shojo;
    public string OR_String_YukiOnna;
    public string OR_String_Banshee;
    public string OR_String_Buruburu;
    public string OR_String_Domowoj;
    public string OR_String_BabaYaga;
    public string OR_String_Drak;
    public string OR_String_Phantom;
    public string OR_String_Formwandler;
    public string OR_String_Arachne;
    public string OR_String_Ghul;
    public string OR_String_SeasonalCreature;
    public string OR_String_Sirene;
    public string OR_String_Gargoyle;
    public string OR_String_Wendigo;
    public string OR_String_Werwolf;

    /// <summary>
    /// Translated names that feed AlleKreaturen_String, the dropdown options and
    /// KreaturIntToString; AddToAlleKreaturen_String logs an empty one and does not store it.
    /// </summary>
    public string TR_not_selected;
    public string TR_String_Geist;
    public string TR_String_Dschinn;
    public string TR_String_Nonne;
    public string TR_String_Dämon;
    public string TR_String_Nachtmahr;
    public string TR_String_Poltergeist;
    public string TR_String_Wiedergänger;
    public string TR_String_Shojo;
    public string TR_String_YukiOnna;
    public string TR_String_Banshee;
    public string TR_String_Buruburu;
    public string TR_String_Domowoj;
    public string TR_String_BabaYaga;
    public string TR_String_Drak;
    public string TR_String_Phantom;
    public string TR_String_Formwandler;
    public string TR_String_Arachne;
    public string TR_String_Ghul;
    public string TR_String_SeasonalCreature;
    public string TR_String_Sirene;
    public string TR_String_Gargoyle;
    public string TR_String_Wendigo;
    public string TR_String_Werwolf;


    /// <summary>
    /// CreateDropDownLoop compares this with 23, the number of translations TranslateKreaturen
    /// starts; in this class it is only reset to 0, once the dictionary has been filled.
    /// </summary>
    public int TranslationCount;
    /// <summary>
    /// Starts one translation coroutine per creature with the dictionary ID it belongs to, waiting
    /// one end of frame between starts, so the requests then run side by side. These IDs must match
    /// the ones in CreateDropDownLoop and KreaturIntToString. After three more frames it starts
    /// CreateDropDownLoop, which waits until the count reaches 23.
    /// </summary>
    public IEnumerator TranslateKreaturen()
    {
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_not_selected, 0));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Geist, 1));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Dschinn, 3));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Nonne, 5));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Dämon, 6));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Nachtmahr, 8));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Poltergeist, 9));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Wiedergänger, 11));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Shojo, 13));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_YukiOnna, 14));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Banshee, 15));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Buruburu, 17));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Domowoj, 20));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_BabaYaga, 22));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Drak, 24));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Phantom, 26));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Formwandler, 28));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Arachne, 30));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Ghul, 32));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Sirene, 36));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Gargoyle, 38));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Wendigo, 40));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringCreature(OR_String_Werwolf, 42));
        yield return new WaitForEndOfFrame();
        // CreateDropDownLoop polls in any case, so these extra frames only put off its first
        // check.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        StartCoroutine(CreateDropDownLoop());
    }

    /// <summary>
    /// Entry point for a new seasonal creature name; the coroutine defers the work by one frame.
    /// </summary>
    public void TranslateSeasonalCreature(string ORString)
    {
        StartCoroutine(WaitTranslateSeasonalCreature(ORString));
    }

    public IEnumerator WaitTranslateSeasonalCreature(string ORString)
    {
        yield return new WaitForEndOfFrame();
        // Nothing happens while OR_String_SeasonalCreature is empty, even if ORString has text: a
        // new name replaces the source name and starts a translation only when a source name was
        // already set.
        if (OR_String_SeasonalCreature != "")
        {
            if (OR_String_SeasonalCreature != ORString)
            {
                OR_String_SeasonalCreature = ORString;
            }
            yield return new WaitForEndOfFrame();

            // Passes 666 as the ID, a value that none of the fixed creatures in TranslateKreaturen
            // uses.
            StartCoroutine(transform.GetComponent<deepl_integration>().
                TranslateStringCreature(ORString, 666));
        }
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Inserts or overwrites the name for an ID, so a rerun after a language change replaces old
    /// names in place. An empty name only logs an error and leaves any older entry untouched; for
    /// example, an empty TR_String_Ghul keeps the previous Ghul name under key 32.
    /// </summary>
    public void AddToAlleKreaturen_String(int INT, string String)
    {
        if (String != "")
        {
            if (!AlleKreaturen_String.ContainsKey(INT))
            {
                AlleKreaturen_String.Add(INT, String);
            }
            else
            {
                AlleKreaturen_String[INT] = String;
            }
        }
        else
        {
            Debug.LogError("GewählterGeist Fehler beim Hinzufügen in die Liste AddToAlleKreaturen_String: Value "
                + INT.ToString() + " hat keine TR_ Übersetzung!");
        }
    }

    /// <summary>
    /// Polls once per end of frame until TranslationCount reaches 23, starting a fresh coroutine
    /// for each poll rather than looping. Once the count is reached it resets it to 0, so the next
    /// language change waits for a new full set, then fills the dictionary from the TR_ strings and
    /// rebuilds the dropdown.
    /// </summary>
    public IEnumerator CreateDropDownLoop()
    {
        yield return new WaitForEndOfFrame();
        if (TranslationCount >= 23) // Achtung: Wenn eine neue Kreatur hinzukommt muss hier die neue Gesamtanzhal eingetragen werden
        {
            TranslationCount = 0;

            // These ID-to-name pairs have to agree with KreaturIntToString and with the IDs passed
            // in TranslateKreaturen; otherwise the reverse lookup in SetzeGewähltenGeist sends a
            // different ID from the one whose name was translated.
            AddToAlleKreaturen_String(0, TR_not_selected);
            AddToAlleKreaturen_String(1, TR_String_Geist);
            AddToAlleKreaturen_String(3, TR_String_Dschinn);
            AddToAlleKreaturen_String(5, TR_String_Nonne);
            AddToAlleKreaturen_String(6, TR_String_Dämon);
            AddToAlleKreaturen_String(8, TR_String_Nachtmahr);
            AddToAlleKreaturen_String(9, TR_String_Poltergeist);
            AddToAlleKreaturen_String(11, TR_String_Wiedergänger);
            AddToAlleKreaturen_String(13, TR_String_Shojo);
            AddToAlleKreaturen_String(14, TR_String_YukiOnna);
            AddToAlleKreaturen_String(15, TR_String_Banshee);
            AddToAlleKreaturen_String(17, TR_String_Buruburu);
            AddToAlleKreaturen_String(20, TR_String_Domowoj);
            AddToAlleKreaturen_String(22, TR_String_BabaYaga);
            AddToAlleKreaturen_String(24, TR_String_Drak);
            AddToAlleKreaturen_String(26, TR_String_Phantom);
            AddToAlleKreaturen_String(28, TR_String_Formwandler);
            AddToAlleKreaturen_String(30, TR_String_Arachne);
            AddToAlleKreaturen_String(32, TR_String_Ghul);
            AddToAlleKreaturen_String(36, TR_String_Sirene);
            AddToAlleKreaturen_String(38, TR_String_Gargoyle);
            AddToAlleKreaturen_String(40, TR_String_Wendigo);
            AddToAlleKreaturen_String(42, TR_String_Werwolf);
            // The seasonal entry is added only while a seasonal creature name is set. int.Parse
            // throws when Kreatur_ID is not a whole number, which ends this coroutine before the
            // dropdown is rebuilt.
            if (transform.GetComponent<SeasonalCreature>().Kreatur_Name != "")
            {
                AddToAlleKreaturen_String(int.Parse(transform.GetComponent<SeasonalCreature>().Kreatur_ID), TR_String_SeasonalCreature);
            }
            UpdateGeisterNachBeweisen();
        }
        else
        {
            StartCoroutine(CreateDropDownLoop());
        }
    }

    /// <summary>
    /// Turns a creature ID into its current translated name; for example, 24 gives TR_String_Drak.
    /// ID 0, the seasonal ID and any unknown value all give "-", so for key 0 this is not the
    /// inverse of AlleKreaturen_String.
    /// </summary>
    public string KreaturIntToString(int INT)
    {
        if (INT == 1)
        {
            return TR_String_Geist;
        }
        else if (INT == 3)
        {
            return TR_String_Dschinn;
        }
        else if (INT == 5)
        {
            return TR_String_Nonne;
        }
        else if (INT == 6)
        {
            return TR_String_Dämon;
        }
        else if (INT == 8)
        {
            return TR_String_Nachtmahr;
        }
        else if (INT == 9)
        {
            return TR_String_Poltergeist;
        }
        else if (INT == 11)
        {
            return TR_String_Wiedergänger;
        }
        else if (INT == 13)
        {
            return TR_String_Shojo;
        }
        else if (INT == 14)
        {
            return TR_String_YukiOnna;
        }
        else if (INT == 15)
        {
            return TR_String_Banshee;
        }
        else if (INT == 17)
        {
            return TR_String_Buruburu;
        }
        else if (INT == 20)
        {
            return TR_String_Domowoj;
        }
        else if (INT == 22)
        {
            return TR_String_BabaYaga;
        }
        else if (INT == 24)
        {
            return TR_String_Drak;
        }
        else if (INT == 26)
        {
            return TR_String_Phantom;
        }
        else if (INT == 28)
        {
            return TR_String_Formwandler;
        }
        else if (INT == 30)
        {
            return TR_String_Arachne;
        }
        else if (INT == 32)
        {
            return TR_String_Ghul;
        }
        else if (INT == 36)
        {
            return TR_String_Sirene;
        }
        else if (INT == 38)
        {
            return TR_String_Gargoyle;
        }
        else if (INT == 40)
        {
            return TR_String_Wendigo;
        }
        else if (INT == 42)
        {
            return TR_String_Werwolf;
        }
        else
        {
            return "-";
        }
    }

    /// <summary>
    /// DontDestroyOnLoad keeps the journal, and the state it has received, across scene loads; the
    /// rest of the setup waits in the coroutine.
    /// </summary>
    private void Start()
    {
        DontDestroyOnLoad(gameObject);
        PV = GetComponent<PhotonView>();
        StartCoroutine(StartNachPhotonConnection());
        TextImBuchObj.transform.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Wrap;
        TextImBuchObj.transform.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Truncate;
    }

    /// <summary>
    /// Uses fixed delays instead of checking the connection. After 3 s the current selection is
    /// broadcast; 1 s later the dropdown is emptied and translation starts; 2 s after that the
    /// candidate list is rebuilt from whatever TR_ strings exist at that moment, which can come
    /// before CreateDropDownLoop's own rebuild.
    /// </summary>
    public IEnumerator StartNachPhotonConnection()
    {
        yield return new WaitForSeconds(3);
        SetzeGewähltenGeist();
        yield return new WaitForSeconds(1);
        // Emptied before translating; UpdateGeisterNachBeweisen refills it, starting with the
        // not-selected entry.
        AuswahlGeist.transform.GetComponent<Dropdown>().options.Clear();
        StartCoroutine(TranslateKreaturen());
        yield return new WaitForSeconds(2);
        UpdateGeisterNachBeweisen();
    }

    /// <summary>
    /// Waits 15 s and then only logs the name of the object it was given.
    /// </summary>
    public IEnumerator WarteDannDestroyObj(GameObject obj)
    {
        yield return new WaitForSeconds(15);
        Debug.Log("Fazit Journal: Destroy Object: " + obj.name);
    }

    /// <summary>
    /// Resets the name counters, evidence, ignore flags and name buttons on this client only; none
    /// of it is broadcast here. Each block first checks whether anything differs from its default,
    /// so the candidate list is rebuilt only when something changed; for example, a journal whose
    /// only change is INT_Temp at 2 runs the second block and rebuilds once.
    /// </summary>
    public void ResetJournal()
    {
        Debug.Log("Fazit Journal: Journal: ResetJournal gestartet...");
        // Decides from the label texts, not from the counters, whether the name counts need
        // resetting.
        if (Namen_Zahl_Obj_1.transform.GetComponent<Text>().text != "0" ||
        Namen_Zahl_Obj_2.transform.GetComponent<Text>().text != "0" ||
        Namen_Zahl_Obj_3.transform.GetComponent<Text>().text != "0" ||
        Namen_Zahl_Obj_4.transform.GetComponent<Text>().text != "0" ||
        Namen_Zahl_Obj_5.transform.GetComponent<Text>().text != "0")
        {
            Namen_Zahl_Obj_1.transform.GetComponent<Text>().text = "0";
            Namen_Zahl_Obj_2.transform.GetComponent<Text>().text = "0";
            Namen_Zahl_Obj_3.transform.GetComponent<Text>().text = "0";
            Namen_Zahl_Obj_4.transform.GetComponent<Text>().text = "0";
            Namen_Zahl_Obj_5.transform.GetComponent<Text>().text = "0";

            Namen_Anzahl_Plus_1.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Plus_2.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Plus_3.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Plus_4.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Plus_5.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;

            Namen_Anzahl_Minus_1.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Minus_2.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Minus_3.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Minus_4.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Namen_Anzahl_Minus_5.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
        }

        // The seasonal ignore flag is not part of this test; the block after this one handles it.
        if (EMF != false || EMF5 != false || Temp != false || Minus != false ||
        BMelder != false || Ghostbox != false || Fingerprint != false || Orb != false ||
        INT_EMF != 0 || INT_EMF5 != 0 || INT_Temp != 0 || INT_Minus != 0 || INT_BMelder != 0 || INT_Ghostbox != 0 || INT_Fingerprint != 0 || INT_Orb != 0 ||
        Igno_Geist || Igno_Dschinn || Igno_Nonne || Igno_Dämon || Igno_Nachtmahr || Igno_Poltergeist || Igno_Wiedergänger || Igno_Buruburu || Igno_Shojo ||
        Igno_YukiOnna || Igno_Banshee || Igno_Domowoj || Igno_BabaYaga || Igno_Drak || Igno_Phantom || Igno_Formwandler || Igno_Arachne || Igno_Ghul || Igno_Sirene || Igno_Gargoyle || Igno_Wendigo || Igno_Werwolf
        )
        {
            EMF = false;
            EMF5 = false;
            Temp = false;
            Minus = false;
            BMelder = false;
            Ghostbox = false;
            Fingerprint = false;
            Orb = false;

            INT_EMF = 0;
            INT_EMF5 = 0;
            INT_Temp = 0;
            INT_Minus = 0;
            INT_BMelder = 0;
            INT_Ghostbox = 0;
            INT_Fingerprint = 0;
            INT_Orb = 0;

            // Setting these true is only a starting point: the UpdateGeisterNachBeweisen call
            // below recomputes every one of them from the cleared evidence.
            KommtInFrage_Geist = true;
            KommtInFrage_Dschinn = true;
            KommtInFrage_Nonne = true;
            KommtInFrage_Dämon = true;
            KommtInFrage_Nachtmahr = true;
            KommtInFrage_Poltergeist = true;
            KommtInFrage_Wiedergänger = true;
            KommtInFrage_Buruburu = true;
            KommtInFrage_Shojo = true;
            KommtInFrage_YukiOnna = true;
            KommtInFrage_Banshee = true;
            KommtInFrage_Domowoj = true;
            KommtInFrage_BabaYaga = true;
            KommtInFrage_Drak = true;
            KommtInFrage_Phantom = true;
            KommtInFrage_Formwandler = true;
            KommtInFrage_Arachne = true;
            KommtInFrage_Ghul = true;
            KommtInFrage_Sirene = true;
            KommtInFrage_Gargoyle = true;
            KommtInFrage_Wendigo = true;
            KommtInFrage_Werwolf = true;

            Igno_Geist = false;
            Igno_Dschinn = false;
            Igno_Nonne = false;
            Igno_Dämon = false;
            Igno_Nachtmahr = false;
            Igno_Poltergeist = false;
            Igno_Wiedergänger = false;
            Igno_Buruburu = false;
            Igno_Shojo = false;
            Igno_YukiOnna = false;
            Igno_Banshee = false;
            Igno_Domowoj = false;
            Igno_BabaYaga = false;
            Igno_Drak = false;
            Igno_Phantom = false;
            Igno_Formwandler = false;
            Igno_Arachne = false;
            Igno_Ghul = false;
            Igno_Sirene = false;
            Igno_Gargoyle = false;
            Igno_Wendigo = false;
            Igno_Werwolf = false;

            UpdateGeisterNachBeweisen();

            Debug.Log("Fazit Journal: Journal: Beweise für Kreaturen wurden zurückgesetzt.");
        }

        // With a seasonal creature present, only its ignore flag is cleared. Without one, its
        // candidate flag is forced false, so it does not count as possible while no such creature
        // is set.
        if (transform.GetComponent<SeasonalCreature>().Kreatur_Name != "")
        {
            if (Igno_SeasonalCreature)
            {
                KommtInFrage_SeasonalCreature = true;
                Igno_SeasonalCreature = false;
                UpdateGeisterNachBeweisen();
                Debug.Log("Fazit Journal: Journal: Beweise für SeasonalCreature wurden zurückgesetzt.");
            }
        }
        else
        {
            if (KommtInFrage_SeasonalCreature)
            {
                KommtInFrage_SeasonalCreature = false;
                UpdateGeisterNachBeweisen();
                Debug.Log("Fazit Journal: Journal: Beweise für SeasonalCreature wurden zurückgesetzt.");
            }
        }

        // Name_1 to Name_5 decide whether this block runs; both the button counters and their
        // ZahlText labels are zeroed before the fields themselves.
        if (Name_1 != 0 || Name_2 != 0 || Name_3 != 0 || Name_4 != 0 || Name_5 != 0
        )
        {
            Name_1_Plus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_1_Plus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_1_Minus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_1_Minus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_2_Plus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_2_Plus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_2_Minus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_2_Minus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_3_Plus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_3_Plus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_3_Minus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_3_Minus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_4_Plus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_4_Plus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_4_Minus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_4_Minus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_5_Plus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_5_Plus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_5_Minus.transform.GetComponent<ButtonNameBuch>().Anzahl = 0;
            Name_5_Minus.transform.GetComponent<ButtonNameBuch>().ZahlText.transform.GetComponent<Text>().text = "0";

            Name_1 = 0;
            Name_2 = 0;
            Name_3 = 0;
            Name_4 = 0;
            Name_5 = 0;
            Debug.Log("Fazit Journal: Journal: Namen wurden zurückgesetzt.");
        }
        Debug.Log("Fazit Journal: Journal: ResetJournal abgeschlossen!");
    }

    // Update is called once per frame
    public void Update()
    {
        // Looks the language object up by name until it exists. Once it is found, a change in its
        // SprachKürzel stores the new code and reruns TranslateKreaturen, which rebuilds the
        // dropdown in the new language.
        if (SprachObj == null)
        {
            SprachObj = GameObject.Find("Spracheinstellungen");
        }
        else
        {
            if (Sprache != SprachObj.transform.GetComponent<spracheinstellungen>().SprachKürzel)
            {
                Sprache = SprachObj.transform.GetComponent<spracheinstellungen>().SprachKürzel;
                StartCoroutine(TranslateKreaturen());
            }
        }
    }

    /// <summary>
    /// Runs every frame for each evidence type. Value 1 shows the checkmark, hides the strike and
    /// sets the bool; value 2 shows the strike, hides the checkmark and clears the bool; any other
    /// value hides both and clears the bool. The activeSelf checks skip SetActive when nothing
    /// would change, and any change to an INT_ field shows on screen the next frame without further
    /// calls.
    /// </summary>
    public void LateUpdate()
    {

        // Example: INT_EMF going from 1 to 2 hides EMF_Checkmark, sets EMF false and shows
        // EMF_Strich, all in the same frame.
        if (INT_EMF == 1)
        {
            if (EMF_Checkmark.activeSelf == false)
            {
                EMF_Checkmark.SetActive(true);
            }

            if (EMF == false)
            {
                EMF = true;
            }

            if (EMF_Strich.activeSelf == true)
            {
                EMF_Strich.SetActive(false);
            }
        }
        else
        {
            if (EMF_Checkmark.activeSelf == true)
            {
                EMF_Checkmark.SetActive(false);
            }

            if (EMF == true)
            {
                EMF = false;
            }

            if (INT_EMF == 2)
            {
                if (EMF_Strich.activeSelf == false)
                {
                    EMF_Strich.SetActive(true);
                }
            }
            else
            {
                if (EMF_Strich.activeSelf == true)
                {
                    EMF_Strich.SetActive(false);
                }
            }
        }

        if (INT_EMF5 == 1)
        {
            if (EMF5 == false)
            {
                EMF5 = true;
            }

            if (EMF5_Checkmark.activeSelf == false)
            {
                EMF5_Checkmark.SetActive(true);
            }

            if (EMF5_Strich.activeSelf == true)
            {
                EMF5_Strich.SetActive(false);
            }
        }
        else
        {
            if (EMF5_Checkmark.activeSelf == true)
            {
                EMF5_Checkmark.SetActive(false);
            }

            if (EMF5 == true)
            {
                EMF5 = false;
            }

            if (INT_EMF5 == 2)
            {
                if (EMF5_Strich.activeSelf == false)
                {
                    EMF5_Strich.SetActive(true);
                }
            }
            else
            {
                if (EMF5_Strich.activeSelf == true)
                {
                    EMF5_Strich.SetActive(false);
                }
            }
        }

        if (INT_Temp == 1)
        {
            if (Temp == false)
            {
                Temp = true;
            }

            if (Temp_Checkmark.activeSelf == false)
            {
                Temp_Checkmark.SetActive(true);
            }

            if (Temp_Strich.activeSelf == true)
            {
                Temp_Strich.SetActive(false);
            }
        }
        else
        {
            if (Temp_Checkmark.activeSelf == true)
            {
                Temp_Checkmark.SetActive(false);
            }

            if (Temp == true)
            {
                Temp = false;
            }

            if (INT_Temp == 2)
            {
                if (Temp_Strich.activeSelf == false)
                {
                    Temp_Strich.SetActive(true);
                }
            }
            else
            {
                if (Temp_Strich.activeSelf == true)
                {
                    Temp_Strich.SetActive(false);
                }
            }
        }

        // Minus evidence is drawn with the MinusGrade_ objects but follows the same three-state
        // rule.
        if (INT_Minus == 1)
        {
            if (Minus == false)
            {
                Minus = true;
            }

            if (MinusGrade_Checkmark.activeSelf == false)
            {
                MinusGrade_Checkmark.SetActive(true);
            }

            if (MinusGrade_Strich.activeSelf == true)
            {
                MinusGrade_Strich.SetActive(false);
            }
        }
        else
        {
            if (MinusGrade_Checkmark.activeSelf == true)
            {
                MinusGrade_Checkmark.SetActive(false);
            }

            if (Minus == true)
            {
                Minus = false;
            }

            if (INT_Minus == 2)
            {
                if (MinusGrade_Strich.activeSelf == false)
                {
                    MinusGrade_Strich.SetActive(true);
                }
            }
            else
            {
                if (MinusGrade_Strich.activeSelf == true)
                {
                    MinusGrade_Strich.SetActive(false);
                }
            }
        }

        if (INT_BMelder == 1)
        {
            if (BMelder == false)
            {
                BMelder = true;
            }

            if (BMelder_Checkmark.activeSelf == false)
            {
                BMelder_Checkmark.SetActive(true);
            }

            if (BMelder_Strich.activeSelf == true)
            {
                BMelder_Strich.SetActive(false);
            }
        }
        else
        {
            if (BMelder_Checkmark.activeSelf == true)
            {
                BMelder_Checkmark.SetActive(false);
            }

            if (BMelder == true)
            {
                BMelder = false;
            }

            if (INT_BMelder == 2)
            {
                if (BMelder_Strich.activeSelf == false)
                {
                    BMelder_Strich.SetActive(true);
                }
            }
            else
            {
                if (BMelder_Strich.activeSelf == true)
                {
                    BMelder_Strich.SetActive(false);
                }
            }
        }

        if (INT_Ghostbox == 1)
        {
            if (Ghostbox == false)
            {
                Ghostbox = true;
            }

            if (Ghostbox_Checkmark.activeSelf == false)
            {
                Ghostbox_Checkmark.SetActive(true);
            }

            if (Ghostbox_Strich.activeSelf == true)
            {
                Ghostbox_Strich.SetActive(false);
            }
        }
        else
        {
            if (Ghostbox_Checkmark.activeSelf == true)
            {
                Ghostbox_Checkmark.SetActive(false);
            }

            if (Ghostbox == true)
            {
                Ghostbox = false;
            }

            if (INT_Ghostbox == 2)
            {
                if (Ghostbox_Strich.activeSelf == false)
                {
                    Ghostbox_Strich.SetActive(true);
                }
            }
            else
            {
                if (Ghostbox_Strich.activeSelf == true)
                {
                    Ghostbox_Strich.SetActive(false);
                }
            }
        }

        if (INT_Fingerprint == 1)
        {
            if (Fingerprint == false)
            {
                Fingerprint = true;
            }

            if (Fingerprint_Checkmark.activeSelf == false)
            {
                Fingerprint_Checkmark.SetActive(true);
            }

            if (Fingerprint_Strich.activeSelf == true)
            {
                Fingerprint_Strich.SetActive(false);
            }
        }
        else
        {
            if (Fingerprint_Checkmark.activeSelf == true)
            {
                Fingerprint_Checkmark.SetActive(false);
            }

            if (Fingerprint == true)
            {
                Fingerprint = false;
            }

            if (INT_Fingerprint == 2)
            {
                if (Fingerprint_Strich.activeSelf == false)
                {
                    Fingerprint_Strich.SetActive(true);
                }
            }
            else
            {
                if (Fingerprint_Strich.activeSelf == true)
                {
                    Fingerprint_Strich.SetActive(false);
                }
            }
        }

        if (INT_Orb == 1)
        {
            if (Orb == false)
            {
                Orb = true;
            }

            if (Orb_Checkmark.activeSelf == false)
            {
                Orb_Checkmark.SetActive(true);
            }

            if (Orb_Strich.activeSelf == true)
            {
                Orb_Strich.SetActive(false);
            }
        }
        else
        {
            if (Orb_Checkmark.activeSelf == true)
            {
                Orb_Checkmark.SetActive(false);
            }

            if (Orb == true)
            {
                Orb = false;
            }

            if (INT_Orb == 2)
            {
                if (Orb_Strich.activeSelf == false)
                {
                    Orb_Strich.SetActive(true);
                }
            }
            else
            {
                if (Orb_Strich.activeSelf == true)
                {
                    Orb_Strich.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Applies the same settings as Start: long lines wrap and text below the bottom edge is cut
    /// off.
    /// </summary>
    public void TextForceWrap()
    {
        TextImBuchObj.transform.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Wrap;
        TextImBuchObj.transform.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Truncate;
    }

    /// <summary>
    /// When the journal is disabled, the notes and all eight evidence values are broadcast again
    /// and buffered, followed by the selection; a client that joins later replays these buffered
    /// calls in order. PV has to be set by Start already.
    /// </summary>
    public void OnDisable()
    {
        PV.RPC("RPC_Notizen", RpcTarget.AllBufferedViaServer, Notes.text);
        PV.RPC("RPC_EMF", RpcTarget.AllBufferedViaServer, INT_EMF);
        PV.RPC("RPC_EMF5", RpcTarget.AllBufferedViaServer, INT_EMF5);
        PV.RPC("RPC_Temp", RpcTarget.AllBufferedViaServer, INT_Temp);
        PV.RPC("RPC_Minus", RpcTarget.AllBufferedViaServer, INT_Minus);
        PV.RPC("RPC_BMelder", RpcTarget.AllBufferedViaServer, INT_BMelder);
        PV.RPC("RPC_Ghostbox", RpcTarget.AllBufferedViaServer, INT_Ghostbox);
        PV.RPC("RPC_Fingerprint", RpcTarget.AllBufferedViaServer, INT_Fingerprint);
        PV.RPC("RPC_Orb", RpcTarget.AllBufferedViaServer, INT_Orb);

        // Sent after the evidence values, whose handlers each reset the dropdown to not selected
        // when they run.
        SetzeGewähltenGeist();

    }

    void OnEnable()
    {
    }

    /// <summary>
    /// Rebroadcasts the eight evidence values and the selection, then copies the local bools and
    /// GewählterGeist straight into the progress object if it exists. The bools are copied as they
    /// stand now, before the broadcasts come back from the server.
    /// </summary>
    public void BeweiseSenden()
    {
        PV.RPC("RPC_EMF", RpcTarget.AllBufferedViaServer, INT_EMF);
        PV.RPC("RPC_EMF5", RpcTarget.AllBufferedViaServer, INT_EMF5);
        PV.RPC("RPC_Temp", RpcTarget.AllBufferedViaServer, INT_Temp);
        PV.RPC("RPC_Minus", RpcTarget.AllBufferedViaServer, INT_Minus);
        PV.RPC("RPC_BMelder", RpcTarget.AllBufferedViaServer, INT_BMelder);
        PV.RPC("RPC_Ghostbox", RpcTarget.AllBufferedViaServer, INT_Ghostbox);
        PV.RPC("RPC_Fingerprint", RpcTarget.AllBufferedViaServer, INT_Fingerprint);
        PV.RPC("RPC_Orb", RpcTarget.AllBufferedViaServer, INT_Orb);

        SetzeGewähltenGeist();

        // GameObject.Find returns null when no active object has that name, so the progress copy
        // is skipped in scenes without it.
        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_EMF = EMF;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_EMF5 = EMF5;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Temp = Temp;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Minus = Minus;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_BMelder = BMelder;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Ghostbox = Ghostbox;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Fingerprint = Fingerprint;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Orb = Orb;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Typ = GewählterGeist;
        }
    }

    /// <summary>
    /// Sends the current notes to everyone through the server, buffered; the sender receives them
    /// too and stores them in TextNotes.
    /// </summary>
    public void Text_Senden()
    {
        PV.RPC("RPC_Notizen", RpcTarget.AllBufferedViaServer, Notes.text);
    }

    /// <summary>
    /// Cycles INT_EMF from 0 to 1 to 2 and back to 0, then broadcasts the result. The bool, the
    /// coupling with EMF5 and the candidate list only change once RPC_EMF runs here as well. A
    /// value outside 0 to 2 is broadcast unchanged. The other Toogle_ methods follow the same
    /// pattern.
    /// </summary>
    public void Toogle_EMF()
    {
        if (INT_EMF == 0)
        {
            INT_EMF = 1;
        }
        else if (INT_EMF == 1)
        {
            INT_EMF = 2;
        }
        else if (INT_EMF == 2)
        {
            INT_EMF = 0;
        }
        PV.RPC("RPC_EMF", RpcTarget.AllBufferedViaServer, INT_EMF);
    }

    public void Toogle_EMF5()
    {
        if (INT_EMF5 == 0)
        {
            INT_EMF5 = 1;
        }
        else if (INT_EMF5 == 1)
        {
            INT_EMF5 = 2;
        }
        else if (INT_EMF5 == 2)
        {
            INT_EMF5 = 0;
        }
        PV.RPC("RPC_EMF5", RpcTarget.AllBufferedViaServer, INT_EMF5);
    }

    public void Toogle_Temp()
    {
        if (INT_Temp == 0)
        {
            INT_Temp = 1;
        }
        else if (INT_Temp == 1)
        {
            INT_Temp = 2;
        }
        else if (INT_Temp == 2)
        {
            INT_Temp = 0;
        }
        PV.RPC("RPC_Temp", RpcTarget.AllBufferedViaServer, INT_Temp);
    }

    public void Toogle_Minus()
    {
        if (INT_Minus == 0)
        {
            INT_Minus = 1;
        }
        else if (INT_Minus == 1)
        {
            INT_Minus = 2;
        }
        else if (INT_Minus == 2)
        {
            INT_Minus = 0;
        }
        PV.RPC("RPC_Minus", RpcTarget.AllBufferedViaServer, INT_Minus);
    }

    public void Toogle_BMelder()
    {
        if (INT_BMelder == 0)
        {
            INT_BMelder = 1;
        }
        else if (INT_BMelder == 1)
        {
            INT_BMelder = 2;
        }
        else if (INT_BMelder == 2)
        {
            INT_BMelder = 0;
        }
        PV.RPC("RPC_BMelder", RpcTarget.AllBufferedViaServer, INT_BMelder);
    }

    public void Toogle_Ghostbox()
    {
        if (INT_Ghostbox == 0)
        {
            INT_Ghostbox = 1;
        }
        else if (INT_Ghostbox == 1)
        {
            INT_Ghostbox = 2;
        }
        else if (INT_Ghostbox == 2)
        {
            INT_Ghostbox = 0;
        }
        PV.RPC("RPC_Ghostbox", RpcTarget.AllBufferedViaServer, INT_Ghostbox);
    }

    public void Toogle_Fingerprints()
    {
        if (INT_Fingerprint == 0)
        {
            INT_Fingerprint = 1;
        }
        else if (INT_Fingerprint == 1)
        {
            INT_Fingerprint = 2;
        }
        else if (INT_Fingerprint == 2)
        {
            INT_Fingerprint = 0;
        }
        PV.RPC("RPC_Fingerprint", RpcTarget.AllBufferedViaServer, INT_Fingerprint);
    }

    public void Toogle_Orb()
    {
        if (INT_Orb == 0)
        {
            INT_Orb = 1;
        }
        else if (INT_Orb == 1)
        {
            INT_Orb = 2;
        }
        else if (INT_Orb == 2)
        {
            INT_Orb = 0;
        }
        PV.RPC("RPC_Orb", RpcTarget.AllBufferedViaServer, INT_Orb);
    }

    /// <summary>
    /// Takes an internal German creature key, marks that creature as possible and swaps the key for
    /// its translated name before adding it to the dropdown. The seasonal creature is matched by
    /// its Kreatur_Name, and only while TR_String_SeasonalCreature has text. A key that matches
    /// nothing is used as the option text unchanged.
    /// </summary>
    public void UpdateGeisterOptionenFunktion(bool Rein, string Typ)
    {
        string language = GameObject.Find("Spracheinstellungen").gameObject.transform.GetComponent<spracheinstellungen>().Sprache;
        if (Typ == "Geist")
        {
            KommtInFrage_Geist = true;
            Typ = TR_String_Geist;
        }
        if (Typ == "Dschinn")
        {
            KommtInFrage_Dschinn = true;
            Typ = TR_String_Dschinn;
        }
        if (Typ == "Nachtmahr")
        {
            KommtInFrage_Nachtmahr = true;
            Typ = TR_String_Nachtmahr;
        }
        if (Typ == "Nonne")
        {
            KommtInFrage_Nonne = true;
            Typ = TR_String_Nonne;
        }
        if (Typ == "Dämon")
        {
            KommtInFrage_Dämon = true;
            Typ = TR_String_Dämon;
        }
        if (Typ == "Poltergeist")
        {
            KommtInFrage_Poltergeist = true;
            Typ = TR_String_Poltergeist;
        }
        if (Typ == "Wiedergänger")
        {
            KommtInFrage_Wiedergänger = true;
            Typ = TR_String_Wiedergänger;
        }
        if (Typ == "Shojo")
        {
            KommtInFrage_Shojo = true;
            Typ = TR_String_Shojo;
        }
        if (Typ == "Yuki Onna")
        {
            KommtInFrage_YukiOnna = true;
            Typ = TR_String_YukiOnna;
        }
        if (Typ == "Banshee")
        {
            KommtInFrage_Banshee = true;
            Typ = TR_String_Banshee;
        }
        if (Typ == "Buruburu")
        {
            KommtInFrage_Buruburu = true;
            Typ = TR_String_Buruburu;
        }
        if (Typ == "Domowoj")
        {
            KommtInFrage_Domowoj = true;
            Typ = TR_String_Domowoj;
        }
        if (Typ == "Baba Yaga")
        {
            KommtInFrage_BabaYaga = true;
            Typ = TR_String_BabaYaga;
        }
        if (Typ == "Drak")
        {
            KommtInFrage_Drak = true;
            Typ = TR_String_Drak;
        }
        if (Typ == "Phantom")
        {
            KommtInFrage_Phantom = true;
            Typ = TR_String_Phantom;
        }
        if (Typ == "Formwandler")
        {
            KommtInFrage_Formwandler = true;
            Typ = TR_String_Formwandler;
        }
        if (Typ == "Arachne")
        {
            KommtInFrage_Arachne = true;
            Typ = TR_String_Arachne;
        }
        if (Typ == "Ghul")
        {
            KommtInFrage_Ghul = true;
            Typ = TR_String_Ghul;
        }
        if (Typ == "Sirene")
        {
            KommtInFrage_Sirene = true;
            Typ = TR_String_Sirene;
        }
        if (Typ == "Gargoyle")
        {
            KommtInFrage_Gargoyle = true;
            Typ = TR_String_Gargoyle;
        }
        if (Typ == "Wendigo")
        {
            KommtInFrage_Wendigo = true;
            Typ = TR_String_Wendigo;
        }
        if (Typ == "Werwolf")
        {
            KommtInFrage_Werwolf = true;
            Typ = TR_String_Werwolf;
        }
        // The inner TR_ test repeats the outer one, so for a match Typ always becomes the
        // translated seasonal name.
        if (TR_String_SeasonalCreature != "")
        {
            if (transform.GetComponent<SeasonalCreature>().Kreatur_Name != "")
            {
                if (Typ == transform.GetComponent<SeasonalCreature>().Kreatur_Name)
                {
                    KommtInFrage_SeasonalCreature = true;
                    if (TR_String_SeasonalCreature != "")
                    {
                        Typ = TR_String_SeasonalCreature;
                    }
                }
            }
        }

        // Only when Rein is set: the option is skipped if any existing option text contains Typ,
        // so repeated calls add a name once, and an empty Typ is never added.
        if (Rein)
        {
            if (Typ != "")
            {
                if (AuswahlGeist.transform.GetComponent<Dropdown>().options.FindAll(option => option.text.IndexOf(Typ) >= 0).Count <= 0)
                {
                    AuswahlGeist.transform.GetComponent<Dropdown>().options.Add(new Dropdown.OptionData { text = Typ });
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the dropdown from scratch, resets the selection to not selected across the room,
    /// then tests each creature in a fixed order that becomes the option order. Each creature has
    /// two tests: the first lists found evidence that rules it out, the second lists struck
    /// evidence (value 2) that rules it out, together with its ignore flag.
    /// </summary>
    public void UpdateGeisterNachBeweisen()
    {
        AuswahlGeist.transform.GetComponent<Dropdown>().options.Clear();

        AuswahlGeist.transform.GetComponent<Dropdown>().options.Add(new Dropdown.OptionData { text = TR_not_selected });

        // Selecting index 0 before SetzeGewähltenGeist runs matters, because that method reads
        // options[value] and the list now has only the not-selected entry.
        AuswahlGeist.transform.GetComponent<Dropdown>().value = 0;
        GewählterGeist = TR_not_selected;
        SetzeGewähltenGeist();

        // Resends the not-selected choice with dropdown index 0. rpcint is the key whose name
        // equals TR_not_selected, which is 0 when the dictionary was filled by CreateDropDownLoop;
        // every client that runs this sends its own copy.
        if (PhotonNetwork.InRoom)
        {
            int rpcint = 0;
            foreach (int key in AlleKreaturen_String.Keys)
            {
                if (AlleKreaturen_String[key] == GewählterGeist)
                {
                    rpcint = key;
                }
            }
            PV.RPC("RPC_WähleGeist", RpcTarget.AllBufferedViaServer, rpcint, 0);
        }

        // Kreatur //
        if (Minus == false && BMelder == false && Fingerprint == false)
        {
            // Example for the Geist entry: INT_Temp at 2 fails this test and removes it, while
            // found Minus, BMelder or Fingerprint already fails the outer one.
            if (INT_EMF != 2 && INT_EMF5 != 2 && INT_Temp != 2 && INT_Ghostbox != 2 && INT_Orb != 2 && Igno_Geist == false)
            {
                UpdateGeisterOptionenFunktion(true, "Geist");
            }
            else
            {
                KommtInFrage_Geist = false;
            }
        }
        else
        {
            KommtInFrage_Geist = false;
        }

        // Dschinn //
        if (EMF == false && Ghostbox == false && Fingerprint == false && Orb == false)
        {
            if (INT_Temp != 2 && INT_Minus != 2 && INT_BMelder != 2 && Igno_Dschinn == false)
            {
                UpdateGeisterOptionenFunktion(true, "Dschinn");
            }
            else
            {
                KommtInFrage_Dschinn = false;
            }
        }
        else
        {
            KommtInFrage_Dschinn = false;
        }

        // Nonne //
        if (BMelder == false && EMF5 == false && Ghostbox == false && Fingerprint == false && Orb == false)
        {
            if (INT_EMF != 2 && INT_Temp != 2 && INT_Minus != 2 && Igno_Nonne == false)
            {
                UpdateGeisterOptionenFunktion(true, "Nonne");
            }
            else
            {
                KommtInFrage_Nonne = false;
            }
        }
        else
        {
            KommtInFrage_Nonne = false;
        }

        // Dämon //
        if (BMelder == false && Fingerprint == false && Orb == false)
        {
            if (INT_EMF != 2 && INT_EMF5 != 2 && INT_Temp != 2 && INT_Minus != 2 && INT_Ghostbox != 2 && Igno_Dämon == false)
            {
                UpdateGeisterOptionenFunktion(true, "Dämon");
            }
            else
            {
                KommtInFrage_Dämon = false;
            }
        }
        else
        {
            KommtInFrage_Dämon = false;
        }

        // Nachtmahr //
        if (BMelder == false && Ghostbox == false && Orb == false)
        {
            if (INT_EMF != 2 && INT_EMF5 != 2 && INT_Temp != 2 && INT_Minus != 2 && INT_Fingerprint != 2 && Igno_Nachtmahr == false)
            {
                UpdateGeisterOptionenFunktion(true, "Nachtmahr");
            }
            else
            {
                KommtInFrage_Nachtmahr = false;
            }
        }
        else
        {
            KommtInFrage_Nachtmahr = false;
        }

        // Poltergeist //
        if (Temp == false)
        {
            // Only found Temp fails Poltergeist's outer test. With INT_Temp at 1 the same outer
            // test also removes Yuki Onna, Domowoj, Drak, Formwandler and Sirene further down.
            if (INT_EMF != 2 && INT_EMF5 != 2 && INT_BMelder != 2 && INT_Ghostbox != 2 && INT_Orb != 2 && INT_Fingerprint != 2 && Igno_Poltergeist == false)
            {
                UpdateGeisterOptionenFunktion(true, "Poltergeist");
            }
            else
            {
                KommtInFrage_Poltergeist = false;
            }
        }
        else
        {
            KommtInFrage_Poltergeist = false;
        }

        // Wiedergänger //
        if (EMF == false && Fingerprint == false)
        {
            if (INT_Temp != 2 && INT_Minus != 2 && INT_BMelder != 2 && INT_Ghostbox != 2 && INT_Orb != 2 && Igno_Wiedergänger == false)
            {
                UpdateGeisterOptionenFunktion(true, "Wiedergänger");
            }
            else
            {
                KommtInFrage_Wiedergänger = false;
            }
        }
        else
        {
            KommtInFrage_Wiedergänger = false;
        }

        // Buruburu //
        if (EMF5 == false && BMelder == false)
        {
            if (INT_EMF != 2 && INT_Temp != 2 && INT_Minus != 2 && INT_Orb != 2 && INT_Fingerprint != 2 && INT_Ghostbox != 2 && Igno_Buruburu == false)
            {
                UpdateGeisterOptionenFunktion(true, "Buruburu");
            }
            else
            {
                KommtInFrage_Buruburu = false;
            }
        }
        else
        {
            KommtInFrage_Buruburu = false;
        }

        // Shojo //
        if (EMF == false && Minus == false && Ghostbox == false && Orb == false)
        {
            if (INT_Temp != 2 && INT_BMelder != 2 && INT_Fingerprint != 2 && Igno_Shojo == false)
            {
                UpdateGeisterOptionenFunktion(true, "Shojo");
            }
            else
            {
                KommtInFrage_Shojo = false;
            }
        }
        else
        {
            KommtInFrage_Shojo = false;
        }

        // Yuki Onna //
        if (Temp == false && BMelder == false && Ghostbox == false && Orb == false && Fingerprint == false)
        {
            if (INT_EMF != 2 && INT_EMF5 != 2 && Igno_YukiOnna == false)
            {
                UpdateGeisterOptionenFunktion(true, "Yuki Onna");
            }
            else
            {
                KommtInFrage_YukiOnna = false;
            }
        }
        else
        {
            KommtInFrage_YukiOnna = false;
        }

        // Banshee //
        if (EMF5 == false && Minus == false && BMelder == false && Ghostbox == false && Fingerprint == false)
        {
            if (INT_EMF != 2 && INT_Temp != 2 && INT_Orb != 2 && Igno_Banshee == false)
            {
                UpdateGeisterOptionenFunktion(true, "Banshee");
            }
            else
            {
                KommtInFrage_Banshee = false;
            }
        }
        else
        {
            KommtInFrage_Banshee = false;
        }

        // Domowoj //
        if (EMF5 == false && Temp == false && Minus == false && Ghostbox == false && Fingerprint == false && Orb == false)
        {
            if (INT_EMF != 2 && INT_BMelder != 2 && Igno_Domowoj == false)
            {
                UpdateGeisterOptionenFunktion(true, "Domowoj");
            }
            else
            {
                KommtInFrage_Domowoj = false;
            }
        }
        else
        {
            KommtInFrage_Domowoj = false;
        }

        // Baba Yaga //
        if (EMF == false && EMF5 == false && Minus == false && BMelder == false && Ghostbox == false)
        {
            if (INT_Temp != 2 && INT_Fingerprint != 2 && INT_Orb != 2 && Igno_BabaYaga == false)
            {
                UpdateGeisterOptionenFunktion(true, "Baba Yaga");
            }
            else
            {
                KommtInFrage_BabaYaga = false;
            }
        }
        else
        {
            KommtInFrage_BabaYaga = false;
        }

        // Drak //
        if (EMF == false && EMF5 == false && Temp == false && Minus == false && Orb == false)
        {
            if (INT_BMelder != 2 && INT_Fingerprint != 2 && INT_Ghostbox != 2 && Igno_Drak == false)
            {
                UpdateGeisterOptionenFunktion(true, "Drak");
            }
            else
            {
                KommtInFrage_Drak = false;
            }
        }
        else
        {
            KommtInFrage_Drak = false;
        }

        // Phantom //
        if (EMF == false && EMF5 == false && Minus == false && BMelder == false && Fingerprint == false)
        {
            if (INT_Temp != 2 && INT_Orb != 2 && INT_Ghostbox != 2 && Igno_Phantom == false)
            {
                UpdateGeisterOptionenFunktion(true, "Phantom");
            }
            else
            {
                KommtInFrage_Phantom = false;
            }
        }
        else
        {
            KommtInFrage_Phantom = false;
        }

        // Formwandler //
        if (EMF == false && EMF5 == false && Temp == false && Minus == false && Ghostbox == false && Orb == false)
        {
            if (INT_BMelder != 2 && INT_Fingerprint != 2 && Igno_Formwandler == false)
            {
                UpdateGeisterOptionenFunktion(true, "Formwandler");
            }
            else
            {
                KommtInFrage_Formwandler = false;
            }
        }
        else
        {
            KommtInFrage_Formwandler = false;
        }

        // Arachne //
        if (EMF5 == false && Minus == false && BMelder == false && Ghostbox == false && Orb == false && Fingerprint == false)
        {
            if (INT_EMF != 2 && INT_Temp != 2 && Igno_Arachne == false)
            {
                UpdateGeisterOptionenFunktion(true, "Arachne");
            }
            else
            {
                KommtInFrage_Arachne = false;
            }
        }
        else
        {
            KommtInFrage_Arachne = false;
        }

        // Ghul //
        if (EMF == false && EMF5 == false && Minus == false && Ghostbox == false && Orb == false)
        {
            if (INT_BMelder != 2 && INT_Temp != 2 && INT_Fingerprint != 2 && Igno_Ghul == false)
            {
                UpdateGeisterOptionenFunktion(true, "Ghul");
            }
            else
            {
                KommtInFrage_Ghul = false;
            }
        }
        else
        {
            KommtInFrage_Ghul = false;
        }

        // SeasonalCreature //

        if (transform.GetComponent<SeasonalCreature>().Kreatur_Name != "")
        {
            if (TR_String_SeasonalCreature != "")//TR_String_SeasonalCreature = Übersetzung vom Namen
            {
                // Tested only while the creature exists and its translated name is set; while the
                // translation is still empty, its flag keeps the value it had before.
                if (EMF == false && EMF5 == false && Ghostbox == false && Orb == false)
                {
                    if (INT_BMelder != 2 && INT_Temp != 2 && INT_Minus != 2 && INT_Fingerprint != 2 && Igno_SeasonalCreature == false)
                    {
                        // Passes Kreatur_Name, which UpdateGeisterOptionenFunktion matches and
                        // swaps for TR_String_SeasonalCreature.
                        UpdateGeisterOptionenFunktion(
                            true, transform.GetComponent<SeasonalCreature>().Kreatur_Name);
                    }
                    else
                    {
                        KommtInFrage_SeasonalCreature = false;
                    }
                }
                else
                {
                    KommtInFrage_SeasonalCreature = false;
                }
            }
        }
        else
        {
            if (KommtInFrage_SeasonalCreature)
            {
                KommtInFrage_SeasonalCreature = false;
            }
        }

        // Sirene //
        if (EMF == false && EMF5 == false && Temp == false && Minus == false && Orb == false)
        {
            // Sirene uses the same found and struck evidence as Drak, so the two always drop out
            // together unless one of them is ignored.
            if (INT_BMelder != 2 && INT_Ghostbox != 2 && INT_Fingerprint != 2 && Igno_Sirene == false)
            {
                UpdateGeisterOptionenFunktion(true, "Sirene");
            }
            else
            {
                KommtInFrage_Sirene = false;
            }
        }
        else
        {
            KommtInFrage_Sirene = false;
        }

        // Gargoyle //
        if (EMF5 == false && Orb == false && Ghostbox == false && Orb == false && Fingerprint == false && BMelder == false)
        {
            if (INT_EMF != 2 && INT_Temp != 2 && INT_Minus != 2 && Igno_Gargoyle == false)
            {
                UpdateGeisterOptionenFunktion(true, "Gargoyle");
            }
            else
            {
                KommtInFrage_Gargoyle = false;
            }
        }
        else
        {
            KommtInFrage_Gargoyle = false;
        }

        // Wendigo //
        if (EMF == false && EMF5 == false && Minus == false && Orb == false && Ghostbox == false && Orb == false)
        {
            // Wendigo, Werwolf and Ghul check the same found and struck evidence, so only their
            // ignore flags can separate them in the list.
            if (INT_BMelder != 2 && INT_Temp != 2 && INT_Fingerprint != 2 && Igno_Wendigo == false)
            {
                UpdateGeisterOptionenFunktion(true, "Wendigo");
            }
            else
            {
                KommtInFrage_Wendigo = false;
            }
        }
        else
        {
            KommtInFrage_Wendigo = false;
        }

        // Werwolf //
        if (EMF == false && EMF5 == false && Minus == false && Orb == false && Ghostbox == false && Orb == false)
        {
            if (INT_Temp != 2 && INT_Fingerprint != 2 && INT_BMelder != 2 && Igno_Werwolf == false)
            {
                UpdateGeisterOptionenFunktion(true, "Werwolf");
            }
            else
            {
                KommtInFrage_Werwolf = false;
            }
        }
        else
        {
            KommtInFrage_Werwolf = false;
        }
    }

    /// <summary>
    /// Reads the selected option's text and searches the dictionary by value for its ID. If no
    /// entry matches, 0 is sent; if several match, the last one met while enumerating wins. The
    /// dropdown needs an option at its current value, or the list indexer throws. The RPC is sent
    /// only while in a room.
    /// </summary>
    public void SetzeGewähltenGeist()
    {
        GewählterGeist = AuswahlGeist.transform.GetComponent<Dropdown>().
            options[AuswahlGeist.transform.GetComponent<Dropdown>().value].text;

        int rpcint = 0;
        foreach (int key in AlleKreaturen_String.Keys)
        {
            if (AlleKreaturen_String[key] == GewählterGeist)
            {
                rpcint = key;
            }
        }

        if (PhotonNetwork.InRoom)
        {
            PV.RPC("RPC_WähleGeist", RpcTarget.AllBufferedViaServer, rpcint, AuswahlGeist.transform.GetComponent<Dropdown>().value);
        }
    }

    /// <summary>
    /// Broadcasts a count for one of the five name slots, buffered for later joiners.
    /// </summary>
    public void NamenAnzahlSenden_ZumRPC(int AnzahlNr, int GrabNummerNr)
    {
        PV.RPC("RPC_NamenAnzahlSenden", RpcTarget.AllBufferedViaServer, AnzahlNr, GrabNummerNr);
    }

    /// <summary>
    /// Slot numbers outside 1 to 5 are ignored, and only the Plus counters receive the value.
    /// </summary>
    [PunRPC]
    public void RPC_NamenAnzahlSenden(int AnzahlNr, int GrabNummerNr)
    {
        if (GrabNummerNr == 1)
        {
            Namen_Anzahl_Plus_1.transform.GetComponent<ButtonNameBuch>().AnzahlAnpassenServerZuKlient(AnzahlNr);
        }
        if (GrabNummerNr == 2)
        {
            Namen_Anzahl_Plus_2.transform.GetComponent<ButtonNameBuch>().AnzahlAnpassenServerZuKlient(AnzahlNr);
        }
        if (GrabNummerNr == 3)
        {
            Namen_Anzahl_Plus_3.transform.GetComponent<ButtonNameBuch>().AnzahlAnpassenServerZuKlient(AnzahlNr);
        }
        if (GrabNummerNr == 4)
        {
            Namen_Anzahl_Plus_4.transform.GetComponent<ButtonNameBuch>().AnzahlAnpassenServerZuKlient(AnzahlNr);
        }
        if (GrabNummerNr == 5)
        {
            Namen_Anzahl_Plus_5.transform.GetComponent<ButtonNameBuch>().AnzahlAnpassenServerZuKlient(AnzahlNr);
        }
    }

    /// <summary>
    /// Applies a selection on every client. It sets the dropdown index, takes the name from the
    /// dictionary when the ID is known and keeps the previous name otherwise, passes the name and
    /// ID to the progress object if there is one, then refreshes the Beweise page. ID 0 with index
    /// 0 is how UpdateGeisterNachBeweisen clears the choice.
    /// </summary>
    [PunRPC]
    public void RPC_WähleGeist(int RPC_GeistNummer, int RPC_Value)
    {
        AuswahlGeist.transform.GetComponent<Dropdown>().value = RPC_Value;

        if (AlleKreaturen_String.ContainsKey(RPC_GeistNummer))
        {
            GewählterGeist = AlleKreaturen_String[RPC_GeistNummer];
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Typ = GewählterGeist;
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Typ_Int = RPC_GeistNummer;
            Debug.Log("Fazit Fortschritt: Spieler_Typ_Int geändert auf " + RPC_GeistNummer.ToString());
        }

        BeweiseObj.transform.GetComponent<Beweise>().GeistAufSeiteAnpassen();
    }

    /// <summary>
    /// Broadcasts an ignore change. The handler expects an internal German key such as "Baba Yaga",
    /// or the literal "SeasonalCreature", not a translated name.
    /// </summary>
    public void Igno_Kreatur(string Kreatur, bool BOOL)
    {
        PV.RPC("RPC_Igno_Kreatur", RpcTarget.AllBufferedViaServer, Kreatur, BOOL);
    }

    /// <summary>
    /// An unknown name sets no flag but still rebuilds the candidate list.
    /// </summary>
    [PunRPC]
    public void RPC_Igno_Kreatur(string Kreatur, bool BOOL)
    {
        if (Kreatur == "Geist")
        {
            Igno_Geist = BOOL;
        }
        if (Kreatur == "Dschinn")
        {
            Igno_Dschinn = BOOL;
        }
        if (Kreatur == "Nonne")
        {
            Igno_Nonne = BOOL;
        }
        if (Kreatur == "Dämon")
        {
            Igno_Dämon = BOOL;
        }
        if (Kreatur == "Nachtmahr")
        {
            Igno_Nachtmahr = BOOL;
        }
        if (Kreatur == "Poltergeist")
        {
            Igno_Poltergeist = BOOL;
        }
        if (Kreatur == "Wiedergänger")
        {
            Igno_Wiedergänger = BOOL;
        }
        if (Kreatur == "Buruburu")
        {
            Igno_Buruburu = BOOL;
        }
        if (Kreatur == "Shojo")
        {
            Igno_Shojo = BOOL;
        }
        if (Kreatur == "Yuki Onna")
        {
            Igno_YukiOnna = BOOL;
        }
        if (Kreatur == "Banshee")
        {
            Igno_Banshee = BOOL;
        }
        if (Kreatur == "Domowoj")
        {
            Igno_Domowoj = BOOL;
        }
        if (Kreatur == "Baba Yaga")
        {
            Igno_BabaYaga = BOOL;
        }
        if (Kreatur == "Drak")
        {
            Igno_Drak = BOOL;
        }
        if (Kreatur == "Phantom")
        {
            Igno_Phantom = BOOL;
        }
        if (Kreatur == "Formwandler")
        {
            Igno_Formwandler = BOOL;
        }
        if (Kreatur == "Arachne")
        {
            Igno_Arachne = BOOL;
        }
        if (Kreatur == "Ghul")
        {
            Igno_Ghul = BOOL;
        }
        if (Kreatur == "SeasonalCreature")
        {
            Igno_SeasonalCreature = BOOL;
        }
        if (Kreatur == "Sirene")
        {
            Igno_Sirene = BOOL;
        }
        if (Kreatur == "Gargoyle")
        {
            Igno_Gargoyle = BOOL;
        }
        if (Kreatur == "Wendigo")
        {
            Igno_Wendigo = BOOL;
        }
        if (Kreatur == "Werwolf")
        {
            Igno_Werwolf = BOOL;
        }
        UpdateGeisterNachBeweisen();
    }

    /// <summary>
    /// The last message received wins; the notes field is overwritten, not merged.
    /// </summary>
    [PunRPC]
    public void RPC_Notizen(string RPC_Text)
    {
        TextNotes = RPC_Text;
        Notes.text = TextNotes;
    }

    /// <summary>
    /// Stores the EMF value, derives the bool, updates the progress object and rebuilds the
    /// candidates. Striking EMF (2) while EMF5 is found (1) broadcasts EMF5 = 0, which keeps the
    /// rule from RPC_EMF5 that found EMF5 comes with found EMF.
    /// </summary>
    [PunRPC]
    public void RPC_EMF(int RPC_Bool)
    {
        INT_EMF = RPC_Bool;
        if (INT_EMF == 1)
        {
            EMF = true;
        }
        else
        {
            EMF = false;
            if (INT_EMF == 2 && INT_EMF5 == 1)
            {
                // Every client that runs this handler sends this follow-up, so it can arrive once
                // per client; each copy sets the same value.
                PV.RPC("RPC_EMF5", RpcTarget.AllBufferedViaServer, 0);
            }
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_EMF = EMF;
        }

        // Rebuilding here also sets the dropdown selection back to not selected on every client.
        UpdateGeisterNachBeweisen();
    }

    /// <summary>
    /// Marking EMF5 found also broadcasts EMF = 1 unless EMF is already found. Example: INT_EMF at
    /// 2 and an incoming EMF5 of 1 end with INT_EMF at 1, and RPC_EMF then sees 1 and leaves EMF5
    /// alone.
    /// </summary>
    [PunRPC]
    public void RPC_EMF5(int RPC_Bool)
    {
        INT_EMF5 = RPC_Bool;
        if (INT_EMF5 == 1)
        {
            EMF5 = true;
            if (INT_EMF != 1)
            {
                PV.RPC("RPC_EMF", RpcTarget.AllBufferedViaServer, 1);
            }
        }
        else
        {
            EMF5 = false;
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_EMF5 = EMF5;
        }

        UpdateGeisterNachBeweisen();
    }

    /// <summary>
    /// Same coupling as EMF and EMF5: striking Temp (2) while Minus is found (1) broadcasts Minus =
    /// 0.
    /// </summary>
    [PunRPC]
    public void RPC_Temp(int RPC_Bool)
    {
        INT_Temp = RPC_Bool;
        if (INT_Temp == 1)
        {
            Temp = true;
        }
        else
        {
            Temp = false;
            if (INT_Temp == 2 && INT_Minus == 1)
            {
                PV.RPC("RPC_Minus", RpcTarget.AllBufferedViaServer, 0);
            }
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Temp = Temp;
        }

        UpdateGeisterNachBeweisen();
    }

    /// <summary>
    /// Marking Minus found also broadcasts Temp = 1 unless Temp is already found, the counterpart
    /// of the rule in RPC_Temp.
    /// </summary>
    [PunRPC]
    public void RPC_Minus(int RPC_Bool)
    {
        INT_Minus = RPC_Bool;
        if (INT_Minus == 1)
        {
            Minus = true;
            if (INT_Temp != 1)
            {
                PV.RPC("RPC_Temp", RpcTarget.AllBufferedViaServer, 1);
            }
        }
        else
        {
            Minus = false;
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Minus = Minus;
        }

        UpdateGeisterNachBeweisen();
    }

    /// <summary>
    /// BMelder, Ghostbox, Fingerprint and Orb have no coupling: each handler stores the value, sets
    /// the bool only for 1, updates the progress object and rebuilds the candidates.
    /// </summary>
    [PunRPC]
    public void RPC_BMelder(int RPC_Bool)
    {
        INT_BMelder = RPC_Bool;
        if (INT_BMelder == 1)
        {
            BMelder = true;
        }
        else
        {
            BMelder = false;
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_BMelder = BMelder;
        }

        UpdateGeisterNachBeweisen();
    }

    [PunRPC]
    public void RPC_Ghostbox(int RPC_Bool)
    {
        INT_Ghostbox = RPC_Bool;
        if (INT_Ghostbox == 1)
        {
            Ghostbox = true;
        }
        else
        {
            Ghostbox = false;
        }

        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Ghostbox = Ghostbox;
        }

        UpdateGeisterNachBeweisen();
    }

    [PunRPC]
    public void RPC_Fingerprint(int RPC_Bool)
    {
        INT_Fingerprint = RPC_Bool;
        if (INT_Fingerprint == 1)
        {
            Fingerprint = true;
        }
        else
        {
            Fingerprint = false;
        }
        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Fingerprint = Fingerprint;
        }

        UpdateGeisterNachBeweisen();
    }

    [PunRPC]
    public void RPC_Orb(int RPC_Bool)
    {
        INT_Orb = RPC_Bool;
        if (INT_Orb == 1)
        {
            Orb = true;
        }
        else
        {
            Orb = false;
        }
        if (GameObject.Find("Fortschritt") != null)
        {
            GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().Spieler_Orb = Orb;
        }

        UpdateGeisterNachBeweisen();
    }
}
