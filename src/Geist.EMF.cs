/*
 * Coroutines and an RPC that drive a ghost's timed state flags. An EMF reading is broadcast
 * through Photon to every client, and each client runs its own timer that shows the reading and
 * then blocks further readings for a while. Idle waiting queues a new-target job only if the job
 * list is still empty after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Photon.Pun;
using Photon.Realtime;
using JetBrains.Annotations;
using UnityEngine.AI;
using static Geist;
using TMPro;
using System.Net.Sockets;

public partial class Geist : MonoBehaviour
{

    /// <summary>
    /// Jobs and Zerstört are checked again after the 30 s wait because they can change meanwhile.
    /// </summary>
    public IEnumerator WarteAufNeueAufgabe()
    {
        if (Jobs.Count == 0 && Zerstört == false)
        {
            WarteAufAufgabe = true;
            yield return new WaitForSeconds(30);
            if (Jobs.Count == 0 && Zerstört == false)
            {

                if (!AnimiertAngriff)
                {
                    Jobs.Add("NeuesZiel");
                }
            }
            else
            {
                WarteAufAufgabe = false;
            }
        }
        else
        {
            WarteAufAufgabe = false;
        }
    }

    [PunRPC]
    public void RPC_Sync_sichtbarBool(bool SichtbarBool)
    {
        Sichtbar = SichtbarBool;
    }

    public void ZeigeEMFJetzt(int Dauer, bool BAndereEMFQuelle, float PosX, float PosY, float PosZ)
    {
        // Sending via the server gives every client, including the sender, the call in the same
        // order.
        transform.GetComponent<PhotonView>().RPC("RPC_ZeigeEMFJetzt", RpcTarget.AllViaServer, Dauer, BAndereEMFQuelle, PosX, PosY, PosZ);
    }

    public IEnumerator ZeigeEMFJetzt_Fkt(int Dauer, bool BAndereEMFQuelle, float PosX, float PosY, float PosZ)
    {

        EMF_Verfügbar = false;
        ZeigtEMF = true;
        AndereEMFQuelle = BAndereEMFQuelle;
        PosAndereEMFQuelle = new Vector3(PosX, PosY, PosZ);
        // With Dauer 5, the reading shows for 5 s, then EMF stays unavailable 10 s more, so 15 s
        // in all.
        yield return new WaitForSeconds(Dauer);
        ZeigtEMF = false;
        AndereEMFQuelle = false;
        yield return new WaitForSeconds(Dauer*2);
        EMF_Verfügbar = true;
    }

    public IEnumerator NurEMFCoolDown(int Dauer)
    {
        EMF_Verfügbar = false;
        if(ZeigtEMF == true)
        {
        ZeigtEMF = false;
        }
        // Cooldown is five times Dauer, so Dauer 4 blocks EMF for 20 s.
        yield return new WaitForSeconds(Dauer * 5);
        EMF_Verfügbar = true;
    }



    [PunRPC]
    public void RPC_ZeigeEMFJetzt(int Dauer, bool BAndereEMFQuelle, float PosX, float PosY, float PosZ)
    {
        StartCoroutine(ZeigeEMFJetzt_Fkt(Dauer,BAndereEMFQuelle,PosX,PosY,PosZ));
    }

    public IEnumerator Macht_Neues_Ziel()
    {
        // Integer Random.Range excludes the maximum, so Macht_Ziel is 15 to 79 and the wait is 60
        // to 119 s.
        Macht_Ziel = UnityEngine.Random.Range(15, 80);
        int rd = UnityEngine.Random.Range(60, 120);
        yield return new WaitForSeconds(rd);
        Macht_NeuesZielGesetzt = false;
    }

    public IEnumerator CoolDownJagd()
    {
        JagdCoolDown = true;
        int rd = 0;
        if(Schwierigkeitsgrad == 1)
        {
            rd = 60;
        }
        if (Schwierigkeitsgrad == 2)
        {
            rd = 30;
        }
        if (Schwierigkeitsgrad == 3)
        {
            rd = 30;
        }
        // Realtime ignores Time.timeScale. Difficulty 1 waits 60 s, 2 or 3 waits 30 s, and any
        // other value waits 0 s.
        yield return new WaitForSecondsRealtime(rd);
        JagdCoolDown = false;
    }

}
