/*
 * Exposes one public bool, ZZHH; its Update does nothing.
 */
using Photon.Pun;
using UnityEngine;

public class BackToMainMenu : MonoBehaviour
{
    public bool ZZHH;

   

    void Update()
    {
       
    }
}
