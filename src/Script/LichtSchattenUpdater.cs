/*
 * Keeps one HDRP light's shadow quality and light type in line with the OptionenBuffer on the
 * object named "Spracheinstellungen". Each Update skips the frame until that object is found. It
 * then compares the buffered shadow quality and light type with the cached ones. A changed quality
 * clears SchattenAngepasst, and a changed light type calls SpotVSPoint. While SchattenAngepasst is
 * false, the quality level is applied and the flag is set again. The settings are therefore
 * reapplied only after a change, or after the component was disabled.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class LichtSchattenUpdater : MonoBehaviour
{
    public int Zufallswert;
    public float FPS;
    public bool berechnen;
    public int CountFrames;
    public GameObject OptionenGO;
    public string LichtQuali;
    public int QualiSchatten;
    public bool NurNachAufforderung;
    public int Interval;
    public bool SchattenAngepasst;
    public bool BetterLightsErlauben;
    public int LichtTyp;
    public bool LichtTypAngepasstStart;
    // Start is called before the first frame update
    void Start()
    {
        // Rough frame rate from the first frame's duration, e.g. a deltaTime of 0.02 gives 50.
        FPS = 1 / Time.deltaTime;
        // The integer overload excludes the maximum, so this is 1 or 2.
        Zufallswert = Random.Range(1, 3);
        CountFrames = 0;
        if (NurNachAufforderung == true){
            NurNachAufforderung = false;	
        }

        // Random value from 5 to 14, so lights spread their on-demand shadow updates over
        // different frames.
        Interval = Random.Range(5,15);
        // Forces shadows to update every frame if the light was set to on-demand.
        if (transform.GetComponent<HDAdditionalLightData>().shadowUpdateMode == ShadowUpdateMode.OnDemand){
            transform.GetComponent<HDAdditionalLightData>().shadowUpdateMode = ShadowUpdateMode.EveryFrame;
        }
    }
    /// <summary>
    /// Acts only when BetterLightsErlauben is set. LichtTyp 1 makes a point light with near plane
    /// 0.6, and any other value makes a spot with 0.4. The type check means repeated calls change
    /// nothing once the type matches.
    /// </summary>
    public void SpotVSPoint(){
        if (BetterLightsErlauben == true){
            if (LichtTyp == 1){//1 = Punktlicht   0 = Spot
                if (transform.GetComponent<Light>().type != LightType.Point){
                    transform.GetComponent<Light>().type = LightType.Point;
                    transform.GetComponent<HDAdditionalLightData>().shadowNearPlane = 0.6f;          
                }       
            }else if (transform.GetComponent<Light>().type != LightType.Spot){
                transform.GetComponent<Light>().type = LightType.Spot;
                transform.GetComponent<HDAdditionalLightData>().shadowNearPlane = 0.4f; 
            }
        }           
    }

    /// <summary>
    /// Requests one shadow map render for this light.
    /// </summary>
    public void UpdateSchattenVoid (){
            berechnen = true;
            GetComponent<HDAdditionalLightData>().RequestShadowMapRendering();
            berechnen = false;
    }
    void OnEnable(){
    }

    /// <summary>
    /// Clearing the flag makes the next Update reapply the shadow quality.
    /// </summary>
    void OnDisable(){//Wenn Objekt deaktiviert wird
        SchattenAngepasst = false;
    }

    void Update()
    {
        if (NurNachAufforderung == true){
            // With Interval 10, this fires on frames 10, 20, 30 and so on.
            if (Time.frameCount % Interval == 0){
                UpdateSchattenVoid();
            }
        }      
        
        if (OptionenGO == null){
            OptionenGO = GameObject.Find("Spracheinstellungen");
            // Returning here keeps the code below from reading OptionenBuffer through a null
            // reference.
            return;
        }else{
            if (QualiSchatten != OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali) {//Wenn die Schattenqualität nicht mehr stimmt, soll die Schattenqualität AKTUALISIERT werden
                SchattenAngepasst = false;
            }
       		if (LichtTyp != OptionenGO.transform.GetComponent<OptionenBuffer>().LichtTyp){//Sollte ein Spieler seine Performanceerweiterung ändern, werden die LichtTypen angepasst
				LichtTyp = OptionenGO.transform.GetComponent<OptionenBuffer>().LichtTyp;
				SpotVSPoint();
			}
			// While LichtTypAngepasstStart is false, this runs every frame; SpotVSPoint then
			// leaves an already matching light alone.
			if (LichtTypAngepasstStart == false){
				LichtTyp = OptionenGO.transform.GetComponent<OptionenBuffer>().LichtTyp;//Startcheck, der für die erste Einstellung der Lichttypen sorgt.
				SpotVSPoint();
			}
        }


        // A QualiSchatten outside 0–4 matches no branch, yet the flag is still set, so nothing is
        // applied until the value changes.
        if (SchattenAngepasst == false){
            QualiSchatten = OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali;  
        
        
            // Level 0 only sets the fade distance to 0 and keeps the previous resolution.
            if (QualiSchatten == 0){//aus
                transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 0;
            }
            // Levels 1–4 map to shadow maps of 256, 512, 1024 and 2048 with a fade distance of
            // 10000. QualitySettings.shadowResolution is project-wide, not limited to this light.
            if (QualiSchatten == 1){
                QualitySettings.shadowResolution = ShadowResolution.Low;
                transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Low;
                transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(256);
                transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;

            }
            if (QualiSchatten == 2){
                QualitySettings.shadowResolution = ShadowResolution.Medium;
                transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Medium;
                transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(512);
                transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
            }
            if (QualiSchatten == 3){
                QualitySettings.shadowResolution = ShadowResolution.High;
                transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.High;
                transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(1024);
                transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
            }
            if (QualiSchatten == 4){//Sehr hoch
                QualitySettings.shadowResolution = ShadowResolution.VeryHigh;
                transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.VeryHigh;
                transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(2048);
                transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
            }
            // Stores the enum name of the resulting resolution, e.g. "High".
            LichtQuali = transform.GetComponent<Light>().shadowResolution.ToString();
            SchattenAngepasst = true;
        }
    }
}
