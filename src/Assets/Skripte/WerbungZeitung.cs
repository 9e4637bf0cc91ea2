/*
 * Fills a newspaper advertisement with one of ten randomly chosen English headline-and-text pairs
 * plus a matching cropped photo. It keeps the ad translated into the language set on the
 * Spracheinstellungen object. WerbungLos rolls Zufall, writes the English strings, saves them as
 * the _OR originals, and asks the deepl_integration component on the same object to translate
 * both. Update watches for language and scene changes, restarting translation or re-rolling the
 * ad, and copies the _TR strings into the labels once they are non-empty. Two flags stop
 * translation requests from being started again every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class WerbungZeitung : MonoBehaviour
{
    /// <summary>
    /// Sprache is copied from the language object each frame. Sprache_Buffer only serves to notice
    /// a change, so that the current scene name can be recorded in SceneBuffer.
    /// </summary>
    public string Sprache;
    public string Sprache_Buffer;
    public Text Überschrift;
    public Text WerbungText;
    public RawImage WerbungFoto;
    /// <summary>
    /// Ad index from 0 to 9; it picks both the strings in WerbungLos and the photo in
    /// FotoAnpassenWerbung.
    /// </summary>
    public int Zufall;
    public Font SchritArt_Latin;
    public Font SchriftArt_RU;
    public GameObject SpracheObj;
    public string SceneBuffer;

    /// <summary>
    /// Photo n is shown when Zufall is n-1. It is cropped to full width and to a vertical band
    /// starting at _y with height _h, both in UV units.
    /// </summary>
    public Texture Foto_1;
    public float Foto_1_h;
    public float Foto_1_y;

    public Texture Foto_2;
    public float Foto_2_h;
    public float Foto_2_y;

    public Texture Foto_3;
    public float Foto_3_h;
    public float Foto_3_y;

    public Texture Foto_4;
    public float Foto_4_h;
    public float Foto_4_y;

    public Texture Foto_5;
    public float Foto_5_h;
    public float Foto_5_y;

    public Texture Foto_6;
    public float Foto_6_h;
    public float Foto_6_y;

    public Texture Foto_7;
    public float Foto_7_h;
    public float Foto_7_y;

    public Texture Foto_8;
    public float Foto_8_h;
    public float Foto_8_y;

    public Texture Foto_9;
    public float Foto_9_h;
    public float Foto_9_y;

    public Texture Foto_10;
    public float Foto_10_h;
    public float Foto_10_y;

    /// <summary>
    /// The _OR fields hold the English text sent for translation. The _TR fields hold the
    /// translated strings, which go into the labels whenever they are non-empty.
    /// </summary>
    public string WerbungText_OR;
    public string WerbungÜberschrift_OR;
    public string WerbungText_TR;
    public string WerbungÜberschrift_TR;

    /// <summary>
    /// Set when translation requests are started; while either is true, TranslateEveryThingWerbung
    /// does nothing. Both are cleared on a language change, on enable and disable, and on each new
    /// roll.
    /// </summary>
    public bool ÜbersetzegeradeText;
    public bool ÜbersetzegeradeÜberschrift;

    /// <summary>
    /// Language for which translation was last requested; a mismatch with the language object
    /// triggers a new request.
    /// </summary>
    public string Sprache_aktuell;
    public string Sprache_buffer;
    void Start()
    {
        WerbungLos();
    }

    // Update is called once per frame
    void Update()
    {
        // Looks the language object up by name until it is found; its language is read from the
        // following frame on.
        if (SpracheObj == null)
        { SpracheObj = GameObject.Find("Spracheinstellungen"); }
        else
        {
            Sprache = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;

            // A language switch clears both flags first, since the in-flight guard would otherwise
            // block the new request.
            if (Sprache_aktuell != SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache)
            {
                Sprache_aktuell = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;
                ÜbersetzegeradeText = false;
                ÜbersetzegeradeÜberschrift = false;
                TranslateEveryThingWerbung();
            }

        }


        // On a language change the current scene is recorded, so the scene check below doesn't
        // treat it as new. A scene name that differs from SceneBuffer, including one not yet
        // recorded, re-rolls the ad.
        if (Sprache != Sprache_Buffer)
        {
            Sprache_Buffer = Sprache;
            SceneBuffer = SceneManager.GetActiveScene().name;
        }

        if (SceneBuffer != SceneManager.GetActiveScene().name)
        {
            SceneBuffer = SceneManager.GetActiveScene().name;
            WerbungLos();
        }
      


        // Until a translation arrives, this calls TranslateEveryThingWerbung every frame. That
        // call returns at once while the flags are set, so no request is repeated.
        if (WerbungText_TR != "")
        {
            if (WerbungText.text != WerbungText_TR)
            {
                WerbungText.text = WerbungText_TR;
            }
        }
        else
        {
            TranslateEveryThingWerbung();
        }

        if (WerbungÜberschrift_TR != "")
        {
            if (Überschrift.text != WerbungÜberschrift_TR)
            {
                Überschrift.text = WerbungÜberschrift_TR;
            }
        }
        else
        {
            TranslateEveryThingWerbung();
        }
    }

    /// <summary>
    /// Enable and disable both clear the flags, so the next Update with an empty _TR string sends
    /// new requests. Both also reapply the photo for the current Zufall.
    /// </summary>
    private void OnDisable()
    {
        ÜbersetzegeradeText = false;
        ÜbersetzegeradeÜberschrift = false;
        FotoAnpassenWerbung();
    }

    private void OnEnable()
    {
        ÜbersetzegeradeText = false;
        ÜbersetzegeradeÜberschrift = false;
        FotoAnpassenWerbung();
    }

    public void WerbungLos()
    {

        // Integer Random.Range excludes the upper bound, so Zufall is 0 to 9, one value per ad.
        Zufall = UnityEngine.Random.Range(0, 10);

        if (SpracheObj == null)
        { SpracheObj = GameObject.Find("Spracheinstellungen"); }

        if (Zufall == 0)
        {   
            FotoAnpassenWerbung();
            Überschrift.text = "Buy furniture now!";
            WerbungText.text = "Greatly reduced furniture. Just Great!";
        }
        if (Zufall == 1)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Go on holiday!";
            WerbungText.text = "Forget your work and enjoy life!";
        }
        if (Zufall == 2)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Youth for sale!";
            WerbungText.text = "Recycled Botox shrinks prices.";
        }
        if (Zufall == 3)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Stay healthy!";
            WerbungText.text = "Eat the food of your food!";
        }
        if (Zufall == 4)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Unhappy, fat or sick?";
            WerbungText.text = "We have pressed happiness into pills."; ;
        }
        if (Zufall == 5)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "The pill that changes (the rest of) your life!";
            WerbungText.text = "To be able to love even in old age.";
        }
        if (Zufall == 6)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Definitely not a bubble!";
            WerbungText.text = "Cryptocurrency. The new capitalism.";
        }
        if (Zufall == 7)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Too many expenses?";
            WerbungText.text = "Give us money so you can have more money.";
        }
        if (Zufall == 8)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Vaccinating becomes cool.";
            WerbungText.text = "Now in new trendy colors.";
        }
        if (Zufall == 9)
        {
            FotoAnpassenWerbung();
            Überschrift.text = "Rents rising everywhere.";
            WerbungText.text = "Reserve your place now under the best bridge.";
        }



        // The originals are read back from the labels after the branches, so they are the English
        // strings just written.
        WerbungText_OR = WerbungText.text;
        WerbungÜberschrift_OR = Überschrift.text;


        // The flags are cleared before the call, so the new ad gets translated even if an earlier
        // request had set them.
        ÜbersetzegeradeText = false;
        ÜbersetzegeradeÜberschrift = false;
        TranslateEveryThingWerbung();
    }

    public void TranslateEveryThingWerbung()
    {
        // Both requests go out together and both flags are set together, so the pair acts as one
        // guard. Each text is passed with its own tag, one for the body and one for the headline.
        if (ÜbersetzegeradeText == false && ÜbersetzegeradeÜberschrift == false)
        {

            ÜbersetzegeradeText = true;
            ÜbersetzegeradeÜberschrift = true;
            FotoAnpassenWerbung();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitungWerbung(WerbungText_OR, "Zeitungstext"));
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitungWerbung(WerbungÜberschrift_OR, "Zeitungsüberschrift"));
        }
    }

    public void  FotoAnpassenWerbung()
    {
        // Zufall 0 to 9 maps to Foto_1 to Foto_10. For example, Zufall 4 shows Foto_5 with uvRect
        // (0, Foto_5_y, 1, Foto_5_h). Any other value leaves the current photo unchanged.
        if (Zufall == 0)
        {
            WerbungFoto.texture = Foto_1;
            WerbungFoto.uvRect = new Rect(0, Foto_1_y, 1, Foto_1_h);
        }
        if (Zufall == 1)
        {
            WerbungFoto.texture = Foto_2;
            WerbungFoto.uvRect = new Rect(0, Foto_2_y, 1, Foto_2_h);
        }
        if (Zufall == 2)
        {
            WerbungFoto.texture = Foto_3;
            WerbungFoto.uvRect = new Rect(0, Foto_3_y, 1, Foto_3_h);
        }
        if (Zufall == 3)
        {
            WerbungFoto.texture = Foto_4;
            WerbungFoto.uvRect = new Rect(0, Foto_4_y, 1, Foto_4_h);
        }
        if (Zufall == 4)
        {
            WerbungFoto.texture = Foto_5;
            WerbungFoto.uvRect = new Rect(0, Foto_5_y, 1, Foto_5_h);
        }
        if (Zufall == 5)
        {
            WerbungFoto.texture = Foto_6;
            WerbungFoto.uvRect = new Rect(0, Foto_6_y, 1, Foto_6_h);
        }
        if (Zufall == 6)
        {
            WerbungFoto.texture = Foto_7;
            WerbungFoto.uvRect = new Rect(0, Foto_7_y, 1, Foto_7_h);
        }
        if (Zufall == 7)
        {
            WerbungFoto.texture = Foto_8;
            WerbungFoto.uvRect = new Rect(0, Foto_8_y, 1, Foto_8_h);
        }
        if (Zufall == 8)
        {
            WerbungFoto.texture = Foto_9;
            WerbungFoto.uvRect = new Rect(0, Foto_9_y, 1, Foto_9_h);
        }
        if (Zufall == 9)
        {
            WerbungFoto.texture = Foto_10;
            WerbungFoto.uvRect = new Rect(0, Foto_10_y, 1, Foto_10_h);
        }
    }
}
