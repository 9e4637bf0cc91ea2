/*
 * Loads saved progress through DataToSave and writes it into a stats screen. That screen shows
 * total XP and a level derived from it, a value capped at 30 for each creature (as text and as a
 * slider), kill counts, an event string, and a list of creatures whose value has reached 30.
 * OnEnable is the main path: it starts two staggered coroutines that pass source names to the
 * deepl_integration component on this GameObject, loads and displays everything at once, and
 * copies the built list into DE_Text on ExperteFuer_Obj. UpdateExpertenListe reads the _TR name
 * fields, so it runs once synchronously and again when each coroutine finishes sending its
 * requests. StatsAnpassenFunktionButton repeats the loading with "n / 10" and "x/ 1350" formats,
 * but starts no translations and leaves the sliders and event text alone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using UnityEngine.UI;
using Photon.Realtime;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// MonoBehaviour that needs a deepl_integration component on its own GameObject, because both
/// coroutines fetch it with GetComponent on this transform; without it, the first request line
/// throws a NullReferenceException. Every GameObject field used as a label must carry a
/// UnityEngine.UI Text component, since each write goes through GetComponent&lt;Text&gt;().
/// </summary>
public class Stats : MonoBehaviour
{
    /// <summary>
    /// Label that receives the level computed from xpgeladen: OnEnable writes a bare number, and
    /// StatsAnpassenFunktionButton writes the "n / 10" form.
    /// </summary>
    public GameObject Level_Text;
    /// <summary>
    /// XP parsed from the "XP" entry on every load. StatsAnpassenFunktionButton lowers it to 1350
    /// after choosing the level, so the field can hold the capped value until the next load;
    /// OnEnable keeps the raw number.
    /// </summary>
    public int xpgeladen;

    /// <summary>
    /// Labels for per-creature kill counts. They get the stored string as it is, with no int.Parse,
    /// so a non-numeric saved value is shown instead of raising an exception.
    /// </summary>
    public GameObject Kill_Demon;
    public GameObject Kill_Geist;
    public GameObject Kill_Dschinn;
    public GameObject Kill_Nonne;
    public GameObject Kill_Nachtmahr;
    public GameObject Kill_Poltergeist;
    public GameObject Kill_Wiedergaenger;
    public GameObject Kill_Shojo;
    public GameObject Kill_YukiOnna;
    public GameObject Kill_Banshee;
    public GameObject Kill_Buruburu;
    public GameObject Kill_Domowoj;
    public GameObject Kill_BabaYaga;
    public GameObject Kill_Drak;
    public GameObject Kill_Phantom;
    public GameObject Kill_Formwandler;
    public GameObject Kill_Arachne;
    public GameObject Kill_Ghul;
    public GameObject Kill_Sirene;
    public GameObject Kill_Gargoyle;
    public GameObject Kill_Wendigo;
    public GameObject Kill_Werwolf;

    /// <summary>
    /// Labels that show each creature's value as "n / 30", paired one to one with the
    /// Stufe_Experte_ field of the same suffix.
    /// </summary>
    public GameObject Obj_Experte_Demon;
    public GameObject Obj_Experte_Geist;
    public GameObject Obj_Experte_Dschinn;
    public GameObject Obj_Experte_Nonne;
    public GameObject Obj_Experte_Nachtmahr;
    public GameObject Obj_Experte_Poltergeist;
    public GameObject Obj_Experte_Wiedergaenger;
    public GameObject Obj_Experte_Shojo;
    public GameObject Obj_Experte_YukiOnna;
    public GameObject Obj_Experte_Banshee;
    public GameObject Obj_Experte_Buruburu;
    public GameObject Obj_Experte_Domowoj;
    public GameObject Obj_Experte_BabaYaga;
    public GameObject Obj_Experte_Drak;
    public GameObject Obj_Experte_Phantom;
    public GameObject Obj_Experte_Formwandler;
    public GameObject Obj_Experte_Arachne;
    public GameObject Obj_Experte_Ghul;
    public GameObject Obj_Experte_Sirene;
    public GameObject Obj_Experte_Gargoyle;
    public GameObject Obj_Experte_Wendigo;
    public GameObject Obj_Experte_Werwolf;

    /// <summary>
    /// Progress bars set from the same values, and only in OnEnable. The group counts as present or
    /// absent as a whole, because only Slider_Experte_Demon is null-checked before all 22 are
    /// written.
    /// </summary>
    public Slider Slider_Experte_Demon;
    public Slider Slider_Experte_Geist;
    public Slider Slider_Experte_Dschinn;
    public Slider Slider_Experte_Nonne;
    public Slider Slider_Experte_Nachtmahr;
    public Slider Slider_Experte_Poltergeist;
    public Slider Slider_Experte_Wiedergaenger;
    public Slider Slider_Experte_Shojo;
    public Slider Slider_Experte_YukiOnna;
    public Slider Slider_Experte_Banshee;
    public Slider Slider_Experte_Buruburu;
    public Slider Slider_Experte_Domowoj;
    public Slider Slider_Experte_BabaYaga;
    public Slider Slider_Experte_Drak;
    public Slider Slider_Experte_Phantom;
    public Slider Slider_Experte_Formwandler;
    public Slider Slider_Experte_Arachne;
    public Slider Slider_Experte_Ghul;
    public Slider Slider_Experte_Sirene;
    public Slider Slider_Experte_Gargoyle;
    public Slider Slider_Experte_Wendigo;
    public Slider Slider_Experte_Werwolf;


    /// <summary>
    /// Label that shows the "EventStats" string loaded in OnEnable.
    /// </summary>
    public GameObject EventStats;
    /// <summary>
    /// Copy of the last loaded "EventStats" string; Load is given an empty default, so the field is
    /// empty when nothing comes back for that key.
    /// </summary>
    public string EventStats_Events;

    /// <summary>
    /// Source names passed to deepl_integration by TranslateCreatureNames, with index 0 for NICHTS
    /// and 1 to 22 in declaration order from Demon to Werwolf. This class never shows them
    /// directly.
    /// </summary>
    public string Bezeichnung_Experte_NICHTS;
    public string Bezeichnung_Experte_Demon;
    public string Bezeichnung_Experte_Geist;
    public string Bezeichnung_Experte_Dschinn;
    public string Bezeichnung_Experte_Nonne;
    public string Bezeichnung_Experte_Nachtmahr;
    public string Bezeichnung_Experte_Poltergeist;
    public string Bezeichnung_Experte_Wiedergaenger;
    public string Bezeichnung_Experte_Shojo;
    public string Bezeichnung_Experte_YukiOnna;
    public string Bezeichnung_Experte_Banshee;
    public string Bezeichnung_Experte_Buruburu;
    public string Bezeichnung_Experte_Domowoj;
    public string Bezeichnung_Experte_BabaYaga;
    public string Bezeichnung_Experte_Drak;
    public string Bezeichnung_Experte_Phantom;
    public string Bezeichnung_Experte_Formwandler;
    public string Bezeichnung_Experte_Arachne;
    public string Bezeichnung_Experte_Ghul;
    public string Bezeichnung_Experte_Sirene;
    public string Bezeichnung_Experte_Gargoyle;
    public string Bezeichnung_Experte_Wendigo;
    public string Bezeichnung_Experte_Werwolf;


    /// <summary>
    /// Display names used by UpdateExpertenListe, KreaturIntToString and RolleIntoString. This
    /// class only reads them, so they are set in the Inspector or from outside the class; while one
    /// is null it concatenates as nothing.
    /// </summary>
    public string Bezeichnung_Experte_NICHTS_TR;
    public string Bezeichnung_Experte_Demon_TR;
    public string Bezeichnung_Experte_Geist_TR;
    public string Bezeichnung_Experte_Dschinn_TR;
    public string Bezeichnung_Experte_Nonne_TR;
    public string Bezeichnung_Experte_Nachtmahr_TR;
    public string Bezeichnung_Experte_Poltergeist_TR;
    public string Bezeichnung_Experte_Wiedergaenger_TR;
    public string Bezeichnung_Experte_Shojo_TR;
    public string Bezeichnung_Experte_YukiOnna_TR;
    public string Bezeichnung_Experte_Banshee_TR;
    public string Bezeichnung_Experte_Buruburu_TR;
    public string Bezeichnung_Experte_Domowoj_TR;
    public string Bezeichnung_Experte_BabaYaga_TR;
    public string Bezeichnung_Experte_Drak_TR;
    public string Bezeichnung_Experte_Phantom_TR;
    public string Bezeichnung_Experte_Formwandler_TR;
    public string Bezeichnung_Experte_Arachne_TR;
    public string Bezeichnung_Experte_Ghul_TR;
    public string Bezeichnung_Experte_Sirene_TR;
    public string Bezeichnung_Experte_Gargoyle_TR;
    public string Bezeichnung_Experte_Wendigo_TR;
    public string Bezeichnung_Experte_Werwolf_TR;

    /// <summary>
    /// Per-creature values loaded from "Experte_&lt;name&gt;" keys and capped at 30. Only the upper
    /// bound is enforced, so a stored negative stays negative. Because of the cap, the &gt;= 30
    /// test in UpdateExpertenListe is met only by exactly 30.
    /// </summary>
    public int Stufe_Experte_Demon;
    public int Stufe_Experte_Geist;
    public int Stufe_Experte_Dschinn;
    public int Stufe_Experte_Nonne;
    public int Stufe_Experte_Nachtmahr;
    public int Stufe_Experte_Poltergeist;
    public int Stufe_Experte_Wiedergaenger;
    public int Stufe_Experte_Shojo;
    public int Stufe_Experte_YukiOnna;
    public int Stufe_Experte_Banshee;
    public int Stufe_Experte_Buruburu;
    public int Stufe_Experte_Domowoj;
    public int Stufe_Experte_BabaYaga;
    public int Stufe_Experte_Drak;
    public int Stufe_Experte_Phantom;
    public int Stufe_Experte_Formwandler;
    public int Stufe_Experte_Arachne;
    public int Stufe_Experte_Ghul;
    public int Stufe_Experte_Sirene;
    public int Stufe_Experte_Gargoyle;
    public int Stufe_Experte_Wendigo;
    public int Stufe_Experte_Werwolf;

    /// <summary>
    /// Source map names passed to deepl_integration.TranslateMapNames together with the keys
    /// "Haus1" to "Haus11".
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
    /// Display map names returned by MapToString for the keys "Haus1" to "Haus11"; like the other
    /// _TR fields, they are only read here.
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
    /// Display names for the difficulty strings "Rookie", "Hunter" and "Winchester", which
    /// MapToString accepts next to the map keys.
    /// </summary>
    public string Schwierigkeitsstufe_Rookie_TR;
    public string Schwierigkeitsstufe_Hunter_TR;
    public string Schwierigkeitsstufe_Winchester_TR;
    /// <summary>
    /// Display names returned by RolleZuString for codes 1 to 6. TranslateMapNames sends fixed role
    /// titles under the keys "Rolle_1" to "Rolle_6", which use the same numbering.
    /// </summary>
    public string Rolle_1_TR;
    public string Rolle_2_TR;
    public string Rolle_3_TR;
    public string Rolle_4_TR;
    public string Rolle_5_TR;
    public string Rolle_6_TR;

    /// <summary>
    /// Label that holds the newline-separated list built by UpdateExpertenListe. It must also carry
    /// a deepl_integration component, because SetzeExperteFürText writes to that component's
    /// DE_Text.
    /// </summary>
    public GameObject ExperteFuer_Obj;
    /// <summary>
    /// XP label: it shows the raw number after OnEnable and "x/ 1350" after
    /// StatsAnpassenFunktionButton.
    /// </summary>
    public GameObject XP_Text;
    /// <summary>
    /// Object with a FotoVomSpieler component; its FotoAnpassen is called at the end of each load.
    /// </summary>
    public GameObject SpielerFoto;

    /// <summary>
    /// Starts both translation sequences side by side and returns at once; each coroutine later
    /// rebuilds the list on its own.
    /// </summary>
    public void VoidTranslateCreatureNames()
    {
        // Runs for about 2.4 s: 23 requests, each preceded by a 0.1 s wait, plus one more wait
        // before the list rebuild.
        StartCoroutine(TranslateCreatureNames());
        // Runs for about 2.1 s: 20 requests with the same spacing, so its rebuild of the list
        // usually comes shortly before the one from the creature sequence.
        StartCoroutine(TranslateMapNames());

    }

    /// <summary>
    /// Turns a map key or a difficulty name into its display string by exact, case-sensitive
    /// comparison. For example, "Haus10" matches only the tenth branch because == compares whole
    /// strings, and "haus10", null or any unlisted text falls through to "-".
    /// </summary>
    public string MapToString(string STRING)
    {

        if (STRING == "Haus1")
        {
            return Map_Haus1_Name_TR;
        }
        else if (STRING == "Haus2")
        {
            return Map_Haus2_Name_TR;
        }
        else if (STRING == "Haus3")
        {
            return Map_Haus3_Name_TR;
        }
        else if (STRING == "Haus4")
        {
            return Map_Haus4_Name_TR;
        }
        else if (STRING == "Haus5")
        {
            return Map_Haus5_Name_TR;
        }
        else if (STRING == "Haus6")
        {
            return Map_Haus6_Name_TR;
        }
        else if (STRING == "Haus7")
        {
            return Map_Haus7_Name_TR;
        }
        else if (STRING == "Haus8")
        {
            return Map_Haus8_Name_TR;
        }
        else if (STRING == "Haus9")
        {
            return Map_Haus9_Name_TR;
        }
        else if (STRING == "Haus10")
        {
            return Map_Haus10_Name_TR;
        }
        else if (STRING == "Haus11")
        {
            return Map_Haus11_Name_TR;
        }
        else if (STRING == "Rookie")
        {
            return Schwierigkeitsstufe_Rookie_TR;
        }
        else if (STRING == "Hunter")
        {
            return Schwierigkeitsstufe_Hunter_TR;
        }
        else if (STRING == "Winchester")
        {
            return Schwierigkeitsstufe_Winchester_TR;
        }
        // Fallback for any input not listed above, including null.
        return "-";
    }
    /// <summary>
    /// Maps role codes 1 to 6 to Rolle_1_TR through Rolle_6_TR; 0, negatives and anything above 6
    /// return "-".
    /// </summary>
    public string RolleZuString(int INT)
    {

        if (INT == 1)
        {
            return Rolle_1_TR;
        }
        else if (INT == 2)
        {
            return Rolle_2_TR;
        }
        else if (INT == 3)
        {
            return Rolle_3_TR;
        }
        else if (INT == 4)
        {
            return Rolle_4_TR;
        }
        else if (INT == 5)
        {
            return Rolle_5_TR;
        }
        else if (INT == 6)
        {
            return Rolle_6_TR;
        }
        return "-";

    }
    /// <summary>
    /// Maps a sparse set of creature codes to display names. The codes are not consecutive and
    /// follow their own order: 1 gives Geist, 6 gives Demon and 42 gives Werwolf, while 2, 4 or 7
    /// hit no branch. This numbering differs from the 0 to 22 indices of TranslateCreatureNames and
    /// from RolleIntoString, so a caller must use the exact codes listed here.
    /// </summary>
    public string KreaturIntToString(int INT)
    {

        if (INT == 1)
        {
            return Bezeichnung_Experte_Geist_TR;
        }
        else if (INT == 3)
        {
            return Bezeichnung_Experte_Dschinn_TR;
        }

        else if (INT == 5)
        {
            return Bezeichnung_Experte_Nonne_TR;
        }

        else if (INT == 6)
        {
            return Bezeichnung_Experte_Demon_TR;
        }

        else if (INT == 8)
        {
            return Bezeichnung_Experte_Nachtmahr_TR;
        }

        else if (INT == 9)
        {
            return Bezeichnung_Experte_Poltergeist_TR;
        }

        else if (INT == 11)
        {
            return Bezeichnung_Experte_Wiedergaenger_TR;
        }

        else if (INT == 13)
        {
            return Bezeichnung_Experte_Shojo_TR;
        }

        else if (INT == 14)
        {
            return Bezeichnung_Experte_YukiOnna_TR;
        }

        else if (INT == 15)
        {
            return Bezeichnung_Experte_Banshee_TR;
        }

        else if (INT == 17)
        {
            return Bezeichnung_Experte_Buruburu_TR;
        }

        else if (INT == 20)
        {
            return Bezeichnung_Experte_Domowoj_TR;
        }

        else if (INT == 22)
        {
            return Bezeichnung_Experte_BabaYaga_TR;
        }

        else if (INT == 24)
        {
            return Bezeichnung_Experte_Drak_TR;
        }

        else if (INT == 26)
        {
            return Bezeichnung_Experte_Phantom_TR;
        }

        else if (INT == 28)
        {
            return Bezeichnung_Experte_Formwandler_TR;
        }

        else if (INT == 30)
        {
            return Bezeichnung_Experte_Arachne_TR;
        }

        else if (INT == 32)
        {
            return Bezeichnung_Experte_Ghul_TR;
        }

        else if (INT == 36)
        {
            return Bezeichnung_Experte_Sirene_TR;
        }

        else if (INT == 38)
        {
            return Bezeichnung_Experte_Gargoyle_TR;
        }

        else if (INT == 40)
        {
            return Bezeichnung_Experte_Wendigo_TR;
        }

        else if (INT == 42)
        {
            return Bezeichnung_Experte_Werwolf_TR;
        }

        // Any code without a branch, such as 0, 2 or 43, yields "-".
        return "-";

    }

    /// <summary>
    /// A separate numbering that covers six creatures only: 1 Geist, 2 Dschinn, 3 Nonne, 4 Demon, 5
    /// Nachtmahr, 6 Poltergeist. For example, KreaturIntToString(5) returns the Nonne name, but
    /// this method returns the Nachtmahr name for 5.
    /// </summary>
    public string RolleIntoString(int INT)
    {
        if (INT == 1)
        {
            return Bezeichnung_Experte_Geist_TR;
        }
        else if (INT == 2)
        {
            return Bezeichnung_Experte_Dschinn_TR;
        }
        else if (INT == 3)
        {
            return Bezeichnung_Experte_Nonne_TR;
        }
        else if (INT == 4)
        {
            return Bezeichnung_Experte_Demon_TR;
        }
        else if (INT == 5)
        {
            return Bezeichnung_Experte_Nachtmahr_TR;
        }
        else if (INT == 6)
        {
            return Bezeichnung_Experte_Poltergeist_TR;
        }

        // Codes outside 1 to 6 return "-".
        return "-";
    }

    /// <summary>
    /// Sends one translation request per source creature name, spaced 0.1 s apart. Each request
    /// runs as its own coroutine on this component and is not awaited, so some may still be running
    /// when the list is rebuilt at the end. Each request passes a name, an integer index and this
    /// GameObject.
    /// </summary>
    public IEnumerator TranslateCreatureNames()
    {
        // The wait comes before each request, so the first one goes out 0.1 s after the coroutine
        // starts, not in the same frame as OnEnable.
        yield return new WaitForSeconds(0.1f);
        // Index 0 carries Bezeichnung_Experte_NICHTS; the creature names follow as indices 1 to
        // 22.
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_NICHTS, 0, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Demon, 1, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Geist, 2, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Dschinn, 3, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Nonne, 4, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Nachtmahr, 5, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Poltergeist, 6, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Wiedergaenger, 7, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Shojo, 8, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_YukiOnna, 9, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Banshee, 10, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Buruburu, 11, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Domowoj, 12, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_BabaYaga, 13, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Drak, 14, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Phantom, 15, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Formwandler, 16, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Arachne, 17, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Ghul, 18, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Sirene, 19, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Gargoyle, 20, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Wendigo, 21, this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatus(Bezeichnung_Experte_Werwolf, 22, this.gameObject));
        yield return new WaitForSeconds(0.1f);

        // Rebuilds the list from the _TR fields once every request has been started, without
        // waiting for them to finish. SetzeExperteFürText is not called again here, so DE_Text on
        // ExperteFuer_Obj keeps the list captured in OnEnable.
        UpdateExpertenListe();

    }

    /// <summary>
    /// Same staggered pattern for map names, then difficulty names, then role titles; each goes
    /// through deepl_integration.TranslateMapNames with a source string and a key.
    /// </summary>
    public IEnumerator TranslateMapNames()
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus1_Name_OR, "Haus1", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus2_Name_OR, "Haus2", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus3_Name_OR, "Haus3", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus4_Name_OR, "Haus4", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus5_Name_OR, "Haus5", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus6_Name_OR, "Haus6", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus7_Name_OR, "Haus7", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus8_Name_OR, "Haus8", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus9_Name_OR, "Haus9", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus10_Name_OR, "Haus10", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames(Map_Haus11_Name_OR, "Haus11", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        // Difficulties are sent under the keys "Diff_0" to "Diff_2" with literal source strings
        // rather than fields.
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("Rookie", "Diff_0", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("Hunter", "Diff_1", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("Winchester", "Diff_2", this.gameObject));
        yield return new WaitForSeconds(0.1f);

        // Role titles start right after the last difficulty's wait, with no extra gap; the keys
        // "Rolle_1" to "Rolle_6" follow the numbering of RolleZuString.
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("The Doctor", "Rolle_1", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("The Medium", "Rolle_2", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("The Hunter", "Rolle_3", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("The Prepper", "Rolle_4", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("The Priest", "Rolle_5", this.gameObject));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateMapNames("The Psychologist", "Rolle_6", this.gameObject));
        yield return new WaitForSeconds(0.1f);

        // Same rebuild as at the end of TranslateCreatureNames; whichever sequence finishes later
        // leaves the final list on the label.
        UpdateExpertenListe();

    }
    /// <summary>
    /// Rebuilds the ExperteFuer_Obj text from scratch. It clears the text, appends the _TR name
    /// plus a newline for each creature whose value is at least 30, in declaration order from Demon
    /// to Werwolf, and falls back to Bezeichnung_Experte_NICHTS_TR when nothing was appended.
    /// Example: with only Geist and Ghul at 30, the text is the Geist name, a newline, the Ghul
    /// name and a trailing newline.
    /// </summary>
    public void UpdateExpertenListe()
    {
        // Clearing first lets the method run repeatedly (from OnEnable, both coroutines and the
        // button) without duplicating lines.
        ExperteFuer_Obj.transform.GetComponent<Text>().text = "";
        // Each check reads the Text back and reassigns it, so the label itself collects the
        // result.
        if (Stufe_Experte_Demon >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Demon_TR + "\n";
        }
        if (Stufe_Experte_Geist >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Geist_TR + "\n";
        }
        if (Stufe_Experte_Dschinn >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Dschinn_TR + "\n";
        }
        if (Stufe_Experte_Nonne >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Nonne_TR + "\n";
        }
        if (Stufe_Experte_Nachtmahr >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Nachtmahr_TR + "\n";
        }
        if (Stufe_Experte_Poltergeist >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Poltergeist_TR + "\n";
        }
        if (Stufe_Experte_Wiedergaenger >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Wiedergaenger_TR + "\n";
        }
        if (Stufe_Experte_Shojo >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Shojo_TR + "\n";
        }
        if (Stufe_Experte_YukiOnna >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_YukiOnna_TR + "\n";
        }
        if (Stufe_Experte_Banshee >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Banshee_TR + "\n";
        }
        if (Stufe_Experte_Buruburu >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Buruburu_TR + "\n";
        }
        if (Stufe_Experte_Domowoj >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Domowoj_TR + "\n";
        }
        if (Stufe_Experte_BabaYaga >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_BabaYaga_TR + "\n";
        }
        if (Stufe_Experte_Drak >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Drak_TR + "\n";
        }
        if (Stufe_Experte_Phantom >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Phantom_TR + "\n";
        }
        if (Stufe_Experte_Formwandler >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Formwandler_TR + "\n";
        }
        if (Stufe_Experte_Arachne >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Arachne_TR + "\n";
        }
        if (Stufe_Experte_Ghul >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Ghul_TR + "\n";
        }
        if (Stufe_Experte_Sirene >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Sirene_TR + "\n";
        }
        if (Stufe_Experte_Gargoyle >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Gargoyle_TR + "\n";
        }
        if (Stufe_Experte_Wendigo >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Wendigo_TR + "\n";
        }
        if (Stufe_Experte_Werwolf >= 30)
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = ExperteFuer_Obj.transform.GetComponent<Text>().text + Bezeichnung_Experte_Werwolf_TR + "\n";
        }

        // This test passes only when no creature qualified; a qualifying creature with a null or
        // empty name still adds a newline and so blocks the fallback.
        if (ExperteFuer_Obj.transform.GetComponent<Text>().text == "")
        {
            ExperteFuer_Obj.transform.GetComponent<Text>().text = Bezeichnung_Experte_NICHTS_TR;
        }

    }
    /// <summary>
    /// Runs each time the object is enabled, so reopening the stats screen reloads every value and
    /// restarts both translation sequences. Order matters: the translations start first but send
    /// their first request only after 0.1 s, the synchronous loading below fills the labels and the
    /// list at once, and SetzeExperteFürText at the end captures that first list.
    /// </summary>
    void OnEnable()
    {
        VoidTranslateCreatureNames();

        // int.Parse throws FormatException on an empty or non-numeric string and OverflowException
        // beyond int range; either one ends OnEnable before any label below is updated.
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));

        // Each creature value is parsed the same way and capped at 30: a stored "45" becomes 30
        // and shows as "30 / 30", while "-2" stays -2.
        Stufe_Experte_Demon = int.Parse(DataToSave.Load("Experte_Demon", "0"));
        if (Stufe_Experte_Demon > 30)
        {
            Stufe_Experte_Demon = 30;
        }
        Stufe_Experte_Geist = int.Parse(DataToSave.Load("Experte_Geist", "0"));
        if (Stufe_Experte_Geist > 30)
        {
            Stufe_Experte_Geist = 30;
        }
        Stufe_Experte_Dschinn = int.Parse(DataToSave.Load("Experte_Dschinn", "0"));
        if (Stufe_Experte_Dschinn > 30)
        {
            Stufe_Experte_Dschinn = 30;
        }
        Stufe_Experte_Nonne = int.Parse(DataToSave.Load("Experte_Nonne", "0"));
        if (Stufe_Experte_Nonne > 30)
        {
            Stufe_Experte_Nonne = 30;
        }
        Stufe_Experte_Nachtmahr = int.Parse(DataToSave.Load("Experte_Nachtmahr", "0"));
        if (Stufe_Experte_Nachtmahr > 30)
        {
            Stufe_Experte_Nachtmahr = 30;
        }
        Stufe_Experte_Poltergeist = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
        if (Stufe_Experte_Poltergeist > 30)
        {
            Stufe_Experte_Poltergeist = 30;
        }
        Stufe_Experte_Wiedergaenger = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
        if (Stufe_Experte_Wiedergaenger > 30)
        {
            Stufe_Experte_Wiedergaenger = 30;
        }
        Stufe_Experte_Shojo = int.Parse(DataToSave.Load("Experte_Shojo", "0"));
        if (Stufe_Experte_Shojo > 30)
        {
            Stufe_Experte_Shojo = 30;
        }
        Stufe_Experte_YukiOnna = int.Parse(DataToSave.Load("Experte_YukiOnna", "0"));
        if (Stufe_Experte_YukiOnna > 30)
        {
            Stufe_Experte_YukiOnna = 30;
        }
        Stufe_Experte_Banshee = int.Parse(DataToSave.Load("Experte_Banshee", "0"));
        if (Stufe_Experte_Banshee > 30)
        {
            Stufe_Experte_Banshee = 30;
        }
        Stufe_Experte_Buruburu = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
        if (Stufe_Experte_Buruburu > 30)
        {
            Stufe_Experte_Buruburu = 30;
        }
        Stufe_Experte_Domowoj = int.Parse(DataToSave.Load("Experte_Domowoj", "0"));
        if (Stufe_Experte_Domowoj > 30)
        {
            Stufe_Experte_Domowoj = 30;
        }
        Stufe_Experte_BabaYaga = int.Parse(DataToSave.Load("Experte_BabaYaga", "0"));
        if (Stufe_Experte_BabaYaga > 30)
        {
            Stufe_Experte_BabaYaga = 30;
        }
        Stufe_Experte_Drak = int.Parse(DataToSave.Load("Experte_Drak", "0"));
        if (Stufe_Experte_Drak > 30)
        {
            Stufe_Experte_Drak = 30;
        }
        Stufe_Experte_Phantom = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
        if (Stufe_Experte_Phantom > 30)
        {
            Stufe_Experte_Phantom = 30;
        }
        Stufe_Experte_Formwandler = int.Parse(DataToSave.Load("Experte_Formwandler", "0"));
        if (Stufe_Experte_Formwandler > 30)
        {
            Stufe_Experte_Formwandler = 30;
        }
        Stufe_Experte_Arachne = int.Parse(DataToSave.Load("Experte_Arachne", "0"));
        if (Stufe_Experte_Arachne > 30)
        {
            Stufe_Experte_Arachne = 30;
        }
        Stufe_Experte_Ghul = int.Parse(DataToSave.Load("Experte_Ghul", "0"));
        if (Stufe_Experte_Ghul > 30)
        {
            Stufe_Experte_Ghul = 30;
        }
        Stufe_Experte_Sirene = int.Parse(DataToSave.Load("Experte_Sirene", "0"));
        if (Stufe_Experte_Sirene > 30)
        {
            Stufe_Experte_Sirene = 30;
        }
        Stufe_Experte_Gargoyle = int.Parse(DataToSave.Load("Experte_Gargoyle", "0"));
        if (Stufe_Experte_Gargoyle > 30)
        {
            Stufe_Experte_Gargoyle = 30;
        }
        Stufe_Experte_Wendigo = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
        if (Stufe_Experte_Wendigo > 30)
        {
            Stufe_Experte_Wendigo = 30;
        }
        Stufe_Experte_Werwolf = int.Parse(DataToSave.Load("Experte_Werwolf", "0"));
        if (Stufe_Experte_Werwolf > 30)
        {
            Stufe_Experte_Werwolf = 30;
        }



        // Loaded with an empty default; both branches assign the loaded string, so an empty value
        // just clears the label.
        EventStats_Events = DataToSave.Load("EventStats", "");
        if (EventStats_Events != "")
        {
            EventStats.transform.GetComponent<Text>().text = EventStats_Events;
        }
        else
        {
            EventStats.transform.GetComponent<Text>().text = "";
        }



        // Labels are written after the capping, so none shows more than 30 over 30.
        Obj_Experte_Demon.transform.GetComponent<Text>().text = Stufe_Experte_Demon + " / 30";
        Obj_Experte_Geist.transform.GetComponent<Text>().text = Stufe_Experte_Geist + " / 30";
        Obj_Experte_Dschinn.transform.GetComponent<Text>().text = Stufe_Experte_Dschinn + " / 30";
        Obj_Experte_Nonne.transform.GetComponent<Text>().text = Stufe_Experte_Nonne + " / 30";
        Obj_Experte_Nachtmahr.transform.GetComponent<Text>().text = Stufe_Experte_Nachtmahr + " / 30";
        Obj_Experte_Poltergeist.transform.GetComponent<Text>().text = Stufe_Experte_Poltergeist + " / 30";
        Obj_Experte_Wiedergaenger.transform.GetComponent<Text>().text = Stufe_Experte_Wiedergaenger + " / 30";
        Obj_Experte_Shojo.transform.GetComponent<Text>().text = Stufe_Experte_Shojo + " / 30";
        Obj_Experte_YukiOnna.transform.GetComponent<Text>().text = Stufe_Experte_YukiOnna + " / 30";
        Obj_Experte_Banshee.transform.GetComponent<Text>().text = Stufe_Experte_Banshee + " / 30";
        Obj_Experte_Buruburu.transform.GetComponent<Text>().text = Stufe_Experte_Buruburu + " / 30";
        Obj_Experte_Domowoj.transform.GetComponent<Text>().text = Stufe_Experte_Domowoj + " / 30";
        Obj_Experte_BabaYaga.transform.GetComponent<Text>().text = Stufe_Experte_BabaYaga + " / 30";
        Obj_Experte_Drak.transform.GetComponent<Text>().text = Stufe_Experte_Drak + " / 30";
        Obj_Experte_Phantom.transform.GetComponent<Text>().text = Stufe_Experte_Phantom + " / 30";
        Obj_Experte_Formwandler.transform.GetComponent<Text>().text = Stufe_Experte_Formwandler + " / 30";
        Obj_Experte_Arachne.transform.GetComponent<Text>().text = Stufe_Experte_Arachne + " / 30";
        Obj_Experte_Ghul.transform.GetComponent<Text>().text = Stufe_Experte_Ghul + " / 30";
        Obj_Experte_Sirene.transform.GetComponent<Text>().text = Stufe_Experte_Sirene + " / 30";
        Obj_Experte_Gargoyle.transform.GetComponent<Text>().text = Stufe_Experte_Gargoyle + " / 30";
        Obj_Experte_Wendigo.transform.GetComponent<Text>().text = Stufe_Experte_Wendigo + " / 30";
        Obj_Experte_Werwolf.transform.GetComponent<Text>().text = Stufe_Experte_Werwolf + " / 30";

        // Only the Demon slider is checked; if it is assigned, the other 21 must be too, or the
        // first missing one throws. Unity clamps Slider.value to the slider's minValue and
        // maxValue, so a value of 30 fills the bar only when maxValue is 30.
        if (Slider_Experte_Demon != null)
        {
            Slider_Experte_Demon.value = Stufe_Experte_Demon;
            Slider_Experte_Geist.value = Stufe_Experte_Geist;
            Slider_Experte_Dschinn.value = Stufe_Experte_Dschinn;
            Slider_Experte_Nonne.value = Stufe_Experte_Nonne;
            Slider_Experte_Nachtmahr.value = Stufe_Experte_Nachtmahr;
            Slider_Experte_Poltergeist.value = Stufe_Experte_Poltergeist;
            Slider_Experte_Wiedergaenger.value = Stufe_Experte_Wiedergaenger;
            Slider_Experte_Shojo.value = Stufe_Experte_Shojo;
            Slider_Experte_YukiOnna.value = Stufe_Experte_YukiOnna;
            Slider_Experte_Banshee.value = Stufe_Experte_Banshee;
            Slider_Experte_Buruburu.value = Stufe_Experte_Buruburu;
            Slider_Experte_Domowoj.value = Stufe_Experte_Domowoj;
            Slider_Experte_BabaYaga.value = Stufe_Experte_BabaYaga;
            Slider_Experte_Drak.value = Stufe_Experte_Drak;
            Slider_Experte_Phantom.value = Stufe_Experte_Phantom;
            Slider_Experte_Formwandler.value = Stufe_Experte_Formwandler;
            Slider_Experte_Arachne.value = Stufe_Experte_Arachne;
            Slider_Experte_Ghul.value = Stufe_Experte_Ghul;
            Slider_Experte_Sirene.value = Stufe_Experte_Sirene;
            Slider_Experte_Gargoyle.value = Stufe_Experte_Gargoyle;
            Slider_Experte_Wendigo.value = Stufe_Experte_Wendigo;
            Slider_Experte_Werwolf.value = Stufe_Experte_Werwolf;
        }

        // First synchronous build of the list, so the label fills at once instead of after the
        // coroutines' two-second run; it uses whatever _TR names are set at this moment.
        UpdateExpertenListe();


        // The level is one plus the number of whole 150-XP steps, using integer division: 150
        // gives 300/150 = 2, 449 gives 599/150 = 3, and 1350 gives 10. No cap applies here, so
        // 3000 gives 21, unlike the "n / 10" bands in StatsAnpassenFunktionButton.
        if (xpgeladen >= 150)
        {
            Level_Text.transform.GetComponent<Text>().text = ((xpgeladen + 150) / 150).ToString();
        }
        else
        {
            // Below 150 XP the level is fixed at "1". For 0 to 149 the formula would also give 1,
            // and this branch keeps negative XP from showing 0 or less.
            Level_Text.transform.GetComponent<Text>().text = "1";
        }



        // Shown uncapped, unlike the button path, which caps it at 1350.
        XP_Text.transform.GetComponent<Text>().text = xpgeladen.ToString();

        // Kill counts are copied as stored strings with "0" as the default, in the same order as
        // the field declarations.
        Kill_Demon.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Demon", "0");
        Kill_Geist.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Geist", "0");
        Kill_Dschinn.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Dschinn", "0");
        Kill_Nonne.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Nonne", "0");
        Kill_Nachtmahr.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Nachtmahr", "0");

        Kill_Poltergeist.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Poltergeist", "0");
        Kill_Wiedergaenger.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Wiedergaenger", "0");
        Kill_Shojo.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Shojo", "0");
        Kill_YukiOnna.transform.GetComponent<Text>().text = DataToSave.Load("Kill_YukiOnna", "0");
        Kill_Banshee.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Banshee", "0");

        Kill_Buruburu.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Buruburu", "0");
        Kill_Domowoj.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Domowoj", "0");
        Kill_BabaYaga.transform.GetComponent<Text>().text = DataToSave.Load("Kill_BabaYaga", "0");
        Kill_Drak.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Drak", "0");
        Kill_Phantom.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Phantom", "0");

        Kill_Formwandler.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Formwandler", "0");
        Kill_Arachne.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Arachne", "0");
        Kill_Ghul.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Ghul", "0");
        Kill_Sirene.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Sirene", "0");
        Kill_Gargoyle.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Gargoyle", "0");

        Kill_Wendigo.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Wendigo", "0");
        Kill_Werwolf.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Werwolf", "0");
        // Both load paths end by refreshing the player photo and then copying the list text.
        SpielerFoto.transform.GetComponent<FotoVomSpieler>().FotoAnpassen();

        // Must run after UpdateExpertenListe, so that DE_Text receives the built list rather than
        // an empty or older one.
        SetzeExperteFürText();
    }



    /// <summary>
    /// Copies the current ExperteFuer_Obj text into the DE_Text field of the deepl_integration
    /// component on that same object. This is a snapshot: later rebuilds of the list change DE_Text
    /// only if this method is called again.
    /// </summary>
    public void SetzeExperteFürText()
    {
        string DE_Text = ExperteFuer_Obj.transform.GetComponent<Text>().text;
        ExperteFuer_Obj.transform.GetComponent<deepl_integration>().DE_Text = DE_Text;
    }



    /// <summary>
    /// Button handler that reloads XP, creature values and kill counts and redraws their labels,
    /// without restarting translations. Unlike OnEnable, it leaves the sliders and the EventStats
    /// label untouched, and it formats level and XP against fixed maxima of 10 and 1350.
    /// </summary>
    public void StatsAnpassenFunktionButton()
    {

        // Parsed as in OnEnable, so a non-numeric stored value throws FormatException here as well
        // and stops the refresh.
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));

        // Values are capped at 30, as in OnEnable, before the labels are written.
        Stufe_Experte_Demon = int.Parse(DataToSave.Load("Experte_Demon", "0"));
        if (Stufe_Experte_Demon > 30)
        {
            Stufe_Experte_Demon = 30;
        }
        Stufe_Experte_Geist = int.Parse(DataToSave.Load("Experte_Geist", "0"));
        if (Stufe_Experte_Geist > 30)
        {
            Stufe_Experte_Geist = 30;
        }
        Stufe_Experte_Dschinn = int.Parse(DataToSave.Load("Experte_Dschinn", "0"));
        if (Stufe_Experte_Dschinn > 30)
        {
            Stufe_Experte_Dschinn = 30;
        }
        Stufe_Experte_Nonne = int.Parse(DataToSave.Load("Experte_Nonne", "0"));
        if (Stufe_Experte_Nonne > 30)
        {
            Stufe_Experte_Nonne = 30;
        }
        Stufe_Experte_Nachtmahr = int.Parse(DataToSave.Load("Experte_Nachtmahr", "0"));
        if (Stufe_Experte_Nachtmahr > 30)
        {
            Stufe_Experte_Nachtmahr = 30;
        }
        Stufe_Experte_Poltergeist = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
        if (Stufe_Experte_Poltergeist > 30)
        {
            Stufe_Experte_Poltergeist = 30;
        }
        Stufe_Experte_Wiedergaenger = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
        if (Stufe_Experte_Wiedergaenger > 30)
        {
            Stufe_Experte_Wiedergaenger = 30;
        }
        Stufe_Experte_Shojo = int.Parse(DataToSave.Load("Experte_Shojo", "0"));
        if (Stufe_Experte_Shojo > 30)
        {
            Stufe_Experte_Shojo = 30;
        }
        Stufe_Experte_YukiOnna = int.Parse(DataToSave.Load("Experte_YukiOnna", "0"));
        if (Stufe_Experte_YukiOnna > 30)
        {
            Stufe_Experte_YukiOnna = 30;
        }
        Stufe_Experte_Banshee = int.Parse(DataToSave.Load("Experte_Banshee", "0"));
        if (Stufe_Experte_Banshee > 30)
        {
            Stufe_Experte_Banshee = 30;
        }
        Stufe_Experte_Buruburu = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
        if (Stufe_Experte_Buruburu > 30)
        {
            Stufe_Experte_Buruburu = 30;
        }
        Stufe_Experte_Domowoj = int.Parse(DataToSave.Load("Experte_Domowoj", "0"));
        if (Stufe_Experte_Domowoj > 30)
        {
            Stufe_Experte_Domowoj = 30;
        }
        Stufe_Experte_BabaYaga = int.Parse(DataToSave.Load("Experte_BabaYaga", "0"));
        if (Stufe_Experte_BabaYaga > 30)
        {
            Stufe_Experte_BabaYaga = 30;
        }
        Stufe_Experte_Drak = int.Parse(DataToSave.Load("Experte_Drak", "0"));
        if (Stufe_Experte_Drak > 30)
        {
            Stufe_Experte_Drak = 30;
        }
        Stufe_Experte_Phantom = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
        if (Stufe_Experte_Phantom > 30)
        {
            Stufe_Experte_Phantom = 30;
        }
        Stufe_Experte_Phantom = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
        if (Stufe_Experte_Phantom > 30)
        {
            Stufe_Experte_Phantom = 30;
        }
        Stufe_Experte_Formwandler = int.Parse(DataToSave.Load("Experte_Formwandler", "0"));
        if (Stufe_Experte_Formwandler > 30)
        {
            Stufe_Experte_Formwandler = 30;
        }
        Stufe_Experte_Arachne = int.Parse(DataToSave.Load("Experte_Arachne", "0"));
        if (Stufe_Experte_Arachne > 30)
        {
            Stufe_Experte_Arachne = 30;
        }
        Stufe_Experte_Ghul = int.Parse(DataToSave.Load("Experte_Ghul", "0"));
        if (Stufe_Experte_Ghul > 30)
        {
            Stufe_Experte_Ghul = 30;
        }
        Stufe_Experte_Sirene = int.Parse(DataToSave.Load("Experte_Sirene", "0"));
        if (Stufe_Experte_Sirene > 30)
        {
            Stufe_Experte_Sirene = 30;
        }
        Stufe_Experte_Gargoyle = int.Parse(DataToSave.Load("Experte_Gargoyle", "0"));
        if (Stufe_Experte_Gargoyle > 30)
        {
            Stufe_Experte_Gargoyle = 30;
        }
        Stufe_Experte_Wendigo = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
        if (Stufe_Experte_Wendigo > 30)
        {
            Stufe_Experte_Wendigo = 30;
        }
        Stufe_Experte_Werwolf = int.Parse(DataToSave.Load("Experte_Werwolf", "0"));
        if (Stufe_Experte_Werwolf > 30)
        {
            Stufe_Experte_Werwolf = 30;
        }


        Obj_Experte_Demon.transform.GetComponent<Text>().text = Stufe_Experte_Demon + " / 30";
        Obj_Experte_Geist.transform.GetComponent<Text>().text = Stufe_Experte_Geist + " / 30";
        Obj_Experte_Dschinn.transform.GetComponent<Text>().text = Stufe_Experte_Dschinn + " / 30";
        Obj_Experte_Nonne.transform.GetComponent<Text>().text = Stufe_Experte_Nonne + " / 30";
        Obj_Experte_Nachtmahr.transform.GetComponent<Text>().text = Stufe_Experte_Nachtmahr + " / 30";
        Obj_Experte_Poltergeist.transform.GetComponent<Text>().text = Stufe_Experte_Poltergeist + " / 30";
        Obj_Experte_Wiedergaenger.transform.GetComponent<Text>().text = Stufe_Experte_Wiedergaenger + " / 30";
        Obj_Experte_Shojo.transform.GetComponent<Text>().text = Stufe_Experte_Shojo + " / 30";
        Obj_Experte_YukiOnna.transform.GetComponent<Text>().text = Stufe_Experte_YukiOnna + " / 30";
        Obj_Experte_Banshee.transform.GetComponent<Text>().text = Stufe_Experte_Banshee + " / 30";
        Obj_Experte_Buruburu.transform.GetComponent<Text>().text = Stufe_Experte_Buruburu + " / 30";
        Obj_Experte_Domowoj.transform.GetComponent<Text>().text = Stufe_Experte_Domowoj + " / 30";
        Obj_Experte_BabaYaga.transform.GetComponent<Text>().text = Stufe_Experte_BabaYaga + " / 30";
        Obj_Experte_Drak.transform.GetComponent<Text>().text = Stufe_Experte_Drak + " / 30";
        Obj_Experte_Phantom.transform.GetComponent<Text>().text = Stufe_Experte_Phantom + " / 30";
        Obj_Experte_Formwandler.transform.GetComponent<Text>().text = Stufe_Experte_Formwandler + " / 30";
        Obj_Experte_Arachne.transform.GetComponent<Text>().text = Stufe_Experte_Arachne + " / 30";
        Obj_Experte_Ghul.transform.GetComponent<Text>().text = Stufe_Experte_Ghul + " / 30";
        Obj_Experte_Sirene.transform.GetComponent<Text>().text = Stufe_Experte_Sirene + " / 30";
        Obj_Experte_Gargoyle.transform.GetComponent<Text>().text = Stufe_Experte_Gargoyle + " / 30";
        Obj_Experte_Wendigo.transform.GetComponent<Text>().text = Stufe_Experte_Wendigo + " / 30";
        Obj_Experte_Werwolf.transform.GetComponent<Text>().text = Stufe_Experte_Werwolf + " / 30";

        // Rebuilds the list from the _TR names as they stand at the moment of the click.
        UpdateExpertenListe();


        // Picks one of nine 150-wide bands. The checks are separate ifs, but their ranges do not
        // overlap, so exactly one matches. Example: 700 XP falls in 600 to 749 and shows "5 / 10",
        // the same number OnEnable computes as 850/150.
        if (xpgeladen >= 150)
        {
            if (xpgeladen >= 150 && xpgeladen < 300)
            {
                Level_Text.transform.GetComponent<Text>().text = "2 / 10";
            }
            if (xpgeladen >= 300 && xpgeladen < 450)
            {
                Level_Text.transform.GetComponent<Text>().text = "3 / 10";
            }
            if (xpgeladen >= 450 && xpgeladen < 600)
            {
                Level_Text.transform.GetComponent<Text>().text = "4 / 10";
            }
            if (xpgeladen >= 600 && xpgeladen < 750)
            {
                Level_Text.transform.GetComponent<Text>().text = "5 / 10";
            }
            if (xpgeladen >= 750 && xpgeladen < 900)
            {
                Level_Text.transform.GetComponent<Text>().text = "6 / 10";
            }
            if (xpgeladen >= 900 && xpgeladen < 1050)
            {
                Level_Text.transform.GetComponent<Text>().text = "7 / 10";
            }
            if (xpgeladen >= 1050 && xpgeladen < 1200)
            {
                Level_Text.transform.GetComponent<Text>().text = "8 / 10";
            }
            if (xpgeladen >= 1200 && xpgeladen < 1350)
            {
                Level_Text.transform.GetComponent<Text>().text = "9 / 10";
            }
            // Open-ended top band: any XP from 1350 upward shows "10 / 10".
            if (xpgeladen >= 1350)
            {
                Level_Text.transform.GetComponent<Text>().text = "10 / 10";
            }



        }
        else
        {
            // Below 150 XP, including negative values, the level shows "1 / 10".
            Level_Text.transform.GetComponent<Text>().text = "1 / 10";
        }



        // The cap comes after the level was chosen, so it affects only the XP label and the
        // xpgeladen field; for example, 2000 XP shows "1350/ 1350" and level "10 / 10".
        if (xpgeladen > 1350)
        {
            xpgeladen = 1350;
        }

        XP_Text.transform.GetComponent<Text>().text = xpgeladen + "/ 1350";

        // Kill labels are refreshed from storage exactly as in OnEnable.
        Kill_Demon.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Demon", "0");
        Kill_Geist.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Geist", "0");
        Kill_Dschinn.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Dschinn", "0");
        Kill_Nonne.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Nonne", "0");
        Kill_Nachtmahr.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Nachtmahr", "0");

        Kill_Poltergeist.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Poltergeist", "0");
        Kill_Wiedergaenger.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Wiedergaenger", "0");
        Kill_Shojo.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Shojo", "0");
        Kill_YukiOnna.transform.GetComponent<Text>().text = DataToSave.Load("Kill_YukiOnna", "0");
        Kill_Banshee.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Banshee", "0");

        Kill_Buruburu.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Buruburu", "0");
        Kill_Domowoj.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Domowoj", "0");
        Kill_BabaYaga.transform.GetComponent<Text>().text = DataToSave.Load("Kill_BabaYaga", "0");
        Kill_Drak.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Drak", "0");
        Kill_Phantom.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Phantom", "0");

        Kill_Formwandler.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Formwandler", "0");
        Kill_Arachne.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Arachne", "0");
        Kill_Ghul.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Ghul", "0");
        Kill_Sirene.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Sirene", "0");
        Kill_Gargoyle.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Gargoyle", "0");

        Kill_Wendigo.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Wendigo", "0");
        Kill_Werwolf.transform.GetComponent<Text>().text = DataToSave.Load("Kill_Werwolf", "0");
        SpielerFoto.transform.GetComponent<FotoVomSpieler>().FotoAnpassen();

        // Refreshes DE_Text with the list rebuilt above.
        SetzeExperteFürText();
    }

}
