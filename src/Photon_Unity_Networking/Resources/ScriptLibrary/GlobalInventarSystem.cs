/*
 * Holds up to six players' inventory lists and names and pushes them onto the player objects in
 * the scene. Update checks every frame for the locally owned player and, once Spieler1 has
 * entries, hands that list to it a single time. LoopZumInventarAdden turns the load counters into
 * item names in Spieler1, so it must run before Update has anything to deliver. INVangleichen
 * copies all six lists and names onto the existing player objects, matched by the order in which
 * the tag search returns them.
 */
using System; // FÜR {GET} & {SET}
using System.Collections; // FÜR IENUMERATOR
using System.IO; // FÜR IO FILE
using System.Collections.Generic; // FÜR ARRAYLISTS
using UnityEngine; // FÜR UNITY
using UnityEngine.Networking;
using Photon.Pun;
using UnityEngine.UI;


public class GlobalInventarSystem : MonoBehaviour
{
    
    /// <summary>
    /// Spieler1 doubles as the local player's default inventory, and while it is empty Update keeps
    /// waiting.
    /// </summary>
    public List<string> Spieler1;
    public List<string> Spieler2;
    public List<string> Spieler3;
    public List<string> Spieler4;
    public List<string> Spieler5;
    public List<string> Spieler6;
    
    /// <summary>
    /// Only element 0 of each name list is read, in INVangleichen.
    /// </summary>
    public List<string> SpielerName1;
    public List<string> SpielerName2;
    public List<string> SpielerName3;
    public List<string> SpielerName4;
    public List<string> SpielerName5;
    public List<string> SpielerName6;

    /// <summary>
    /// Refilled from the tag search on each INVangleichen call.
    /// </summary>
    public GameObject[] AlleCharSpieler;
    
    public GameObject CharSpieler1;
    public GameObject CharSpieler2;
    public GameObject CharSpieler3;
    public GameObject CharSpieler4;
    public GameObject CharSpieler5;
    public GameObject CharSpieler6;
    
    /// <summary>
    /// Load counters: any value above zero puts the matching item into Spieler1 when
    /// LoopZumInventarAdden runs, and the amount itself is not stored.
    /// </summary>
    public int Spieler_Lade_Anzahl_TL;
    public int Spieler_Lade_Anzahl_Flinte;
    
    public int Spieler_Lade_Anzahl_EMF;
    public int Spieler_Lade_Anzahl_Salz;
    public int Spieler_Lade_Anzahl_Kreide;
    public int Spieler_Lade_Anzahl_BMelder;
    public int Spieler_Lade_Anzahl_Thermo;
    public int Spieler_Lade_Anzahl_FZ;
    public int Spieler_Lade_Anzahl_Benzin;
    public int Spieler_Lade_Anzahl_Schaufel;
    public int Spieler_Lade_Anzahl_Katana;
    public int Spieler_Lade_Anzahl_Exobuch;
    public int Spieler_Lade_Anzahl_Radio;
    public int Spieler_Lade_Anzahl_Weihwasser;
    
    public int Spieler_Lade_Anzahl_Messer;
    public int Spieler_Lade_Anzahl_Alk;
    public int Spieler_Lade_Anzahl_Teppich;
    public int Spieler_Lade_Anzahl_Dosen;
    public int Spieler_Lade_Anzahl_Modeheft;
    public int Spieler_Lade_Anzahl_Koffer;

    
    void Start()
    {
    }
    /// <summary>
    /// Searches all tagged objects on every frame and does nothing until a local player exists.
    /// </summary>
    void Update()
    {

           // If several tagged objects report IsMine, the last one found wins, and every tagged
           // object needs a PhotonView for this check.
           GameObject LokalerSpieler = null;
           foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
               if (item.transform.GetComponent<PhotonView>().IsMine)
                   LokalerSpieler = item;
           if (LokalerSpieler != null) { 
     
                // The flag on the player's SteuerungInventar makes the hand-over happen once per
                // player object instead of every frame.
                if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().GeladenesInventarErhalten == false)
                {

                  if (Spieler1.Count != 0) { 

                    LokalerSpieler.transform.GetComponent<SteuerungInventar>().GeladenesInventarErhalten = true;
                  
                    // The list reference is shared, not copied, so later additions to Spieler1
                    // also appear in the player's inventory.
                    LokalerSpieler.transform.GetComponent<SteuerungInventar>().Inventar = Spieler1;    // WIRD ALS DEFAULT GELADEN
                    
                    LokalerSpieler.transform.GetComponent<SteuerungInventar>().InventarNachLadenAktualisieren();

                  }

                } 

            }
    
    }




  /// <summary>
  /// Each counter above zero adds its item name at most once, so repeated calls leave no
  /// duplicates; for example, TL 2 and Flinte 0 add only "Taschenlampe".
  /// </summary>
  public void LoopZumInventarAdden()
  {


            if (Spieler_Lade_Anzahl_TL > 0 )        { if (!Spieler1.Contains("Taschenlampe"))   { Spieler1.Add("Taschenlampe"); }   }
            if (Spieler_Lade_Anzahl_Flinte > 0 )    { if (!Spieler1.Contains("Flinte"))         { Spieler1.Add("Flinte"); }   }

            if (Spieler_Lade_Anzahl_EMF > 0 )       { if (!Spieler1.Contains("EMF"))            { Spieler1.Add("EMF"); }   }
            if (Spieler_Lade_Anzahl_Salz > 0 )      { if (!Spieler1.Contains("Salz"))           { Spieler1.Add("Salz"); }   }
            if (Spieler_Lade_Anzahl_Kreide > 0 )    { if (!Spieler1.Contains("Kreide"))         { Spieler1.Add("Kreide"); }   }
            if (Spieler_Lade_Anzahl_BMelder > 0 )   { if (!Spieler1.Contains("BMelder"))        { Spieler1.Add("BMelder"); }   }
            if (Spieler_Lade_Anzahl_Thermo > 0 )    { if (!Spieler1.Contains("Thermo"))         { Spieler1.Add("Thermo"); }   }
            if (Spieler_Lade_Anzahl_FZ > 0 )        { if (!Spieler1.Contains("FZ"))             { Spieler1.Add("FZ"); }   }
            if (Spieler_Lade_Anzahl_Benzin > 0 )    { if (!Spieler1.Contains("Benzin"))         { Spieler1.Add("Benzin"); }   }

            if (Spieler_Lade_Anzahl_Schaufel > 0)   { if (!Spieler1.Contains("Schaufel"))       { Spieler1.Add("Schaufel"); }   }
            if (Spieler_Lade_Anzahl_Katana > 0 )    { if (!Spieler1.Contains("Katana"))         { Spieler1.Add("Katana"); }   }
            if (Spieler_Lade_Anzahl_Exobuch > 0 )   { if (!Spieler1.Contains("Exobuch"))        { Spieler1.Add("Exobuch"); }   }
            if (Spieler_Lade_Anzahl_Radio > 0 )     { if (!Spieler1.Contains("Radio"))          { Spieler1.Add("Radio"); }   }
            if (Spieler_Lade_Anzahl_Weihwasser > 0) { if (!Spieler1.Contains("Weihwasser"))     { Spieler1.Add("Weihwasser"); }   }

            if (Spieler_Lade_Anzahl_Messer > 0)     { if (!Spieler1.Contains("Messer"))         { Spieler1.Add("Messer"); }   }
            if (Spieler_Lade_Anzahl_Alk > 0 )       { if (!Spieler1.Contains("Alk"))            { Spieler1.Add("Alk"); }   }
            if (Spieler_Lade_Anzahl_Teppich > 0)    { if (!Spieler1.Contains("Teppich"))        { Spieler1.Add("Teppich"); }   }

           if (Spieler_Lade_Anzahl_Koffer > 0)     { if (!Spieler1.Contains("VideoCamera"))        { Spieler1.Add("VideoCamera"); }   }


  }


  /// <summary>
  /// Overwrites the inventory, Spielername and object name of each matched player, sharing list
  /// references just as Update does.
  /// </summary>
  public void INVangleichen() // WIRD AUF CLIENTS AUFGERUFEN -- UM DIE LISTEN MIT DENEN DES MASTERCLIENTS ZU BEFÜLLEN
  {

         // Player objects are paired with Spieler1 to Spieler6 purely by their position in this
         // array, so the pairing follows the order of the tag search.
         AlleCharSpieler = GameObject.FindGameObjectsWithTag("Player");  // ALLE SPIELER DIE RUMLAUFEN MIT DEM TAG "Player" IN EINE GAMEOBJEKTLISTE

         if (AlleCharSpieler.Length == 0) { return; }  // WENIGSTENS EIN SPIELER MUSS INGAME SEIN ANSONSTEN ABBRUCH DES UMTAUSCHVERSUCHES

         // After the early return this test always holds, and each block needs its SpielerName
         // list to have at least one entry.
         if (AlleCharSpieler.Length >= 1) // BEI 1. SPIELER UMTAUSCH
         { AlleCharSpieler[0].transform.GetComponent<SteuerungInventar>().Inventar = Spieler1; AlleCharSpieler[0].transform.GetComponent<Spieler>().Spielername = SpielerName1[0];   AlleCharSpieler[0].name = SpielerName1[0];  }

         if (AlleCharSpieler.Length >= 2) // BEI 2. SPIELER UMTAUSCH
         { AlleCharSpieler[1].transform.GetComponent<SteuerungInventar>().Inventar = Spieler2; AlleCharSpieler[1].transform.GetComponent<Spieler>().Spielername = SpielerName2[0];   AlleCharSpieler[1].name = SpielerName2[0];  }
  
         if (AlleCharSpieler.Length >= 3) // BEI 3. SPIELER UMTAUSCH
         { AlleCharSpieler[2].transform.GetComponent<SteuerungInventar>().Inventar = Spieler3; AlleCharSpieler[2].transform.GetComponent<Spieler>().Spielername = SpielerName3[0];   AlleCharSpieler[2].name = SpielerName3[0];  }
         
         if (AlleCharSpieler.Length >= 4) // BEI 4. SPIELER UMTAUSCH
         { AlleCharSpieler[3].transform.GetComponent<SteuerungInventar>().Inventar = Spieler4; AlleCharSpieler[3].transform.GetComponent<Spieler>().Spielername = SpielerName4[0];   AlleCharSpieler[3].name = SpielerName4[0];  }
         
         if (AlleCharSpieler.Length >= 5) // BEI 5. SPIELER UMTAUSCH
         { AlleCharSpieler[4].transform.GetComponent<SteuerungInventar>().Inventar = Spieler5; AlleCharSpieler[4].transform.GetComponent<Spieler>().Spielername = SpielerName5[0];   AlleCharSpieler[4].name = SpielerName5[0];  }
         
         // Any player objects beyond the sixth get no inventory or name here.
         if (AlleCharSpieler.Length >= 6) // BEI 6. SPIELER UMTAUSCH
         { AlleCharSpieler[5].transform.GetComponent<SteuerungInventar>().Inventar = Spieler6; AlleCharSpieler[5].transform.GetComponent<Spieler>().Spielername = SpielerName6[0];   AlleCharSpieler[5].name = SpielerName6[0];  }
  
  }



}
