/*
 * Every frame this component waits for the interact input, casts a ray from the main camera
 * through the mouse position and branches on the hit collider's name or tag. The branches cover
 * bunker alarms, role objects, switches, lobby hosting and joining, level selection, artifacts,
 * drawers, seats, doors, money, equipment pickups, shop booklets and notes. Three flags
 * (SzenenWechselGelickt, SzenenWechselImGange, SzenenWechselTrigger) track a return to the main
 * menu through the RPC chain BackToMM, RPC_BackToMainMenu_Zuvor, RPC_BackToMainMenu and
 * SzenenWechsel, which loads the "Loading" level. Update resets those flags on every player once
 * the master client is back in a menu scene. Start fills the menu and network references that
 * Update reads, so it must run first.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml.Serialization;
using Photon.Pun;
using Photon.Realtime;
using PhotonHashtable = ExitGames.Client.Photon.Hashtable;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityEngine.InputSystem;

using TMPro;

public class Klick : MonoBehaviourPunCallbacks
{
    /// <summary>
    /// Enabled in Start together with its "Spieler" action map.
    /// </summary>
    public InputActionAsset InputActions;

    public GameObject Player;

    /// <summary>
    /// Assigned to this component's own GameObject in Start. Every distance check measures from its
    /// position, and the shop branches read Kontostand from its Spieler component.
    /// </summary>
    public GameObject Spieler;
    /// <summary>
    /// Looked up by the name "AutoInventar" in Update for as long as it is null. After a pickup
    /// from a container rather than a Drop, DisplayInventar is called on this object, not on the
    /// AutoInventar the item was taken from.
    /// </summary>
    public GameObject AutoInventar;

    //Bewegungszahlen
    public float InteraktionsDistanz;
    /// <summary>
    /// Reach for drawers, set to 2 in Start, which is shorter than the general InteraktionsDistanz
    /// of 3. Only the Schublade branch uses it.
    /// </summary>
    public float InteraktionsDistanzSchublade;
    /// <summary>
    /// Reach for door wings, set to 3.3 in Start. Like every reach check here it is a strict "&lt;"
    /// comparison, so a door exactly 3.3 units away does not respond.
    /// </summary>
    public float InteraktionsDistanzTür;

    private float mouseX;
    private float mouseY;

    //Joinen
    public GameObject BeitretenHUD;
    public GameObject Netzwerk;

    /// <summary>
    /// Update reads its Mausblick's PausenMenu, menu and LVLAuswahl every frame, and the SP branch
    /// opens LVLAuswahl. It is dereferenced unconditionally, so it must be set before the first
    /// Update.
    /// </summary>
    public GameObject Kamera;
    public Camera Cam;
    public GameObject Map;
    public GameObject GlobalInventarSystem;

    /// <summary>
    /// Taken from the HostHUD of the PhotonLobby on "PhotonNetzwerk" in Start. It is activated when
    /// the master client clicks the "Host" object within reach.
    /// </summary>
    public GameObject HostMenu;
    /// <summary>
    /// Taken from PhotonLobby.JoinHUD in Start. It is shown by the "Join" branch when the lobby is
    /// not in offline mode.
    /// </summary>
    public GameObject JoinMenu;

    /// <summary>
    /// Found by the name "ZweiteCam" in Start; GameObject.Find returns null if no active object has
    /// that name.
    /// </summary>
    public GameObject Cam2;

    /// <summary>
    /// Maximum ray length in world units. The ray only finds candidates; most branches then apply
    /// their own shorter reach between the hit object and the player.
    /// </summary>
    public float distance = 50f;
    public LayerMask Triggers;
    /// <summary>
    /// The raycast passes the bitwise complement of this mask, so colliders on these layers never
    /// stop the ray and every other layer can be hit.
    /// </summary>
    public LayerMask LocalPlayerLayer;

    /// <summary>
    /// Set to true only on the master client, inside RPC_BackToMainMenu. SzenenWechsel requires it
    /// and clears it again once the load has started, and RPC_BackToMainMenu_Zuvor refuses to
    /// forward while it is set.
    /// </summary>
    public bool SzenenWechselGelickt;
    /// <summary>
    /// Set by SzenenWechsel once "Loading" has been requested, which stops a second load. Only
    /// RPC_MissionBeendenAufAnfang clears it.
    /// </summary>
    public bool SzenenWechselImGange;
    /// <summary>
    /// Set to true every frame while the active scene is not a main-menu scene. Back in a menu
    /// scene, the master client sees it (or either other flag) and broadcasts the reset.
    /// </summary>
    public bool SzenenWechselTrigger;

    /// <summary>
    /// The "PhotonNetzwerk" object, cached in Start. The Join branch reads Photon_OfflineMode from
    /// its PhotonLobby and calls SpawnPunktAnpassen and OnlineGehen on it.
    /// </summary>
    public GameObject PhotonNetworkObj;

    public GameObject ZuletztVerwendet_Schublade;
    public GameObject Aktuelle_Schublade;

    public GameObject ZuletztVerwendet_Door;

    /// <summary>
    /// Optional. When set, an artifact pickup reports one ranking point to its MetaEvents, but only
    /// if its Event_Type is "ArtefakteSammeln_Event" or "Ziel_ArtefakteSammeln_Event".
    /// </summary>
    public GameObject EventObj;

    /// <summary>
    /// Set to true when this player opens a Zettel whose camera was disabled.
    /// </summary>
    public bool SpielerSiehtGeradeZettelAn;


    /// <summary>
    /// Enables input, caches scene objects and sets the reach values. The "PhotonNetzwerk" lookups
    /// dereference the result immediately, so that object with a PhotonLobby component must exist
    /// when this player object starts.
    /// </summary>
    private void Start()
    {
        // The asset is enabled first and then the "Spieler" map explicitly, so the player's
        // actions are active before the first Update.
        InputActions.Enable();
        InputActions.FindActionMap("Spieler").Enable();

        Cam2 = GameObject.Find("ZweiteCam");

        // From here on Spieler and this component's object are the same, so "Spieler.transform"
        // and "transform" address the same object.
        Spieler = this.gameObject;

        //Bewegungszahlen
        InteraktionsDistanz = 3;
        // Example: with these values, a drawer 2.5 units away is out of reach while a light switch
        // at the same distance is in reach (2.5 < 3).
        InteraktionsDistanzSchublade = 2;
        InteraktionsDistanzTür = 3.3f;

        Netzwerk = GameObject.Find("Netzwerk");
        // GameObject.Find runs again for each of the two menus; both come from the same
        // PhotonLobby component.
        HostMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().HostHUD;
        JoinMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        PhotonNetworkObj = GameObject.Find("PhotonNetzwerk");


        // Map is found by tag; FindWithTag returns the first active object carrying the "Map" tag.
        Map = GameObject.FindWithTag("Map");

        // Writes "1" under "OneClickDoors" on every start. The door branch in Update reads this
        // key and calls EasyOpenDoor when it finds "1".
        DataToSave.Save("OneClickDoors", "1");
    }



    /// <summary>
    /// First hop of the return to the main menu. BackToMM sends it to every client, and only the
    /// master client's copy forwards it, and only when SzenenWechselGelickt is not already set.
    /// </summary>
    [PunRPC]
    public void RPC_BackToMainMenu_Zuvor()
    {
        if (PhotonNetwork.IsMasterClient && !SzenenWechselGelickt)
        {
            // Sent through this object's PhotonView with AllViaServer, so the server relays it and
            // every client, the sender included, runs RPC_BackToMainMenu.
            GetComponent<PhotonView>().RPC("RPC_BackToMainMenu", RpcTarget.AllViaServer);
        }
    }

    /// <summary>
    /// Second hop, which every client runs; only the master client acts on it.
    /// </summary>
    [PunRPC]
    public void RPC_BackToMainMenu()
    {
        // Sets the flag first because SzenenWechsel does nothing unless SzenenWechselGelickt is
        // true. Example: Gelickt false and ImGange false; this sets Gelickt true; SzenenWechsel
        // then loads "Loading", clears Gelickt and sets ImGange.
        if (PhotonNetwork.IsMasterClient)
        {
            SzenenWechselGelickt = true;
            SzenenWechsel();
        }
    }

    public void BeitretenUpdate()
    {

    }

    public void KlickMP()
    {
    }

    /// <summary>
    /// Starts the load of the "Loading" level when a change has been requested and none is running
    /// yet. Calls made while ImGange is true return without effect.
    /// </summary>
    public void SzenenWechsel()
    {

        if (SzenenWechselGelickt && !SzenenWechselImGange)
        {
            // Runs before LoadLevel. It needs an object named "Levelauswahl" with a
            // ZeitungLevelAuswahl component, or the dereference throws before any flag changes.
            GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().ZurückZumHM_FKT(true);
            // PhotonNetwork.LoadLevel starts the scene load through Photon; AutomaticallySyncScene
            // is switched on right after this call.
            PhotonNetwork.LoadLevel("Loading");
            PhotonNetwork.AutomaticallySyncScene = true;
            SzenenWechselGelickt = false;
            // Clearing Gelickt and setting ImGange together makes any later call fail the guard
            // until RPC_MissionBeendenAufAnfang clears ImGange.
            SzenenWechselImGange = true;
        }
    }

    /// <summary>
    /// Entry point of the return to the main menu, called from the SP branch when the player is not
    /// in a menu scene. Any client may call it; the master client's copy decides.
    /// </summary>
    public void BackToMM()
    {
        GetComponent<PhotonView>().RPC("RPC_BackToMainMenu_Zuvor", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Broadcasts the flag reset to all clients via the server. Update calls it on the master
    /// client after it is back in a menu scene.
    /// </summary>
    public void MissionBeendenAufAnfang()
    {
        GetComponent<PhotonView>().RPC("RPC_MissionBeendenAufAnfang", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Every client clears all three scene-change flags on every object tagged "Player". This ends
    /// the cycle and allows a later return to the menu.
    /// </summary>
    [PunRPC]
    public void RPC_MissionBeendenAufAnfang()
    {
        // Each object tagged "Player" must carry a Klick component, because GetComponent is
        // dereferenced directly; the loop variable hides the Player field.
        foreach (GameObject Player in GameObject.FindGameObjectsWithTag("Player"))
        {
            Player.transform.GetComponent<Klick>().SzenenWechselTrigger = false;
            Player.transform.GetComponent<Klick>().SzenenWechselGelickt = false;
            Player.transform.GetComponent<Klick>().SzenenWechselImGange = false;
        }
    } // cancel mission to start, zu start, beenden mission 

    /// <summary>
    /// Each frame it keeps the scene-change flags in step with the active scene and then, if no
    /// blocking panel is open and interact was pressed, resolves one raycast hit through
    /// independent if-blocks. Because the blocks are not chained with else, every block whose
    /// condition matches the same hit runs.
    /// </summary>
    private void Update()
    {
        // Lookup by name each frame until an object called "AutoInventar" exists, for example
        // after a scene change.
        if (AutoInventar == null)
            AutoInventar = GameObject.Find("AutoInventar");

        // Read once and reused by the Join, shop and paint branches; the SP branch queries the
        // scene again.
        string activeSceneName = SceneManager.GetActiveScene().name;

        // "MainMenu" and "MainMenuAfterStart" count as menu scenes here and in every later scene
        // check.
        if (activeSceneName == "MainMenu" || activeSceneName == "MainMenuAfterStart")
        {
            // Only the master client broadcasts the reset. Example: the master returns from a
            // mission with SzenenWechselImGange true and SzenenWechselTrigger true, so the first
            // menu frame sends RPC_MissionBeendenAufAnfang.
            if ((SzenenWechselGelickt || SzenenWechselImGange || SzenenWechselTrigger) && PhotonNetwork.IsMasterClient)
            {
                // Cleared locally before the RPC is sent; the RPC then clears all three flags on
                // every player object.
                SzenenWechselTrigger = false;
                MissionBeendenAufAnfang();
            }
        }
        else
        {


            // Marks that a non-menu scene was reached, so that returning to a menu later triggers
            // the reset even when the other two flags are already false.
            if (!SzenenWechselTrigger)
            {
                SzenenWechselTrigger = true;
            }
        }

        // Interaction is blocked while the camera's pause menu, menu or level-selection panel is
        // active, so clicks on those panels do not also hit world objects.
        if (!Kamera.transform.GetComponent<Mausblick>().PausenMenu.activeSelf && !Kamera.transform.GetComponent<Mausblick>().menu.activeSelf && !Kamera.transform.GetComponent<Mausblick>().LVLAuswahl.activeSelf)
        {
            // The raycast and all branches run only on frames where SpielerInput_Tasten reports
            // "interagieren".
            if (SpielerInput_Tasten.IsPressedDown("interagieren"))
            {
                Ray ray;
                RaycastHit hit;

                // Uses Camera.main, the camera tagged MainCamera, not the Cam field, and converts
                // the screen position returned by SpielerInput_Tasten.MousePosition into a world
                // ray.
                ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());

                // Only the first collider along the ray within 50 units is considered. Anything
                // behind it cannot be interacted with, even if it has a matching name.
                if (Physics.Raycast(ray, out hit, distance, ~LocalPlayerLayer))
                {
                    // Debug.DrawLine draws the ray up to the hit point; the line is visible in the
                    // Scene view of the editor.
                    Debug.DrawLine(ray.origin, hit.point);

                    //Alarm
                    if (hit.collider.gameObject.name == "Alarm")
                    {
                        // RaycastHit.transform is the transform of the hit rigidbody if there is
                        // one, otherwise of the collider. The parent chain here starts there and
                        // expects BunkerParentScript two levels up. There is no reach check, so
                        // the 50-unit ray length is the limit.
                        hit.transform.parent.transform.parent.transform.GetComponent<BunkerParentScript>().TriggerBunkerAlarm();
                    }

                    if (hit.collider.gameObject.name == "AlarmSicherung")
                    {
                        // Same pattern, but BunkerParentScript is expected three parents above the
                        // hit transform.
                        hit.transform.parent.transform.parent.transform.parent.GetComponent<BunkerParentScript>().TriggerBunkerAlarm_Enable();
                    }

                    //Rollen
                    if (hit.collider.gameObject.name == "Rollen_Objekt" && GetComponent<RollenSpieler>().RollenObjekt == "")
                    {
                        // Applies when the player's RollenSpieler holds no role object. The pickup
                        // is made first and then the UI is shown with the Rollennummer of the same
                        // RollenObjekt_Arbeitsraum, which must sit on the hit transform's parent.
                        hit.transform.parent.transform.GetComponent<RollenObjekt_Arbeitsraum>().RollenObjektAufheben(this.gameObject);
                        this.transform.GetComponent<RollenSpieler>().RollenObjekt_UI_Einlbendung(hit.transform.parent.transform.GetComponent<RollenObjekt_Arbeitsraum>().Rollennummer);

                    }

                    //Rollen
                    if (hit.collider.gameObject.tag == "RollenObjekt_Drop")
                    {
                        // Matched by tag rather than by name. The RollenObjekt_Objekt must be on
                        // the hit transform itself, and it receives this player object.
                        hit.transform.GetComponent<RollenObjekt_Objekt>().RollenObjektFunktion(this.gameObject);
                    }




                    // A fuse-box switch works only within reach and when "Sicherungskasten" is not
                    // in this player's Spieler.VerboteneItems.
                    if (hit.collider.gameObject.name == "SchalterGeistSicherung")
                    {
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                        {
                            if (!GetComponent<Spieler>().VerboteneItems.Contains("Sicherungskasten"))
                            {
                                // The Sicherung component is expected two parents above the
                                // collider's own transform.
                                hit.collider.transform.parent.transform.parent.transform.GetComponent<Sicherung>().SicherungBenutzen();
                            }
                        }
                    }

                    //Licht
                    if (hit.collider.gameObject.name == "SchalterGeist")
                    {
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                        {
                            // Ordinary light switches and the TV switch run the same code:
                            // LichtBenutzen on a Lichtschalter on the collider's own transform.
                            hit.collider.transform.GetComponent<Lichtschalter>().LichtBenutzen();
                        }
                    }
                    //licht fernseher
                    if (hit.collider.gameObject.name == "SchalterGeistTV")
                    {
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                        {
                            hit.collider.transform.GetComponent<Lichtschalter>().LichtBenutzen();
                        }
                    }

                    //SpawnPunkt
                    if (hit.collider.gameObject.name == "Host")
                    {
                        // Only the master client can open the host menu, and only within reach;
                        // other players clicking "Host" get no response.
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && PhotonNetwork.IsMasterClient)
                        {
                            HostMenu.gameObject.SetActive(true);


                            // GC.Collect forces a full garbage collection right after the host
                            // menu is activated.
                            System.GC.Collect();
                        }
                    }
                    //Join
                    if (hit.collider.gameObject.name == "Join")
                    {
                        // The Join object only reacts in the two main-menu scenes; elsewhere the
                        // click has no effect.
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                        {
                            if (activeSceneName == "MainMenu" || activeSceneName == "MainMenuAfterStart")
                            {
                                //Spieler (Offline) trifft Join Zeitungslevelwahlmenü
                                transform.GetComponent<HoverTextSchrift>().DestroyText();

                                // In offline mode the player's current position is passed to
                                // SpawnPunktAnpassen and the game is saved through
                                // Pause.NurSpeichern before OnlineGehen. Both happen first so they
                                // are in place before the lobby switches to online.
                                if (PhotonNetworkObj.transform.GetComponent<PhotonLobby>().Photon_OfflineMode)
                                {
                                    PhotonNetworkObj.transform.GetComponent<PhotonLobby>().SpawnPunktAnpassen(this.transform.position);

                                    GameObject.Find("PauseHUD").transform.GetComponent<Pause>().NurSpeichern();

                                    PhotonNetworkObj.transform.GetComponent<PhotonLobby>().OnlineGehen();
                                }
                                else
                                {
                                    // Online, the join menu is shown and the cursor made visible
                                    // before Steam_Lobby_Check is called on the PhotonLobby found
                                    // again by name.
                                    JoinMenu.gameObject.SetActive(true);
                                    Cursor.visible = true;
                                    GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Steam_Lobby_Check();
                                }
                            }
                        }
                    }
                    // "SP" acts in two ways: in a menu scene it opens level selection for the
                    // master client; in any other scene it starts the return to the main menu for
                    // whoever clicks it.
                    if (hit.collider.gameObject.name == "SP")
                    {
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                        {
                            if ((SceneManager.GetActiveScene().name == "MainMenu") || (SceneManager.GetActiveScene().name == "MainMenuAfterStart"))
                            {
                                // Clients that are not the master get no response in a menu scene.
                                if (PhotonNetwork.IsMasterClient)
                                {
                                    transform.GetComponent<HoverTextSchrift>().DestroyText();
                                    transform.GetComponent<Steuerrung>().DisplayBuchEinblenden();

                                    // Opening LVLAuswahl also makes Update's panel check block
                                    // further interaction until the panel is closed.
                                    Kamera.transform.GetComponent<Mausblick>().LVLAuswahl.SetActive(true);
                                    // The ZeitungLevelAuswahl sits on the parent of the LVLAuswahl
                                    // panel and records this player as its user.
                                    Kamera.transform.GetComponent<Mausblick>().LVLAuswahl.transform.parent.transform.GetComponent<ZeitungLevelAuswahl>().Benutzer = this.gameObject;
                                    // Child indexes 1, 0 and 6 are fixed positions in the player's
                                    // hierarchy; reordering those children changes which object is
                                    // hidden here and in the shop branches.
                                    transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(false);
                                    Cursor.visible = true;
                                    // The Tutorial object is optional. It is looked up by name
                                    // again for every access.
                                    if (GameObject.Find("Tutorial"))
                                    {
                                        // Task 16 is marked done only when it is the current task
                                        // and not beyond the task count. Example: AktuelleAufgabe
                                        // 16 with AufgabenDic.Count 20 calls AufgabeErledigt(16);
                                        // AktuelleAufgabe 15 does nothing.
                                        if (GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe <= GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabenDic.Count && GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe == 16)
                                        {
                                            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(16);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside the menus the hover text is removed and BackToMM sends
                                // the first RPC. The load itself only starts through the master
                                // client's copy.
                                transform.GetComponent<HoverTextSchrift>().DestroyText();
                                BackToMM();
                            }
                        }
                    }

                    //Artefakt
                    if (hit.collider.gameObject.tag == "Artefakt")
                    {
                        // ArtefaltNummer from the hit's EinArtefakt is passed to the Artefakte
                        // component on its AlleArtefakteParent. There is no reach check for
                        // artifacts.
                        hit.collider.gameObject.transform.GetComponent<EinArtefakt>().AlleArtefakteParent.transform.GetComponent<Artefakte>().ArtefaktGefunden(hit.collider.gameObject.transform.GetComponent<EinArtefakt>().ArtefaltNummer);
                        // Each artifact is stored under its own ArtefaktSaveBezeichnung with the
                        // value "1".
                        DataToSave.Save(hit.collider.gameObject.transform.GetComponent<EinArtefakt>().ArtefaktSaveBezeichnung, "1");//1=true x=0 false
                        // Calls StatsLogger.SaveStatsZahlen with "StatNew_24" and "0" on every
                        // artifact click.
                        StatsLogger.SaveStatsZahlen("StatNew_24", "0");

                        // The two Event_Type checks are separate ifs with different names, so at
                        // most one of them matches for a given event.
                        if(EventObj != null)
                        {
                            if(EventObj.transform.GetComponent<MetaEvents>().Event_Type == "ArtefakteSammeln_Event")
                            {
                                EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "ArtefakteSammeln_Event", "");
                            }
                            if (EventObj.transform.GetComponent<MetaEvents>().Event_Type == "Ziel_ArtefakteSammeln_Event")
                            {
                                EventObj.transform.GetComponent<MetaEvents>().RankingEvent(1, "Ziel_ArtefakteSammeln_Event", "");
                            }

                        }
                    }

                    //Schublade
                    if (hit.collider.gameObject.name == "Schublade")
                    {
                        // Uses the shorter drawer reach; EasySchublade receives this player
                        // object.
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanzSchublade)
                        {
                            hit.collider.transform.GetComponent<Schublade>().EasySchublade(this.gameObject);
                        }
                    }

                    //Hinsetzen
                    if (hit.collider.gameObject.name == "HinsetzenObj" && hit.collider.gameObject.transform.GetComponent<Hinsetzen>().Hinsetzender == null)
                    {
                        // The seat is taken only while its Hinsetzender is null, so a seat someone
                        // is using ignores clicks. There is no reach check.
                        hit.collider.gameObject.transform.GetComponent<Hinsetzen>().Setzen(this.gameObject);
                    }

                    // Decorative door wings only play the closed-door sound. A DoorClosed on the
                    // parent is preferred; if the parent has none, or there is no parent, the hit
                    // transform's own DoorClosed is used.
                    if (hit.collider.gameObject.name == "doorWingDeko")
                    {
                        if (hit.transform.parent)
                        {
                            if(hit.transform.parent.transform.GetComponent<DoorClosed>()!= null)
                            {
                                hit.transform.parent.transform.GetComponent<DoorClosed>().DoorClosedSound();
                            }
                            else
                            {
                                hit.transform.GetComponent<DoorClosed>().DoorClosedSound();
                            }
                        }
                        else
                        {
                            hit.transform.GetComponent<DoorClosed>().DoorClosedSound();
                        }
                    }

                    // A usable door wing must be within the 3.3 door reach and carry a door
                    // component on the collider's object.
                    if (hit.collider.gameObject.name == "doorWing" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanzTür)
                    {
                        // A locked door plays DoorClosedSound from the DoorClosed on the
                        // collider's parent instead of opening.
                        if (!hit.collider.gameObject.transform.GetComponent<door>().verschlossen)
                        {
                            // The key is read with the fallback "0". With "0" the player takes
                            // ownership and marks the door usable; with "1" the door opens in one
                            // step; any other stored value does nothing.
                            if (DataToSave.Load("OneClickDoors", "0") == "0")
                            {
                                // NeuerBesitzer is called before Benutzer is set to this player.
                                hit.collider.gameObject.transform.GetComponent<door>().NeuerBesitzer();

                                // Benutzer is only written when it differs from this player
                                // object.
                                if (hit.collider.gameObject.transform.GetComponent<door>().Benutzer != this.gameObject)
                                {
                                    hit.collider.gameObject.transform.GetComponent<door>().Benutzer = this.gameObject;
                                }


                                // The reach is checked again before BenutzungMöglich is set, using
                                // the same distance and limit as the outer condition.
                                if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanzTür)
                                {
                                    hit.collider.gameObject.transform.GetComponent<door>().BenutzungMöglich = true;
                                }

                            }
                            else if (DataToSave.Load("OneClickDoors", "0") == "1")
                            {
                                // One-click mode: EasyOpenDoor opens the door with no ownership
                                // steps here.
                                hit.collider.gameObject.transform.GetComponent<door>().EasyOpenDoor();
                            }
                        }
                        else
                        {
                            hit.collider.transform.parent.transform.GetComponent<DoorClosed>().DoorClosedSound();
                        }

                    }

                    //Money Balance
                    if (hit.collider.gameObject.name == "GeldDrop" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < 6f && hit.collider.gameObject.tag == "Drop")
                    {
                        // Money drops use a fixed reach of 6 and must be both named "GeldDrop" and
                        // tagged "Drop". Angeklickt is called on the Drop before the balance
                        // changes.
                        Drop drop = hit.collider.gameObject.transform.GetComponent<Drop>();
                        drop.Angeklickt();

                        // The amount comes from the Drop's Munition field, the same field that
                        // carries ammunition for weapon drops.
                        int altKontostand = GetComponent<Spieler>().Kontostand;//wir holen den kontostand des spielers ab
                        int DropVal = drop.Munition;//wir holen den wert der munition

                        // Example: balance 120 and a drop worth 30 give 150, which is stored on
                        // the Spieler and saved under "Geld" as the string "150".
                        int neuerKontostand = altKontostand + DropVal;//neue kontostand ist der alte plus drop
                        GetComponent<Spieler>().Kontostand = neuerKontostand;
                        DataToSave.Save("Geld", GetComponent<Spieler>().Kontostand.ToString());


                    }

                    //laternchen
                    if (hit.collider.gameObject.name == "Taschenlampe" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe))
                    {

                        // Every pickup below follows one pattern. The item must be in reach, the
                        // slot count must be below Maximal_Inventar_Items, and its outside object
                        // must not already be in Inventarslots. Example: maximum 4 with 3 slots
                        // used allows a pickup; 4 used blocks it.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            // Items tagged "Drop" lie loose in the world; Angeklickt is called on
                            // the Drop first. Both the name list Inventar and the object list
                            // Inventarslots get an entry so the two stay in step.
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Taschenlampe");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe);
                        }
                        else
                        {
                            // Without the Drop tag the item sits in a container whose AutoInventar
                            // is two parents up; Nehme_TL removes it there before the player's
                            // lists are updated.
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_TL();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Taschenlampe");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe);
                            // The display is refreshed on the AutoInventar found by name in
                            // Update, which may be a different object from the one the item was
                            // taken from.
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }

                    //Flinte
                    if (hit.collider.gameObject.name == "Flinte" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Flinte))
                    {
                        // A shotgun from a Drop keeps the ammunition count and type stored in that
                        // Drop.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Flinte");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Flinte);
                            // Munition and MunitionsArt are copied onto the first-person shotgun's
                            // ObjektFunktion, not onto the outside model.
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition = hit.collider.gameObject.transform.GetComponent<Drop>().Munition;
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt = hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt;
                        }
                        else
                        {
                            // From a container the shotgun starts with Start_Mun_Flinte rounds and
                            // MunitionsArt 0.
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Flinte();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Flinte");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Flinte);


                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();

                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Start_Mun_Flinte;
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt = 0;
                        }
                    }

                    //Nachladen
                    if (hit.collider.gameObject.name == "Nachladen" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Flinte))
                    {
                        // Reloading with normal rounds needs the shotgun in Inventarslots. It only
                        // happens when it is not full or holds another ammunition type. Example:
                        // start 2, loaded 2 of type 1 reloads to 2 of type 0; loaded 2 of type 0
                        // does nothing.
                        if (transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition != transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Start_Mun_Flinte || transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt != 0)
                        {
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Start_Mun_Flinte;
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt = 0;

                            // The reload sound plays only when a reload actually happened.
                            transform.GetComponent<SteuerungInventar>().Play_Audio_ShotSound_Nachladen();

                            //Rollen
                            if (hit.collider.transform.parent != null && hit.collider.transform.parent.gameObject.name == "Hunter_Objekt")
                            {
                                // If the ammunition box hangs under a "Hunter_Objekt", that role
                                // object is destroyed after it is used.
                                hit.collider.transform.parent.transform.GetComponent<RollenObjekt_Objekt>().DestroyThisGameObject();
                            }
                        }
                    }

                    //Kugeln
                    if (hit.collider.gameObject.name == "NachladenSilber" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Flinte))
                    {
                        // Silver rounds use the same rules with MunitionsArt 1. Example: 2 of type
                        // 0 with start 2 becomes 2 of type 1, and clicking again does nothing.
                        if (transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition != transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Start_Mun_Flinte || transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt != 1)
                        {
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Start_Mun_Flinte;
                            transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt = 1;

                            transform.GetComponent<SteuerungInventar>().Play_Audio_ShotSound_Nachladen();

                            //Rollen
                            if (hit.collider.transform.parent != null && hit.collider.transform.parent.gameObject.name == "Hunter_Objekt")
                            {
                                hit.collider.transform.parent.transform.GetComponent<RollenObjekt_Objekt>().DestroyThisGameObject();
                            }
                        }
                    }

                    //EMF
                    if (hit.collider.gameObject.name == "EMF" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_EMF))
                    {
                        // The EMF reader carries no ammunition value, so only the two inventory
                        // lists change.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("EMF");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_EMF);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_EMF();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("EMF");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_EMF);

                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Salz
                    if (hit.collider.gameObject.name == "Salz" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Salz))
                    {
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            // When the salt was dropped from a "Prepper_Objekt", LeereListe(1) is
                            // called on that object's RollenObjekt_Objekt before the Drop is
                            // clicked; VorherigerParent is checked for null first.
                            if(hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent != null && hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent.gameObject.name == "Prepper_Objekt")
                            {
                                hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent.transform.GetComponent<RollenObjekt_Objekt>().LeereListe(1);
                            }
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Salz");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Salz);
                            // A salt Drop carries its remaining amount in Munition; from a
                            // container the amount is Start_Mun_Salz.
                            transform.GetComponent<SteuerungInventar>().Ego_Salz.transform.GetComponent<ObjektFunktion>().Munition = hit.collider.gameObject.transform.GetComponent<Drop>().Munition;
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Salz();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Salz");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Salz);


                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                            transform.GetComponent<SteuerungInventar>().Ego_Salz.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Salz.transform.GetComponent<ObjektFunktion>().Start_Mun_Salz;
                        }
                    }
                    //Kreide
                    if (hit.collider.gameObject.name == "Kreide" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Kreide))
                    {
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            // Chalk follows the salt pattern, but calls LeereListe(2) on a
                            // "Prepper_Objekt" parent.
                            if (hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent != null && hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent.gameObject.name == "Prepper_Objekt")
                            {
                                hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent.transform.GetComponent<RollenObjekt_Objekt>().LeereListe(2);
                            }
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Kreide");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Kreide);
                            transform.GetComponent<SteuerungInventar>().Ego_Kreide.transform.GetComponent<ObjektFunktion>().Munition = hit.collider.gameObject.transform.GetComponent<Drop>().Munition;
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Kreide();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Kreide");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Kreide);

                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                            transform.GetComponent<SteuerungInventar>().Ego_Kreide.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Kreide.transform.GetComponent<ObjektFunktion>().Start_Mun_Kreide;
                        }
                    }

                    //Bewegungsmelder
                    if (hit.collider.gameObject.name == "Bewegungsmelder" || hit.collider.gameObject.name == "BMelder")
                    {
                        // Both object names "Bewegungsmelder" and "BMelder" lead here, and the
                        // inventory entry is always "BMelder".
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_BMelder))
                        {
                            if (hit.collider.gameObject.tag == "Drop")
                            {
                                hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                                transform.GetComponent<SteuerungInventar>().Inventar.Add("BMelder");
                                transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_BMelder);
                                // Unlike salt or chalk, a motion detector from a Drop does not
                                // keep the Drop's Munition; both paths reset it to
                                // Start_Mun_BMelder.
                                transform.GetComponent<SteuerungInventar>().Ego_BMelder.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_BMelder.transform.GetComponent<ObjektFunktion>().Start_Mun_BMelder;
                            }
                            else
                            {
                                hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_BMelder();
                                transform.GetComponent<SteuerungInventar>().Inventar.Add("BMelder");
                                transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_BMelder);

                                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                                transform.GetComponent<SteuerungInventar>().Ego_BMelder.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_BMelder.transform.GetComponent<ObjektFunktion>().Start_Mun_BMelder;
                            }
                        }
                    }

                    //Thermometer
                    if (hit.collider.gameObject.name == "Thermo" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Thermo))
                    {
                        // The thermometer only updates the two inventory lists; the inventory name
                        // is "Thermo".
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Thermo");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Thermo);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Thermo();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Thermo");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Thermo);

                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Feuerzeug
                    if (hit.collider.gameObject.name == "Feuerzeug" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_FZ))
                    {
                        // The lighter is stored as "FZ". A Drop passes on its Munition, and from a
                        // container the amount is Start_Mun_FZ.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("FZ");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_FZ);
                            transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Munition = hit.collider.gameObject.transform.GetComponent<Drop>().Munition;
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_FZ();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("FZ");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_FZ);

                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                            transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Start_Mun_FZ;
                        }
                    }
                    //Benzin
                    if (hit.collider.gameObject.name == "Benzin" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Benzin))
                    {
                        // Petrol follows the lighter pattern: the Drop's Munition or
                        // Start_Mun_Benzin from a container.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Benzin");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Benzin);
                            transform.GetComponent<SteuerungInventar>().Ego_Benzin.transform.GetComponent<ObjektFunktion>().Munition = hit.collider.gameObject.transform.GetComponent<Drop>().Munition;
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Benzin();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Benzin");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Benzin);

                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                            transform.GetComponent<SteuerungInventar>().Ego_Benzin.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Benzin.transform.GetComponent<ObjektFunktion>().Start_Mun_Benzin;
                        }
                    }
                    //Schaufel
                    if (hit.collider.gameObject.name == "Schaufel" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Schaufel))
                    {
                        // The shovel has no ammunition; the container path refreshes the
                        // AutoInventar display afterwards.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Schaufel");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Schaufel);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Schaufel();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Schaufel");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Schaufel);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }

                    //Kaufen
                    //Heft
                    if (hit.collider.gameObject.name == "Heft" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                    {
                        // The item shop only opens in menu scenes and only for one user at a time:
                        // while Kaufen.Benutzer is set, other clicks do nothing.
                        if (activeSceneName == "MainMenu" || activeSceneName == "MainMenuAfterStart")
                        {
                            GameObject Frame = GameObject.Find("Kaufen").gameObject;

                            if (Frame.transform.GetComponent<Kaufen>().Benutzer == null)
                            {
                                // The balance is copied into the shop when it opens, so the shop
                                // works with that copy rather than reading the Spieler directly.
                                Frame.transform.GetComponent<Kaufen>().Spieler_Kontostand = this.Spieler.transform.GetComponent<Spieler>().Kontostand;
                                Frame.transform.GetComponent<Kaufen>().Benutzer = this.gameObject;
                                // BesitzZählen runs after Benutzer is set, so it counts items for
                                // this player.
                                Frame.transform.GetComponent<Kaufen>().BesitzZählen();
                                transform.GetComponent<HoverTextSchrift>().DestroyText();
                                transform.GetComponent<Steuerrung>().DisplayBuchEinblenden();
                                // The shop's first child is its visible UI; the player's HUD
                                // element at child path 1/0/6 is hidden as with level selection.
                                Frame.transform.GetChild(0).gameObject.SetActive(true);
                                transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(false);

                                if (GameObject.Find("Tutorial"))
                                {
                                    // The purchase tutorial step is task 2, completed only while
                                    // it is the current task and within AufgabenDic.Count.
                                    if (GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe <= GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabenDic.Count && GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe == 2)
                                    {
                                        GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(2);
                                    }
                                }
                            }
                        }
                    }
                    //BunkerHeft
                    if (hit.collider.gameObject.name == "Bunkerheft" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && hit.collider.transform.GetComponent<BunkerheftRaum>().Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<PhotonView>().ViewID == this.transform.GetComponent<PhotonView>().ViewID)
                    {
                        // The Bunkerheft reacts only for the owner of its room: the owner's
                        // PhotonView ViewID must equal this player's ViewID, checked in the outer
                        // condition.
                        if (activeSceneName == "MainMenu" || activeSceneName == "MainMenuAfterStart")
                        {
                            GameObject Frame = GameObject.Find("KaufenBunkerRaum").gameObject;



                            if (Frame.transform.GetComponent<KaufenBunkerraum>().Benutzer == null)
                            {
                                // As with the item shop, the balance is copied and Benutzer set
                                // before BesitzZählenBunkerraum runs, and the frame blocks other
                                // users while Benutzer is set.
                                Frame.transform.GetComponent<KaufenBunkerraum>().Spieler_Kontostand = this.Spieler.transform.GetComponent<Spieler>().Kontostand;
                                Frame.transform.GetComponent<KaufenBunkerraum>().Benutzer = this.gameObject;
                                Frame.transform.GetComponent<KaufenBunkerraum>().BesitzZählenBunkerraum();
                                transform.GetComponent<HoverTextSchrift>().DestroyText();
                                transform.GetComponent<Steuerrung>().DisplayBuchEinblenden();
                                Frame.transform.GetChild(0).gameObject.SetActive(true);
                                transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(false);
                            }
                        }
                    }
                    //Billy Auftrag Maus
                    if (hit.collider.gameObject.name == "BillyAuftrag" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && PhotonNetwork.IsMasterClient)
                    {
                        // Master client only. AskForJob runs first and its result is read from
                        // Jobs_Verfügar right after, so the mission list opens only when jobs are
                        // available.
                        hit.transform.GetComponent<BillyAuftragMausZiel>().BillyObj.transform.GetComponent<BillyScript>().AskForJob();

                        if(hit.transform.GetComponent<BillyAuftragMausZiel>().BillyObj.transform.GetComponent<BillyScript>().Jobs_Verfügar)
                        {
                            // The object named "BillyLevelauswahl" must exist, and its first child
                            // is shown as the job menu.
                            GameObject BillyObj = GameObject.Find("BillyLevelauswahl").gameObject;
                            transform.GetComponent<HoverTextSchrift>().DestroyText();
                            transform.GetComponent<Steuerrung>().DisplayBuchEinblenden();
                            BillyObj.transform.GetChild(0).gameObject.SetActive(true);
                            transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(false);
                        }
                    }

                    //Billy Bunker Kaufen Maus
                    if (hit.collider.gameObject.name == "Billy_Bunkerkauf" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && PhotonNetwork.IsMasterClient)
                    {
                        // Also master client only; BuyBunker is called on the component of the hit
                        // transform.
                        hit.transform.GetComponent<BillyBunkerkaufMausZiel>().BuyBunker();
                    }
                    //MODE HEFT
                    if (hit.collider.gameObject.name == "ModeHeft" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                    {
                        // The clothing shop opens only in menu scenes and while
                        // KleidungKaufen.Benutzer is null. KleidungHeftGeklickt runs before its
                        // KaufenBuchUI is shown.
                        if (activeSceneName == "MainMenu" || activeSceneName == "MainMenuAfterStart")
                        {
                            GameObject Frame = GameObject.Find("Kleidung").gameObject;

                            if (Frame.transform.GetComponent<KleidungKaufen>().Benutzer == null)
                            {
                                Frame.transform.GetComponent<KleidungKaufen>().Benutzer = this.gameObject;
                                transform.GetComponent<HoverTextSchrift>().DestroyText();
                                transform.GetComponent<Steuerrung>().DisplayBuchEinblenden();
                                Frame.transform.GetComponent<KleidungKaufen>().KleidungHeftGeklickt();
                                Frame.transform.GetComponent<KleidungKaufen>().KaufenBuchUI.gameObject.SetActive(true);
                                transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(false);
                            }
                        }
                    }
                    //Autofarbe
                    if (hit.collider.gameObject.name == "Dosen" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                    {
                        if (activeSceneName == "MainMenu" || activeSceneName == "MainMenuAfterStart")
                        {
                            GameObject Frame = GameObject.Find("Autofarbe").gameObject;

                            // The car-paint menu additionally requires the master client, so other
                            // clients cannot open it even in the menu.
                            if (Frame.transform.GetComponent<AutoFarbe>().Benutzer == null && PhotonNetwork.IsMasterClient)
                            {
                                Frame.transform.GetComponent<AutoFarbe>().Benutzer = this.gameObject;
                                transform.GetComponent<HoverTextSchrift>().DestroyText();
                                transform.GetComponent<Steuerrung>().DisplayBuchEinblenden();
                                Frame.transform.GetComponent<AutoFarbe>().AutoFarbeUI.gameObject.SetActive(true);
                                transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(false);
                            }
                        }
                    }

                    //Zettel
                    if (hit.collider.gameObject.name == "Zettel" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz)
                    {
                        // A note can only be opened while its own camera is disabled. Clicking an
                        // open note again does nothing.
                        if (hit.transform.GetComponent<Zettel>().Kamera.enabled == false)
                        {
                            // The coroutine is started on this component, so it runs only while
                            // this player object stays active.
                            StartCoroutine(hit.transform.GetComponent<Zettel>().KameraAktivieren());
                            SpielerSiehtGeradeZettelAn = true;
                            hit.transform.GetComponent<Zettel>().NutzenderSpieler = this.gameObject;
                        }
                    }
                    //Katana
                    if (hit.collider.gameObject.name == "Katana" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Katana))
                    {
                        // The katana's container keeps its AutoInventar on the direct parent, one
                        // level up, unlike the two-level lookup for flashlight, EMF and others.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Katana");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Katana);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Katana();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Katana");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Katana);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Buch
                    if (hit.collider.gameObject.name == "ExoBuch" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Exobuch))
                    {
                        // For the exorcism book, a Drop that came from a "Priester_Objekt" calls
                        // LeereListe(0) on that object before pickup. The inventory name is
                        // "Exobuch".
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            if (hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent != null && hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent.gameObject.name == "Priester_Objekt")
                            {
                                hit.collider.gameObject.transform.GetComponent<Drop>().VorherigerParent.transform.GetComponent<RollenObjekt_Objekt>().LeereListe(0);
                            }
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Exobuch");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Exobuch);

                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Exo();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Exobuch");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Exobuch);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Radio
                    if (hit.collider.gameObject.name == "Radio" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Radio))
                    {
                        // The radio's container is two parents up, like the flashlight's.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Radio");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Radio);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Radio();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Radio");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Radio);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Weihwasser
                    if (hit.collider.gameObject.name == "Weihwasser" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Weihwasser))
                    {
                        // Holy water uses the one-level container lookup.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Weihwasser");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Weihwasser);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Weihwasser();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Weihwasser");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Weihwasser);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Messer
                    if (hit.collider.gameObject.name == "Messer" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Messer))
                    {
                        // On both paths the first-person knife's Munition is set to
                        // Start_Mun_Messer before the knife enters the inventory.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Ego_Messer.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Messer.transform.GetComponent<ObjektFunktion>().Start_Mun_Messer;
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Messer");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Messer);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Messer();
                            transform.GetComponent<SteuerungInventar>().Ego_Messer.transform.GetComponent<ObjektFunktion>().Munition = transform.GetComponent<SteuerungInventar>().Ego_Messer.transform.GetComponent<ObjektFunktion>().Start_Mun_Messer;
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Messer");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Messer);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Alk Flasche
                    if (hit.collider.gameObject.name == "Alk" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Alk))
                    {
                        // The bottle is stored as "Alk"; its container is the direct parent.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Alk");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Alk);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Alk();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Alk");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Alk);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Teppich
                    if (hit.collider.gameObject.name == "Teppich" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Teppich))
                    {
                        // The carpet only updates the inventory lists; its container is the direct
                        // parent.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Teppich");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Teppich);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Teppich();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Teppich");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Teppich);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Koffer
                    if (hit.collider.gameObject.name == "Koffer" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_Koffer))
                    {
                        // The case is stored as "Koffer" with the one-level container lookup.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Koffer");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Koffer);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Koffer();
                            transform.GetComponent<SteuerungInventar>().Inventar.Add("Koffer");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Koffer);
                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }
                    //Videocam
                    if (hit.collider.gameObject.name == "VideoCamera" && Vector3.Distance(hit.collider.gameObject.transform.position, Spieler.transform.position) < InteraktionsDistanz && transform.GetComponent<SteuerungInventar>().Inventarslots.Count < transform.GetComponent<SteuerungInventar>().Maximal_Inventar_Items && !transform.GetComponent<SteuerungInventar>().Inventarslots.Contains(transform.GetComponent<SteuerungInventar>().Außen_VideoCam))
                    {
                        // A video camera from a Drop keeps the Drop's RenderTextureNummer, which
                        // is copied both to SteuerungInventar.CamTargetNummer and to the
                        // first-person camera's ObjektFunktion.
                        if (hit.collider.gameObject.tag == "Drop")
                        {
                            hit.collider.gameObject.transform.GetComponent<Drop>().Angeklickt();
                            Spieler.transform.GetComponent<SteuerungInventar>().CamTargetNummer = hit.collider.gameObject.transform.GetComponent<Drop>().RenderTextureNummer;
                            Spieler.transform.GetComponent<SteuerungInventar>().Ego_VideoCam.transform.GetComponent<ObjektFunktion>().RenderTextureNummer = hit.collider.gameObject.transform.GetComponent<Drop>().RenderTextureNummer;

                            transform.GetComponent<SteuerungInventar>().Inventar.Add("VideoCamera");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_VideoCam);
                        }
                        else
                        {
                            hit.collider.gameObject.transform.parent.transform.GetComponent<AutoInventar>().Nehme_Koffer();

                            transform.GetComponent<SteuerungInventar>().Inventar.Add("VideoCamera");
                            transform.GetComponent<SteuerungInventar>().Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_VideoCam);

                            AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
                        }
                    }

                }
            }
        }
    }

}
