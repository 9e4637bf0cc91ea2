/*
 * Drives a language picker whose options are the children of this transform. Start reads the saved
 * long language name and calls the matching wrapper. Each wrapper passes a long name, a two-letter
 * code and the child at a fixed index to ChangeLanguage. ChangeLanguage switches the localization
 * language, tints the chosen option Aktiv and the rest of AlleSprachenObj Inaktiv, and pushes the
 * names into objects found by name in the scene. It then restarts the Billy scripts and saves both
 * names under keys that spracheinstellungen loads again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class spracheUI : MonoBehaviour
{
    /// <summary>
    /// Option currently tinted Aktiv; it is replaced on every ChangeLanguage call.
    /// </summary>
    public GameObject Gewählte_Sprache;
    /// <summary>
    /// Holds the saved long name after Start, and the last chosen long name after each change.
    /// </summary>
    public string StartSprache;
    /// <summary>
    /// Every option that gets tinted; each must have a RawImage on its first child, because the
    /// tint is written without a null check.
    /// </summary>
    public List<GameObject> AlleSprachenObj;
    public Color Aktiv;
    public Color Inaktiv;

    private void Start()
    {
        StartSprache = DataToSave.Load("Spiel_Sprache", "English");
        // Each test needs the exact long name a wrapper saves, spelling included, such as
        // "Chinseisch"; a saved value matching none leaves every option untinted and the
        // localization language untouched.
        if (StartSprache == "Deutsch")
        {
            ChangeLanguage_DE();
        }

        if (StartSprache == "English")
        {
            ChangeLanguage_EN();
        }

        if (StartSprache == "Russisch")
        {
            ChangeLanguage_RU();
        }

        if (StartSprache == "Spanisch")
        {
            ChangeLanguage_ES();
        }

        if (StartSprache == "Portugisisch")
        {
            ChangeLanguage_PT();
        }

        if (StartSprache == "Französisch")
        {
            ChangeLanguage_FR();
        }

        if (StartSprache == "Italienisch")
        {
            ChangeLanguage_IT();
        }

        if (StartSprache == "Polnisch")
        {
            ChangeLanguage_PL();
        }

        if (StartSprache == "Chinseisch")
        {
            ChangeLanguage_ZH();
        }

        if (StartSprache == "Bulgarisch")
        {
            ChangeLanguage_BG();
        }

        if (StartSprache == "Tschechisch")
        {
            ChangeLanguage_CS();
        }

        if (StartSprache == "Dänisch")
        {
            ChangeLanguage_DA();
        }

        if (StartSprache == "Griechisch")
        {
            ChangeLanguage_EL();
        }

        if (StartSprache == "Estnisch")
        {
            ChangeLanguage_ET();
        }

        if (StartSprache == "Finnisch")
        {
            ChangeLanguage_FI();
        }

        if (StartSprache == "Ungarisch")
        {
            ChangeLanguage_HU();
        }

        if (StartSprache == "Japanisch")
        {
            ChangeLanguage_JA();
        }

        if (StartSprache == "Litauisch")
        {
            ChangeLanguage_LT();
        }

        if (StartSprache == "Lettisch")
        {
            ChangeLanguage_LV();
        }

        if (StartSprache == "Niederländisch")
        {
            ChangeLanguage_NL();
        }

        if (StartSprache == "Rumänisch")
        {
            ChangeLanguage_RO();
        }

        if (StartSprache == "Slowakisch")
        {
            ChangeLanguage_SK();
        }

        if (StartSprache == "Slowenisch")
        {
            ChangeLanguage_SL();
        }

        if (StartSprache == "Schwedisch")
        {
            ChangeLanguage_SV();
        }
    }
    void Update()
    {
        
    }

    /// <summary>
    /// SpracheLang is the long name stored and compared at Start, SpracheKurz the code given to
    /// LocalizationText, and GO the option to highlight; GO is tinted even if it is not in
    /// AlleSprachenObj.
    /// </summary>
    public void ChangeLanguage(string SpracheLang, string SpracheKurz, GameObject GO)
    {
        LocalizationText.SetLanguage(SpracheKurz);

        Gewählte_Sprache = GO;
        Gewählte_Sprache.transform.GetChild(0).transform.GetComponent<RawImage>().color = Aktiv;

        // The chosen option is skipped by reference, so its Aktiv tint stays; for example, with
        // all 24 options listed, the other 23 turn Inaktiv.
        foreach(GameObject b in AlleSprachenObj)
        {
            if (b != Gewählte_Sprache)
            {
                b.transform.GetChild(0).transform.GetComponent<RawImage>().color = Inaktiv;
            }
        }

        // GameObject.Find only returns active objects and these results are used unchecked, so
        // objects named Spracheinstellungen and Levelauswahl must be active with these components
        // whenever a language is chosen.
        GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().SprachKürzel = SpracheKurz;
        GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache = SpracheLang;
        GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().Sprache = SpracheLang;
        // Runs after Sprache is assigned on the line above, so the difficulty texts are built for
        // the new language.
        GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().ErstelleSchwierigkeitsgradeSprache();
        GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache_int = 0;

        StartSprache = SpracheLang;

        // The Billy objects are optional, so each is looked up and restarted only when present.
        if (GameObject.Find("Billy") != null)
        {
            GameObject.Find("Billy").transform.GetComponent<BillyScript>().RestartLanguage();
        }

        if (GameObject.Find("BillyBunkerK") != null)
        {
            GameObject.Find("BillyBunkerK").transform.GetComponent<BillyScript>().RestartLanguage();
        }
            

        // Saved under the same keys spracheinstellungen reads in Start and OnEnable, so the choice
        // survives a reload.
        DataToSave.Save("Spiel_Sprache_Kurz", SpracheKurz);
        DataToSave.Save("Spiel_Sprache", SpracheLang);
        
    }

    /// <summary>
    /// The wrappers fix child indices 0 (Deutsch) to 23 (Schwedisch), so the children of this
    /// transform must keep that order; calling ChangeLanguage_EN, for example, highlights the
    /// second child.
    /// </summary>
    public void ChangeLanguage_DE()
    {
        ChangeLanguage("Deutsch", "DE", transform.GetChild(0).gameObject);
    }

    public void ChangeLanguage_EN()
    {
        ChangeLanguage("English", "EN", transform.GetChild(1).gameObject);
    }

    public void ChangeLanguage_RU()
    {
        ChangeLanguage("Russisch", "RU", transform.GetChild(2).gameObject);
    }

    public void ChangeLanguage_ES()
    {
        ChangeLanguage("Spanisch", "ES", transform.GetChild(3).gameObject);
    }

    public void ChangeLanguage_PT()
    {
        ChangeLanguage("Portugisisch", "PT", transform.GetChild(4).gameObject);
    }

    public void ChangeLanguage_FR()
    {
        ChangeLanguage("Französisch", "FR", transform.GetChild(5).gameObject);
    }

    public void ChangeLanguage_IT()
    {
        ChangeLanguage("Italienisch", "IT", transform.GetChild(6).gameObject);
    }

    public void ChangeLanguage_PL()
    {
        ChangeLanguage("Polnisch", "PL", transform.GetChild(7).gameObject);
    }

    /// <summary>
    /// "Chinseisch" is spelled the same way as in the test in Start, which is what lets a saved
    /// Chinese choice be restored.
    /// </summary>
    public void ChangeLanguage_ZH()
    {
        ChangeLanguage("Chinseisch", "ZH", transform.GetChild(8).gameObject);
    }

    public void ChangeLanguage_BG()
    {
        ChangeLanguage("Bulgarisch", "BG", transform.GetChild(9).gameObject);
    }

    public void ChangeLanguage_CS()
    {
        ChangeLanguage("Tschechisch", "CS", transform.GetChild(10).gameObject);
    }

    public void ChangeLanguage_DA()
    {
        ChangeLanguage("Dänisch", "DA", transform.GetChild(11).gameObject);
    }

    public void ChangeLanguage_EL()
    {
        ChangeLanguage("Griechisch", "EL", transform.GetChild(12).gameObject);
    }

    public void ChangeLanguage_ET()
    {
        ChangeLanguage("Estnisch", "ET", transform.GetChild(13).gameObject);
    }

    public void ChangeLanguage_FI()
    {
        ChangeLanguage("Finnisch", "FI", transform.GetChild(14).gameObject);
    }

    public void ChangeLanguage_HU()
    {
        ChangeLanguage("Ungarisch", "HU", transform.GetChild(15).gameObject);
    }

    public void ChangeLanguage_JA()
    {
        ChangeLanguage("Japanisch", "JA", transform.GetChild(16).gameObject);
    }

    public void ChangeLanguage_LT()
    {
        ChangeLanguage("Litauisch", "LT", transform.GetChild(17).gameObject);
    }

    public void ChangeLanguage_LV()
    {
        ChangeLanguage("Lettisch", "LV", transform.GetChild(18).gameObject);
    }

    public void ChangeLanguage_NL()
    {
        ChangeLanguage("Niederländisch", "NL", transform.GetChild(19).gameObject);
    }

    public void ChangeLanguage_RO()
    {
        ChangeLanguage("Rumänisch", "RO", transform.GetChild(20).gameObject);
    }

    public void ChangeLanguage_SK()
    {
        ChangeLanguage("Slowakisch", "SK", transform.GetChild(21).gameObject);
    }

    public void ChangeLanguage_SL()
    {
        ChangeLanguage("Slowenisch", "SL", transform.GetChild(22).gameObject);
    }

    public void ChangeLanguage_SV()
    {
        ChangeLanguage("Schwedisch", "SV", transform.GetChild(23).gameObject);
    }
}
