/*
 * Runs one pentagram trap over Photon. Public methods send RPCs to all clients via the server, and
 * each client's handler changes the same local state (PentaAktiv, TeppichDrauf, verbraucht,
 * Gefangener) and visuals. OnTriggerEnter decides whether an entering Geist-tagged object starts
 * the timed block mode or is captured. A capture starts the Penta coroutine, which holds the Geist
 * for Time seconds, then releases it and marks the pentagram used. Update keeps the pickup object,
 * view object and carpet glow in line with those flags, and on the master it ends a capture early
 * once the captive has teleported. Once verbraucht is set, nothing here clears it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;
using System.Collections;
using Photon.Pun;
using Photon.Realtime;

public class Pentagram : MonoBehaviour
{
    // Start is called before the first frame update
    public bool PentaAktiv;
    /// <summary>
    /// Set only by RPC_TeppichRauf. While true, Update hides PentaSicht and shows AufhebenObj when
    /// nothing is captured, and OnTriggerEnter skips block mode and goes to the capture check.
    /// </summary>
    public bool TeppichDrauf;

    public bool CountDown;
    /// <summary>
    /// Once true, Update keeps the decals on BereitsVerpufft and switches off the glow and Falle,
    /// and Penta and OnTriggerEnter leave the pentagram alone.
    /// </summary>
    public bool verbraucht;

    /// <summary>
    /// Seconds that both the capture coroutine and the block coroutine wait before ending.
    /// </summary>
    public int Time;
    public GameObject PentaSicht;
    /// <summary>
    /// The captured Geist, resolved from a ViewID in Penta; Update nulls it as soon as that Geist's
    /// ImPentaGefangen turns false.
    /// </summary>
    public GameObject Gefangener;

    public GameObject Falle;
    public GameObject Block;

    public GameObject GeistObj;


    /// <summary>
    /// Index-aligned with Decal_Gesehen and BereitsVerpufft: projector i gets material i of the
    /// chosen list, so those lists need at least as many entries.
    /// </summary>
    public List<GameObject> DecaylProjector;

    public List<Material> Decal_Standard;
    public List<Material> Decal_Gesehen;

    public List<Material> BereitsVerpufft;

    public List<GameObject> Teppich;
    public List<GameObject> Decal_Leuchten_Teppich;

    public GameObject StandardSkin;
    public GameObject ExpertenSkin;
    /// <summary>
    /// 0 shows StandardSkin and 1 shows ExpertenSkin; Start copies the value into the Drop on
    /// AufhebenObj.
    /// </summary>
    public int Skin;

    public GameObject AufhebenObj;

    /// <summary>
    /// If no Geist-tagged object exists at Start, GeistObj stays unset, yet Update reads it every
    /// frame, so the Geist must be in the scene first.
    /// </summary>
    private void Start()
    {
        AufhebenObj.transform.GetComponent<Drop>().Skin = Skin;
        if (GameObject.FindGameObjectWithTag("Geist"))
        {
            GeistObj = GameObject.FindGameObjectWithTag("Geist");
        }

    }

    /// <summary>
    /// Routing through the server gives every copy of this pentagram the carpet changes in the same
    /// order.
    /// </summary>
    public void TeppichRaufFK(int SkinTeppich, bool BOOL)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_TeppichRauf", RpcTarget.AllViaServer, SkinTeppich, BOOL);
    }

    public void PasseSkinAnRemote(int SkinNr)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_PasseSkinAnRemote", RpcTarget.AllViaServer, SkinNr);
    }
    /// <summary>
    /// A SkinNr other than 0 or 1 is stored in Skin but leaves both skin objects as they were.
    /// </summary>
    [PunRPC]
    public void RPC_PasseSkinAnRemote(int SkinNr)
    {
        Skin = SkinNr;
        if (Skin == 0)
        {
            StandardSkin.SetActive(true);
            ExpertenSkin.SetActive(false);
        }
        if (Skin == 1)
        {
            StandardSkin.SetActive(false);
            ExpertenSkin.SetActive(true);
        }

    }


    /// <summary>
    /// With BOOL true, SkinTeppich 0 shows Teppich[0] and 1 shows Teppich[1]; with BOOL false,
    /// either value hides both. Any other SkinTeppich leaves the objects untouched, while
    /// TeppichDrauf always takes BOOL.
    /// </summary>
    [PunRPC]
    public void RPC_TeppichRauf (int SkinTeppich, bool BOOL)
    {

        if(BOOL)
        {
            if (SkinTeppich == 0)
            {
                Teppich[0].SetActive(true);
                Teppich[1].SetActive(false);

            }
            if (SkinTeppich == 1)
            {
                Teppich[0].SetActive(false);
                Teppich[1].SetActive(true);

            }      
        }
        else
        {
            if (SkinTeppich == 0)
            {
                Teppich[0].SetActive(false);
                Teppich[1].SetActive(false);

            }
            if (SkinTeppich == 1)
            {
                Teppich[0].SetActive(false);
                Teppich[1].SetActive(false);

            }
        }




        TeppichDrauf = BOOL;
    }

    /// <summary>
    /// Passing skin 0 is enough, because with false both skin values hide both carpets.
    /// </summary>
    public void HebeTeppichAuf()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_TeppichRauf", RpcTarget.AllViaServer, 0, false);
    }


    void Update()
    {
        // While GeistObj's Zerstört is set, the pickup is hidden and its click flag is reset,
        // whatever the carpet state.
        if (GeistObj.transform.GetComponent<Geist>().Zerstört)
        {
            if (AufhebenObj.activeSelf)
            {
                AufhebenObj.SetActive(false);

                if (AufhebenObj.transform.GetComponent<Drop>().angeklickt)
                {
                    AufhebenObj.transform.GetComponent<Drop>().angeklickt = false;
                }
            }
        }
        else
        {
            // The pickup shows only while a carpet is on and nothing is captured. Before it
            // appears, angeklickt is reset and it is placed at local (0, 4, 0); WirdVernichtet is
            // reset right after.
            if (TeppichDrauf)
            {
                if (Gefangener == null)
                {
                    if (!AufhebenObj.activeSelf)
                    {
                        if (AufhebenObj.transform.GetComponent<Drop>().angeklickt)
                        {
                            AufhebenObj.transform.GetComponent<Drop>().angeklickt = false;
                        }
                        AufhebenObj.transform.localPosition = new Vector3(0, 4f, 0);
                        AufhebenObj.SetActive(true);

                        if (AufhebenObj.transform.GetComponent<Drop>().WirdVernichtet)
                        {
                            AufhebenObj.transform.GetComponent<Drop>().WirdVernichtet = false;
                        }
                    }
                }
                else
                {
                    if (AufhebenObj.activeSelf)
                    {
                        AufhebenObj.SetActive(false);
                        AufhebenObj.transform.localPosition = new Vector3(0, 4f, 0);

                        if (AufhebenObj.transform.GetComponent<Drop>().angeklickt)
                        {
                            AufhebenObj.transform.GetComponent<Drop>().angeklickt = false;
                        }

                    }

                }
            }
            else
            {
                if (AufhebenObj.activeSelf)
                {
                    AufhebenObj.SetActive(false);
                    AufhebenObj.transform.localPosition = new Vector3(0, 4f, 0);
                    if (AufhebenObj.transform.GetComponent<Drop>().angeklickt)
                    {
                        AufhebenObj.transform.GetComponent<Drop>().angeklickt = false;
                    }
                }

            }

        }


        if (TeppichDrauf)
        {
            if (PentaSicht.activeSelf)
            {
                PentaSicht.SetActive(false);
            }

        }

        // Checking only projector 0 against BereitsVerpufft[0] stops the materials from being
        // reassigned on every frame after the first.
        if (verbraucht)
        {
            if (DecaylProjector[0].transform.GetComponent<DecalProjector>().material != BereitsVerpufft[0])
            {
                foreach (GameObject D in DecaylProjector)
                {

                    // IndexOf returns the first match, so the pairing holds only while each
                    // projector appears once in the list.
                    int index = DecaylProjector.IndexOf(D);
                    D.transform.GetComponent<DecalProjector>().material = BereitsVerpufft[index];
                }
            }

            if (Decal_Leuchten_Teppich[0].activeSelf)
            {
                foreach (GameObject T in Decal_Leuchten_Teppich)
                {
                    T.SetActive(false);
                }
            }

            if (Falle.transform.gameObject.activeSelf)
            {
                Falle.transform.gameObject.SetActive(false);
            }



        }

        // Only the master ends a capture early, when the captive has BereitsTeleportiert and is
        // still ImPentaGefangen. The check repeats each frame until RPC_VerbrauchePenta clears
        // ImPentaGefangen on the master.
        if (Gefangener != null)
        {
            if (Gefangener.transform.GetComponent<Geist>().BereitsTeleportiert && PhotonNetwork.IsMasterClient && Gefangener.transform.GetComponent<Geist>().ImPentaGefangen)
            {
                VerbrauchePenta();
            }

            // Nulling the reference lets the pickup branch above show the pickup again on the next
            // frame if a carpet is on.
            if (!Gefangener.transform.GetComponent<Geist>().ImPentaGefangen)
            {
                Gefangener = null;
            }
        }

        // While the pentagram is active without a captive, the carpet glow is kept off; only a
        // capture turns it on.
        if (PentaAktiv)
        {
            if (Gefangener == null) // Penta als Kreide ist aktiv
            {
                if (TeppichDrauf)
                {
                    if (Decal_Leuchten_Teppich[0].activeSelf)
                    {
                        foreach (GameObject T in Decal_Leuchten_Teppich)
                        {
                            T.SetActive(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Capture coroutine that RPC_AktivierePenta starts on every client. It acts only when the
    /// pentagram is unused, Gefangen is true, Kreatur_ID is non-zero and that Geist is not already
    /// captured. AktivierePenta sends false and 0, so that call reaches only the final yield.
    /// </summary>
    public IEnumerator Penta(bool Gefangen, int Kreatur_ID)
    {
        if (!verbraucht)
        {
            // GetPhotonView must resolve Kreatur_ID to a view carrying a Geist component on this
            // client.
            if (Gefangen && Kreatur_ID != 0 && !PhotonNetwork.GetPhotonView(Kreatur_ID).transform.GetComponent<Geist>().ImPentaGefangen)
            {
                Falle.transform.gameObject.SetActive(true);

                if (Gefangen)
                {
                    if (Kreatur_ID != 0)
                    {

                        Gefangener = PhotonNetwork.GetPhotonView(Kreatur_ID).transform.gameObject;
                        // Marks the Geist captured on this client and links it to this pentagram,
                        // which OnTriggerEnter and Update then test.
                        Gefangener.transform.GetComponent<Geist>().ImPentaGefangen = true;
                        Gefangener.transform.GetComponent<Geist>().PentaInDemGefangen = this.gameObject;
                    }

                    // Every decal switches to its Decal_Gesehen material while the capture lasts.
                    foreach (GameObject D in DecaylProjector)
                    {
                        int index = DecaylProjector.IndexOf(D);
                        D.transform.GetComponent<DecalProjector>().material = Decal_Gesehen[index];
                    }
                    if (TeppichDrauf)
                    {
                        if (!Decal_Leuchten_Teppich[0].activeSelf)
                        {
                            foreach (GameObject T in Decal_Leuchten_Teppich)
                            {
                                T.SetActive(true);
                            }
                        }
                    }
                }


                PentaAktiv = true;
                // If RPC_VerbrauchePenta clears PentaAktiv during the wait, the release below is
                // skipped, because that RPC has already done the same work.
                yield return new WaitForSeconds(Time);
                if (PentaAktiv)
                {
                    PentaSicht.SetActive(false);

                    Falle.transform.gameObject.SetActive(false);
                    PentaAktiv = false;

                    if (TeppichDrauf)
                    {
                        if (Decal_Leuchten_Teppich[0].activeSelf)
                        {
                            foreach (GameObject T in Decal_Leuchten_Teppich)
                            {
                                T.SetActive(false);
                            }
                        }
                    }

                    // The release runs on every client and clears the capture link and the Geist's
                    // job list.
                    if (Gefangener != null)
                    {
                        Gefangener.transform.GetComponent<Geist>().ImPentaGefangen = false;
                        Gefangener.transform.GetComponent<Geist>().PentaInDemGefangen = null;
                        Gefangener.transform.GetComponent<Geist>().WarteAufAufgabe = false;
                        Gefangener.transform.GetComponent<Geist>().Jobs.Clear();
                        Debug.Log("Jobs wurden gelöscht (Penta)");
                    }

                    // als Gefangener Host
                    if (PhotonNetwork.IsMasterClient && Gefangener != null)
                    {
                        // Only the master calls NeuesZielRemoteBefehl, so it is issued once rather
                        // than on each client.
                        Gefangener.transform.GetComponent<Geist>().NeuesZielRemoteBefehl();
                    }

                    foreach (GameObject D in DecaylProjector)
                    {
                        int index = DecaylProjector.IndexOf(D);
                        D.transform.GetComponent<DecalProjector>().material = BereitsVerpufft[index];
                    }

                    // Set last, after the decals switch, so that Update then keeps the used state.
                    verbraucht = true;

                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Ends the trap on all clients; Update calls it on the master.
    /// </summary>
    public void VerbrauchePenta()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_VerbrauchePenta", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Ends the trap at once without waiting for Time. Unlike Penta's timed release it does not
    /// test PentaAktiv, so it also marks an idle pentagram used.
    /// </summary>
    [PunRPC]
    public void RPC_VerbrauchePenta()
    {
        PentaSicht.SetActive(false);

        Falle.transform.gameObject.SetActive(false);
        PentaAktiv = false;

        if (TeppichDrauf)
        {
            if (Decal_Leuchten_Teppich[0].activeSelf)
            {
                foreach (GameObject T in Decal_Leuchten_Teppich)
                {
                    T.SetActive(false);
                }
            }
        }

        if (Gefangener != null)
        {
            Gefangener.transform.GetComponent<Geist>().ImPentaGefangen = false;
            Gefangener.transform.GetComponent<Geist>().PentaInDemGefangen = null;
            Gefangener.transform.GetComponent<Geist>().WarteAufAufgabe = false;
            Gefangener.transform.GetComponent<Geist>().Jobs.Clear();
            Debug.Log("Jobs wurden gelöscht (Penta)");
        }

        // als Gefangener Host
        if (PhotonNetwork.IsMasterClient && Gefangener != null)
        {
            // Skips NeuesZielRemoteBefehl for a Geist with BereitsTeleportiert, the condition
            // under which Update calls VerbrauchePenta.
            if (!Gefangener.transform.GetComponent<Geist>().BereitsTeleportiert)
            {
                Gefangener.transform.GetComponent<Geist>().NeuesZielRemoteBefehl();
            }
        }

        foreach (GameObject D in DecaylProjector)
        {
            int index = DecaylProjector.IndexOf(D);
            D.transform.GetComponent<DecalProjector>().material = BereitsVerpufft[index];
        }

        verbraucht = true;

    }

    /// <summary>
    /// Sends Gefangen false and ID 0, which makes Penta do nothing. Captures use OnTriggerEnter's
    /// own RPC with true and a ViewID instead.
    /// </summary>
    public void AktivierePenta()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_AktivierePenta", RpcTarget.AllViaServer, false, 0);


    }

    [PunRPC]
    public void RPC_AktivierePenta(bool Gefangen, int GefangenerID)
    {

        // Each client runs its own copy, so the timed release happens locally everywhere after
        // Time seconds.
        StartCoroutine(Penta(Gefangen, GefangenerID));


    }

    [PunRPC]
    public void RPC_AktivierePentaBlock()
    {

        StartCoroutine(AktivierePentaBlockCoroutine());


    }

    /// <summary>
    /// Block mode shows Falle and Block for Time seconds, then marks the pentagram used, hides
    /// PentaSicht, Falle and Block, and moves the decals to BereitsVerpufft. The coroutine has no
    /// guards; OnTriggerEnter checks PentaAktiv and verbraucht before starting it.
    /// </summary>
    public IEnumerator AktivierePentaBlockCoroutine()
    {
        Falle.transform.gameObject.SetActive(true);
        Block.transform.gameObject.SetActive(true);

        PentaAktiv = true;
        // Unlike Penta, the ending runs even if PentaAktiv was cleared during the wait.
        yield return new WaitForSeconds(Time);
        PentaAktiv = false;
        verbraucht = true;
        PentaSicht.SetActive(false);
        Falle.transform.gameObject.SetActive(false);
        Block.transform.gameObject.SetActive(false);

        foreach (GameObject D in DecaylProjector)
        {
            int index = DecaylProjector.IndexOf(D);
            D.transform.GetComponent<DecalProjector>().material = BereitsVerpufft[index];
        }




    }

    public void AktivierePentaBlock()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_AktivierePentaBlock", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Only Geist-tagged colliders matter. For a player-controlled Geist, block mode starts on the
    /// master and capture on the client that owns GesteuertVonSpieler_Spieler's view. For any other
    /// Geist both happen only on the master, so one client sends each RPC.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Geist")
        {
            if(other.transform.GetComponent<Geist>().GesteuertVonSpieler)
            {
                if (other.gameObject.tag == "Geist")
                {
                    // A Geist with SiehtKreide entering an idle pentagram without a carpet
                    // triggers block mode; every other case falls through to the capture check.
                    if (other.transform.GetComponent<Geist>().SiehtKreide && !PentaAktiv && !TeppichDrauf)
                    {
                        if(!PentaAktiv)
                        {
                            if(!verbraucht)
                            {
                                if(PhotonNetwork.IsMasterClient)
                                {
                                    AktivierePentaBlock();

                                }

                            }
                        }
                    }
                    else
                    {
                        // Capture needs ReagiertAufKreide, an idle and unused pentagram, a Geist
                        // not yet captured, and local ownership of the controlling player's view.
                        if (other.transform.GetComponent<Geist>().ReagiertAufKreide && !PentaAktiv && !verbraucht && other.transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().IsMine && !other.transform.GetComponent<Geist>().ImPentaGefangen)
                        {
                            // AggroLevel becomes 100 and the agent is warped onto the pentagram's
                            // position locally before the RPC is sent.
                            other.transform.GetComponent<Geist>().AggroLevel = 100f;
                            other.transform.GetComponent<Geist>().Agent.Warp(transform.position);

                            transform.GetComponent<PhotonView>().RPC("RPC_AktivierePenta", RpcTarget.AllViaServer, true, other.transform.GetComponent<PhotonView>().ViewID);
                            // Removes only a leading "GeheZuZielEingeleitet" entry; the Count
                            // check keeps Jobs[0] from being read on an empty list.
                            if (other.transform.GetComponent<Geist>().Jobs.Count > 0 && other.transform.GetComponent<Geist>().Jobs[0] == "GeheZuZielEingeleitet")
                            {
                                other.transform.GetComponent<Geist>().Jobs.RemoveAt(0);
                            }
                        }
                    }
                }
            }
            else
            {
                // A Geist not controlled by a player is handled only on the master client.
                if (PhotonNetwork.IsMasterClient)
                {
                    if (other.gameObject.tag == "Geist")
                    {                        
                        if (other.transform.GetComponent<Geist>().SiehtKreide && !PentaAktiv && !TeppichDrauf)
                        {
                            if (!PentaAktiv)
                            {
                                if (!verbraucht)
                                {
                                    
                                    AktivierePentaBlock();

                                }
                            }
                        }
                        else
                        {
                            // The same capture rules as above, except that the ownership test is
                            // replaced by being the master.
                            if (other.transform.GetComponent<Geist>().ReagiertAufKreide && !PentaAktiv && !verbraucht && PhotonNetwork.IsMasterClient && !other.transform.GetComponent<Geist>().ImPentaGefangen)
                            {
                                other.transform.GetComponent<Geist>().AggroLevel = 100f;
                                other.transform.GetComponent<Geist>().Agent.Warp(transform.position);

                                transform.GetComponent<PhotonView>().RPC("RPC_AktivierePenta", RpcTarget.AllViaServer, true, other.transform.GetComponent<PhotonView>().ViewID);
                                if (other.transform.GetComponent<Geist>().Jobs.Count > 0 && other.transform.GetComponent<Geist>().Jobs[0] == "GeheZuZielEingeleitet")
                                {
                                    other.transform.GetComponent<Geist>().Jobs.RemoveAt(0);
                                }
                            }
                        }
                    }
                }      
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
    }




}
