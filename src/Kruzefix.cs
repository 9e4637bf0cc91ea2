using Photon.Pun;
using UnityEngine;

public class Kruzefix : MonoBehaviour
{
    public bool BereitsBenutzt;

    // Die Kreatur dreht das Kreuz: bei allen Spielern
    public void KreuzDrehen()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_KreuzDrehen", RpcTarget.AllBufferedViaServer);
    }

    [PunRPC]
    public void RPC_KreuzDrehen()
    {
        if (!BereitsBenutzt)
        {
            BereitsBenutzt = true;
            transform.Rotate(0f, 0f, 180f); // Kreuz steht auf dem Kopf
        }
    }
}
