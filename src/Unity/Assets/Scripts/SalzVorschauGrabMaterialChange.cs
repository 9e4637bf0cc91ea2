/*
 * Swaps this mesh's materials between a salt preview material and the normal salt material,
 * following the SalzVorschau_aktiv flag of the Grab component three parents up.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

public class SalzVorschauGrabMaterialChange : MonoBehaviour
{
    public GameObject GrabParent;
    public List<Material> AkutelleMats;

    // Start is called before the first frame update
    void Start()
    {
        // Requires the renderer to sit exactly three levels below the object that holds Grab.
        GrabParent = transform.parent.parent.parent.transform.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // The comparison is by reference, so AkutelleMats is recopied from the renderer's shared
        // materials every frame.
        if(AkutelleMats != new List<Material>(GetComponent<MeshRenderer>().sharedMaterials))
        {
            AkutelleMats = new List<Material>(GetComponent<MeshRenderer>().sharedMaterials);
        }

        if (GrabParent.transform.GetComponent<Grab>().SalzVorschau_aktiv == true)
        {
            // Only when the wanted material is absent is the array replaced, by a one-element
            // array holding it, which drops any other slots. Setting sharedMaterials changes this
            // renderer without creating material instances.
            if (AkutelleMats.Contains(GrabParent.transform.GetComponent<Grab>().Salz_Vorschau) == false)
            {
                List<Material> NeuMat = new List<Material>();
                NeuMat.Add(GrabParent.transform.GetComponent<Grab>().Salz_Vorschau);

                GetComponent<MeshRenderer>().sharedMaterials = NeuMat.ToArray();
            }
        }
        else
        {
            if (AkutelleMats.Contains(GrabParent.transform.GetComponent<Grab>().Salz_Normal) == false)
            {
                List<Material> NeuMat = new List<Material>();
                NeuMat.Add(GrabParent.transform.GetComponent<Grab>().Salz_Normal);

                GetComponent<MeshRenderer>().sharedMaterials = NeuMat.ToArray();
            }
        }

        
    }
}
