using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

public class BillyScript : MonoBehaviour
{
    //Billy: gibt die Jobs aus und spricht in der eingestellten Sprache

    public GameObject BunkerParent;
    public GameObject BillyJobsParent;
    public bool Jobs_Verfügar;

    //Billys Sätze in der aktuellen Sprache (Resources: Billy/<Sprache>/<Satz>_<Nummer>)
    public List<AudioClip> Start_Job;
    public List<AudioClip> NichtGenugGeld;

    void Start()
    {
        if (BunkerParent == null)
        { BunkerParent = GameObject.Find("LvLStartBunker"); }

        RestartLanguage();

        //Billy schaut gleich nach, ob es Jobs gibt
        if (BillyJobsParent != null)
        { BillyJobsParent.transform.GetComponent<BillyJobs>().CheckForJobs(); }
    }

    public void AskForJob()
    {
        BillyJobsParent.transform.GetComponent<BillyJobs>().CheckForJobs();

        //Billy guckt den Spieler an, der nach einem Job fragt
        GameObject[] Alle = GameObject.FindGameObjectsWithTag("Player");

        foreach (var single in Alle)
        {
            if (single.transform.GetComponent<PhotonView>().IsMine)
            {
                transform.GetComponent<BillyAngucken>().AngeguckterSpieler = single;
            }
        }
    }

    public void RestartLanguage()
    {
        //Billy spricht Englisch, Deutsch, Spanisch und Russisch
        string Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");
        if (Sprache != "DE" && Sprache != "ES" && Sprache != "RU")
        { Sprache = "EN"; }

        for (int i = 0; i < Start_Job.Count; i++)
        { Start_Job[i] = Resources.Load<AudioClip>("Billy/" + Sprache + "/Start_Job_" + i); }

        for (int i = 0; i < NichtGenugGeld.Count; i++)
        { NichtGenugGeld[i] = Resources.Load<AudioClip>("Billy/" + Sprache + "/NichtGenugGeld_" + i); }
    }
}
