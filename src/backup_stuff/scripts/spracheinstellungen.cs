/*
 * Holds the current language names plus font, colour and size settings set in the inspector, and
 * applies language changes. Start and OnEnable reload the saved long name and code, passing
 * English and EN as fallbacks, and raise SpracheAnpassen. SpracheUpdateOptionenBefehl keeps that
 * flag raised for a short window through a coroutine. ChangeLanguage pushes the new name to the
 * level selection, localization, book and Billy objects, then saves both values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class spracheinstellungen : MonoBehaviour
{
    public string Sprache;
    public string SprachKürzel;
    /// <summary>
    /// Raised by Start, OnEnable and SpracheUpdateOptionenBefehl; only SpracheAnpassenWiederNein
    /// clears it.
    /// </summary>
    public bool SpracheAnpassen;
    /// <summary>
    /// spracheUI resets this to 0 whenever it changes the language.
    /// </summary>
    public int Sprache_int;
    public int Sprache_int_Buffer;

    [Space(10)]

    public TMP_FontAsset Grab_FontAsset_Latin;
    public TMP_FontAsset Grab_FontAsset_RU;

    [Space(10)]

    public TMP_FontAsset Blut_FontAsset_Latin;
    public TMP_FontAsset Blut_FontAsset_RU;

    [Space(10)]

    public Color WandBlutFarbe;

    [Space(10)]

    public Font SchriftArt_Variante_1;
    public Font SchriftArt_Variante_2;
    public Font SchriftArt_Variante_3;

    [Space(10)]

    public Font SchriftArt_Journal_Variante_1;
    public Font SchriftArt_Journal_Variante_2;
    public Font SchriftArt_Journal_Variante_3;

    [Space(10)]

    public Font SchriftArt_Zeitung_Variante_1;
    public Font SchriftArt_Zeitung_Variante_2;
    public Font SchriftArt_Zeitung_Variante_3;

    [Space(10)]

    public int SchriftArt_MinSize_1;
    public int SchriftArt_MinSize_2;
    public int SchriftArt_MinSize_3;
    // Start is called before the first frame update

    private void Start()
    {
        SpracheAnpassen = true;
        Sprache = DataToSave.Load("Spiel_Sprache", "English");
        SprachKürzel = DataToSave.Load("Spiel_Sprache_Kurz", "EN");
    }
    private void OnEnable()
    {
        // Repeats the loading in Start because OnEnable runs before Start on the first enable and
        // again each time the object is re-enabled, so the names are refreshed from saved data on
        // every activation.
        SpracheAnpassen = true;
        Sprache = DataToSave.Load("Spiel_Sprache", "English");
        SprachKürzel = DataToSave.Load("Spiel_Sprache_Kurz", "EN");
    }

    /// <summary>
    /// Resumes at the end of the current frame, then at the end of the next one, so the flag stays
    /// raised through roughly two frames before being cleared.
    /// </summary>
    public IEnumerator SpracheAnpassenWiederNein()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        if (SpracheAnpassen)
        {
            SpracheAnpassen = false;
        }
    }
    /// <summary>
    /// Each call starts its own coroutine, so two calls a frame apart overlap and the first
    /// coroutine clears the flag before the second window ends.
    /// </summary>
    public void SpracheUpdateOptionenBefehl()
    {
        SpracheAnpassen = true;
        StartCoroutine(SpracheAnpassenWiederNein());
    }

    public void ChangeLanguage(string SpracheLang, string SpracheKurz)
    {
        // Writes through the object named Spracheinstellungen rather than to this field directly;
        // the save below reads this instance's Sprache, which holds SpracheLang only when this
        // component is the one on that object.
        GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache = SpracheLang;
        GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().Sprache = SpracheLang;
        // Called after Sprache is set so the loading screen uses the new language.
        GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().LadeScreenSpracheAnpassen();

        LocalizationText.SetLanguage(SpracheKurz);

        GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().SpracheUpdateOptionenBefehl();
        // The book object must be active, since the Find result is used unchecked.
        GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().UpdateGeisterNachBeweisen();

        DataToSave.Save("Spiel_Sprache", Sprache);
        SprachKürzel = SpracheKurz;

        if(GameObject.Find("Billy") != null)
        {
            GameObject.Find("Billy").transform.GetComponent<BillyScript>().RestartLanguage();
        }

        if (GameObject.Find("BillyBunkerK") != null)
        {
            GameObject.Find("BillyBunkerK").transform.GetComponent<BillyScript>().RestartLanguage();
        }

        // The code is saved last, after the Billy scripts restart, under the same key spracheUI
        // also writes.
        DataToSave.Save("Spiel_Sprache_Kurz", SprachKürzel);
        
    }

    /// <summary>
    /// Unlike the spracheUI wrappers, these pass no option object, so nothing is highlighted here.
    /// </summary>
    public void ChangeLanguage_DE()
    {
        ChangeLanguage("Deutsch", "DE");
    }

    public void ChangeLanguage_EN()
    {
        ChangeLanguage("English", "EN");
    }

    public void ChangeLanguage_RU()
    {
        ChangeLanguage("Russisch", "RU");
    }

    public void ChangeLanguage_ES()
    {
        ChangeLanguage("Spanisch", "ES");
    }

    public void ChangeLanguage_PT()
    {
        ChangeLanguage("Portugisisch", "PT");
    }

    public void ChangeLanguage_FR()
    {
        ChangeLanguage("Französisch", "FR");
    }

    public void ChangeLanguage_IT()
    {
        ChangeLanguage("Italienisch", "IT");
    }

    public void ChangeLanguage_PL()
    {
        ChangeLanguage("Polnisch", "PL");
    }

    public void ChangeLanguage_ZH()
    {
        ChangeLanguage("Chinseisch", "ZH");
    }

    public void ChangeLanguage_BG()
    {
        ChangeLanguage("Bulgarisch", "BG");
    }

    public void ChangeLanguage_CS()
    {
        ChangeLanguage("Tschechisch", "CS");
    }

    public void ChangeLanguage_DA()
    {
        ChangeLanguage("Dänisch", "DA");
    }

    public void ChangeLanguage_EL()
    {
        ChangeLanguage("Griechisch", "EL");
    }

    public void ChangeLanguage_ET()
    {
        ChangeLanguage("Estnisch", "ET");
    }

    public void ChangeLanguage_FI()
    {
        ChangeLanguage("Finnisch", "FI");
    }

    public void ChangeLanguage_HU()
    {
        ChangeLanguage("Ungarisch", "HU");
    }

    public void ChangeLanguage_JA()
    {
        ChangeLanguage("Japanisch", "JA");
    }

    public void ChangeLanguage_LT()
    {
        ChangeLanguage("Litauisch", "LT");
    }

    public void ChangeLanguage_LV()
    {
        ChangeLanguage("Lettisch", "LV");
    }

    public void ChangeLanguage_NL()
    {
        ChangeLanguage("Niederländisch", "NL");
    }

    public void ChangeLanguage_RO()
    {
        ChangeLanguage("Rumänisch", "RO");
    }

    public void ChangeLanguage_SK()
    {
        ChangeLanguage("Slowakisch", "SK");
    }

    public void ChangeLanguage_SL()
    {
        ChangeLanguage("Slowenisch", "SL");
    }

    public void ChangeLanguage_SV()
    {
        ChangeLanguage("Schwedisch", "SV");
    }
    void Update()
    {        
    }
}
