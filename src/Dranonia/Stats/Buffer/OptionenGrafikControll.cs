/*
 * Applies the saved graphics options whenever the active scene changes, and loads saved key
 * bindings once at start. Start finds the options object and the ambient occlusion API, then runs
 * GrafikAnpassen and LadeBindings. Update compares the scene name with AktuelleMap and reruns
 * GrafikAnpassen on each change. GrafikAnpassen sets the Unity quality level, passes the shadow
 * level to OptionenBuffer.SchattenQuali, sets the ASO auto level, switches volumetric fog on the
 * global volume profile and mirrors the god ray and better light settings on their toggles.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.SceneManagement;

public class OptionenGrafikControll : MonoBehaviour

{
    public string AktuelleMap;
    public GameObject OptionenGO;
    public ASO2Api.ASOApi aso;
    public GameObject VolumeSettings;
    public Toggle GodRayToggle;
    public Toggle BetterLightsToggle;
    void Update()
    {
        // Unless AktuelleMap already holds the active scene name, the first Update reruns
        // GrafikAnpassen right after Start.
        if (AktuelleMap != SceneManager.GetActiveScene().name)
        {
            AktuelleMap = SceneManager.GetActiveScene().name;
            GrafikAnpassen();
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        OptionenGO = GameObject.Find("Spracheinstellungen");
        aso = (ASO2Api.ASOApi)FindObjectOfType(typeof(ASO2Api.ASOApi));
        GrafikAnpassen();
        LadeBindings();
    }

    /// <summary>
    /// Each action is rebound to the path saved under its name plus "_Down", falling back to the
    /// listed default; for example Sprint falls back to &lt;Keyboard&gt;/shift.
    /// </summary>
    void LadeBindings()
    {
        SpielerInput_Tasten.LadeBindingStart("Laufen_Front", DataToSave.Load("Laufen_Front_Down", "<Keyboard>/w"));
        SpielerInput_Tasten.LadeBindingStart("Laufen_Back", DataToSave.Load("Laufen_Back_Down", "<Keyboard>/s"));
        SpielerInput_Tasten.LadeBindingStart("Laufen_Left", DataToSave.Load("Laufen_Left_Down", "<Keyboard>/a"));
        SpielerInput_Tasten.LadeBindingStart("Laufen_Right", DataToSave.Load("Laufen_Right_Down", "<Keyboard>/d"));
        SpielerInput_Tasten.LadeBindingStart("Sprint", DataToSave.Load("Sprint_Down", "<Keyboard>/shift"));
        SpielerInput_Tasten.LadeBindingStart("Taschenlampe_links", DataToSave.Load("Taschenlampe_links_Down", "<Keyboard>/t"));
        SpielerInput_Tasten.LadeBindingStart("drop_item", DataToSave.Load("drop_item_Down", "<Keyboard>/g"));
        SpielerInput_Tasten.LadeBindingStart("Open_journal", DataToSave.Load("Open_journal_Down", "<Keyboard>/j"));
        SpielerInput_Tasten.LadeBindingStart("use_item", DataToSave.Load("use_item_Down", "<Mouse>/rightButton"));
        SpielerInput_Tasten.LadeBindingStart("Tanzen", DataToSave.Load("Tanzen_Down", "<Keyboard>/x"));
        SpielerInput_Tasten.LadeBindingStart("Moneydrop", DataToSave.Load("Moneydrop_Down", "<Keyboard>/b"));
        SpielerInput_Tasten.LadeBindingStart("Push_to_talk", DataToSave.Load("Push_to_talk_Down", "<Keyboard>/leftCtrl"));
        SpielerInput_Tasten.LadeBindingStart("rollenfähigkeit", DataToSave.Load("rollenfähigkeit_Down", "<Keyboard>/f"));
        SpielerInput_Tasten.LadeBindingStart("Ghostbox", DataToSave.Load("Ghostbox_Down", "<Keyboard>/q"));
        SpielerInput_Tasten.LadeBindingStart("Exo", DataToSave.Load("Exo_Down", "<Keyboard>/e"));
    }
    public void GrafikAnpassen()
    {
        // The defaults here, 5 and 4, differ from OptionenBuffer, which reads 3 for both keys and
        // saves that 3 back; once that save has happened these defaults no longer apply.
        QualitySettings.SetQualityLevel(int.Parse(DataToSave.Load("Grafik_allgemein", "5")));
        int q = int.Parse(DataToSave.Load("Grafik_Schatten", "4"));
        // Both branches write the same shadow level; the lookup only runs while OptionenGO is
        // unset.
        if(OptionenGO == null)
        {
            OptionenGO = GameObject.Find("Spracheinstellungen");
            OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali = q;
        }
        else
        {
            OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali = q;
        }
        // Only the auto level changes here; enabling or disabling the ASO component itself is done
        // in OptionenBuffer.Start.
        if (aso != null)
        {
            if (int.Parse(DataToSave.Load("Grafik_ASO", "1")) == 1)
            {
                aso.autoLevel = true;
            }
            else
            {
                aso.autoLevel = false;
            }
        }
        VolumeSettings = GameObject.FindGameObjectWithTag("GlobalVolume");
        if(VolumeSettings != null)
        {
            // sharedProfile is the profile asset itself, so the fog change reaches every Volume
            // using that profile.
            VolumeProfile GodRayOption = VolumeSettings.transform.GetComponent<Volume>().sharedProfile;
            // Grafik_GodRays 0, the default, turns volumetric fog off and unticks the toggle; any
            // other number turns both on.
            if (int.Parse(DataToSave.Load("Grafik_GodRays", "0")) == 0)
            {
                GodRayOption.TryGet(out Fog fogLayer);

                fogLayer.enableVolumetricFog.value = false;

                GodRayToggle.isOn = false;
            }
            else
            {
                GodRayOption.TryGet(out Fog fogLayer);

                fogLayer.enableVolumetricFog.value = true;

                GodRayToggle.isOn = true;
            }
        }
        // Read the same way: 0 or a missing key unticks the toggle, any other number ticks it.
        if (int.Parse(DataToSave.Load("BetterLight", "0")) == 0)
        {
            BetterLightsToggle.isOn = false;
        }
        else
        {
            BetterLightsToggle.isOn = true;
        }
    }
}
