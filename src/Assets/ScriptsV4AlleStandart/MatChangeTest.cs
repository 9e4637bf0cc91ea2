/*
 * FarbeZu gives this object and KofferRaumObj the same one-element material array holding the
 * given material, so both show that material together.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;

public class MatChangeTest : MonoBehaviour
{
    public Material Mat_1, Mat_2, Mat_3, Mat_4, Mat_5, Mat_6, Mat_7, Mat_8, Mat_9, Mat_10, Mat_11, Mat_12, Mat_13, Mat_14, Mat_15, Mat_16, Mat_17, Mat_18, Mat_19, Mat_20;
    public GameObject KofferRaumObj;
    public List<Material> Alle_Mats;

    void Update()
    {

    }

    public void FarbeZu(Material Mat)
    {
        Material[] Mats = new Material[1];
        Mats[0] = Mat;
        transform.GetComponent<MeshRenderer>().materials = Mats;
        KofferRaumObj.transform.GetComponent<MeshRenderer>().materials = Mats;
    }
}
