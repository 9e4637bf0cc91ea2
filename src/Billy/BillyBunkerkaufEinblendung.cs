/*
 * At start, the master client decides whether the bunker purchase display is shown and sends the
 * result as a buffered RPC, so every client, later joiners included, toggles BillyBunkerKaufAlles.
 */
using UnityEngine;
using Photon.Pun;

public class BillyBunkerkaufEinblendung : MonoBehaviour
{
    void Start()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            // Integer level formula: XP 1350 gives (1350 + 150) / 150 = 10, the first value that
            // passes.
            if (((int.Parse(DataToSave.Load("XP", "0")) + 150) / 150) >= 10)
            {
                if (DataToSave.Load("BunkerGekauft", "0") == "0")
                {
                    GetComponent<PhotonView>().RPC("RPC_BillyBunkerKaufEinblendung", RpcTarget.AllBufferedViaServer, true);
                }
                else
                { GetComponent<PhotonView>().RPC("RPC_BillyBunkerKaufEinblendung", RpcTarget.AllBufferedViaServer, false); }
            }
            else
            { GetComponent<PhotonView>().RPC("RPC_BillyBunkerKaufEinblendung", RpcTarget.AllBufferedViaServer, false); }
        }
    }

    [PunRPC]
    public void RPC_BillyBunkerKaufEinblendung(bool BOOL)
    {
        
            // GameObject.Find only finds active objects, so once the display has been hidden, a
            // later true call cannot find it to show it again.
            if(GameObject.Find("BillyBunkerKaufAlles") != null)
            {GameObject.Find("BillyBunkerKaufAlles").SetActive(BOOL);}
    }
}
