/*
 * Shows a shop item's purchase label gated by player level. On enable, and whenever the selected
 * language changes, TextBearbeiten reloads the saved XP and derives a level in 150-XP steps. Below
 * the required level, it hides the buy overlay, dims the item image and shows "(Level N)".
 * Otherwise it shows the overlay, restores full opacity and requests the translated "kaufen". Text
 * is passed to the deepl_integration coroutine on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kauf_ab_Spielerlevel : MonoBehaviour
{
    public int xpgeladen;
    public int spielerlevel;
    public RawImage BildVomObjekt;

    /// <summary>
    /// Required level, compared inclusively: an item set to 5 unlocks at level 5.
    /// </summary>
    public int Frei_ab_Spielerlevel;

    public string kaufenText;
    public GameObject SpracheObj;

    public string Sprache;
    public GameObject Kaufen_Overlay;

    /// <summary>
    /// Last language applied. Update reruns TextBearbeiten when Sprache differs from it.
    /// </summary>
    public string Sprache_Buffer;

    void OnEnable()
    {
        if (BildVomObjekt == null)
        {
            // Fallback: the parent's first child must hold the RawImage.
            BildVomObjekt = this.transform.parent.transform.GetChild(0).transform.GetComponent<RawImage>();
        }
        if(SpracheObj == null)
        {
            SpracheObj = GameObject.Find("Spracheinstellungen");
        }

        // An object named "Spracheinstellungen" with a spracheinstellungen component must exist,
        // or this throws.
        Sprache = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));
        TextBearbeiten();
    }
    public void TextBearbeiten()
    {
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));
        BerechnungLevel();
        // The literal "(Level N)" appears at once. The coroutine receives "Level N" without
        // parentheses and the same Text component.
        if (spielerlevel < Frei_ab_Spielerlevel)
        {
            Kaufen_Overlay.gameObject.SetActive(false);
            transform.GetComponent<Text>().text = "(Level " + Frei_ab_Spielerlevel.ToString()+")";
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Level " + Frei_ab_Spielerlevel.ToString(), GetComponent<Text>()));
            
            // Alpha 0.7 dims the locked item's image. The unlocked branch resets it to opaque
            // white.
            Color colour = Color.white;
            colour.a = 0.7f;
            BildVomObjekt.color = colour;
        }
        if (spielerlevel >= Frei_ab_Spielerlevel)
        {
            Kaufen_Overlay.gameObject.SetActive(true);
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("kaufen", GetComponent<Text>()));
            Color colour = Color.white;
            BildVomObjekt.color = colour;
        }
    }

    /// <summary>
    /// 150 XP per level, capped at 10. Examples: 149 XP gives 1, 700 gives 5, 1350 or more gives
    /// 10. Negative XP also gives 1.
    /// </summary>
    private void BerechnungLevel()
    {
        if (xpgeladen >= 150)
        {
            if (xpgeladen >= 150 && xpgeladen < 300)
            {
                spielerlevel = 2;
            }
            if (xpgeladen >= 300 && xpgeladen < 450)
            {
                spielerlevel = 3;
            }
            if (xpgeladen >= 450 && xpgeladen < 600)
            {
                spielerlevel = 4;
            }
            if (xpgeladen >= 600 && xpgeladen < 750)
            {
                spielerlevel = 5;
            }
            if (xpgeladen >= 750 && xpgeladen < 900)
            {
                spielerlevel = 6;
            }
            if (xpgeladen >= 900 && xpgeladen < 1050)
            {
                spielerlevel = 7;
            }
            if (xpgeladen >= 1050 && xpgeladen < 1200)
            {
                spielerlevel = 8;
            }
            if (xpgeladen >= 1200 && xpgeladen < 1350)
            {
                spielerlevel = 9;
            }
            if (xpgeladen >= 1350)
            {
                spielerlevel = 10;
            }
        }
        else
        {
            spielerlevel =  1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
            if (SpracheObj == null)
            {
                SpracheObj = GameObject.Find("Spracheinstellungen");
            }

            Sprache = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;

            // This runs on the first frame after enable if the buffer differs, so TextBearbeiten
            // may run twice in a row.
            if(Sprache_Buffer != Sprache)
            {
                Sprache_Buffer = Sprache;
                TextBearbeiten();
            }
            

        
    }
}
