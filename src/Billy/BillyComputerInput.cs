/*
 * Starts the current Billy job when the AcceptBillyJob key is pressed. Update finds the
 * level-selection, lobby and Billy objects by name, then starts WarteDannGo; JobGestartet blocks
 * repeats until OnDisable clears it. WarteDannGo has the master client pick a random Start_Job
 * line for Billy and sync the job's forbidden items. After one second it copies map, creature,
 * difficulty, name and reward from BillyJobs into the level selection and GeistCreator. It then
 * calls StarteLVL and MissionStarten.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Photon.Pun;

public class BillyComputerInput : MonoBehaviour
{
    public GameObject BillyJobsParent;
    
    public GameObject ZeitungLevelAuswahl;
    public GameObject ZeitungLevelLos;
    public GameObject GeistCreatorObj;
    public GameObject PhotonLobbyObj;
    public GameObject BillyObj;
    public bool WechselGestartet;
    public GameObject[] AlleSpieler;
    public GameObject FazitObj;
    private bool JobGestartet;

     private void Update()
    {
        
         
         // GameObject.Find returns only active objects, so these lookups repeat every frame until
         // each object exists and is active.
         if (this.ZeitungLevelAuswahl == null)
         { this.ZeitungLevelAuswahl = GameObject.Find("Levelauswahl"); }

         if (PhotonLobbyObj == null)
         { PhotonLobbyObj = GameObject.Find("PhotonNetzwerk"); }

         if (BillyObj == null)
         { BillyObj = GameObject.Find("Billy"); }

         if (this.ZeitungLevelLos == null)
         { this.ZeitungLevelLos = GameObject.Find("Los"); }


         if (SpielerInput_Tasten.IsPressedDown("AcceptBillyJob"))
         {
            // StarteLVL sets WechselGestartet on the master, so once a scene change has begun,
            // further presses there do nothing.
            if (WechselGestartet == false && !JobGestartet)
            {
                JobGestartet = true;
                StartCoroutine(WarteDannGo());
            }
            
         }
        
    }

    private void OnDisable()
    {
        JobGestartet = false;
    }

    public IEnumerator WarteDannGo()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            // With int bounds, Range excludes the upper bound, so for a non-empty Start_Job list
            // the index is always a valid position.
            int RandomInt = UnityEngine.Random.Range(0, BillyObj.transform.GetComponent<BillyScript>().Start_Job.Count);
            BillyObj.transform.GetComponent<BillyScript>().BunkerParent.transform.GetComponent<BunkerParentScript>().BillyTalk("Start_Job", RandomInt);
            BillyObj.transform.GetComponent<BillyScript>().BunkerParent.transform.GetComponent<BunkerParentScript>().AddForbiddenItemsSyncBillyComputer(BillyJobsParent.gameObject);
        }
        // Everything from here on runs on every client that pressed the key, not only on the
        // master.
        yield return new WaitForSeconds(1);
         this.ZeitungLevelAuswahl.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL = BillyJobsParent.transform.GetComponent<BillyJobs>().Event_Map;
         this.ZeitungLevelAuswahl.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = BillyJobsParent.transform.GetComponent<BillyJobs>().Event_Creature;

         if (GeistCreatorObj == null)
         { GeistCreatorObj = GameObject.Find("GeistCreator"); }

         GeistCreatorObj.transform.GetComponent<GeistCreator>().SchwierigkeitsGrad = BillyJobsParent.transform.GetComponent<BillyJobs>().Schwierigkeit;

         GeistCreatorObj.transform.GetComponent<GeistCreator>().BillyEventName = BillyJobsParent.transform.GetComponent<BillyJobs>().Event_Name;
         GeistCreatorObj.transform.GetComponent<GeistCreator>().BillyEventReward = BillyJobsParent.transform.GetComponent<BillyJobs>().Event_Reward;

         this.ZeitungLevelLos.transform.GetComponent<ZeitungLevelLos>().ready = true;
         // StarteLVL returns at once on non-master clients, so only the master loads the Loading
         // scene.
         StarteLVL();
         PhotonLobbyObj.transform.GetComponent<PhotonLobby>().MissionStarten();
    }

    public void StarteLVL()
    {
            if (WechselGestartet == false)
            {
                if (!PhotonNetwork.IsMasterClient)
                { return; }
                else
                {

                    LoadLadeScreen();
                    // With AutomaticallySyncScene on, the other clients load the scene the master
                    // loads through PhotonNetwork.LoadLevel.
                    PhotonNetwork.AutomaticallySyncScene = true;
                    WechselGestartet = true;

                    GameObject[] Spieler = GameObject.FindGameObjectsWithTag("Player");

                     // Every object tagged Player must carry a Steuerrung component, or this loop
                     // throws.
                     foreach(var single in Spieler)
                        { single.transform.GetComponent<Steuerrung>().AlleFensterSchließen(); }
                }
            }
    }

    public void LoadLadeScreen()
    {
        AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        PhotonNetwork.AutomaticallySyncScene = true;
        PhotonNetwork.LoadLevel("Loading");
         PhotonNetwork.AutomaticallySyncScene = true;
    }
    
}
