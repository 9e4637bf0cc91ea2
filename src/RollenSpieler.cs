/*
 * Holds the local player's role number, applies it to the player and its items, and shares it with
 * the other clients. Start finds the RollenTracker by name and runs its RolleUpdateNachZeit
 * coroutine. Three seconds later it applies AktuelleRolle_INT through RolleAnpassenEinleiten. Each
 * frame the owning client keeps the tracker's LokalerSpieler set to this object. When
 * AktuelleRolle_INT differs from its buffer copy, the owner sends a buffered RPC that sets the
 * role on every client. RollenObjekt_UI_Einlbendung shows the child of RollenObjektUI that matches
 * a role.
 */
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class RollenSpieler : MonoBehaviour
{
    public GameObject Rollentracker;
    public int AktuelleRolle_INT = 0;
    /// <summary>
    /// Last value sent; Update compares AktuelleRolle_INT with it to catch a role change that must
    /// be broadcast.
    /// </summary>
    public int AktuelleRolle_INT_Buffer = 0;
    public string AktuelleRolle_String;

    public string RollenObjekt;


    public int Rollen_Buff_Muni;
    public List<GameObject> AlleGegenstaende;



    public GameObject RollenObjektUI;

    void Start()
    {
        Rollentracker = GameObject.Find("RollenTracker");
        // The tracker's coroutine is hosted on this component, so it stops if this object is
        // disabled or destroyed.
        StartCoroutine(Rollentracker.transform.GetComponent<RollenTracker>().RolleUpdateNachZeit());
        StartCoroutine(WarteDannRolleAnpassen());
    }
    public IEnumerator WarteDannRolleAnpassen()
    {
        yield return new WaitForSeconds(3);
        // The role is read only after the wait, so a value set in the meantime, for example by the
        // buffered RPC, is the one applied.
        RolleAnpassenEinleiten(AktuelleRolle_INT);

    }
    /// <summary>
    /// Rollenint 0 hides RollenObjektUI and all six children; 1 to 6 show it with only child
    /// Rollenint − 1 active, so 3 shows child 2; other values change nothing. RollenObjektUI needs
    /// at least six children.
    /// </summary>
    public void RollenObjekt_UI_Einlbendung(int Rollenint)
    {
        if (Rollenint == 0)
        {
            RollenObjektUI.SetActive(false);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (Rollenint == 1)
        {
            RollenObjektUI.SetActive(true);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(true);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (Rollenint == 2)
        {
            RollenObjektUI.SetActive(true);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(true);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (Rollenint == 3)
        {
            RollenObjektUI.SetActive(true);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(true);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(false);

        }
        if (Rollenint == 4)
        {
            RollenObjektUI.SetActive(true);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(true);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (Rollenint == 5)
        {
            RollenObjektUI.SetActive(true);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(true);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (Rollenint == 6)
        {
            RollenObjektUI.SetActive(true);
            RollenObjektUI.transform.GetChild(0).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(1).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(2).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(3).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(4).gameObject.SetActive(false);
            RollenObjektUI.transform.GetChild(5).gameObject.SetActive(true);
        }
    }

    public void RolleAnpassenEinleiten(int RollenINT)
    {
        transform.GetComponent<Spieler>().RollenAnpassung_Spieler(RollenINT);
        // Each item needs an ObjektFunktion; its StartMuniEinstellen coroutine runs on this
        // component after the role is set on the item.
        foreach (GameObject item in AlleGegenstaende)
        {
            item.transform.GetComponent<ObjektFunktion>().RollenAnpassung_Objekt(RollenINT);
            StartCoroutine(item.transform.GetComponent<ObjektFunktion>().StartMuniEinstellen());
        }
    }
    /// <summary>
    /// Role 1 sets 1, and roles 2 and 6 set 3; any other role leaves Rollen_Buff_Muni unchanged.
    /// </summary>
    public void Rollen_Buff_Muni_Reset()
    {
        if (AktuelleRolle_INT == 1)
        {
            Rollen_Buff_Muni = 1;
        }
        if (AktuelleRolle_INT == 2)
        {
            Rollen_Buff_Muni = 3;
        }
        if (AktuelleRolle_INT == 6)
        {
            Rollen_Buff_Muni = 3;
        }
    }

    [PunRPC]
    public void RPC_RolleAnpassenSpieler(int INT)
    {
        // Setting the buffer as well keeps the owner's Update from resending when its own RPC
        // comes back; on other clients Update never sends, because IsMine is false there.
        AktuelleRolle_INT = INT;
        AktuelleRolle_INT_Buffer = INT;
    }

    void Update()
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            if (Rollentracker != null)
            {
                // Written whenever it differs, so the tracker ends up pointing at the locally
                // owned player even if something else changed it.
                if (Rollentracker.transform.GetComponent<RollenTracker>().LokalerSpieler != this.gameObject)
                {
                    Rollentracker.transform.GetComponent<RollenTracker>().LokalerSpieler = this.gameObject;
                }
            }
            else
            {
                // Until the tracker exists, the lookup is retried every frame.
                Rollentracker = GameObject.Find("RollenTracker");
            }
            if (AktuelleRolle_INT_Buffer != AktuelleRolle_INT)
            {
                AktuelleRolle_INT_Buffer = AktuelleRolle_INT;
                // AllBufferedViaServer keeps the call on the server, so clients that join later
                // also get the role; each change adds another buffered call. Example: a change
                // from 0 to 2 sets the buffer to 2 and sends 2.
                transform.GetComponent<PhotonView>().RPC("RPC_RolleAnpassenSpieler", RpcTarget.AllBufferedViaServer, AktuelleRolle_INT);
            }
        }
    }
}
