/*
 * Implements a spider-web trap synchronised over Photon. A player entering its trigger is caught
 * on every client through an RPC, frozen for five seconds with a screen effect, then released,
 * after which the master client destroys the web. Catching a player raises the creature's aggro by
 * 100 on exactly one client. A lit lighter touching the web sets it burning through an RPC, and
 * the master destroys it after three seconds unless a player is still caught.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

public class SpinnenNetz : MonoBehaviour
{
    public GameObject Geist;
    public GameObject GefangenerSpieler;
    public float Speed_Cache;
    /// <summary>
    /// Must be true for the web to catch; it is set false on capture or burning, so later entries
    /// and duplicate RPCs are ignored.
    /// </summary>
    public bool verfügbar;

    public GameObject Brennen;

    private bool gefangen;

    /// <summary>
    /// Runs on every client. Aggro is raised once: by the creature's owner when a player controls
    /// it, otherwise by the master client.
    /// </summary>
    [PunRPC]
    public void RPC_SpielerGefangenNehmen(int viewID)
    {
        if (!verfügbar)
        {
            return;
        }
        GefangenerSpieler = PhotonNetwork.GetPhotonView(viewID).gameObject;
        StartCoroutine(SpielerGefangenNehmen());
        verfügbar = false;

        if (Geist.transform.GetComponent<Geist>().GesteuertVonSpieler)
        {
            if (Geist.transform.GetComponent<PhotonView>().IsMine)
            {
                Geist.transform.GetComponent<Geist>().AggroLevel = Geist.transform.GetComponent<Geist>().AggroLevel + 100f;
            }
        }
        else
        {
            if (PhotonNetwork.IsMasterClient)
            {
                Geist.transform.GetComponent<Geist>().AggroLevel = Geist.transform.GetComponent<Geist>().AggroLevel + 100f;
            }
        }
    }

    /// <summary>
    /// Caches the player's speed, sets it to 0 and applies the web volume for five seconds, then
    /// restores both; the master destroys the web afterwards.
    /// </summary>
    public IEnumerator SpielerGefangenNehmen()
    {
        if (GefangenerSpieler != null)
        {
            gefangen = true;
            Speed_Cache = GefangenerSpieler.transform.GetComponent<movementplayer>().speed;
            GefangenerSpieler.transform.GetComponent<movementplayer>().SpinnenNetz = true;
            GefangenerSpieler.transform.GetComponent<movementplayer>().speed = 0f;

            Geist.transform.GetComponent<Geist>().SpielerImNetz = true;
            if (GefangenerSpieler.transform.GetComponent<Spieler>().SpinnenNetzVolume.weight != 1)
            {
                GefangenerSpieler.transform.GetComponent<Spieler>().SpinnenNetzVolume.weight = 1;
            }

            yield return new WaitForSeconds(5);

            if (GefangenerSpieler.transform.GetComponent<Spieler>().SpinnenNetzVolume.weight != 0)
            {
                GefangenerSpieler.transform.GetComponent<Spieler>().SpinnenNetzVolume.weight = 0;
            }
            GefangenerSpieler.transform.GetComponent<movementplayer>().SpinnenNetz = false;
            GefangenerSpieler.transform.GetComponent<movementplayer>().speed = Speed_Cache;

            Geist.transform.GetComponent<Geist>().SpielerImNetz = false;
            gefangen = false;

            if (PhotonNetwork.IsMasterClient)
            {
                PhotonNetwork.Destroy(this.gameObject);
            }
        }


        yield return new WaitForEndOfFrame();
    }


    // Start is called before the first frame update
    void Start()
    {
        Geist = GameObject.FindGameObjectWithTag("Geist");
    }

    public IEnumerator Verbrannt()
    {
        yield return new WaitForSeconds(3);
        // Destruction is skipped while a player is caught, so the capture coroutine can first
        // restore the player and then remove the web itself.
        if (PhotonNetwork.IsMasterClient && !gefangen)
        {
            PhotonNetwork.Destroy(this.gameObject);
        }
    }

    [PunRPC]
    public void RPC_SpinnenNetzBrennen()
    {
        if (Brennen.activeSelf == false)
        {
            Brennen.SetActive(true);
            verfügbar = false;
            if (PhotonNetwork.IsMasterClient != false)
            {
                StartCoroutine(Verbrannt());
            }
        }
    }

    public void SpinnenNetzBrennen()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_SpinnenNetzBrennen", RpcTarget.AllViaServer); //Netzwerk
    }

    private void OnTriggerEnter(Collider other)
    {
        if (Geist == null)
        {
            Geist = GameObject.FindGameObjectWithTag("Geist");
        }

        // Only the client whose physics detects the touch sends the RPC; AllViaServer delivers it
        // to every client, the sender included.
        if ((other.gameObject.tag == "Player") && (verfügbar) && (Geist != null) && (!Geist.transform.GetComponent<Geist>().Zerstört))
        {
            GefangenerSpieler = other.gameObject;
            transform.GetComponent<PhotonView>().RPC("RPC_SpielerGefangenNehmen", RpcTarget.AllViaServer, GefangenerSpieler.transform.GetComponent<PhotonView>().ViewID); //Netzwerk
        }
        if ((other.gameObject.name == "Feuerzeug") && (other.gameObject.transform.GetComponent<Drop>().FZ_An))
        {
            SpinnenNetzBrennen();
        }
    }
}
