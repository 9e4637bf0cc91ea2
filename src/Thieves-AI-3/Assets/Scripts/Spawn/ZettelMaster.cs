/*
 * Assigns the ghost's true and fake names to five note objects in a multiplayer session. Start
 * runs on every client: it applies a fixed layout through ZettelNamenZuordnen and, four seconds
 * later, starts each note's DisplayText. Only on the master client does FindeAlleNamen read the
 * names from the GeistCreator object, broadcast the fake names by RPC and spread the names over
 * the notes at random. The master client also broadcasts HostArrived. Update reapplies the fixed
 * layout every frame.
 */
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
public class ZettelMaster : MonoBehaviour
{
  /// <summary>
  /// Set true on every client by RPC_HostArrived once the master client's Start has run; nothing in
  /// this class reads it.
  /// </summary>
  public bool HostArrived;
  public string Vorname;
  public string Nachname;
  public string Fake_Vorname;
  public string Fake_Nachname;
  public bool FakeGesetzt;
  public bool RichtigenGesetzt;
  public int CountRichtigerName;
  public GameObject GrabMaster;
  public GameObject[] Positionen;
  public GameObject Geist;
  public List<GameObject> InFrageKommendeFakeNamen;

  /// <summary>
  /// Filled by FindeAlleNamen and emptied again as notes are picked. DisplayTextAlle reads indexes
  /// 0 to 4, so the list must hold at least five entries when that runs.
  /// </summary>
  public List<GameObject> AlleZettel;
  public GameObject Zettel_1;
  public GameObject Zettel_2;
  public GameObject Zettel_3;
  public GameObject Zettel_4;
  public GameObject Zettel_5;


  /// <summary>
  /// Runs only on the master client. After 3 seconds it copies both name pairs from GeistCreator;
  /// after 5 more it sends the fake names and fills the notes, about 8 seconds after Start in all.
  /// </summary>
  public IEnumerator FindeAlleNamen()
  {
    
    yield return new WaitForSeconds(3f); //Warten bis die Namen vom Geist beschlisssel wurden
    Geist = GameObject.FindGameObjectWithTag("Geist");
    // Looks up the GeistCreator object by name for each of the four names; it must exist, or these
    // lines throw.
    Vorname = GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().RichtigerVorname;
    Nachname = GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().RichtigerNachname;
    Fake_Vorname = GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().FakeVorname;
    Fake_Nachname = GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().FakeNachname;

    GrabMaster = GameObject.Find("Gräber");
    yield return new WaitForSeconds(5f);
    // Only the fake names are sent; Vorname and Nachname are set only on the master client, where
    // this coroutine runs.
    SendeFakeNamen();
    
    AlleZettel.Add(Zettel_1);
    AlleZettel.Add(Zettel_2);
    AlleZettel.Add(Zettel_3);
    AlleZettel.Add(Zettel_4);
    AlleZettel.Add(Zettel_5);
    // Integer Random.Range excludes the upper bound, and each pick is removed, so no note is
    // chosen twice. With only these five in the list, picks 2, 0, 1 give the true name to
    // Zettel_3, Zettel_1 and Zettel_4, and the two left, Zettel_2 and Zettel_5, get the fake name.
    int Random_1_RichtigVorladenr = UnityEngine.Random.Range(0, AlleZettel.Count);
    AlleZettel[Random_1_RichtigVorladenr].transform.GetComponent<Zettel>().Vorname = Vorname;
    AlleZettel[Random_1_RichtigVorladenr].transform.GetComponent<Zettel>().Nachname = Nachname;
    AlleZettel.RemoveAt(Random_1_RichtigVorladenr);
   
    int Random_2_RichtigVorladenr = UnityEngine.Random.Range(0, AlleZettel.Count);
    AlleZettel[Random_2_RichtigVorladenr].transform.GetComponent<Zettel>().Vorname = Vorname;
    AlleZettel[Random_2_RichtigVorladenr].transform.GetComponent<Zettel>().Nachname = Nachname;
    AlleZettel.RemoveAt(Random_2_RichtigVorladenr);
    
    int Random_3_RichtigVorladenr =UnityEngine.Random.Range(0, AlleZettel.Count);
    AlleZettel[Random_3_RichtigVorladenr].transform.GetComponent<Zettel>().Vorname = Vorname;
    AlleZettel[Random_3_RichtigVorladenr].transform.GetComponent<Zettel>().Nachname = Nachname;
    AlleZettel.RemoveAt(Random_3_RichtigVorladenr);
    
    int Random_1_FakeVorladenr = UnityEngine.Random.Range(0, AlleZettel.Count);
    AlleZettel[Random_1_FakeVorladenr].transform.GetComponent<Zettel>().Vorname = Fake_Vorname;
    AlleZettel[Random_1_FakeVorladenr].transform.GetComponent<Zettel>().Nachname = Fake_Nachname;
    AlleZettel.RemoveAt(Random_1_FakeVorladenr);
    int Random_2_FakeVorladenr = UnityEngine.Random.Range(0, AlleZettel.Count);
    AlleZettel[Random_2_FakeVorladenr].transform.GetComponent<Zettel>().Vorname = Fake_Vorname; 
    AlleZettel[Random_2_FakeVorladenr].transform.GetComponent<Zettel>().Nachname = Fake_Nachname;
    AlleZettel.RemoveAt(Random_2_FakeVorladenr);
   
    

  }

  /// <summary>
  /// Sent by the master client with AllViaServer, so every client, the sender included, sets
  /// HostArrived through the server.
  /// </summary>
  [PunRPC]
  public void RPC_HostArrived(bool BOOL)
  {
    HostArrived = BOOL;
  }

  /// <summary>
  /// The fixed layout: Zettel_1 to Zettel_3 get the true name, Zettel_4 and Zettel_5 the fake one.
  /// Every Zettel field must be assigned.
  /// </summary>
  public void ZettelNamenZuordnen()
  {
    Zettel_1.transform.GetComponent<Zettel>().Vorname = Vorname;
    Zettel_1.transform.GetComponent<Zettel>().Nachname = Nachname;
    
    Zettel_2.transform.GetComponent<Zettel>().Vorname = Vorname;
    Zettel_2.transform.GetComponent<Zettel>().Nachname = Nachname;
    
    Zettel_3.transform.GetComponent<Zettel>().Vorname = Vorname;
    Zettel_3.transform.GetComponent<Zettel>().Nachname = Nachname;
    
    Zettel_4.transform.GetComponent<Zettel>().Vorname = Fake_Vorname;
    Zettel_4.transform.GetComponent<Zettel>().Nachname = Fake_Nachname;
    
    Zettel_5.transform.GetComponent<Zettel>().Vorname = Fake_Vorname;
    Zettel_5.transform.GetComponent<Zettel>().Nachname = Fake_Nachname;
  }


  void Start()
  {
    Geist = GameObject.FindGameObjectWithTag("Geist");
    // Only the master client reads and distributes the names; the others get the fake names
    // through RPC_SyncFakeVorName and RPC_SyncFakeNachName.
    if (PhotonNetwork.IsMasterClient)
    {
      StartCoroutine(FindeAlleNamen());
    }

    if (PhotonNetwork.IsMasterClient)
    {
      HostArrived = true;
      transform.GetComponent<PhotonView>().RPC("RPC_HostArrived", RpcTarget.AllViaServer, HostArrived);
    }
    // Runs on every client before the master client has read any names, so the notes first get
    // whatever the name fields hold at this point.
    ZettelNamenZuordnen();
    StartCoroutine(WarteDannDisplayTextAlle());


    
  }

  public IEnumerator WarteDannDisplayTextAlle()
  {
    yield return new WaitForSeconds(4f);
    DisplayTextAlle();
  }
  /// <summary>
  /// Starts DisplayText on the first five list entries as coroutines owned by this object, so they
  /// stop if this object is disabled.
  /// </summary>
  public void DisplayTextAlle()
  {
    StartCoroutine(AlleZettel[0].transform.GetComponent<Zettel>().DisplayText());
    StartCoroutine(AlleZettel[1].transform.GetComponent<Zettel>().DisplayText());
    StartCoroutine(AlleZettel[2].transform.GetComponent<Zettel>().DisplayText());
    StartCoroutine(AlleZettel[3].transform.GetComponent<Zettel>().DisplayText());
    StartCoroutine(AlleZettel[4].transform.GetComponent<Zettel>().DisplayText());
  }

  /// <summary>
  /// Rewrites each note whenever its names differ from the ZettelNamenZuordnen layout, so any other
  /// assignment, such as the random one from FindeAlleNamen, lasts at most until the next frame.
  /// </summary>
  void Update()
  {
    
    if (Zettel_1.transform.GetComponent<Zettel>().Vorname != Vorname || Zettel_1.transform.GetComponent<Zettel>().Nachname != Nachname)
    {
      Zettel_1.transform.GetComponent<Zettel>().Vorname = Vorname;
      Zettel_1.transform.GetComponent<Zettel>().Nachname = Nachname;
    }
    
    if (Zettel_2.transform.GetComponent<Zettel>().Vorname != Vorname || Zettel_2.transform.GetComponent<Zettel>().Nachname != Nachname)
      
    {
      Zettel_2.transform.GetComponent<Zettel>().Vorname = Vorname;
      Zettel_2.transform.GetComponent<Zettel>().Nachname = Nachname;
    }
    
    if (Zettel_3.transform.GetComponent<Zettel>().Vorname != Vorname || Zettel_3.transform.GetComponent<Zettel>().Nachname != Nachname)
    {
      Zettel_3.transform.GetComponent<Zettel>().Vorname = Vorname;
      Zettel_3.transform.GetComponent<Zettel>().Nachname = Nachname;
    }
    if (Zettel_4.transform.GetComponent<Zettel>().Vorname != Fake_Vorname || Zettel_4.transform.GetComponent<Zettel>().Nachname != Fake_Nachname)
    {
      Zettel_4.transform.GetComponent<Zettel>().Vorname = Fake_Vorname;
      Zettel_4.transform.GetComponent<Zettel>().Nachname = Fake_Nachname;
    }
    if (Zettel_5.transform.GetComponent<Zettel>().Vorname != Fake_Vorname || Zettel_5.transform.GetComponent<Zettel>().Nachname != Fake_Nachname)
    {
      Zettel_5.transform.GetComponent<Zettel>().Vorname = Fake_Vorname;
      Zettel_5.transform.GetComponent<Zettel>().Nachname = Fake_Nachname;
    }
  }

  /// <summary>
  /// Both RPCs go through the server to all clients, including the master client, which sets the
  /// same values again.
  /// </summary>
  public void SendeFakeNamen()
  {
    transform.GetComponent<PhotonView>().RPC("RPC_SyncFakeVorName", RpcTarget.AllViaServer, Fake_Vorname);
    transform.GetComponent<PhotonView>().RPC("RPC_SyncFakeNachName", RpcTarget.AllViaServer, Fake_Nachname);
  }
  [PunRPC]
  public void RPC_SyncFakeVorName(string RPC_Name)
  {
    Fake_Vorname = RPC_Name;
  }
  [PunRPC]
  public void RPC_SyncFakeNachName(string RPC_Name)
  {
    Fake_Nachname = RPC_Name;
  }
  
  
  
  
}
