/*
 * Keeps a shared media table in step across a Photon room: which place in StellPlaetze holds it,
 * whether the case is carried, and which objects fill three camera slots. Public methods send
 * buffered RPCs via the server to every client, and the RPC handlers only write fields. Update
 * reads those fields each frame to show or hide places, aim each slot's Camera at its render
 * texture and put the matching material on the screens. Slot n pairs Kamera n with
 * RenderTextrues[n-1] and AlleMaterials[n-1].
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MediaMother : MonoBehaviour
{
    /// <summary>
    /// Order must match on every client, since SynchAusgewaehlt sends an index into this array;
    /// Update treats element 0's active state as that of the whole set, so the array must not be
    /// empty.
    /// </summary>
    public GameObject[] StellPlaetze;
    public bool KofferInHand;
    /// <summary>
    /// Set true by RPC_SynchAusgewaehlt; from then on Update no longer shows or hides the places.
    /// </summary>
    public bool KofferPlatziert;
    /// <summary>
    /// Chosen place: its child 0 carries the MediaTischContainer with the three PC screens, and
    /// child 1 is hidden once the place is chosen.
    /// </summary>
    public GameObject AusgewaehlterPlatz;
    public RenderTexture[] RenderTextrues;
    /// <summary>
    /// Entries 0 to 2 go on the screens of slots 1 to 3 and entry 3 on a PC screen whose slot is
    /// empty, so at least four are needed.
    /// </summary>
    public Material[] AlleMaterials;
    public GameObject Kamera1;
    public GameObject Kamera2;
    public GameObject Kamera3;
    /// <summary>
    /// PhotonView id last synced into each slot; KameraSynch compares against it to skip repeat
    /// RPCs, and 0 marks a slot cleared by RPC_ResetCamsToNull.
    /// </summary>
    public int Photon_ID_Kam1;
    public int Photon_ID_Kam2;
    public int Photon_ID_Kam3;
    public GameObject BildschirmPC1;
    public GameObject BildschirmPC2;
    public GameObject BildschirmPC3;
    /// <summary>
    /// Screen found on each camera object by BildschirmCamAnpassung; RPC_ResetCamsToNull leaves
    /// these as they are.
    /// </summary>
    public GameObject BildschirmKam1;
    public GameObject BildschirmKam2;
    public GameObject BildschirmKam3;
    public GameObject SpielerKamera;

    /// <summary>
    /// Written by CullCameras only while the matching Kamera is set, so an emptied slot keeps its
    /// last value.
    /// </summary>
    public bool Kamera1Sichtbar;
    public bool Kamera2Sichtbar;
    public bool Kamera3Sichtbar;
    // Start is called before the first frame update

    void Start()
    {
        
    }

    /// <summary>
    /// For each slot, enables the Camera only while its PC screen or the camera's own screen is
    /// visible to some camera, so unseen slots stop rendering into their texture. BildschirmPC1 to
    /// 3 are read without a null check, which is why Update calls this only once all three are set.
    /// An empty slot is skipped, flag included.
    /// </summary>
    public void CullCameras()
    {
        // With no BildschirmKam1 the && stops early and only the PC screen decides; slots 2 and 3
        // repeat the same test.
        if (BildschirmPC1.transform.GetComponent<Renderer>().isVisible || (BildschirmKam1 != null && BildschirmKam1.transform.GetComponent<Renderer>().isVisible))
        {
            if (Kamera1 != null)
            {
                Kamera1Sichtbar = true;
                if (!Kamera1.transform.GetComponent<Camera>().enabled)
                {
                    Kamera1.transform.GetComponent<Camera>().enabled = true;
                }
            }
        }
        else
        {
            if (Kamera1 != null)
            {
                Kamera1Sichtbar = false;
                if (Kamera1.transform.GetComponent<Camera>().enabled)
                {
                    Kamera1.transform.GetComponent<Camera>().enabled = false;
                }
            }
        }

        if (BildschirmPC2.transform.GetComponent<Renderer>().isVisible || (BildschirmKam2 != null && BildschirmKam2.transform.GetComponent<Renderer>().isVisible))
        {
            if (Kamera2 != null)
            {
                Kamera2Sichtbar = true;
                if (!Kamera2.transform.GetComponent<Camera>().enabled)
                {
                    Kamera2.transform.GetComponent<Camera>().enabled = true;
                }
            }
        }
        else
        {
            if (Kamera2 != null)
            {
                Kamera2Sichtbar = false;
                if (Kamera2.transform.GetComponent<Camera>().enabled)
                {
                    Kamera2.transform.GetComponent<Camera>().enabled = false;
                }
            }
        }

        if (BildschirmPC3.transform.GetComponent<Renderer>().isVisible || (BildschirmKam3 != null && BildschirmKam3.transform.GetComponent<Renderer>().isVisible))
        {
            if (Kamera3 != null)
            {
                Kamera3Sichtbar = true;
                if (!Kamera3.transform.GetComponent<Camera>().enabled)
                {
                    Kamera3.transform.GetComponent<Camera>().enabled = true;
                }
            }
        }
        else
        {
            if (Kamera3 != null)
            {
                Kamera3Sichtbar = false;
                if (Kamera3.transform.GetComponent<Camera>().enabled)
                {
                    Kamera3.transform.GetComponent<Camera>().enabled = false;
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (AusgewaehlterPlatz != null)
        {
            // The PC screens are fetched while any is missing and then kept; culling and material
            // checks start on the frame after the fetch.
            if(BildschirmPC1 == null || BildschirmPC2 == null || BildschirmPC3 == null)
            {
                BildschirmPC1 = AusgewaehlterPlatz.transform.GetChild(0).transform.GetComponent<MediaTischContainer>().Bildschirm1;
                BildschirmPC2 = AusgewaehlterPlatz.transform.GetChild(0).transform.GetComponent<MediaTischContainer>().Bildschirm2;
                BildschirmPC3 = AusgewaehlterPlatz.transform.GetChild(0).transform.GetComponent<MediaTischContainer>().Bildschirm3;
            }
            else
            {
                CullCameras();
                // Each screen is rewritten only when its first material differs from its slot's
                // entry, so matching screens are left alone.
                if (BildschirmPC1.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[0])
                {
                    BildschirmPC1.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[0] };
                }
                if (BildschirmPC2.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[1])
                {
                    BildschirmPC2.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[1] };
                }
                if (BildschirmPC3.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[2])
                {
                    BildschirmPC3.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[2] };
                }
            }
            // BildschirmCamAnpassung fills only slots with a camera, so with fewer than three
            // cameras this lookup repeats every frame and the camera screens get no material here.
            if(BildschirmKam1 == null || BildschirmKam2 == null || BildschirmKam3 == null)
            {
                BildschirmCamAnpassung();
            }
            else
            {
                if (BildschirmKam1.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[0])
                {
                    BildschirmKam1.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[0] };
                }
                if (BildschirmKam2.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[1])
                {
                    BildschirmKam2.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[1] };
                }
                if (BildschirmKam3.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[2])
                {
                    BildschirmKam3.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[2] };
                }
            }


            // A newly synced camera is not yet aimed at its texture; the first frame that sees
            // this retargets it and looks up its screen again.
            if(Kamera1 != null)
            {
                if (Kamera1.transform.GetComponent<Camera>().targetTexture != RenderTextrues[0])
                {
                    Kamera1.transform.GetComponent<Camera>().targetTexture = RenderTextrues[0];
                    BildschirmCamAnpassung();
                }
            }

            else
            {
                // With slot 1 empty, its PC screen gets AlleMaterials[3]; slots 2 and 3 do the
                // same below.
                if(BildschirmPC1.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[3])
                {
                    BildschirmPC1.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[3] };
                }
                
            }

            if (Kamera2 != null)
            {
                
                if (Kamera2.transform.GetComponent<Camera>().targetTexture != RenderTextrues[1])
                {
                    Kamera2.transform.GetComponent<Camera>().targetTexture = RenderTextrues[1];
                    BildschirmCamAnpassung();
                }
                

                // A deactivated camera object empties slot 2 on this client only, without an RPC;
                // Photon_ID_Kam2 is kept, so KameraSynch with that same PVID still sends nothing.
                // Slot 3 below does the same.
                if (!Kamera2.activeSelf)
                {
                    Kamera2 = null;
                    BildschirmKam2 = null;
                }
            }

            else
            {
                if (BildschirmPC2.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[3])
                {
                    BildschirmPC2.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[3] };
                }

            }

            if (Kamera3 != null)
            {
                
                if (Kamera3.transform.GetComponent<Camera>().targetTexture != RenderTextrues[2])
                {
                    Kamera3.transform.GetComponent<Camera>().targetTexture = RenderTextrues[2];
                    BildschirmCamAnpassung();
                }
                

                if (!Kamera3.activeSelf)
                {
                    Kamera3 = null;
                    BildschirmKam3 = null;
                }

            }
            else
            {
                if (BildschirmPC3.transform.GetComponent<MeshRenderer>().sharedMaterials[0] != AlleMaterials[3])
                {
                    BildschirmPC3.transform.GetComponent<MeshRenderer>().materials = new Material[] { AlleMaterials[3] };
                }

            }
            }

        // While the case is carried and not yet placed, all places are shown; element 0 being
        // inactive is taken to mean all are.
        if (KofferInHand && !KofferPlatziert)
        {
            if(StellPlaetze[0].gameObject.activeSelf == false)
            {
                foreach(GameObject SP in StellPlaetze)
                {
                    SP.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            // After placing, nothing here changes; before it, with the case not carried, every
            // place except the chosen one is hidden.
            if(!KofferPlatziert)
            {
                if (StellPlaetze[0].gameObject.activeSelf == true)
                {
                    foreach (GameObject SP in StellPlaetze)
                    {
                        if (SP != AusgewaehlterPlatz)
                        {
                            SP.gameObject.SetActive(false);
                        }
                    }
                }
            }
            
        }
        
        // Whenever the chosen place's child 0 is found inactive, it is turned back on and child 1
        // hidden, the same state TischScan sets.
        if(AusgewaehlterPlatz != null && AusgewaehlterPlatz.transform.GetChild(0).gameObject.activeSelf == false)
        {
            AusgewaehlterPlatz.transform.GetChild(0).gameObject.SetActive(true);
            AusgewaehlterPlatz.transform.GetChild(1).gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Finds the screen for each filled slot: a camera tagged AußenHoverObj names it through its
    /// CameraKomponenten, any other uses the first child of the first child of its parent. Empty
    /// slots keep whatever screen they had.
    /// </summary>
    public void BildschirmCamAnpassung()
    {
        if (Kamera1 != null)
        {
            if(Kamera1.gameObject.tag == "AußenHoverObj")
            {
                BildschirmKam1 = Kamera1.transform.GetComponent<CameraKomponenten>().Bildschirm;
            }
            else
            {
                BildschirmKam1 = Kamera1.transform.parent.transform.GetChild(0).transform.GetChild(0).gameObject;

            }

        }

        if (Kamera2 != null)
        {
            if (Kamera2.gameObject.tag == "AußenHoverObj")
            {
                BildschirmKam2 = Kamera2.transform.GetComponent<CameraKomponenten>().Bildschirm;
            }
            else
            {
                BildschirmKam2 = Kamera2.transform.parent.transform.GetChild(0).transform.GetChild(0).gameObject;

            }
        }

        if (Kamera3 != null)
        {
            if (Kamera3.gameObject.tag == "AußenHoverObj")
            {
                BildschirmKam3 = Kamera3.transform.GetComponent<CameraKomponenten>().Bildschirm;
            }
            else
            {
                BildschirmKam3 = Kamera3.transform.parent.transform.GetChild(0).transform.GetChild(0).gameObject;

            }

        }
    }

    /// <summary>
    /// Leaves only the chosen place active, with its child 0 on and child 1 off; with
    /// AusgewaehlterPlatz null every place is hidden.
    /// </summary>
    public void TischScan()
    {
        foreach (GameObject SP in StellPlaetze)
        {
            if(SP != AusgewaehlterPlatz)
            {
                SP.gameObject.SetActive(false);
            }
            else
            {
                SP.gameObject.SetActive(true);
                SP.transform.GetChild(0).gameObject.SetActive(true);
                SP.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sends the chosen place's index, buffered so later joiners get it too. Nothing is sent when
    /// no entry matches; an object listed twice would send two RPCs, both with its first index,
    /// since IndexOf returns the first match.
    /// </summary>
    public void SynchAusgewaehlt()
    {
        foreach (GameObject SP in StellPlaetze)
        {
            if (SP == AusgewaehlterPlatz)
            {
                int RPC_Int = System.Array.IndexOf(StellPlaetze, SP);
                transform.GetComponent<PhotonView>().RPC("RPC_SynchAusgewaehlt", RpcTarget.AllBufferedViaServer, RPC_Int);
            }
        }
    }

    [PunRPC]
    public void RPC_SynchAusgewaehlt(int RPC_Int)
    {
        AusgewaehlterPlatz = StellPlaetze[RPC_Int].gameObject;
        KofferPlatziert = true;
        TischScan();
    }

    /// <summary>
    /// Buffered like the others, so players joining later also receive the value.
    /// </summary>
    public void KofferinHandSynchro(bool RPC_Bool)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_KofferInHand", RpcTarget.AllBufferedViaServer, RPC_Bool);
    }

    [PunRPC]
    public void RPC_KofferInHand(bool RPC_Bool)
    {
        KofferInHand = RPC_Bool;
    }

    public void ResetCamsToNull(int KamNummer)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_ResetCamsToNull", RpcTarget.AllBufferedViaServer, KamNummer);
    }

    /// <summary>
    /// Numbers 0 to 2 clear slots 1 to 3 and their stored id; any other number changes nothing. The
    /// camera's target texture and BildschirmKam stay as they are.
    /// </summary>
    [PunRPC]
    public void RPC_ResetCamsToNull(int KamNummer)
    {
        if(KamNummer == 0)
        {
            Kamera1 = null;
            Photon_ID_Kam1 = 0;
        }

        if (KamNummer == 1)
        {
            Kamera2 = null;
            Photon_ID_Kam2 = 0;
        }

        if (KamNummer == 2)
        {
            Kamera3 = null;
            Photon_ID_Kam3 = 0;
        }

    }

    /// <summary>
    /// Sends RPC_KameraSynchro only when the slot's stored id differs from PVID; a KamNummer
    /// outside 0 to 2 sends nothing. The stored id changes only when the RPC arrives back, so calls
    /// before then each send. Both branches test alike, so InventarOBJ matters only to the
    /// receiver.
    /// </summary>
    public void KameraSynch(int ID, int KamNummer, bool InventarOBJ, int PVID)
    {
        if (InventarOBJ)
        {
            if (KamNummer == 0 && Photon_ID_Kam1 != PVID)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_KameraSynchro", RpcTarget.AllBufferedViaServer, ID, KamNummer, InventarOBJ, PVID);
            }
            if (KamNummer == 1 && Photon_ID_Kam2 != PVID)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_KameraSynchro", RpcTarget.AllBufferedViaServer, ID, KamNummer, InventarOBJ, PVID);
            }
            if (KamNummer == 2 && Photon_ID_Kam3 != PVID)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_KameraSynchro", RpcTarget.AllBufferedViaServer, ID, KamNummer, InventarOBJ, PVID);
            }
        }
        else
        {
            if (KamNummer == 0 && Photon_ID_Kam1 != PVID)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_KameraSynchro", RpcTarget.AllBufferedViaServer, ID, KamNummer, InventarOBJ, PVID);
            }
            if (KamNummer == 1 && Photon_ID_Kam2 != PVID)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_KameraSynchro", RpcTarget.AllBufferedViaServer, ID, KamNummer, InventarOBJ, PVID);
            }
            if (KamNummer == 2 && Photon_ID_Kam3 != PVID)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_KameraSynchro", RpcTarget.AllBufferedViaServer, ID, KamNummer, InventarOBJ, PVID);
            }
        }

    }

    /// <summary>
    /// Finds the PhotonView with id RPC_ID and puts its CameraObj into the slot, storing PVID as
    /// the slot's id. With InventarObj true the camera comes from ObjektFunktion and is activated
    /// if inactive; otherwise it comes from Drop and its active state is left alone.
    /// </summary>
    [PunRPC]
    public void RPC_KameraSynchro(int RPC_ID, int KameraNummer, bool InventarObj, int PVID)
    {

        if (InventarObj)
        {
            if (KameraNummer == 0)
            {
                GameObject GO1 = PhotonView.Find(RPC_ID).gameObject;
                GameObject SyncObj1 = GO1.transform.GetComponent<ObjektFunktion>().CameraObj;
                Kamera1 = SyncObj1;
                Photon_ID_Kam1 = PVID;
                if(!Kamera1.activeSelf)
                {
                    Kamera1.SetActive(true);
                }
            }
            if (KameraNummer == 1)
            {
                GameObject GO2 = PhotonView.Find(RPC_ID).gameObject;
                GameObject SyncObj2 = GO2.transform.GetComponent<ObjektFunktion>().CameraObj;
                Kamera2 = SyncObj2;
                Photon_ID_Kam2 = PVID;
                if (!Kamera2.activeSelf)
                {
                    Kamera2.SetActive(true);
                }
            }
            if (KameraNummer == 2)
            {
                GameObject GO3 = PhotonView.Find(RPC_ID).gameObject;
                GameObject SyncObj3 = GO3.transform.GetComponent<ObjektFunktion>().CameraObj;
                Kamera3 = SyncObj3;
                Photon_ID_Kam3 = PVID;
                if (!Kamera3.activeSelf)
                {
                    Kamera3.SetActive(true);
                }
            }
        }
        else
        {
            if (KameraNummer == 0)
            {
                GameObject GO1 = PhotonView.Find(RPC_ID).gameObject;
                GameObject SyncObj1 = GO1.transform.GetComponent<Drop>().CameraObj;
                Kamera1 = SyncObj1;
                Photon_ID_Kam1 = PVID;
            }
            if (KameraNummer == 1)
            {
                GameObject GO2 = PhotonView.Find(RPC_ID).gameObject;
                GameObject SyncObj2 = GO2.transform.GetComponent<Drop>().CameraObj;
                Kamera2 = SyncObj2;
                Photon_ID_Kam2 = PVID;
            }
            if (KameraNummer == 2)
            {
                GameObject GO3 = PhotonView.Find(RPC_ID).gameObject;
                GameObject SyncObj3 = GO3.transform.GetComponent<Drop>().CameraObj;
                Kamera3 = SyncObj3;
                Photon_ID_Kam3 = PVID;
            }
        }
        
    }
}
