/*
 * Drives several graphics-option controls from one component, choosing its behaviour by the
 * GameObject's name: "SliderGra" sets the general quality level, "SliderGraSchatten" sets shadow
 * quality, "ASO_Opt" switches the ASO component, and "GR" is the volumetric-fog toggle. Each
 * slider shows a label from Voreinstellungen, indexed by the slider value. Those labels come
 * either from TranslateOptions, which starts one deepl_integration coroutine per OR_ text and then
 * polls until every TR_ field is filled, or from the fixed per-language lists in BeiOptOpen. Every
 * change is saved through DataToSave, copied into OptionenBuffer on the "Spracheinstellungen"
 * object, and followed by SpracheUpdateOptionenBefehl and OptionenGrafikControll.GrafikAnpassen.
 * Update re-finds missing scene references each frame and copies the current TR_ values over the
 * list entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using ASO2Api;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class Optionen_Grafik : MonoBehaviour
{
    /// <summary>
    /// Despite its name, this is filled with the "Spracheinstellungen" object, and its
    /// OptionenBuffer receives Quali, SchattenQuali and LichtTyp. It is looked up lazily when first
    /// needed.
    /// </summary>
    public GameObject OptionenGO;
    /// <summary>
    /// Found by name "OptionenGrafik" when unassigned. Its GrafikAnpassen runs on every enable and
    /// after each quality or shadow change.
    /// </summary>
    public GameObject OptionenGrafikObj;

    /// <summary>
    /// Slider labels indexed by (int)SliderGrafik.value: six entries (0..5) for the general slider
    /// and five (0..4) for shadows. Every GrafikText assignment indexes it, so it must hold at
    /// least value+1 entries at that moment.
    /// </summary>
    public List<string> Voreinstellungen;

    public Slider SliderGrafik;

    public Text GrafikText;

    public Toggle GodRayToggle;
    public bool GodRaysAn;

    /// <summary>
    /// The global Volume, found by tag "GlobalVolume" when unassigned. ChangeFogy edits the Fog
    /// override in its shared profile.
    /// </summary>
    public GameObject VolumeSettings;

    /// <summary>
    /// Direction flag for ChangeFogy, flipped on every call. While true, the next call turns
    /// volumetric fog off and stores "0"; while false, it turns fog on and stores "1".
    /// </summary>
    public bool BoolFunc;

    /// <summary>
    /// Used by ChangeQuality and ChangeQualityShadow to call SpracheUpdateOptionenBefehl.
    /// BeiOptOpen and Update assign it, so one of them must have run before a slider change.
    /// </summary>
    public GameObject SpracheOBJ;

    /// <summary>
    /// Resolved with FindObjectOfType whenever it is null, in OnEnable, BeiOptOpen, ToggleASO and
    /// Update.
    /// </summary>
    public ASOApi aso;
    /// <summary>
    /// Flipped by each ChangeFogQual call. Its value before the flip decides whether GodRayToggle
    /// is turned on or off.
    /// </summary>
    public bool QualiBoolFunc;

    /// <summary>
    /// Set only after OnEnable has copied the stored ASO or GodRays state onto this object's
    /// Toggle. ToggleASO does nothing until then.
    /// </summary>
    public bool EinstellungenGeladen;

    public GameObject SpracheObj;
    public string Sprache;
    /// <summary>
    /// Holds the language code last translated for. OnEnable restarts translation only when Sprache
    /// differs from it.
    /// </summary>
    public string Sprache_Buffer;

    //Texte英
    public string OR_SliderGraSchatten_Aus;
    /// <summary>
    /// Source texts passed to deepl_integration, each together with its own field name. This class
    /// never assigns the matching TR_ fields; it only reads them as labels.
    /// </summary>
    public string OR_SliderGraSchatten_Niedrig;
    public string OR_SliderGraSchatten_Mittel;
    public string OR_SliderGraSchatten_Hoch;
    public string OR_SliderGraSchatten_SehrHoch;
    //Texte übersetzt
    public string TR_SliderGraSchatten_Aus;
    public string TR_SliderGraSchatten_Niedrig;
    public string TR_SliderGraSchatten_Mittel;
    public string TR_SliderGraSchatten_Hoch;
    public string TR_SliderGraSchatten_SehrHoch;

    //Texte英
    public string OR_SliderGra_SehrNiedrig;
    public string OR_SliderGra_Niedrig;
    public string OR_SliderGra_Mittel;
    public string OR_SliderGra_Hoch;
    public string OR_SliderGra_SehrHoch;
    public string OR_SliderGra_Ultra;
    //Texte übersetzt
    public string TR_SliderGra_SehrNiedrig;
    public string TR_SliderGra_Niedrig;
    public string TR_SliderGra_Mittel;
    public string TR_SliderGra_Hoch;
    public string TR_SliderGra_SehrHoch;
    public string TR_SliderGra_Ultra;

    /// <summary>
    /// Runs on every activation. It first refreshes graphics through GrafikAnpassen, then takes the
    /// branch for this object's name; any other name gets only that refresh.
    /// </summary>
    private void OnEnable()
    {
        if(OptionenGrafikObj == null)
        {
            OptionenGrafikObj = GameObject.Find("OptionenGrafik");
        }
        OptionenGrafikObj.transform.GetComponent<OptionenGrafikControll>().GrafikAnpassen();


        if (transform.gameObject.name == "SliderGra")
        {
            if (SpracheObj == null)
            {
                SpracheObj = GameObject.Find("Spracheinstellungen");
            }
            if (Sprache != SpracheObj.transform.GetComponent<spracheinstellungen>().SprachKürzel)
            {
                Sprache = SpracheObj.transform.GetComponent<spracheinstellungen>().SprachKürzel;
            }
            // Example: enabled with code "de", then re-enabled with "de" starts nothing; after the
            // code changes to "en", TranslateOptions runs once and the buffer becomes "en".
            if (Sprache_Buffer != Sprache)
            {
                Sprache_Buffer = Sprache;
                StartCoroutine(TranslateOptions());
            }
        }
        else if (transform.gameObject.name == "SliderGraSchatten")
        {
            if (SpracheObj == null)
            {
                SpracheObj = GameObject.Find("Spracheinstellungen");
            }
            if (Sprache != SpracheObj.transform.GetComponent<spracheinstellungen>().SprachKürzel)
            {
                Sprache = SpracheObj.transform.GetComponent<spracheinstellungen>().SprachKürzel;
            }
            if (Sprache_Buffer != Sprache)
            {
                Sprache_Buffer = Sprache;
                StartCoroutine(TranslateOptions());
            }
        }
        else if (transform.gameObject.name == "ASO_Opt")
        {
            aso = FindObjectOfType(typeof(ASOApi)) as ASOApi;
            if (aso != null)
            {
                // Stored default is "1", so ASO is on when nothing has been saved yet. int.Parse
                // throws a FormatException if the stored value is not an integer.
                if (int.Parse(DataToSave.Load("Grafik_ASO", "1")) == 1)
                {
                    aso.autoLevel = true;
                    // Both the autoLevel flag on ASOApi and the enabled state of the ASO component
                    // on the same object are kept in step.
                    aso.transform.GetComponent<ASO>().enabled = true;

                    transform.GetComponent<Toggle>().isOn = true;
                    EinstellungenGeladen = true;
                }
                else
                {
                    aso.autoLevel = false;
                    aso.transform.GetComponent<ASO>().enabled = false;

                    transform.GetComponent<Toggle>().isOn = false;
                    EinstellungenGeladen = true;
                }
            }
        }
        else if (transform.gameObject.name == "GR")
        {
            // Defaults to "0", so the toggle starts off when nothing is saved. Only the toggle is
            // set here; the Fog override itself is not touched.
            if (int.Parse(DataToSave.Load("Grafik_GodRays", "0")) == 1)
            {
                transform.GetComponent<Toggle>().isOn = true;
                EinstellungenGeladen = true;
            }
            else
            {
                transform.GetComponent<Toggle>().isOn = false;
                EinstellungenGeladen = true;
            }
        }
    }

    /// <summary>
    /// Rebuilds the six general labels, waits for the end of a frame, then checks that all six TR_
    /// fields are non-empty. If they are, it loads the saved level, applies it and calls
    /// ChangeQuality, which saves the value back. Otherwise it retries after one second in a fresh
    /// coroutine, and the retries repeat until the labels arrive.
    /// </summary>
    public IEnumerator AddToVoreinstellungen_SliderGra()
    {
        // Clearing first keeps each retry at exactly six entries instead of growing the list.
        Voreinstellungen.Clear();

        Voreinstellungen.Add(TR_SliderGra_SehrNiedrig);
        Voreinstellungen.Add(TR_SliderGra_Niedrig);
        Voreinstellungen.Add(TR_SliderGra_Mittel);
        Voreinstellungen.Add(TR_SliderGra_Hoch);
        Voreinstellungen.Add(TR_SliderGra_SehrHoch);
        Voreinstellungen.Add(TR_SliderGra_Ultra);

        yield return new WaitForEndOfFrame();
        // Only empty strings count as missing here; a null field passes the check.
        if (TR_SliderGra_SehrNiedrig != "" && TR_SliderGra_Niedrig != "" && TR_SliderGra_Mittel != "" && TR_SliderGra_Hoch != "" && TR_SliderGra_SehrHoch != "" && TR_SliderGra_Ultra != "")
        {
            // Default "5" is the last index, Ultra. Example: stored "3" gives quality level 3 and
            // label Voreinstellungen[3], which is TR_SliderGra_Hoch.
            SliderGrafik.value = int.Parse(DataToSave.Load("Grafik_allgemein", "5"));

            yield return new WaitForEndOfFrame();
            QualitySettings.SetQualityLevel((int)SliderGrafik.value);
            GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];
            ChangeQuality();
        }
        else
        {
            yield return new WaitForSeconds(1);
            StartCoroutine(AddToVoreinstellungen_SliderGra());
        }
    }

    /// <summary>
    /// Same polling pattern as the general slider, but with five shadow labels and a default of
    /// "4", the last index. There is no second frame wait, and QualitySettings is not called; the
    /// shadow level reaches OptionenBuffer.SchattenQuali through ChangeQualityShadow.
    /// </summary>
    public IEnumerator AddToVoreinstellungen_SliderGraSchatten()
    {
        Voreinstellungen.Clear();

        Voreinstellungen.Add(TR_SliderGraSchatten_Aus);
        Voreinstellungen.Add(TR_SliderGraSchatten_Niedrig);
        Voreinstellungen.Add(TR_SliderGraSchatten_Mittel);
        Voreinstellungen.Add(TR_SliderGraSchatten_Hoch);
        Voreinstellungen.Add(TR_SliderGraSchatten_SehrHoch);

        yield return new WaitForEndOfFrame();
        if (TR_SliderGraSchatten_Aus != "" && TR_SliderGraSchatten_Niedrig != "" && TR_SliderGraSchatten_Mittel != "" && TR_SliderGraSchatten_Hoch != "" && TR_SliderGraSchatten_SehrHoch != "")
        {
            SliderGrafik.value = int.Parse(DataToSave.Load("Grafik_Schatten", "4"));

            GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];
            ChangeQualityShadow();
        }
        else
        {
            yield return new WaitForSeconds(1);
            StartCoroutine(AddToVoreinstellungen_SliderGraSchatten());
        }

    }

    // Von Optionen_Grafik.cs
    public IEnumerator TranslateOptions()
    {
        if (transform.gameObject.name == "SliderGra")
        {
            Voreinstellungen.Clear();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGra_SehrNiedrig, "OR_SliderGra_SehrNiedrig"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGra_Niedrig, "OR_SliderGra_Niedrig"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGra_Mittel, "OR_SliderGra_Mittel"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGra_Hoch, "OR_SliderGra_Hoch"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGra_SehrHoch, "OR_SliderGra_SehrHoch"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGra_Ultra, "OR_SliderGra_Ultra"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(AddToVoreinstellungen_SliderGra());
        }

        if (transform.gameObject.name == "SliderGraSchatten")
        {
            Voreinstellungen.Clear();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGraSchatten_Aus, "OR_SliderGraSchatten_Aus"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGraSchatten_Niedrig, "OR_SliderGraSchatten_Niedrig"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGraSchatten_Mittel, "OR_SliderGraSchatten_Mittel"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGraSchatten_Hoch, "OR_SliderGraSchatten_Hoch"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringOptions(OR_SliderGraSchatten_SehrHoch, "OR_SliderGraSchatten_SehrHoch"));
            yield return new WaitForEndOfFrame();
            StartCoroutine(AddToVoreinstellungen_SliderGraSchatten());
        }
    }

    private void Start()
    {
    }
    
    /// <summary>
    /// Applies the stored ASO setting as OnEnable does, but leaves the Toggle alone. It then fills
    /// the slider labels from fixed tables keyed by spracheinstellungen.Sprache. The value must be
    /// "Deutsch", "English", "Russisch" or "Spanisch"; otherwise the list stays empty and the later
    /// label lookup throws ArgumentOutOfRangeException.
    /// </summary>
    public IEnumerator BeiOptOpen()
    {
        aso = FindObjectOfType(typeof(ASOApi)) as ASOApi;
        if (aso != null)
        {
            if (int.Parse(DataToSave.Load("Grafik_ASO", "1")) == 1)
            {
                aso.autoLevel = true;
                aso.transform.GetComponent<ASO>().enabled = true;

            }
            else
            {
                aso.autoLevel = false;
                aso.transform.GetComponent<ASO>().enabled = false;
            }
        }

        // Assigned here so that ChangeQuality and ChangeQualityShadow, reached below, can call
        // SpracheUpdateOptionenBefehl.
        SpracheOBJ = GameObject.Find("Spracheinstellungen");

        if (transform.gameObject.name == "SliderGra")
        {
            Voreinstellungen.Clear();

            if(GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
            {
                Voreinstellungen.Add("Sehr Niedrig");
                Voreinstellungen.Add("Niedrig");
                Voreinstellungen.Add("Mittel");
                Voreinstellungen.Add("Hoch");
                Voreinstellungen.Add("Sehr Hoch");
                Voreinstellungen.Add("Ultra");
            }
            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "English")
            {
                Voreinstellungen.Add("very low");
                Voreinstellungen.Add("low");
                Voreinstellungen.Add("medium");
                Voreinstellungen.Add("high");
                Voreinstellungen.Add("very high");
                Voreinstellungen.Add("ultra");
            }

            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Russisch") {
                Voreinstellungen.Add("очень низко");
                Voreinstellungen.Add("низко");
                Voreinstellungen.Add("среднее");
                Voreinstellungen.Add("высокое");
                Voreinstellungen.Add("очень высокое");
                Voreinstellungen.Add("ультра");
            }

            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
            {
                Voreinstellungen.Add("muy bajo");
                Voreinstellungen.Add("bajo");
                Voreinstellungen.Add("medio");
                Voreinstellungen.Add("alto");
                Voreinstellungen.Add("muy alto");
                Voreinstellungen.Add("ultra");
            }

            // The general slider value is set before the frame wait; the shadow branch below waits
            // first and then sets it.
            SliderGrafik.value = int.Parse(DataToSave.Load("Grafik_allgemein", "5"));

            yield return new WaitForEndOfFrame();
            QualitySettings.SetQualityLevel((int)SliderGrafik.value);
            // Example: stored "5" shows "Ultra" in German and "ultra" in English, before
            // ChangeQuality saves and propagates the level.
            GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];
            ChangeQuality();
        }

        if (transform.gameObject.name == "SliderGraSchatten")
        {
            Voreinstellungen.Clear();

            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
            {
                Voreinstellungen.Add("Aus");
                Voreinstellungen.Add("Niedrig");
                Voreinstellungen.Add("Mittel");
                Voreinstellungen.Add("Hoch");
                Voreinstellungen.Add("Sehr Hoch");
            }

            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "English")
            {
                Voreinstellungen.Add("off");
                Voreinstellungen.Add("low");
                Voreinstellungen.Add("medium");
                Voreinstellungen.Add("high");
                Voreinstellungen.Add("very high");
            }

            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
            {
                Voreinstellungen.Add("отключен");
                Voreinstellungen.Add("низко");
                Voreinstellungen.Add("среднее");
                Voreinstellungen.Add("высокое");
                Voreinstellungen.Add("очень высокое");
            }

            if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
            {
                Voreinstellungen.Add("desactivado");
                Voreinstellungen.Add("bajo");
                Voreinstellungen.Add("medio");
                Voreinstellungen.Add("alto");
                Voreinstellungen.Add("muy alto");
            }

            yield return new WaitForEndOfFrame();
            SliderGrafik.value = int.Parse(DataToSave.Load("Grafik_Schatten", "4"));

            GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];
            ChangeQualityShadow();
        }
        // This wait closes the coroutine for every object name, including names that matched
        // neither slider branch.
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Saves the GodRayToggle state as "BetterLight" ("1" or "0"), then reads it back into
    /// OptionenBuffer.LichtTyp. It does this only while OptionenBuffer.TriggerUsable_LichtTyp is
    /// true. If no "Spracheinstellungen" object exists, the method does nothing.
    /// </summary>
    public void ChangeLightType()
    {
        if (OptionenGO == null)
        {
            OptionenGO = GameObject.Find("Spracheinstellungen");
        }
        if (OptionenGO != null)
        {

            if(OptionenGO.transform.GetComponent<OptionenBuffer>().TriggerUsable_LichtTyp == true)
            {
                if (GodRayToggle.isOn == true)
                {
                    DataToSave.Save("BetterLight", "1");
                }
                else
                {
                    DataToSave.Save("BetterLight", "0");
                }


                if (OptionenGO == null)
                {
                    OptionenGO = GameObject.Find("Spracheinstellungen");

                    //Voreinstellung laden
                    OptionenGO.transform.GetComponent<OptionenBuffer>().LichtTyp = int.Parse(DataToSave.Load("BetterLight", "0"));
                }
                else
                {
                    // The value is re-read from storage, so LichtTyp becomes 1 or 0, matching what
                    // was just saved; the default "0" applies only if nothing was stored.
                    OptionenGO.transform.GetComponent<OptionenBuffer>().LichtTyp = int.Parse(DataToSave.Load("BetterLight", "0"));
                }
            }
        }
    }
    /// <summary>
    /// Writes the label, copies the slider value into OptionenBuffer.SchattenQuali, asks the
    /// language object to refresh the options, saves "Grafik_Schatten", writes the label again and
    /// finally calls GrafikAnpassen. It needs SpracheOBJ to be assigned and Voreinstellungen to be
    /// long enough for the current value.
    /// </summary>
    public void ChangeQualityShadow()
    {
        GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];
        if (OptionenGO == null)
        {
            OptionenGO = GameObject.Find("Spracheinstellungen");

            OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali = (int)SliderGrafik.value;
        }
        else
        {
            OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali = (int)SliderGrafik.value;
        }
        SpracheOBJ.transform.GetComponent<spracheinstellungen>().SpracheUpdateOptionenBefehl();

        // Saved as an integer string, e.g. value 2 becomes "2".
        // AddToVoreinstellungen_SliderGraSchatten and BeiOptOpen read it back with int.Parse.
        DataToSave.Save("Grafik_Schatten", ((int)SliderGrafik.value).ToString());

        // Written again after SpracheUpdateOptionenBefehl, so the final text is the list entry
        // whatever that call did to it.
        GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];

        if (OptionenGrafikObj == null)
        {
            OptionenGrafikObj = GameObject.Find("OptionenGrafik");
        }
        OptionenGrafikObj.transform.GetComponent<OptionenGrafikControll>().GrafikAnpassen();
    }
    /// <summary>
    /// Same order as ChangeQualityShadow, but it applies the quality level straight away through
    /// QualitySettings, stores OptionenBuffer.Quali and saves "Grafik_allgemein".
    /// </summary>
    public void ChangeQuality()
    {
        // The slider value is used directly as the QualitySettings index, e.g. value 0 selects the
        // first quality level.
        QualitySettings.SetQualityLevel((int)SliderGrafik.value);
        GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];

        if (OptionenGO == null)
        {
            OptionenGO = GameObject.Find("Spracheinstellungen");

            OptionenGO.transform.GetComponent<OptionenBuffer>().Quali = (int)SliderGrafik.value;
        }
        else
        {
            OptionenGO.transform.GetComponent<OptionenBuffer>().Quali = (int)SliderGrafik.value;
        }
        SpracheOBJ.transform.GetComponent<spracheinstellungen>().SpracheUpdateOptionenBefehl();

        DataToSave.Save("Grafik_allgemein", ((int)SliderGrafik.value).ToString());

        GrafikText.text = Voreinstellungen[(int)SliderGrafik.value];


        if (OptionenGrafikObj == null)
        {
            OptionenGrafikObj = GameObject.Find("OptionenGrafik");
        }
        OptionenGrafikObj.transform.GetComponent<OptionenGrafikControll>().GrafikAnpassen();
    }


    /// <summary>
    /// Sets GodRayToggle to the value QualiBoolFunc holds before the call, then flips the flag.
    /// Successive calls therefore alternate the toggle, starting from the flag's initial value.
    /// </summary>
    public void ChangeFogQual()
    {
        VolumeSettings.GetComponent<Volume>().sharedProfile.TryGet(out Fog fog);


        if (QualiBoolFunc == true)
        {
            GodRayToggle.isOn = true;
        }
        else
        {
            GodRayToggle.isOn = false;
        }
        QualiBoolFunc = !QualiBoolFunc;
    }

    /// <summary>
    /// Flips ASO based on the current aso.autoLevel, not on the Toggle's isOn. The autoLevel flag,
    /// the ASO component and the stored "Grafik_ASO" value are switched together.
    /// </summary>
    public void ToggleASO()
    {
        if(aso == null)
        {
            aso = FindObjectOfType(typeof(ASOApi)) as ASOApi;
        }
        

        // Ignored until OnEnable has loaded the stored state, so changes made while the toggle is
        // being initialised do not flip ASO or overwrite the saved value.
        if (EinstellungenGeladen == true)
        {
            if (aso.autoLevel == true)
            {
                aso.autoLevel = false;
                aso.transform.GetComponent<ASO>().enabled = false;
                DataToSave.Save("Grafik_ASO", "0");
            }
            else
            {
                aso.autoLevel = true;
                aso.transform.GetComponent<ASO>().enabled = true;
                DataToSave.Save("Grafik_ASO", "1");
            }
        }
    }

    /// <summary>
    /// Toggles enableVolumetricFog on the Fog override of the global Volume's shared profile and
    /// saves "Grafik_GodRays". The profile must contain a Fog override; otherwise TryGet leaves fog
    /// null and the assignment throws.
    /// </summary>
    public void ChangeFogy()
    {
        if(VolumeSettings == null)
        {
            VolumeSettings = GameObject.FindGameObjectWithTag("GlobalVolume");
        }
        
        VolumeSettings.GetComponent<Volume>().sharedProfile.TryGet(out Fog fog);

        // The direction comes from BoolFunc, not from the fog's current value. Example: BoolFunc
        // false turns fog on, saves "1" and sets BoolFunc to true.
        if(BoolFunc == true)
        {
            fog.enableVolumetricFog.value = false;
            DataToSave.Save("Grafik_GodRays", "0");
        }
        else
        {
            fog.enableVolumetricFog.value = true;
            DataToSave.Save("Grafik_GodRays", "1");
        }
        BoolFunc = !BoolFunc;
    }

    /// <summary>
    /// Each frame, resolves any missing ASO, Volume and language references. On a slider object, it
    /// then copies the current TR_ fields into the label list, so later translations appear, and so
    /// do labels filled by BeiOptOpen. GrafikText itself changes only on the next ChangeQuality or
    /// ChangeQualityShadow call.
    /// </summary>
    private void Update()
    {
        if (aso == null)
        {
            aso = FindObjectOfType(typeof(ASOApi)) as ASOApi;
        }
        if(VolumeSettings == null)
        {
            VolumeSettings = GameObject.FindGameObjectWithTag("GlobalVolume");
        }
        if (SpracheOBJ == null)
        {
            SpracheOBJ = GameObject.Find("Spracheinstellungen");
        }

        if (transform.gameObject.name == "SliderGra")
        {
            // A non-empty list is assumed to be fully built: indices 1 to 5, or 1 to 4 for
            // shadows, are read without further checks.
            if(Voreinstellungen.Count > 0)
            {
                if (Voreinstellungen[0] != TR_SliderGra_SehrNiedrig)
                {
                    Voreinstellungen[0] = TR_SliderGra_SehrNiedrig;
                }

                if (Voreinstellungen[1] != TR_SliderGra_Niedrig)
                {
                    Voreinstellungen[1] = TR_SliderGra_Niedrig;
                }

                if (Voreinstellungen[2] != TR_SliderGra_Mittel)
                {
                    Voreinstellungen[2] = TR_SliderGra_Mittel;
                }

                if (Voreinstellungen[3] != TR_SliderGra_Hoch)
                {
                    Voreinstellungen[3] = TR_SliderGra_Hoch;
                }

                if (Voreinstellungen[4] != TR_SliderGra_SehrHoch)
                {
                    Voreinstellungen[4] = TR_SliderGra_SehrHoch;
                }

                if (Voreinstellungen[5] != TR_SliderGra_Ultra)
                {
                    Voreinstellungen[5] = TR_SliderGra_Ultra;
                }
            }
        }
        else if(transform.gameObject.name == "SliderGraSchatten")
        {
            if(Voreinstellungen.Count > 0)
            {
                if (Voreinstellungen[0] != TR_SliderGraSchatten_Aus)
                {
                    Voreinstellungen[0] = TR_SliderGraSchatten_Aus;
                }

                if (Voreinstellungen[1] != TR_SliderGraSchatten_Niedrig)
                {
                    Voreinstellungen[1] = TR_SliderGraSchatten_Niedrig;
                }

                if (Voreinstellungen[2] != TR_SliderGraSchatten_Mittel)
                {
                    Voreinstellungen[2] = TR_SliderGraSchatten_Mittel;
                }

                if (Voreinstellungen[3] != TR_SliderGraSchatten_Hoch)
                {
                    Voreinstellungen[3] = TR_SliderGraSchatten_Hoch;
                }

                if (Voreinstellungen[4] != TR_SliderGraSchatten_SehrHoch)
                {
                    Voreinstellungen[4] = TR_SliderGraSchatten_SehrHoch;
                }
            }
        }
    }
}
