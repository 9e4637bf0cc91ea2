/*
 * Networks an on/off state through a PhotonView. Every change is sent as RPC_Sicherung to all
 * clients, and each client stores the state and plays the matching sound from its first child's
 * AudioSource. FixedUpdate then shows one of two grandchild objects under that first child
 * according to the state. The state is forced off at Start if any object tagged Player has a
 * VerboteneItems list containing "Sicherungskasten", and again whenever LichterAn holds five or
 * more entries; SicherungBenutzen toggles it. CoolDown clears Verfügbar for sixty seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon;
using Photon.Pun;
using System;
using TMPro;

public class Sicherung : MonoBehaviour
{
    public GameObject GanzesLevel;
    public float distance = 50f;
    public PhotonView PV;

    public List<GameObject> LichterAn;

    public bool SicherungAn;

    public bool InUse;
    public bool Verfügbar;
    public float InteraktionsDistanz;

    public GameObject SicherungTrigger;

    public AudioClip SicherungSoundAus;
    public AudioClip SicherungSoundAn;


    /// <summary>
    /// Child 0 must exist and carry an AudioSource. Start sets it to fully 3D sound with linear
    /// rolloff up to 20 units before any RPC can play a sound.
    /// </summary>
    void Start()
    {
        PV = transform.GetComponent<PhotonView>();

        SicherungTrigger = gameObject.transform.GetChild(0).transform.gameObject;

        InteraktionsDistanz = 1f;

        SicherungAn = true;
        Verfügbar = true;

        SicherungTrigger.transform.GetComponent<AudioSource>().spatialBlend = 1f;
        SicherungTrigger.transform.GetComponent<AudioSource>().maxDistance = 20;
        SicherungTrigger.transform.GetComponent<AudioSource>().rolloffMode = AudioRolloffMode.Linear;

        CheckifFuseBoxAllowed();
    }

    /// <summary>
    /// Every matching player sends the off RPC separately, so two such players produce two
    /// identical RPCs and two off sounds. With no match, the state stays on.
    /// </summary>
    public void CheckifFuseBoxAllowed()
    {
        foreach (GameObject pl in GameObject.FindGameObjectsWithTag("Player"))
        {
            if (pl.transform.GetComponent<Spieler>().VerboteneItems.Contains("Sicherungskasten"))
            {
                SicherungAn = false;
                PV.RPC("RPC_Sicherung", RpcTarget.All, SicherungAn);
            }
        }
    }

    public void FKT_SicherungSoundAus()
    {

        // If the cached trigger reference is missing, child 0 is read again and the method calls
        // itself once more to play the sound.
        if(SicherungTrigger != null)
            SicherungTrigger.transform.GetComponent<AudioSource>().PlayOneShot(SicherungSoundAus);
        else
        {
            SicherungTrigger = gameObject.transform.GetChild(0).transform.gameObject;
            FKT_SicherungSoundAus();
        }
    }

    public void FKT_SicherungSoundAn()
    {
        if (SicherungTrigger != null)
            SicherungTrigger.transform.GetComponent<AudioSource>().PlayOneShot(SicherungSoundAn);
        else
        {
            SicherungTrigger = gameObject.transform.GetChild(0).transform.gameObject;
            FKT_SicherungSoundAn();
        }
    }


    void Update()
    {
        // Five or more collected entries switch the state off on all clients and empty the list,
        // so a further trip needs five new entries. The check runs every frame on each client that
        // has this component.
        if(LichterAn.Count >= 5)
        {
            SicherungAn = false;
            PV.RPC("RPC_Sicherung", RpcTarget.All, SicherungAn);
            LichterAn.Clear();
        }
    }

    private void FixedUpdate()
    {
        // Grandchildren 0 and 1 are kept opposite to each other, and SetActive is called only when
        // the current state differs.
        if (SicherungAn)
        {
            if (!transform.GetChild(0).transform.GetChild(0).gameObject.activeSelf)
                transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);

            if (transform.GetChild(0).transform.GetChild(1).gameObject.activeSelf)
                transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            if (transform.GetChild(0).transform.GetChild(0).gameObject.activeSelf)
                transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

            if (!transform.GetChild(0).transform.GetChild(1).gameObject.activeSelf)
                transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    public void CoolDownStarten()
    {
        StartCoroutine(CoolDown());
    }

    /// <summary>
    /// Verfügbar stays false for 60 seconds of scaled time. If CoolDownStarten is called again, a
    /// second coroutine runs, and the first one to finish sets Verfügbar back to true.
    /// </summary>
    public IEnumerator CoolDown()
    {
        Verfügbar = false;
        yield return new WaitForSeconds(60);
        Verfügbar = true;
    }

    /// <summary>
    /// InUse blocks a second toggle in the same frame and is released at the end of that frame. Two
    /// calls in one frame therefore flip the state only once.
    /// </summary>
    public IEnumerator SicherungBenutzenVerzögert()
    {
        if (!InUse)
        {
            InUse = true;

            // The new state is computed locally and broadcast, so the caller's own value is also
            // set again by its own RPC.
            SicherungAn = !SicherungAn;
            PV.RPC("RPC_Sicherung", RpcTarget.All, SicherungAn);
        }

        yield return new WaitForEndOfFrame();
        InUse = false;

    }

    public void SicherungBenutzen()
    {
        StartCoroutine(SicherungBenutzenVerzögert());

    }


    /// <summary>
    /// Runs on every client, including the sender. The sound plays even when the state does not
    /// change; for example, a repeated off RPC plays the off sound again.
    /// </summary>
    [PunRPC]
    void RPC_Sicherung(bool RPCSicherungAn)
    {
        SicherungAn = RPCSicherungAn;
        if (!RPCSicherungAn)
            FKT_SicherungSoundAus();
        else
            FKT_SicherungSoundAn();

    }
}
