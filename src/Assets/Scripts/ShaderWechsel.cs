/*
 * Once the public tot flag is true, Update replaces every material slot of the SkinnedMeshRenderer
 * with the single Brennen material and turns off shadow casting. Checking slot 0 against Brennen
 * first keeps this from repeating every frame.
 */
using Photon;
using Photon.Pun;
using UnityEngine;
using static UnityEngine.Networking.UnityWebRequest;

public class ShaderWechsel : MonoBehaviour
{
    public bool tot;
    public Material Standard;
    public Material Brennen;

    public GameObject ToTOBJ;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (tot)
        {
            
            if(transform.GetComponent<SkinnedMeshRenderer>().sharedMaterials[0] != Brennen)
            {
                transform.GetComponent<SkinnedMeshRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                transform.GetComponent<SkinnedMeshRenderer>().sharedMaterials = new Material[1] { Brennen }; ;

            }
                

        }
    }
}
