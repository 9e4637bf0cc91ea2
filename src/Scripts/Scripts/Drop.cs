/*
 * Tracks a networked item's ammo, appearance and removal in one of two modes chosen by
 * NurComponent. In the light mode it only turns its physics off after two seconds and, once
 * clicked, calls HebeTeppichAuf on Quelle's Pentagram. In the full mode, Start requests master
 * client ownership of the PhotonView, starts the 0.5-second request timer and unparents the item
 * after a second. Update then derives voll, angebrochen and leer from Munition, switches the
 * KreideStifte objects, applies the Skin, destroys the item over the network once clicked and lets
 * the master client send return requests to KofferraumReturn. Skin, Munition, Returnable and
 * destruction travel as RPCs sent to all clients via the server.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#region Photon 
using Photon.Pun;
using Photon.Realtime;
#endregion
public class Drop : MonoBehaviour
{
    /// <summary>
    /// When true, Start only runs WarteDannColliderÄndern and Update only watches angeklickt; the
    /// networking, ammo, skin and return logic is skipped.
    /// </summary>
    public bool NurComponent;

    public GameObject Quelle;
    public int Munition;
    public int Maxmunition;
    public int MunitionsArt;
    /// <summary>
    /// Only read here, as one of the conditions for the master client's return request in Update.
    /// </summary>
    public bool MuntionGesyncht; //damit es ner beim resyncen geht
    public PhotonView PV; //normalerweise ist dies die PlayerView
    public Player NeuerBesitzer;
    public GameObject AlterBesitzer;
    public string BezeichnungGegendstand;
    public string BezeichnungGegegstandKofferraum;

    public bool angeklickt;
    public bool WirdVernichtet;
    public bool FZ_An;
    public bool Device_On;
    public List<GameObject> KreideStifte;

    //RenderTexture:
    public int RenderTextureNummer;
    public RenderTexture[] RenderTextrues;
    public RenderTexture AktuelleRenderTexture;

    public GameObject CameraObj;

    public GameObject StellPlaetzeMother;
    public int Photon_ID_Kam1;
    public int Photon_ID_Kam2;
    public int Photon_ID_Kam3;
    /// <summary>
    /// True from Start until RPC_Returned arrives on this client.
    /// </summary>
    public bool Returnable;

    public bool Cash;

    public GameObject KofferraumObj;
    public bool LiegtImKofferraum;
    /// <summary>
    /// Throttle for the return request: it is cleared when a request is made and set true again 0.5
    /// seconds later by SendeAnfrageWarten.
    /// </summary>
    public bool SendeAnfrage;

    /// <summary>
    /// Derived each frame from Munition, and exactly one of the three ends up true. With
    /// Maxmunition 5, Munition 5 gives voll, 3 gives angebrochen, and 0 or below gives leer. If
    /// Maxmunition and Munition are both 0, voll wins because the equality test comes first.
    /// </summary>
    public bool voll;
    public bool angebrochen;
    public bool leer;

    /// <summary>
    /// Values 0 to 3 pick which of the four skin objects is active; any other value leaves them as
    /// they are.
    /// </summary>
    public int Skin;
    public GameObject Standard_Skin;
    public GameObject Experten_Skin;
    public GameObject Experten_Skin_2;
    public GameObject Experten_Skin_3;

    public GameObject VorherigerParent;

    public void DropAufladen()
    {
        Munition = Maxmunition;
    }
    private void OnEnable()
    {
        
    }
    /// <summary>
    /// After two seconds the item stops reacting to physics, becoming kinematic, without gravity
    /// and with a trigger collider; this needs a Rigidbody and a BoxCollider on this object.
    /// </summary>
    public IEnumerator WarteDannColliderÄndern()
    {
        yield return new WaitForSeconds(2f);
        transform.GetComponent<Rigidbody>().isKinematic = true;
        transform.GetComponent<Rigidbody>().useGravity = false;
        transform.GetComponent<BoxCollider>().isTrigger = true;

    }
    // Start is called before the first frame update
    void Start()
    {
        if (NurComponent)
        {
            StartCoroutine(WarteDannColliderÄndern());
            return;
        }

        Returnable = true;
        // An own view on this object replaces any PV set beforehand.
        if (GetComponent<PhotonView>())
        { //falls kein PV vorhanden ist die PV des Trägers nehmen
            PV = GetComponent<PhotonView>();
        }
        // Requests master client ownership, since RPC_DieObjektDie only destroys the item on the
        // owner.
        PV.TransferOwnership(PhotonNetwork.MasterClient);
        StartCoroutine(SendeAnfrageWarten());
        StartCoroutine(ChangeParent());
    }
    /// <summary>
    /// Waits one second, then unparents the item and remembers the old parent; if it has none,
    /// VorherigerParent is left unchanged.
    /// </summary>
    public IEnumerator ChangeParent()
    {
        yield return new WaitForSeconds(1);
        if (transform.parent != null)
        {
            VorherigerParent = transform.parent.gameObject;
            transform.parent = null;
        }
    }

    public void DieObjektDie()
    {
        Debug.Log("RollenObjekt: DieObjektDie in Drop");
        PV.RPC("RPC_DieObjektDie", RpcTarget.AllViaServer);
    }

    public void Retruned()
    {
        PV.RPC("RPC_Returned", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Reaches every client, but only the owner calls PhotonNetwork.Destroy, which removes the
    /// networked object on all clients.
    /// </summary>
    [PunRPC]
    public void RPC_DieObjektDie()
    {
        if (PV.AmOwner)
        {
            Debug.Log("RollenObjekt: RPC_DieObjektDie in Drop. Gegenstand mit Namen " + gameObject.name + " wird gelöscht");
            PhotonNetwork.Destroy(gameObject);
            
        }
    }

    [PunRPC]
    public void RPC_Returned()
    {
        Returnable = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (NurComponent)
        {
            // WirdVernichtet makes this one-shot, so HebeTeppichAuf runs once even though
            // angeklickt stays true.
            if(angeklickt && !WirdVernichtet)
            {
                WirdVernichtet = true;
                Quelle.transform.GetComponent<Pentagram>().HebeTeppichAuf();
            }
        }
        else
        {
            if(Munition == Maxmunition)
            {
                if(!voll)
                {
                    voll = true;
                }
                if(angebrochen)
                {
                    angebrochen = false;
                }
                if(leer)
                {
                    leer = false;
                }
            }
            else if (Munition > 0)
            {
                if (voll)
                {
                    voll = false;
                }
                if (!angebrochen)
                {
                    angebrochen = true;
                }
                if (leer)
                {
                    leer = false;
                }
            }
            else
            {
                if (voll)
                {
                    voll = false;
                }
                if (angebrochen)
                {
                    angebrochen = false;
                }
                if (!leer)
                {
                    leer = true;
                }
            }

            // Exact name match only. The first entry's active state decides whether the whole list
            // is switched, so KreideStifte must not be empty: all entries are hidden at 0 ammo and
            // shown above 0.
            if (gameObject.name == "Kreide")
            {
                if (Munition == 0)
                {
                    if (KreideStifte[0].gameObject.activeSelf)
                    {
                        foreach (GameObject Sofa in KreideStifte)
                        {
                            Sofa.gameObject.SetActive(false);
                        }
                    }
                }
                if (Munition > 0)
                {
                    if (!KreideStifte[0].gameObject.activeSelf)
                    {
                        foreach (GameObject Sofa in KreideStifte)
                        {
                            Sofa.gameObject.SetActive(true);
                        }
                    }
                }

            }
            // An empty description falls back to the object's name.
            if(BezeichnungGegendstand == "")
            {
                BezeichnungGegendstand = transform.gameObject.name;
            }

            // Strips the "(Clone)" suffix that Unity adds on instantiation, for this one object
            // name only.
            if (gameObject.name == "Bewegungsmelder(Clone)")
            {
                gameObject.name = "Bewegungsmelder";
            }

            // Each Skin block activates its matching skin and deactivates the other three,
            // skipping unassigned ones and skipping SetActive when the state already matches.
            if (Skin == 0)
            {
                if(Standard_Skin != null)
                {
                    if (!Standard_Skin.activeSelf)
                    {
                        Standard_Skin.SetActive(true);
                    }
                }
                if(Experten_Skin != null)
                {
                    if (Experten_Skin.activeSelf)
                    {
                        Experten_Skin.SetActive(false);
                    }
                }
                if(Experten_Skin_2 != null)
                {
                    if (Experten_Skin_2.activeSelf)
                    {
                        Experten_Skin_2.SetActive(false);
                    }
                }
                if (Experten_Skin_3 != null)
                {
                    if (Experten_Skin_3.activeSelf)
                    {
                        Experten_Skin_3.SetActive(false);
                    }
                }
            }
            if (Skin == 1)
            {
                if (Standard_Skin != null)
                {
                    if (Standard_Skin.activeSelf)
                    {
                        Standard_Skin.SetActive(false);
                    }
                }
                if (Experten_Skin != null)
                {
                    if (!Experten_Skin.activeSelf)
                    {
                        Experten_Skin.SetActive(true);
                    }
                }
                if (Experten_Skin_2 != null)
                {
                    if (Experten_Skin_2.activeSelf)
                    {
                        Experten_Skin_2.SetActive(false);
                    }
                }
                if (Experten_Skin_3 != null)
                {
                    if (Experten_Skin_3.activeSelf)
                    {
                        Experten_Skin_3.SetActive(false);
                    }
                }
            }
            if (Skin == 2)
            {
                if (Standard_Skin != null)
                {
                    if (Standard_Skin.activeSelf)
                    {
                        Standard_Skin.SetActive(false);
                    }
                }
                if (Experten_Skin != null)
                {
                    if (Experten_Skin.activeSelf)
                    {
                        Experten_Skin.SetActive(false);
                    }
                }
                if (Experten_Skin_2 != null)
                {
                    if (!Experten_Skin_2.activeSelf)
                    {
                        Experten_Skin_2.SetActive(true);
                    }
                }
                if (Experten_Skin_3 != null)
                {
                    if (Experten_Skin_3.activeSelf)
                    {
                        Experten_Skin_3.SetActive(false);
                    }
                }
            }
            if (Skin == 3)
            {
                if (Standard_Skin != null)
                {
                    if (Standard_Skin.activeSelf)
                    {
                        Standard_Skin.SetActive(false);
                    }
                }
                if (Experten_Skin != null)
                {
                    if (Experten_Skin.activeSelf)
                    {
                        Experten_Skin.SetActive(false);
                    }
                }
                if (Experten_Skin_2 != null)
                {
                    if (Experten_Skin_2.activeSelf)
                    {
                        Experten_Skin_2.SetActive(false);
                    }
                }
                if (Experten_Skin_3 != null)
                {
                    if (!Experten_Skin_3.activeSelf)
                    {
                        Experten_Skin_3.SetActive(true);
                    }
                }
            }


            // A click destroys the item on the network; WirdVernichtet stops the RPC being resent
            // every frame while angeklickt remains true.
            if (angeklickt && !WirdVernichtet)
            {
                WirdVernichtet = true;
                Debug.Log("RollenObjekt: Update in Drop: DieObjektDie");
                DieObjektDie();
            }


            // Only the master client asks KofferraumReturn to take the item back, and only when
            // all five conditions hold. Clearing SendeAnfrage and restarting the 0.5-second timer
            // limits this to one request per half second.
            if (PhotonNetwork.IsMasterClient && LiegtImKofferraum && KofferraumObj != null && MuntionGesyncht && SendeAnfrage)
            {
                SendeAnfrage = false;
                StartCoroutine(SendeAnfrageWarten());
                KofferraumObj.transform.GetComponent<KofferraumReturn>().KofferraumReturnVoid(transform.GetComponent<Collider>());
            }
        }
    }

    public IEnumerator SendeAnfrageWarten()
    {
        yield return new WaitForSeconds(0.5f);
        SendeAnfrage = true;
    }

    public void RenderTextureSenden(int INT_RenderTexture)
    {
        PV.RPC("RPC_RenderTextureSenden", RpcTarget.AllViaServer, INT_RenderTexture);
    }
    /// <summary>
    /// Uses PV if set, else this object's PhotonView; if neither exists, nothing is sent.
    /// </summary>
    public void PasseSkinAnRemote(int SkinNr)
    {
        if(PV == null)
        {
            if (transform.GetComponent<PhotonView>())
            {
                transform.GetComponent<PhotonView>().RPC("RPC_PasseSkinAnRemote", RpcTarget.AllViaServer, SkinNr);
            }
        }
        else
        {
            PV.RPC("RPC_PasseSkinAnRemote", RpcTarget.AllViaServer, SkinNr);
        }
    }

    [PunRPC]
    public void RPC_PasseSkinAnRemote(int SkinNr)
    {
        Skin = SkinNr;
    }

    /// <summary>
    /// Toggles only the local flag; RPC_Angelickt_Senden is the networked way to set it.
    /// </summary>
    public void Angeklickt()
    {
        angeklickt = !angeklickt;
    }
    [PunRPC]
    public void RPC_Angelickt_Senden(bool RPCbool)
    {
        angeklickt = RPCbool;
    }

    /// <summary>
    /// Only the owner of this object's PhotonView broadcasts its Munition, so every client
    /// overwrites its own value with the owner's.
    /// </summary>
    public void MunitionVonObjFnk()
    {
        if (GetComponent<PhotonView>().IsMine)
        {
            GetComponent<PhotonView>().RPC("RPC_SendeMunition", RpcTarget.AllViaServer, Munition);
        }
    }
    [PunRPC]
    public void RPC_SendeMunition(int RPCint)
    {
        Munition = RPCint;
    }
}
