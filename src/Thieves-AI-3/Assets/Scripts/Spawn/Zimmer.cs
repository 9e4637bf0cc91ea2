/*
 * Turns a trigger volume into a named room that tells the ghost and the players where they are.
 * Start renames the object after Raum and registers it with an AlleZimmer parent and with each of
 * its light switches. When the object tagged Geist enters, the room is recorded as the ghost's
 * room and its switches are handed to the Geist. When a player enters, Spieler learns the room,
 * and the entry rooms ask the Geist to recheck who is in the house. OnTriggerStay keeps that
 * in-house list in step for the local player.
 */
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;

public class Zimmer : MonoBehaviour
{
  public string Raum;

  public GameObject AlleRäumeObj;

  public List<GameObject> LichtSchalterInDiesemZimmer;

  public GameObject GeistObj;

  public bool LichtImZimmerAn;
  
  
  
  // Start is called before the first frame update
  void Start()
  {
    gameObject.name = Raum;
    // transform.parent must exist. Each registering room resets GeistImZimmer to the same
    // placeholder text.
    if (transform.parent.GetComponent<AlleZimmer>())
    {
      AlleRäumeObj = transform.parent.gameObject;
      AlleRäumeObj.transform.GetComponent<AlleZimmer>().AlleRäume.Add(gameObject);
      AlleRäumeObj.transform.GetComponent<AlleZimmer>().GeistImZimmer = "Platzhalter";
    }

    // Each switch must carry a Lichtschalter component; a switch listed in two rooms collects
    // both.
    foreach (GameObject LicthSchalter in LichtSchalterInDiesemZimmer)
    {
      LicthSchalter.transform.GetComponent<Lichtschalter>().AlleZimmerObj.Add(gameObject);
    }

   
  }


  // Update is called once per frame
  void Update()
  {
    
    // Keeps looking for the ghost each frame until an object tagged Geist exists.
    if (GeistObj == null)
    {
      if (GameObject.FindGameObjectWithTag("Geist"))
      {
        GeistObj = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
      }
    }
  }

  private void OnTriggerEnter(Collider other)
  {
    if (other.tag == "Geist")
    {
      if (AlleRäumeObj != null)
      {
        AlleRäumeObj.transform.GetComponent<AlleZimmer>().GeistImZimmer = Raum;
      }

      // The ghost must carry a Geist component; it receives this room's list itself, not a copy.
      other.transform.GetComponent<Geist>().LichtschalterImZimmer = LichtSchalterInDiesemZimmer;
    }

    // Runs for any player object that enters, owned here or not; it must carry a Spieler component
    // and, for OnTriggerStay, a PhotonView.
    if (other.tag == "Player")
    {
      other.transform.GetComponent<Spieler>().SpielerBetrittRaum(Raum);
      other.transform.GetComponent<Spieler>().ZimmerObj = gameObject;
      // Entering one of these rooms, or a room with an empty Raum, makes the Geist recheck who is
      // in the house.
      if (Raum == "Draußen" || Raum == "FlurUnten" || Raum == "" || Raum == "Foyer")
      {
        if (GeistObj == null)
        {
          GeistObj = GameObject.FindGameObjectWithTag("Geist");
        }

        if (GeistObj != null)
        {
          GeistObj.transform.GetComponent<Geist>().SpielerImHausNachguckenFnkt();
        }
      }


    }
  }

  private void OnTriggerStay(Collider other)
  {
    


    if (other.tag == "Player")
    {
      if (GeistObj == null)
      {
        GeistObj = GameObject.FindGameObjectWithTag("Geist");
      }

      if (GeistObj == null)
      {
        return;
      }

      // Each physics step this corrects a mismatch, only for the player owned here. In an outside
      // room, a player still listed in AlleSpielerImHaus by its ViewID text re-enters the room. In
      // any other room, a player missing from that list re-enters it.
      if (Raum == "Draußen" || Raum == "")
      {
        if (GeistObj.transform.GetComponent<Geist>().AlleSpielerImHaus.Contains(other.transform.GetComponent<PhotonView>().ViewID.ToString()) && other.transform.GetComponent<PhotonView>().IsMine)
        {
          other.transform.GetComponent<Spieler>().SpielerBetrittRaum(Raum);
          other.transform.GetComponent<Spieler>().ZimmerObj = gameObject;
          if (GeistObj != null)
          {
            GeistObj.transform.GetComponent<Geist>().SpielerImHausNachguckenFnkt();
          }
        }
      }
      else
      {
        if (!GeistObj.transform.GetComponent<Geist>().AlleSpielerImHaus.Contains(other.transform.GetComponent<PhotonView>().ViewID.ToString()) && other.transform.GetComponent<PhotonView>().IsMine)
        {
          other.transform.GetComponent<Spieler>().SpielerBetrittRaum(Raum);
          other.transform.GetComponent<Spieler>().ZimmerObj = gameObject;
          if (GeistObj != null)
          {
            GeistObj.transform.GetComponent<Geist>().SpielerImHausNachguckenFnkt();
          }
        }
      }

      

      

    }
  }
}
