/*
 * Keeps one HDRP light's shadows in line with a shadow-quality option and with the active scene.
 * Each frame, Update compares the active scene's name with AktuelleSzene. On a change, it requests
 * a shadow-map render at once and three more, two seconds apart, through WarteDannSchattenUpdate.
 * Update also finds the Spracheinstellungen object and reads SchattenQuali from its
 * OptionenBuffer; when that value changes, it sets the shadow fade distance and resolution for
 * levels 0 to 4. The Light and HDAdditionalLightData components must sit on this same GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.SceneManagement; 



public class AutoLichtUpdater : MonoBehaviour
{   
    /// <summary>
    /// Name of the scene last handled by Update; a mismatch with the active scene's name starts the
    /// shadow refresh.
    /// </summary>
    public string AktuelleSzene;

    /// <summary>
    /// Counts the delayed refreshes in the current chain; Update resets it to 0, and the coroutine
    /// stops once it reaches 2.
    /// </summary>
    public int Durchläufe;

    /// <summary>
    /// Cached options object; it is searched for by name each frame while it is null.
    /// </summary>
    public GameObject OptionenGO;
    /// <summary>
    /// The Light's shadowResolution as text, rewritten at the end of every Update.
    /// </summary>
    public string LichtQuali;
    /// <summary>
    /// Last shadow level applied; it is compared with OptionenBuffer.SchattenQuali each frame so
    /// the settings are only rewritten when the level changes.
    /// </summary>
    public int QualiSchatten;


    void Start()
    {
        // Starting at -1 makes the first comparison differ for any level from 0 to 4, so the
        // settings are applied once as soon as the options object is found.
        QualiSchatten = -1;
       
    }

    public void UpdateSchatten()
    {
        // Asks HDRP to render this light's shadow map again; needs an HDAdditionalLightData on
        // this GameObject.
        GetComponent<HDAdditionalLightData>().RequestShadowMapRendering();
    
        
    }
   
    /// <summary>
    /// Refreshes the shadows after a two-second wait and restarts itself until Durchläufe reaches
    /// 2. Starting from 0, refreshes happen at about 2 s (0 to 1), 4 s (1 to 2) and 6 s (stop),
    /// giving three delayed refreshes.
    /// </summary>
    public  IEnumerator WarteDannSchattenUpdate()
    {
        yield return new WaitForSeconds(2f);

        UpdateSchatten();

      

        if(Durchläufe != 2)
        {
           Durchläufe++;
            StartCoroutine(WarteDannSchattenUpdate());
        }

      

    }

    void Update()
    {
       if(SceneManager.GetActiveScene().name != AktuelleSzene)
        {
            AktuelleSzene = SceneManager.GetActiveScene().name;
            // The coroutine first waits two seconds, so resetting Durchläufe below still takes
            // effect before its first check.
            StartCoroutine(WarteDannSchattenUpdate());
            // Immediate refresh, in addition to the delayed ones.
            UpdateSchatten();
            Durchläufe = 0;
        
        }

      

        if(OptionenGO == null)
        {
            // GameObject.Find returns only active objects; if none is found, the field stays null
            // and the search repeats next frame.
            OptionenGO = GameObject.Find("Spracheinstellungen");
        }
        else
        {
            // Runs only when the level has changed, so a stable setting costs one component lookup
            // and comparison per frame.
            if (QualiSchatten != OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali)
            { //Licht
                QualiSchatten = OptionenGO.transform.GetComponent<OptionenBuffer>().SchattenQuali;

                // Level 0 sets the fade distance to 0 and leaves the resolution untouched; levels
                // 1 to 4 all use a fade distance of 10000.
                if (QualiSchatten == 0)//off
                {
                    if (this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance != 0)
                    {
                        this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 0f;
                    }
               
                }

                if (QualiSchatten == 1)//low
                {

                    if (this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance != 10000)
                    {
                        this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
                    }

             

                }

                if (QualiSchatten == 2)//med
                {
                    if (this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance != 10000)
                    {
                        this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
                    }
                }

                if (QualiSchatten == 3)//high
                {
                    if (this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance != 10000)
                    {
                        this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
                    }
                }

                if (QualiSchatten == 4)//ultra
                {
                    if (this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance != 10000)
                    {
                        this.transform.GetComponent<HDAdditionalLightData>().shadowFadeDistance = 10000f;
                    }
                }

           
                // Resolution per level: 1 is Low/256, 2 is Medium/512, 3 is High/1024 and 4 is
                // VeryHigh/2048. Each also sets the global QualitySettings.shadowResolution, and
                // all three writes are skipped when the Light already has that tier.
                if (QualiSchatten == 1)
                {


                    if (this.transform.GetComponent<Light>().shadowResolution != UnityEngine.Rendering.LightShadowResolution.Low)
                    {
                        QualitySettings.shadowResolution = ShadowResolution.Low;
                        this.transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Low;
                        this.transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(256);

                       
                    }

                      
                }

                if (QualiSchatten == 2)
                {


                    if (this.transform.GetComponent<Light>().shadowResolution != UnityEngine.Rendering.LightShadowResolution.Medium)
                    {
                        QualitySettings.shadowResolution = ShadowResolution.Medium;
                        this.transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Medium;
                        this.transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(512);

                    }

                   
                }
               

                if (QualiSchatten == 3)
                {


                    if (this.transform.GetComponent<Light>().shadowResolution != UnityEngine.Rendering.LightShadowResolution.High)
                    {
                        QualitySettings.shadowResolution = ShadowResolution.High;
                        this.transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.High;
                        this.transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(1024);

                    } 
                  
                }

                if (QualiSchatten == 4)
                {


                    if (this.transform.GetComponent<Light>().shadowResolution != UnityEngine.Rendering.LightShadowResolution.VeryHigh)
                    {
                        QualitySettings.shadowResolution = ShadowResolution.VeryHigh;
                        this.transform.GetComponent<Light>().shadowResolution = UnityEngine.Rendering.LightShadowResolution.VeryHigh;
                        this.transform.GetComponent<HDAdditionalLightData>().SetShadowResolution(2048);

                    }

                    
                }




            }
        }


        LichtQuali = this.transform.GetComponent<Light>().shadowResolution.ToString() ;
    }
}
