/*
 * Controls one salt pile that blocks ghosts for a limited time. It starts fresh with its obstacle
 * off. A ghost entering the trigger while the pile is available either switches the obstacle on,
 * if it reacts to salt, or shows the trampled state instead. An RPC sent at Start runs a 60-second
 * countdown, after which the pile stops reacting and, unless trampled, shows the used state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

public class SalzHaufenCollision : MonoBehaviour
{
    PhotonView PV;

    /// <summary>
    /// True until the countdown ends; after that OnTriggerEnter ignores every ghost.
    /// </summary>
    public bool verfügbar;

    public float Nutzungsdauer;

    public GameObject Obstacle;

    public GameObject Frisch;
    public GameObject Angebrochen;
    public GameObject Betreten;
    void Start()
    {
        PV = GetComponent<PhotonView>();

        Obstacle.transform.gameObject.SetActive(false);

        Frisch.transform.gameObject.SetActive(true);
        Angebrochen.transform.gameObject.SetActive(false);
        Betreten.transform.gameObject.SetActive(false);

        verfügbar = true;

        SalzRPCStarter(); 
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Geist" && verfügbar == true)
        {
            if (other.transform.GetComponent<Geist>().ReagiertAufSalz == true)
            {
                if (Obstacle.transform.gameObject.activeSelf == false)
                {
                    Obstacle.transform.gameObject.SetActive(true);
                }
            }
            else
            {
                // A ghost that ignores salt removes the obstacle and swaps the fresh visual for
                // the trampled one.
                if (Obstacle.transform.gameObject.activeSelf == true)
                {
                    Obstacle.transform.gameObject.SetActive(false);
                }

                if (Frisch.transform.gameObject.activeSelf == true)
                {
                    Frisch.transform.gameObject.SetActive(false);
                }

                if (Betreten.transform.gameObject.activeSelf == false)
                {
                    Betreten.transform.gameObject.SetActive(true);
                }
            }
        }
    }

    public void SalzRPCStarter()
    {
        // AllViaServer delivers the call through the server to every client, the sender included,
        // so each copy of the pile runs the countdown.
        PV.RPC("RPC_SalzCountdown", RpcTarget.AllViaServer);
    }

    [PunRPC]
    public void RPC_SalzCountdown()
    {
        StartCoroutine(StartCountDown());
    }

    public IEnumerator StartCountDown()
    {
        yield return new WaitForSeconds(60);

        // A trampled pile keeps its look; otherwise the obstacle is removed and the used visual
        // replaces the fresh one.
        if (Betreten.transform.gameObject.activeSelf == false)
        {
            if (Obstacle.transform.gameObject.activeSelf == true)
            {
                Obstacle.transform.gameObject.SetActive(false);
            }

            if (Frisch.transform.gameObject.activeSelf == true)
            {
                Frisch.transform.gameObject.SetActive(false);
            }

            if (Angebrochen.transform.gameObject.activeSelf == false)
            {
                Angebrochen.transform.gameObject.SetActive(true);
            }
        }

        verfügbar = false;
    }
}
