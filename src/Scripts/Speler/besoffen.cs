/*
 * Drives a post-processing Volume on this object for the local player's drunk state. Each frame it
 * first finds the player object whose PhotonView is owned here. While betrunken is set, it pulses
 * the Volume weight up and down, unless that player's Steuerrung reports an open menu. With the
 * menu open, the effect is zeroed and the Animator on the player's second child's second child is
 * switched to its menu state. The Animator's MenuOffen flag is copied into MenuOffen every frame.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.Rendering;

public class besoffen : MonoBehaviour
{
  public float weightMin;
  public float weightMax;
  public float weightAdd;
  public float weight;
  public bool LDGoUp;
  public bool WeightDown;
  public GameObject Spieler;

  public bool betrunken;
  public bool MenuOffen;

  
  // Start is called before the first frame update
  void Start()
  {
    
  }

  /// <summary>
  /// Scans every object tagged Player and keeps the one owned by this client; if several qualify
  /// the last one found wins, and if none do, Spieler stays null.
  /// </summary>
  public void LokalenSpielerFinden()
  {
    if (GameObject.FindGameObjectWithTag("Player"))
    {
      foreach (GameObject Player in GameObject.FindGameObjectsWithTag("Player"))
      {
        if (Player.transform.GetComponent<PhotonView>().IsMine)
        {
          Spieler = Player;

        }
      }
    }
  }
  // Update is called once per frame
  void Update()
  {
    // Update returns right after a search, so the effect starts on the next frame at the earliest.
    if (Spieler == null)
    {
      LokalenSpielerFinden();
      return;
    }
    else
    {
      // Dropping a player no longer owned here makes the next frame search again; the check below
      // then skips the rest of this frame.
      if (!Spieler.transform.GetComponent<PhotonView>().IsMine)
      {
        Spieler = null;
      }
    }

    if (Spieler != null)
    {
      if (betrunken)
      {
        if (!Spieler.transform.GetComponent<Steuerrung>().MenüOffen)
        {
          if(Spieler.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().GetBool("MenuOffen"))
          {
            Spieler.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().SetBool("MenuOffen", false);
          }
          if (!transform.GetComponent<Volume>().enabled)
          {
            transform.GetComponent<Volume>().enabled = true;
          }
          
          // The weight rises by weightAdd per frame until it reaches weightMax, then falls until
          // weightMin. For example, min 0, max 1 and add 0.25 give 0, 0.25, 0.5, 0.75, 1, 0.75,
          // 0.5, 0.25, 0, 0.25. The step is counted per frame, not per second.
          if (transform.GetComponent<Volume>().weight < weightMax && !WeightDown)
          {
            transform.GetComponent<Volume>().weight += weightAdd;
          
          }
          else
          {
            transform.GetComponent<Volume>().weight += weightAdd * -1;
            WeightDown = true;
          }

          if (transform.GetComponent<Volume>().weight <= weightMin && WeightDown)
          {
            WeightDown = false;
          }
          weight = transform.GetComponent<Volume>().weight;
        }
        else
        {
          // With the menu open the effect is cut to zero, and the Animator is put into its menu
          // state once, with its rotation reset to identity.
          if (transform.GetComponent<Volume>().weight > 0)
          {
            transform.GetComponent<Volume>().weight = 0;
          }

          if (!Spieler.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().GetBool("MenuOffen"))
          {
            Spieler.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().SetBool("MenuOffen", true);
            Spieler.transform.GetChild(1).transform.GetChild(1).transform.rotation = new Quaternion(0, 0, 0, 1);
          }
          weight = transform.GetComponent<Volume>().weight; 
        }
      }
      else
      {
        // When not drunk the Volume is switched off, but its weight is left as it was.
        if (transform.GetComponent<Volume>().enabled)
        {
          transform.GetComponent<Volume>().enabled = false;
        }
      }

      MenuOffen = Spieler.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().GetBool("MenuOffen");
    }
    
  }
}
