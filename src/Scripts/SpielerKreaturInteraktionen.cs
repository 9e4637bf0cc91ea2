/*
 * Holds the original and translated labels of the ghost interactions and fills the translations
 * through the deepl_integration component on the same object. TranslateEverything sends every
 * original string with a fixed index from 1 to 11, one per second, then waits and starts another
 * full pass if any _TR field is still empty. ÜbersetztGerade marks a running pass so that Update
 * does not start a second one, and OnEnable clears the flag so a pass cut off by deactivation can
 * be restarted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpielerKreaturInteraktionen : MonoBehaviour
{
    /// <summary>
    /// Serializable entries, edited in the Inspector, that pair a key number and a label with its
    /// translation and a GameObject.
    /// </summary>
    [SerializeField] public List<GeistInteraktionen> GeistInteraktionenListe;
    public GameObject Content;
    public List<GameObject> AktionenGOs;
    /// <summary>
    /// True while a TranslateEverything pass is running; Update and the retry at the end of the
    /// coroutine both depend on it.
    /// </summary>
    public bool ÜbersetztGerade;

    /// <summary>
    /// KreuzDrehen
    /// </summary>
    public string KreuzDrehen_OR;//Original
    public string KreuzDrehen_TR;//Translated 
    /// <summary>
    /// Werfen
    /// </summary>
    public string Werfen_OR;//Original
    public string Werfen_TR;//Translated 
    /// <summary>
    /// LichtBenutzen
    /// </summary>
    public string LichtBenutzen_OR;//Original
    public string LichtBenutzen_TR;//Translated 
    /// <summary>
    /// BreakLight
    /// </summary>
    public string BreakLight_OR;//Original
    public string BreakLight_TR;//Translated 
    /// <summary>
    /// TV
    /// </summary>
    public string TV_OR;//Original
    public string TV_TR;//Translated 
    /// <summary>
    /// Telephone
    /// </summary>
    public string Telephone_OR;//Original
    public string Telephone_TR;//Translated 
    /// <summary>
    /// Piano
    /// </summary>
    public string Piano_OR;//Original
    public string Piano_TR;//Translated 
    /// <summary>
    /// Knock
    /// </summary>
    public string Knock_OR;//Original
    public string Knock_TR;//Translated 
    /// <summary>
    /// Sicherung
    /// </summary>
    public string Sicherung_OR;//Original
    public string Sicherung_TR;//Translated 
    /// <summary>
    /// Wandschrift
    /// </summary>
    public string Wandschrift_OR;//Original
    public string Wandschrift_TR;//Translated 
    /// <summary>
    /// Schrei
    /// </summary>
    public string Schrei_OR;//Original
    public string Schrei_TR;//Translated 

    [System.Serializable]
    public struct GeistInteraktionen
    {
        public int Taste;
        public string Bezeichnung;
        public string ÜbersetzteBezeichnung;
        public GameObject Objekt;
    }
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(TranslateEverything());
    }
    void OnEnable()
    {
        // Deactivating the GameObject stops its coroutines, which can leave the flag stuck at
        // true; clearing it here lets Update start a new pass.
        ÜbersetztGerade = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Starts a pass whenever none is running and at least one translation is still empty.
        if (!ÜbersetztGerade)
        {
            if(
                KreuzDrehen_TR == "" ||
            Werfen_TR == "" ||
            LichtBenutzen_TR == "" ||
            BreakLight_TR == "" ||
            TV_TR == "" ||
            Telephone_TR == "" ||
            Piano_TR == "" ||
            Knock_TR == "" ||
            Sicherung_TR == "" ||
            Wandschrift_TR == "" ||
            Schrei_TR == ""
            )
            {
                StartCoroutine(TranslateEverything());
            }
        }
    }

    public IEnumerator TranslateEverything()
    {
        ÜbersetztGerade = true;



        // The second argument identifies which label is meant (1 KreuzDrehen to 11 Schrei), in the
        // same order as the fields above.
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(KreuzDrehen_OR,
            1));

        // Each request is spaced one second after the previous one, so a full pass takes about 13
        // seconds including the final wait.
        yield return new WaitForSeconds(1f);

        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Werfen_OR,
            2));

        yield return new WaitForSeconds(1f);



        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(LichtBenutzen_OR,
            3));

        yield return new WaitForSeconds(1f);

        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(BreakLight_OR,
            4));

        yield return new WaitForSeconds(1f);



        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(TV_OR,
            5));

        yield return new WaitForSeconds(1f);

        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Telephone_OR,
            6));

        yield return new WaitForSeconds(1f);



        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Piano_OR,
            7));
        yield return new WaitForSeconds(1f);

        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Knock_OR,
            8));
        yield return new WaitForSeconds(1f);


        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Sicherung_OR,
            9));
        yield return new WaitForSeconds(1f);

        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Wandschrift_OR,
            10));
        yield return new WaitForSeconds(1f);


        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateGeistInteraktionen(Schrei_OR,
            11));
        // A longer final wait, giving the last requests time to finish before the fields are
        // checked.
        yield return new WaitForSeconds(3f);

        ÜbersetztGerade = false;

        if(
               KreuzDrehen_TR == "" ||
            Werfen_TR == "" ||
            LichtBenutzen_TR == "" ||
            BreakLight_TR == "" ||
            TV_TR == "" ||
            Telephone_TR == "" ||
            Piano_TR == "" ||
            Knock_TR == "" ||
            Sicherung_TR == "" ||
            Wandschrift_TR == "" ||
            Schrei_TR == ""
        )
        {
             // StartCoroutine runs the new pass up to its first yield, so the flag is set to true
             // again at once, and Update cannot start a parallel pass in the meantime.
             StartCoroutine(TranslateEverything());
        }
    }
}
