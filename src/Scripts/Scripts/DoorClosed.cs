/*
 * Drives a networked door through Photon: DoorClosedSound and MoveDoor broadcast RPCs to every
 * client via the server. Each client then plays the clip or runs CoRoutine_MoveDoor, which fires
 * the animator's "open" or "close" trigger. SetzeTrigger serves as a one-second busy flag, set by
 * MoveDoor and the coroutine. Update keeps the first child's BoxCollider solid only while the
 * current clip on layer 0 is "Door_180_180", and makes it a trigger otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#region Photon 
using Photon.Pun;
using Photon.Realtime;
#endregion
public class DoorClosed : MonoBehaviour
{
    public AudioSource AudioS;
    public AudioClip Türverschlossen;
    public RuntimeAnimatorController animController; //Den gewünschten Controller hierin ziehen
    public Animator anim;
    public bool SetzeTrigger;
    public string AnimStateDebug;
    // Start is called before the first frame update
    void Start()
    {
        // GetComponentsInChildren also returns a BoxCollider on this object itself, so every box
        // collider starts as a trigger and blocks nothing until Update or the coroutine changes
        // it.
        foreach(BoxCollider Box in transform.GetComponentsInChildren<BoxCollider>())
        {
            Box.isTrigger = true;
        }
    }
    [PunRPC]
    public void RPC_DoorClosedSound()
    {
        // Every client runs this, so the check is repeated against each client's own AudioSource
        // to avoid stacking the clip.
        if (!AudioS.isPlaying)
        {
            AudioS.PlayOneShot(Türverschlossen);
        }
    }
    public void DoorClosedSound()
    {
        if (!AudioS.isPlaying)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_DoorClosedSound", RpcTarget.AllViaServer);
        }
    }
    /// <summary>
    /// INT is passed on as the direction: 0 opens, anything else closes. With INT2 0, the RPC is
    /// sent only while SetzeTrigger is false, so two calls within one second send one RPC. With
    /// INT2 1 it is always sent, and any other value sends nothing.
    /// </summary>
    public void MoveDoor(int INT, int INT2)
    {
        if(INT2 == 0)
        {
            if (!SetzeTrigger)
            {
                SetzeTrigger = true;
                transform.GetComponent<PhotonView>().RPC("RPC_MoveDoor", RpcTarget.AllViaServer, INT);
            }
        }
        if (INT2 == 1)
        {
            SetzeTrigger = true;
            transform.GetComponent<PhotonView>().RPC("RPC_MoveDoor", RpcTarget.AllViaServer, INT);
        }
    }
    // Update is called once per frame
    void Update()
    {
        if(transform.childCount > 0)
        {
            if (transform.GetChild(0) && transform.GetChild(0).transform.GetComponent<BoxCollider>())
            {
                if (anim != null)
                {
                    if(anim.GetCurrentAnimatorClipInfo(0)[0].clip.name == "Door_180_180")
                    {
                        if (transform.GetChild(0).transform.GetComponent<BoxCollider>().isTrigger)
                        {
                            transform.GetChild(0).transform.GetComponent<BoxCollider>().isTrigger = false;
                        }
                    }
                    else if (!transform.GetChild(0).transform.GetComponent<BoxCollider>().isTrigger)
                    {
                        transform.GetChild(0).transform.GetComponent<BoxCollider>().isTrigger = true;
                    }
                }
            }
        }
    }
    public IEnumerator CoRoutine_MoveDoor(int INT)
    {
        SetzeTrigger = true;
        // This needs at least one child, because GetChild(0) is read here without the childCount
        // test that Update does.
        if (transform.GetChild(0).transform.GetComponent<MovementSound>())
        {
            transform.GetChild(0).transform.GetComponent<MovementSound>().PlaySoundExtern();
        }
        if (INT == 0)
        {
            anim.SetTrigger("open");
        }
        else
        {
            anim.SetTrigger("close");
        }
        // The collider goes solid as soon as the door starts moving, but the next Update turns it
        // back into a trigger unless the current clip is "Door_180_180".
        if (transform.GetChild(0).transform.GetComponent<BoxCollider>())
        {

            transform.GetChild(0).transform.GetComponent<BoxCollider>().isTrigger = false;
        }
        // After one second SetzeTrigger clears, and MoveDoor calls with INT2 0 are accepted again.
        yield return new WaitForSeconds(1f);
        SetzeTrigger = false;
    }
    [PunRPC]
    public void RPC_MoveDoor(int INT)
    {
        StopCoroutine(CoRoutine_MoveDoor(INT));
        StartCoroutine(CoRoutine_MoveDoor(INT));
    }
}
