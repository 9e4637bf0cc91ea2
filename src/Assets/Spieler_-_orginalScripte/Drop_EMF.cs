using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

// Sitzt auf dem fallengelassenen EMF (Drops/EMF): das Gerät bleibt an oder aus, wie es beim Fallenlassen war
public class Drop_EMF : MonoBehaviour
{
    public List<GameObject> EMF_An = new List<GameObject>(); //Anzeige eingeschaltet
    public List<GameObject> EMF_Aus = new List<GameObject>(); //Anzeige ausgeschaltet

    public void DeviceToggle(bool AnOderAus)
    {
        GetComponent<PhotonView>().RPC("RPC_DeviceToggle", RpcTarget.AllBufferedViaServer, AnOderAus);
    }

    [PunRPC]
    void RPC_DeviceToggle(bool AnOderAus)
    {
        GetComponent<Drop>().Device_On = AnOderAus;
        foreach (GameObject Objekt in EMF_An)
        {
            Objekt.SetActive(AnOderAus);
        }
        foreach (GameObject Objekt in EMF_Aus)
        {
            Objekt.SetActive(!AnOderAus);
        }
    }
}
