/*
 * Holds one public GameObject reference, Nummernschild; its Start and Update do nothing.
 */
using UnityEngine;
using Photon.Pun;
using UnityEngine.Rendering.HighDefinition;

public class AutoSammlungReferenzen : MonoBehaviour
{
    public GameObject Nummernschild;

    void Start()
    {

    }

    void Update()
    {

    }

}
