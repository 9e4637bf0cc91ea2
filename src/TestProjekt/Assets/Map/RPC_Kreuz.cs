/*
 * Plays the "Drehen" animator trigger on every client: SyncTrigger sends the RPC through the
 * server, and each receiving RPC_Trigger sets the trigger locally.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

public class RPC_Kreuz : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void SyncTrigger()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_Trigger", RpcTarget.AllViaServer);
    }


    [PunRPC]
    public void RPC_Trigger()
    {
        transform.GetComponent<Animator>().SetTrigger("Drehen");
    }
}
