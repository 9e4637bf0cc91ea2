/*
 * At start, finds the object named "Sky and Fog Volume" and switches volumetric fog off in the Fog
 * override of its Volume's shared profile.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class VolumetrischesLichtDeaktAmAnfang : MonoBehaviour
{
    public GameObject VolumeSettings;

    // Start is called before the first frame update
    void Start()
    {
        VolumeSettings = GameObject.Find("Sky and Fog Volume");
        UnityEngine.Rendering.HighDefinition.Fog fog;
        VolumeSettings.transform.GetComponent<UnityEngine.Rendering.Volume>().sharedProfile.TryGet(out fog);
        fog.enableVolumetricFog.value = false;
    }

   
}
