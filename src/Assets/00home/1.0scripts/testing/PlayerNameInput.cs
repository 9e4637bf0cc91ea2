/*
 * Component whose Start and Update are empty, so it does nothing at runtime.
 */
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PlayerNameInput : MonoBehaviour
{
    void Start()
    {

    }    
    void Update()
    {
    }   
}
