/*
 * Runs one networked player character across menu, loading and level scenes. It holds the
 * character's health, fear, room and death state and mirrors changes through Photon RPCs on its
 * own PhotonView. Many public methods only send an RPC via the server, and the matching RPC_
 * method applies the change on every client's copy. Death runs in stages: Update calls Sterben
 * when local HP reaches zero, WirklichSterben spawns a networked corpse and starts DropAlles, and
 * Leben or the menu branch of Update undo it. Update also turns fear into screen effects and
 * hallucinations and hides other players' cameras and input on the owning client.
 */
using System.Collections;
using System.IO;
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Animations.Rigging;
using UnityEngine.AI;
using UnityEngine.Rendering;

/// <summary>
/// The fields are public, so the inspector supplies the object references (Kamera, Inventar, the
/// Volume fields, HeilCollider, HeilbarObj, DamageObj, Hauch and others). The methods below
/// dereference them without null checks, so a missing assignment surfaces as an exception in Start
/// or Update.
/// </summary>
public class Spieler : MonoBehaviour
{
    /// <summary>
    /// Seconds summed in a level on the owning client while GeistInDeinemZimmer is true. The _INT
    /// field below is the same value truncated by a cast, e.g. 12.7 seconds gives 12.
    /// </summary>
    public float ZeitMitKreaturImZimmer;
    public int ZeitMitKreaturImZimmer_INT;
    public string Spielername;
    public GameObject PlayerSpawn;
    public TextMeshPro NamensSchild;
    public Animator Anim;
    public GameObject EigenerCharacter;
    public GameObject EigeneCam;
    /// <summary>
    /// Refilled every frame in Update with all Player-tagged objects, this one included. The
    /// owner's loop skips itself by comparing references. AlleSpieler is filled only in
    /// AusblendenMP, and its length fixes LayerNummer.
    /// </summary>
    public GameObject[] AndereSpieler;
    public GameObject[] AlleSpieler;
    public int Spielerzahl;
    public bool Unsichtbar;
    public bool LokalerSpieler;
    /// <summary>
    /// Render layer of this character, set in AusblendenMP as 19 plus the number of Player-tagged
    /// objects present at that moment. With one to six players it is 20 to 25, and the camera
    /// culling mask and the Inventar layer (LayerNummer + 6, so 26 to 31) are both chosen from it.
    /// For a seventh player it would be 26, and no mask branch matches.
    /// </summary>
    public int LayerNummer;
    public bool LayerAngepasst;
    public bool alkoholisiert;
    /// <summary>
    /// siehtGeist records whether the camera currently uses the mask from GeistSehenDurchAlk.
    /// Update compares against it so the mask is switched only when the state changes, not every
    /// frame.
    /// </summary>
    public bool siehtGeist;
    public float PlayerSpeed;
    public PhotonView PV;
    public Button SpielBeenden;
    public GameObject AktiveKamera;
    public GameObject Inventar;
    public Camera Cam;
    public GameObject Kamera;
    public GameObject Kamera1;
    public GameObject Kamera2;
    public GameObject Kamera3;
    public GameObject Kamera4;
    public GameObject Kamera5;
    public GameObject Kamera6;
    public GameObject PhotonNetzwerk;
    public LayerMask Spieler1;
    public LayerMask Spieler2;
    public LayerMask Spieler3;
    public LayerMask Spieler4;
    public LayerMask Spieler5;
    public LayerMask Spieler6;
    public LayerMask Spieler1H;
    public LayerMask Spieler2H;
    public LayerMask Spieler3H;
    public LayerMask Spieler4H;
    public LayerMask Spieler5H;
    public LayerMask Spieler6H;
    /// <summary>
    /// HP is changed on every client by RPC_TakeDamage, so each copy holds its own running total.
    /// HP_Buffer is the last value that Update logged, and it only exists to detect a change.
    /// </summary>
    public int HP;
    public int HP_Max;
    public int HP_Buffer;
    public bool ZurückInsHauptMenü;
    public GameObject Tot;
    /// <summary>
    /// gestorben is set only through RPC_Tod and TodEingeleitet by Sterben. TotObjErstellt guards
    /// WirklichSterben against spawning a second corpse for the same death; Leben and the menu
    /// branch of Update clear it again.
    /// </summary>
    public bool gestorben;
    public bool gestorbenGebetsEcke;
    public bool TotObjErstellt;
    public GameObject FallSchutz;
    /// <summary>
    /// Set once DropAlles has dropped the inventory, so a repeated call for the same death drops
    /// nothing more. It is cleared by Leben and by the HP restore in the menu branch of Update.
    /// </summary>
    public bool Gegenstände_Drop;
    public BoxCollider HeilCollider;
    public GameObject HeilbarObj;
    public bool heilbar;
    public bool TodEingeleitet;
    public GameObject DamageObj;
    public GameObject ZimmerObj;
    public string Raum;
    /// <summary>
    /// Room name seen on the previous frame; when Raum differs, Update asks the ghost to recheck
    /// which players are in the house.
    /// </summary>
    public string Raum_Buffer;
    public int SpielerimHaus;
    public GameObject Geist;
    public GameObject AlleRäumeObj;
    public bool GeistInDeinemZimmer;
    public GameObject Hauch;
    public bool GeistReagiertAufTempMinus;
    public bool BereitsTeleportiertTraumland;
    public GameObject MediaMotherOBJ;
    public bool TP_Nach_LVL_Wechsel;
    public int Kontostand;
    /// <summary>
    /// Guards the one-time top-up of Kontostand in the menu branch of Update. Any non-menu scene
    /// clears it, so the top-up can happen again on the next menu visit.
    /// </summary>
    public bool Hartz4Ausgezahlt;
    public GameObject FallSchutzObj;
    public GameObject WarteAufSpieler_Obj;
    public int xp;
    public GameObject DropLocations;
    /// <summary>
    /// Fear level. Update and SpielerKriegtAngst compare against 100 before adding, so one step can
    /// overshoot, e.g. 95 plus 20 gives 115. Angst_Buffer is the value at the last 10-point
    /// crossing. AngstbonusMulti scales every gain and is 0 for role 6, so that role gains nothing.
    /// </summary>
    public float Angst;
    public float Angst_Buffer;
    public float AngstbonusMulti;
    public Volume AngstVolume;
    public GameObject BesoffenObj;
    public Volume KaltVolume;
    public Volume Rolle_Medium_Volume;
    public Volume SpinnenNetzVolume;
    public Volume SireneSingtVolume;
    public GameObject Einbildungen;
    /// <summary>
    /// True while an EinbildungenStarten run is active. Update starts a run only when this is
    /// false, and the coroutine clears it at its end.
    /// </summary>
    public bool EinbildungenGestartet;
    public Collider SpielerCollider;
    public GameObject RollenEinblendungObj;
    public AudioSource RadialStimme;
    public GameObject RadialGB;
    public GameObject RadialExo;
    public GameObject GesprochenObjekt_Exo;
    public GameObject GesprochenObjekt_GB;
    /// <summary>
    /// Set in RPC_TakeDamage when the killing attacker ID is 42 and consumed by the end of
    /// DropAlles.
    /// </summary>
    public bool mussWerWolfSpawnen;
    public System.Collections.Generic.List<string> VerboteneItems;
    /// <summary>
    /// Prevents reporting ready to WarteAufSpieler more than once per level; the menu branch of
    /// Update clears it.
    /// </summary>
    public bool SpielerReadyGemeldet;
    /// <summary>
    /// Runs each time the component is enabled, so re-enabling the persistent object puts it at the
    /// spawn again.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine(TeleportZumSpawnSpieler());
    }
    public IEnumerator TeleportZumSpawnSpieler()
    {
        // Uses a real-time wait, so a paused or slowed Time.timeScale does not stretch the delay.
        // If no object named PlayerSpawner exists after the wait, Find returns null and the
        // following line throws.
        yield return new WaitForSecondsRealtime(0.2f);
        PlayerSpawn = GameObject.Find("PlayerSpawner");
        transform.position = PlayerSpawn.transform.position;
    }
    void OnSceneFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        StartCoroutine(TeleportZumSpawnSpieler());
    }
    /// <summary>
    /// Static so Update can register it on the inventory's exit button without a target instance.
    /// </summary>
    public static void ExitGame()
    {
        Application.Quit();
    }
    // RPC zur Aktivierung des DamageObj-Skripts
    [PunRPC]
    public void RPC_AktiviereDamageObj()
    {
        // Every client receives this RPC, but only the client that owns this view touches
        // DamageObj. The effect therefore appears only on the owning player's screen.
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            if (DamageObj.activeSelf != true)
            {
                DamageObj.SetActive(true);
            }
            else
            {
                DamageObj.SetActive(false);
                DamageObj.SetActive(true);
            }
        }
    }
    public void AktiviereDamageObj()
    {
        PV.RPC("RPC_AktiviereDamageObj", RpcTarget.AllViaServer);
    }
    public void startwarteAktiviereDamageObj()
    {
        StartCoroutine(warteAktiviereDamageObj());
    }
    /// <summary>
    /// The Geist-tagged object is looked up twice. When none exists or its Zerstört flag is set, no
    /// RPC is sent. The one-second wait comes after the send and only keeps the coroutine alive.
    /// </summary>
    public IEnumerator warteAktiviereDamageObj()
    {
        if (GameObject.FindGameObjectWithTag("Geist") != null && !GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Zerstört)
        {
            PV.RPC("RPC_AktiviereDamageObj", RpcTarget.AllViaServer);
        }
        yield return new WaitForSeconds(1f);
    }

    [PunRPC]
    public void RPC_JagdbeendenTot(int Abzug)
    {
        // Sets the ghost's AggroLevel to 100 minus the random deduction from Sterben, on every
        // client. For example, Abzug 35 gives AggroLevel 65, and the 20 to 49 range from Sterben
        // gives 51 to 80.
        GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().AggroLevel = 100 - Abzug;
        GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().SpielerImHausNachgucken = true;
    }
    /// <summary>
    /// Drops every item in the inventory next to the corpse, then shuts the inventory down. After a
    /// two-second wait the target is resolved, and after one more second the drops run only if a
    /// corpse (Tot) exists. Otherwise the coroutine starts another copy of itself with the resolved
    /// target and carries on with the shutdown.
    /// </summary>
    public IEnumerator DropAlles(Vector3 DropZiel)
    {
        yield return new WaitForSeconds(2f);
        // The vector (666, 666, 666) is the value WirklichSterben passes to mean "choose a spot".
        // DropLocation's CheckDrops picks Drop_Ausgewählt, and when it picks none the character's
        // own position is used.
        if (DropZiel == new Vector3(666,666,666))
        {
            DropLocations.transform.GetComponent<DropLocation>().CheckDrops();
            if(DropLocations.transform.GetComponent<DropLocation>().Drop_Ausgewählt != null)
            {
                DropZiel = DropLocations.transform.GetComponent<DropLocation>().Drop_Ausgewählt.transform.position;
            }
            else
                DropZiel = transform.position;
        }
        yield return new WaitForSeconds(1f);
        if (Gegenstände_Drop == false)
        {
                // Tot is assigned in WirklichSterben. When it is still null, the else branch
                // retries with the already resolved DropZiel, so the retry skips the location
                // choice and waits three seconds in total before checking again.
                if(Tot != null)
                {
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Taschenlampe") == true)
                    { 
                        // Each item gets its own small height offset above DropZiel, from 0.05 for
                        // EMF to 0.28 for Schaufel, so the dropped objects do not spawn inside one
                        // another. Koffer and VideoCamera share 0.24.
                        Vector3 TL_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.2f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Taschenlampe" , transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe, 666, false, true, TL_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Taschenlampe.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Flinte") == true)
                    { 
                        Vector3 Flinte_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.25f, DropZiel.z);
                        // Flinte is the only item that passes its MunitionsArt; the other branches
                        // pass 0 there. The last argument is the item's Start_Mun_ value for
                        // Flinte, Salz, Kreide and FZ, 1 for BMelder, Benzin and Teppich, and 0
                        // for the rest.
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Flinte" , transform.GetComponent<SteuerungInventar>().Außen_Flinte, transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Munition, false, true, Flinte_Pos, transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt, transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, transform.GetComponent<SteuerungInventar>().Ego_Flinte.transform.GetComponent<ObjektFunktion>().Start_Mun_Flinte); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("BMelder") == true)
                    { 
                        Vector3 BMelder_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.1f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("BMelder" , transform.GetComponent<SteuerungInventar>().Außen_BMelder, transform.GetComponent<SteuerungInventar>().Ego_BMelder.transform.GetComponent<ObjektFunktion>().Munition, false, true, BMelder_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_BMelder.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 1); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Salz") == true)
                    { 
                        Vector3 Salz_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.15f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Salz" , transform.GetComponent<SteuerungInventar>().Außen_Salz, transform.GetComponent<SteuerungInventar>().Ego_Salz.transform.GetComponent<ObjektFunktion>().Munition, false, true, Salz_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Salz.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, transform.GetComponent<SteuerungInventar>().Ego_Salz.transform.GetComponent<ObjektFunktion>().Start_Mun_Salz); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Kreide") == true)
                    { 
                        Vector3 Kreide_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.175f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Kreide" , transform.GetComponent<SteuerungInventar>().Außen_Kreide, transform.GetComponent<SteuerungInventar>().Ego_Kreide.transform.GetComponent<ObjektFunktion>().Munition, false, true, Kreide_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Kreide.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, transform.GetComponent<SteuerungInventar>().Ego_Kreide.transform.GetComponent<ObjektFunktion>().Start_Mun_Kreide); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("EMF") == true)
                    { 
                        Vector3 EMF_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.05f, DropZiel.z);
                        // Items that pass no Munition from their Ego object pass the constant 666
                        // in that slot instead; here that covers Taschenlampe, EMF, Thermo,
                        // Schaufel, Katana, Exobuch, Radio, Weihwasser, Alk, Koffer and
                        // VideoCamera.
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("EMF" , transform.GetComponent<SteuerungInventar>().Außen_EMF, 666, false, true, EMF_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_EMF.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Thermo") == true)
                    { 
                        Vector3 Thermo_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.225f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Thermo" , transform.GetComponent<SteuerungInventar>().Außen_Thermo, 666, false, true, Thermo_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Thermo.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("FZ") == true)
                    { 
                        Vector3 FZ_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.275f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("FZ" , transform.GetComponent<SteuerungInventar>().Außen_FZ, transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Munition, false, true, FZ_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Start_Mun_FZ); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Benzin") == true)
                    { 
                        Vector3 Benzin_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.075f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Benzin" , transform.GetComponent<SteuerungInventar>().Außen_Benzin, transform.GetComponent<SteuerungInventar>().Ego_Benzin.transform.GetComponent<ObjektFunktion>().Munition, false, true, Benzin_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Benzin.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 1); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Schaufel") == true)
                    { 
                        Vector3 Schaufel_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.28f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Schaufel" , transform.GetComponent<SteuerungInventar>().Außen_Schaufel, 666, false, true, Schaufel_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Schaufel.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Katana") == true)
                    { 
                        Vector3 Katana_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.17f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Katana" , transform.GetComponent<SteuerungInventar>().Außen_Katana, 666, false, true, Katana_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Katana.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Exobuch") == true)
                    { 
                        Vector3 EB_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.09f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Exobuch" , transform.GetComponent<SteuerungInventar>().Außen_Exobuch, 666, false, true, EB_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Exobuch.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Radio") == true)
                    { 
                        Vector3 Radio_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.13f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Radio" , transform.GetComponent<SteuerungInventar>().Außen_Radio, 666, false, true, Radio_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Radio.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Messer") == true)
                    { 
                        Vector3 Messer_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.19f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Messer" , transform.GetComponent<SteuerungInventar>().Außen_Messer, transform.GetComponent<SteuerungInventar>().Ego_Messer.transform.GetComponent<ObjektFunktion>().Munition, false, true, Messer_Pos , 0, transform.GetComponent<SteuerungInventar>().Ego_Messer.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Weihwasser") == true)
                    { 
                        Vector3 Weihwasser_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.21f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Weihwasser" , transform.GetComponent<SteuerungInventar>().Außen_Weihwasser, 666, false, true, Weihwasser_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Weihwasser.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Alk") == true)
                    { 
                        Vector3 Alk_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.22f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Alk" , transform.GetComponent<SteuerungInventar>().Außen_Alk, 666, false, true, Alk_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Alk.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Teppich") == true)
                    { 
                        Vector3 Teppich_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.23f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Teppich" , transform.GetComponent<SteuerungInventar>().Außen_Teppich, transform.GetComponent<SteuerungInventar>().Ego_Teppich.transform.GetComponent<ObjektFunktion>().Munition, false, true, Teppich_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Teppich.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 1); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("Koffer") == true)
                    { 
                        Vector3 Koffer_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.24f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("Koffer" , transform.GetComponent<SteuerungInventar>().Außen_Koffer, 666, false, true, Koffer_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_Koffer.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    if(transform.GetComponent<SteuerungInventar>().Inventar.Contains("VideoCamera") == true)
                    { 
                        Vector3 VideoCamera_Pos = new Vector3(DropZiel.x, DropZiel.y + 0.24f, DropZiel.z);
                        transform.GetComponent<SteuerungInventar>().DropGegenstand("VideoCamera" , transform.GetComponent<SteuerungInventar>().Außen_VideoCam, 666, false, true, VideoCamera_Pos, 0, transform.GetComponent<SteuerungInventar>().Ego_VideoCam.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0); 
                    } 
                    // Marks the inventory as dropped for this death, so a later pass through this
                    // coroutine skips the whole block.
                    Gegenstände_Drop = true;
                }
                else
                {
                    StartCoroutine(DropAlles(DropZiel));
                }
        }
        // This part runs in every call, including an outer call that only started a retry. The
        // left-hand flashlight is switched off and, two seconds later, the inventory script is
        // disabled.
        transform.GetComponent<SteuerungInventar>().TL_Links_Benutzen(false);
        yield return new WaitForSeconds(2f);
        transform.GetComponent<SteuerungInventar>().enabled = false;
        // Throws if no Geist-tagged object exists. The werewolf spawn happens only when the
        // ghost's type is Werwolf and mussWerWolfSpawnen was set by a lethal hit with attacker ID
        // 42.
        if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Geist_Typ == "Werwolf" && mussWerWolfSpawnen)
        {
            GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().SonstigeGeistSync("Werwolf", false, 0, transform.position.x, transform.position.y, transform.position.z);
            // After sending the current position as the werewolf's spawn point, the character is
            // moved 1000 units straight down. Clearing the flag afterwards keeps a later pass from
            // spawning it again.
            transform.position = new Vector3(transform.position.x, transform.position.y - 1000, transform.position.z);
            mussWerWolfSpawnen = false;
        }
    }
    public void TeleportSoundFX()
    {
        PV.RPC("RPC_TeleportSoundFX", RpcTarget.AllViaServer);
    }
    [PunRPC]
    public void RPC_TeleportSoundFX()
    {
        // Runs on every client, so each plays the ghost's TeleportSound on this character's
        // Shot_Source. Only the owner records the stat, which keeps it from being counted once per
        // client.
        transform.GetComponent<SteuerungInventar>().Shot_Source.PlayOneShot(Geist.transform.GetComponent<Geist>().TeleportSound);
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            StatsLogger.SaveStatsZahlen("StatNew_16", "0");
        }
    }
    /// <summary>
    /// Tries up to 30 random points inside a sphere of the given radius around center.
    /// NavMesh.SamplePosition accepts the first point that has a NavMesh position within 1 unit. If
    /// all 30 tries fail, result is Vector3.zero and the method returns false.
    /// </summary>
    private bool FindNextPointOnNavMesh(Vector3 center, float range, out Vector3 result)
    {
        for (int i = 0; i < 30; i++)
        {
            Vector3 randomPoint = center + UnityEngine.Random.insideUnitSphere * range;
            NavMeshHit hit;
            if (NavMesh.SamplePosition(randomPoint, out hit, 1f, NavMesh.AllAreas))
            {
                result = hit.position;
                return true;
            }
        }
        result = Vector3.zero;
        return false;
    }
    /// <summary>
    /// Completes a death. It clears the siren and spider-web effects, resets movement speed to 1
    /// and marks the player for the prayer corner. If no corpse exists yet, it spawns the networked
    /// "Tot" prefab, moves the view and audio listener to the corpse's camera, broadcasts
    /// RPC_Tod(true) and starts DropAlles with the "choose a spot" value.
    /// </summary>
    public void WirklichSterben()
    {
        if (HeilCollider.enabled)
        {
            HeilCollider.enabled = false;
        }
        transform.GetComponent<movementplayer>().SireneSingt = false;
        transform.GetComponent<movementplayer>().speed = 1;
        if (SireneSingtVolume.weight != 0)
        {
            SireneSingtVolume.weight = 0;
        }

        // The first child of the siren volume object is hidden whether or not the volume weight
        // was already zero.
        SireneSingtVolume.transform.GetChild(0).gameObject.SetActive(false);


        if (transform.GetComponent<PhotonView>().IsMine)
        {
            StatsLogger.SaveStatsZahlen("StatNew_15", "0");
        }
        if (SpinnenNetzVolume.weight != 0)
        {
            SpinnenNetzVolume.weight = 0;
        }
        // Read by GebetsEckeEintragSchnell, which adds the player to the prayer corner and clears
        // the flag again.
        gestorbenGebetsEcke = true;
        GameObject.Find("PauseHUD").transform.GetComponent<SprachChatOptionen>().SprachchatTot(true);
        if (TotObjErstellt == false)
        {
            Debug.Log("TeleTest: BereitsTeleportiertTraumland: " + BereitsTeleportiertTraumland);
            // A player who dies while teleported to Traumland gets the corpse at the ghost's
            // PreTeleportPos_Spieler, with the PlayerSpawner's rotation, rather than at the
            // current position.
            if (BereitsTeleportiertTraumland == true)
            {

                GameObject PlayerSpawner = GameObject.Find("PlayerSpawner");

                Vector3 Spieler = Geist.transform.GetComponent<Geist>().PreTeleportPos_Spieler;
                // PhotonNetwork.Instantiate creates the corpse on every client. The prefab is
                // loaded under the name built from "EigenePreFabs" and "Tot", and the last
                // argument is the interest group 0.
                GameObject Tote = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Tot"), Spieler, PlayerSpawner.transform.rotation, 0);

                Tot = Tote;

                TotObjErstellt = true;
                Tote.transform.GetComponent<PhotonView>().TransferOwnership(PhotonNetwork.LocalPlayer);
                // The corpse learns which view ID and which Photon user ID belong to the dead
                // player, so its own code can link back to this character.
                Tote.transform.GetComponent<tot>().ToterSpielerIst(transform.GetComponent<PhotonView>().ViewID);
                Tote.transform.GetComponent<tot>().SpielerTotID = PhotonNetwork.LocalPlayer.UserId;

                // Tells the corpse that the player's position and the corpse's position differ
                // because of the Traumland branch; the else branch sets false because the corpse
                // is placed on the player.
                Tote.transform.GetComponent<tot>().MussZurLeicheTeleportiertWerden = true;
                Debug.Log("TeleTest: MussZurLeicheTeleportiertWerden wird gesetzt zu: true");
                // The corpse's first child camera and AudioListener are switched on here, and the
                // character's own ones are switched off below. That way exactly one camera renders
                // and one listener hears for the dead player.
                Tote.transform.GetChild(0).transform.GetComponent<Camera>().enabled = true;
                Tote.transform.GetChild(0).transform.GetComponent<AudioListener>().enabled = true;

                PV.RPC("RPC_Tod", RpcTarget.AllViaServer, true);

                Anim.SetBool("tot", true);
                Debug.Log("Spieler Animator: Tot true");

                transform.GetComponent<movementplayer>().enabled = false;
                transform.GetComponent<Klick>().enabled = false;
                transform.GetComponent<HoverTextSchrift>().enabled = false;
                // Child 1 holds the Mausblick look script, and its child 1 then child 0 holds the
                // character's camera and listener. The same path is used in Leben and Update, so
                // the hierarchy must keep this order.
                transform.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = false;
                transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Camera>().enabled = false;
                transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<AudioListener>().enabled = false;

                Vector3 DropZiel = new Vector3(666, 666, 666);
                StartCoroutine(DropAlles(DropZiel));
            }
            else
            {
                // Ordinary death: the corpse is spawned at the character's own position and
                // rotation. Then the same steps as in the Traumland branch run, apart from the
                // teleport flag on the corpse.
                GameObject Tote = PhotonNetwork.Instantiate(Path.Combine("EigenePreFabs", "Tot"), this.transform.position, this.transform.rotation, 0);
                Tote.transform.GetComponent<tot>().ToterSpielerIst(this.transform.GetComponent<PhotonView>().ViewID);
                Tote.transform.GetComponent<tot>().SpielerTotID = PhotonNetwork.LocalPlayer.UserId;

                Tote.transform.GetComponent<tot>().MussZurLeicheTeleportiertWerden = false;
                Debug.Log("TeleTest: MussZurLeicheTeleportiertWerden wird gesetzt zu: false");
                Tote.transform.GetChild(0).transform.GetComponent<Camera>().enabled = true;
                Tote.transform.GetChild(0).transform.GetComponent<AudioListener>().enabled = true;

                Tot = Tote;
                TotObjErstellt = true;
                Tote.transform.GetComponent<PhotonView>().TransferOwnership(PhotonNetwork.LocalPlayer);
                PV.RPC("RPC_Tod", RpcTarget.AllViaServer, true);

                Anim.SetBool("tot", true);
                Debug.Log("Spieler Animator: Tot true");

                transform.GetComponent<movementplayer>().enabled = false;
                transform.GetComponent<Klick>().enabled = false;
                transform.GetComponent<HoverTextSchrift>().enabled = false;
                transform.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = false;
                transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Camera>().enabled = false;
                transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<AudioListener>().enabled = false;

                Vector3 DropZiel = new Vector3(666, 666, 666);
                StartCoroutine(DropAlles(DropZiel));
            }
        }
    }
    /// <summary>
    /// Revives the local player. It restores voice chat, hides the healing countdown, turns off the
    /// healing trigger, re-enables collider, animation, input, look, camera and listener, and
    /// clears the death flags. It does not change gestorben or the CharacterController;
    /// RPC_Tod(false) handles those.
    /// </summary>
    public void Leben()
    {
        GameObject.Find("PauseHUD").transform.GetComponent<SprachChatOptionen>().SprachchatTot(false);
        if (heilbar == false)
        {
            heilbar = true;
        }
        if (HeilbarObj.activeSelf == true)
        {
            HeilbarObj.SetActive(false);
        }
        if (HeilCollider.enabled == true)
        {
            HeilCollider.enabled = false;
        }
        Gegenstände_Drop = false;
        if (SpielerCollider.enabled == false)
        {
            SpielerCollider.enabled = true;
        }
        // Clearing this lets the next death spawn a fresh corpse.
        TotObjErstellt = false;

        Anim.SetBool("tot", false);
        Debug.Log("Spieler Animator: Tot false");
        transform.GetComponent<SteuerungInventar>().enabled = true;
        transform.GetComponent<Klick>().enabled = true;
        transform.GetComponent<HoverTextSchrift>().enabled = true;
        transform.GetComponent<movementplayer>().enabled = true;
        transform.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = true;
        transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Camera>().enabled = true;
        transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<AudioListener>().enabled = true;
        TodEingeleitet = false;
    }

    /// <summary>
    /// On every client, true shows the healing countdown above this player and starts its timers,
    /// and false hides it.
    /// </summary>
    [PunRPC]
    public void RPC_EinblendenTotCountdown(bool BOOL)
    {
        if (BOOL == true)
        {
            HeilbarObj.SetActive(true);
            HeilbarObj.transform.GetComponent<ToterSpielerEinblendungSkript>().StartFunktionen();
        }
        else
        {
            HeilbarObj.SetActive(false);
        }
    }
    /// <summary>
    /// Starts dying when HP reaches zero. It stops interaction animations and shows the healing
    /// countdown on all clients, enables the healing trigger and empties the hands. It then plays
    /// the death pose with input disabled and lowers the ghost's aggro by a random amount through
    /// RPC_JagdbeendenTot. It does not spawn the corpse; WirklichSterben does that.
    /// </summary>
    public void Sterben()
    {
        PV.RPC("RPC_Trigger_Animation_Spieler", RpcTarget.AllViaServer, "Inter_Stop" );
        PV.RPC("RPC_EinblendenTotCountdown", RpcTarget.AllViaServer, true);
        TodEingeleitet = true;
        // The healing trigger is enabled only while a player is down, and Leben and
        // WirklichSterben switch it off again.
        if (HeilCollider.enabled == false)
        {
            HeilCollider.enabled = true;
        }
        // Skipped once a corpse exists, so a second call for the same death does not reset the
        // inventory or the ghost's aggro twice.
        if (TotObjErstellt == false)
        {
            // Selects slot 0, turns off all three flashlight modes locally and through
            // Soll_An_Funktion, and drops the arm IK weights to 0 so the arms leave their holding
            // pose. InventarInfoSenden then shares the emptied hand state.
            transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
            transform.GetComponent<SteuerungInventar>().Soll_An_Funktion("TL_Soll_An", false);
            transform.GetComponent<SteuerungInventar>().Soll_An_Funktion("TL_UV_Soll_An", false);
            transform.GetComponent<SteuerungInventar>().Soll_An_Funktion("TL_Links_Soll_An", false);
            transform.GetComponent<SteuerungInventar>().TL_AN = false;
            transform.GetComponent<SteuerungInventar>().TL_AN_UV = false;
            transform.GetComponent<SteuerungInventar>().TL_InHand_Links = false;
            transform.GetComponent<SteuerungInventar>().ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
            transform.GetComponent<SteuerungInventar>().ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
            transform.GetComponent<SteuerungInventar>().InventarInfoSenden();
            // Hides both the outside model and the first-person model of every item, so the downed
            // character holds nothing in anyone's view.
            transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Taschenlampe.SetActive(false);
            transform.GetComponent<SteuerungInventar>().TL_links.SetActive(false);
            transform.GetComponent<SteuerungInventar>().TL_links_aussen.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Flinte.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Flinte.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_EMF.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_EMF.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Salz.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Salz.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Kreide.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Kreide.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_BMelder.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_BMelder.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Thermo.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Thermo.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_FZ.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_FZ.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Benzin.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Benzin.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Schaufel.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Schaufel.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Katana.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Katana.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Exobuch.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Exobuch.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Radio.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Radio.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Weihwasser.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Weihwasser.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Messer.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Messer.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Alk.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Alk.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Teppich.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Teppich.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_Koffer.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_Koffer.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Außen_VideoCam.SetActive(false);
            transform.GetComponent<SteuerungInventar>().Ego_VideoCam.SetActive(false);

            if (BereitsTeleportiertTraumland == true)
            {
                // A player who is downed in Traumland is first teleported back to the spot saved
                // before the teleport, then put into the death pose there.
                transform.GetComponent<Teleport>().TeleportAusTraumland(Geist.transform.GetComponent<Geist>().PreTeleportPos_Spieler);
                transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
                transform.GetComponent<SteuerungInventar>().ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                transform.GetComponent<SteuerungInventar>().ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                Anim.SetBool("tot", true);
                Debug.Log("Spieler Animator: Tot true");

                transform.GetComponent<movementplayer>().enabled = false;
                transform.GetComponent<Klick>().enabled = false;
                transform.GetComponent<HoverTextSchrift>().enabled = false;
                transform.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = false;

                DropLocations.transform.GetComponent<DropLocation>().CheckDrops();
                Vector3 DropZiel;
                if (DropLocations.transform.GetComponent<DropLocation>().Drop_Ausgewählt != null)
                {
                    DropZiel = DropLocations.transform.GetComponent<DropLocation>().Drop_Ausgewählt.transform.position;
                }
                else
                    DropZiel = this.transform.position;

            }

            else
            {
                transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
                transform.GetComponent<SteuerungInventar>().ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                transform.GetComponent<SteuerungInventar>().ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                Anim.SetBool("tot", true);
                Debug.Log("Spieler Animator: Tot true");
                transform.GetComponent<movementplayer>().enabled = false;
                transform.GetComponent<Klick>().enabled = false;
                transform.GetComponent<HoverTextSchrift>().enabled = false;
                transform.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = false;

                DropLocations.transform.GetComponent<DropLocation>().CheckDrops();
                Vector3 DropZiel;
                if (DropLocations.transform.GetComponent<DropLocation>().Drop_Ausgewählt != null)
                {
                    DropZiel = DropLocations.transform.GetComponent<DropLocation>().Drop_Ausgewählt.transform.position;
                }
                else
                    DropZiel = this.transform.position;

            }
            // UnityEngine.Random.Range with integers excludes the upper bound, so the deduction is
            // 20 to 49, which RPC_JagdbeendenTot turns into an aggro level of 51 to 80.
            int abzuzug = Random.Range(20, 50);
            PV.RPC("RPC_JagdbeendenTot", RpcTarget.AllViaServer, abzuzug);
        }

    }

    public void TakeDamage(int DamageAmount, int WerHatDamageGemacht)
    {
        // The damage RPC goes via the server to all clients, so every copy subtracts the same
        // amount in the same order and the HP values stay equal.
        PV.RPC("RPC_TakeDamage", RpcTarget.AllViaServer, DamageAmount, WerHatDamageGemacht);
    }
    public void startwartedannTakeDamage(int DamageAmount, int WerHatDamageGemacht)
    {
        Debug.Log("Neue Attacke! Zusatz: hat Spieler angegriffen: " + Spielername);
        StartCoroutine(wartedannTakeDamage(DamageAmount, WerHatDamageGemacht));
    }
    /// <summary>
    /// Sends the damage only while a Geist-tagged object exists and is not Zerstört. The one-second
    /// wait comes after the send.
    /// </summary>
    public IEnumerator wartedannTakeDamage(int DamageAmount, int WerHatDamageGemacht)
    {
        Debug.Log("Neue Attacke! Zusatz: wartedannTakeDamage: " + Spielername);
        if (GameObject.FindGameObjectWithTag("Geist") != null && !GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Zerstört)
        {
            PV.RPC("RPC_TakeDamage", RpcTarget.AllViaServer,  DamageAmount,  WerHatDamageGemacht);
        }
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// The owner broadcasts its own HP so every other copy overwrites its value, bringing copies
    /// that drifted back in line.
    /// </summary>
    public void HP_Auslesen_Geist()
    {
        PV.RPC("RPC_HP_Auslesen_Geist", RpcTarget.AllViaServer, HP);
    }
    [PunRPC]
    public void RPC_HP_Auslesen_Geist(int HP_RPC)
    {
        HP = HP_RPC;
        Debug.Log("Spieler Leben: RPC_HP_Auslesen_Geist HP = HP_RPC (" + HP_RPC.ToString() + ")");
    }
    public void SetTrigger(string Trigger)
    {
        PV.RPC("RPC_SetTrigger", RpcTarget.AllViaServer, Trigger);
    }
    [PunRPC]
    public void RPC_SetTrigger(string Trigger)
    {
        // Without an Animator the trigger is ignored instead of throwing.
        if(Anim != null)
        Anim.SetTrigger(Trigger);
    }

    public void ArztAnwesendFkt(bool BOOL)
    {
        // Sends through this object's PhotonView on every call instead of the cached PV field.
        transform.GetComponent<PhotonView>().RPC("RPC_ArztAnwesend", RpcTarget.AllViaServer, BOOL);
    }

    [PunRPC]
    public void RPC_ArztAnwesend(bool BOOL)
    {
        // Every client updates the doctor flag on this player's healing display, and NachArztCheck
        // then applies it.
        HeilbarObj.transform.GetComponent<ToterSpielerEinblendungSkript>().ArztAnwesend = BOOL;
        HeilbarObj.transform.GetComponent<ToterSpielerEinblendungSkript>().NachArztCheck();
    }

    [PunRPC]
    public void RPC_SpielerBetrittRaum(string Raumname)
    {
        Raum = Raumname;
        // The Ego thermometer reads its Raum here, so it always measures the room its holder is
        // in.
        transform.GetComponent<SteuerungInventar>().Ego_Thermo.transform.GetComponent<ObjektFunktion>().Raum = Raumname;
    }

    public void SpielerBetrittRaum(string Raumname)
    {
        // Buffered, so players who join later also receive the last room this player entered.
        PV.RPC("RPC_SpielerBetrittRaum", RpcTarget.AllBufferedViaServer, (Raumname));
    }


    /// <summary>
    /// Runs on every client. Each copy plays the Hit trigger and subtracts the damage, and only the
    /// owner shows the camera hit effect and records the death stat. HP may go below zero here, and
    /// Update turns that into Sterben on the owner.
    /// </summary>
    [PunRPC]
    public void RPC_TakeDamage(int RPC_Damage,int WerHatDamageGemacht)
    {
        Debug.Log("Neue Attacke! Zusatz: RPC_TakeDamage: " + Spielername);
        if (Anim != null)
        {
            Anim.SetTrigger("Hit");
        }
        HP -= RPC_Damage;
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            Debug.Log("Neue Attacke! Zusatz: RPC_TakeDamage PhotonView isMine!: " + Spielername);
            AktiveKamera.transform.GetComponent<KameraEffekte>().TakeDMG();
            // An attacker ID of 0 records no stat. The ID 42 additionally sets mussWerWolfSpawnen
            // for DropAlles.
            if(HP <= 0 && WerHatDamageGemacht != 0)
            {
                StatsLogger.SaveStatsFrequent("StatNew_5", "-", WerHatDamageGemacht.ToString());
                if (WerHatDamageGemacht == 42)
                {
                    mussWerWolfSpawnen = true;
                }
            }
        }
    }
    public void Trigger_Animation_Spieler(string TriggerName)
    {
        PV.RPC("RPC_Trigger_Animation_Spieler", RpcTarget.AllViaServer ,TriggerName);
    }
    [PunRPC]
    public void RPC_Trigger_Animation_Spieler(string TriggerName)
    {
        // Each of the triggers Inter_1 to Inter_8 other than the requested one is reset, so a
        // trigger set earlier and not yet consumed cannot fire after the new one. "Inter_Stop" is
        // not in the list, so Sterben resets all eight and then sets it.
        if (TriggerName != "Inter_1")
        {
            Anim.ResetTrigger("Inter_1");
        }
        if (TriggerName != "Inter_2")
        {
            Anim.ResetTrigger("Inter_2");
        }
        if (TriggerName != "Inter_3")
        {
            Anim.ResetTrigger("Inter_3");
        }
        if (TriggerName != "Inter_4")
        {
            Anim.ResetTrigger("Inter_4");
        }
        if (TriggerName != "Inter_5")
        {
            Anim.ResetTrigger("Inter_5");
        }
        if (TriggerName != "Inter_6")
        {
            Anim.ResetTrigger("Inter_6");
        }
        if (TriggerName != "Inter_7")
        {
            Anim.ResetTrigger("Inter_7");
        }
        if (TriggerName != "Inter_8")
        {
            Anim.ResetTrigger("Inter_8");
        }
        // An empty name only resets the eight triggers and sets none.
        if (TriggerName != "")
        {
            Anim.SetTrigger(TriggerName);
        }
    }
    /// <summary>
    /// Runs on every client. It plays one recorded phrase from the Exo or ghost-box list for this
    /// player's voice, waits for the clip's length, and then only the owner passes the text to
    /// recognition. If a voice is already playing the call does nothing. If both GB and Exo are
    /// true, two clips play and the wait uses the ghost-box clip's length.
    /// </summary>
    public IEnumerator RadialStimmeFktWarten(string Gesprochenes, bool GB, bool Exo, int GesprochenesAudio)
    {
        Debug.Log("Radial Stimme: RadialStimmeFktWarten: " + Gesprochenes + ", " + GesprochenesAudio);
        if (RadialStimme.isPlaying == false)
        {
            float AudioLength = 0;
            if (Exo)
            {
                // Geschlecht 666 and 777 select the Renmero and Fensabex lists. Any other value
                // falls back to Geschlecht_Wirklich, where 0 picks the _W lists and 1 the _M
                // lists. With another value no clip plays, AudioLength stays 0 and recognition
                // follows at once.
                if (transform.GetComponent<movementplayer>().Geschlecht != 666 && transform.GetComponent<movementplayer>().Geschlecht != 777)
                {
                    if (transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 0)
                    {
                        // GesprochenesAudio indexes the list directly, so it must be within the
                        // list's range.
                        RadialStimme.PlayOneShot(RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_W[(GesprochenesAudio)]);
                        AudioLength = RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_W[(GesprochenesAudio)].length;
                    }
                    if (transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 1)
                    {
                        RadialStimme.PlayOneShot(RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_M[(GesprochenesAudio)]);
                        AudioLength = RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_M[(GesprochenesAudio)].length;
                    }
                }
                else
                {
                    if (transform.GetComponent<movementplayer>().Geschlecht == 666)
                    {
                        RadialStimme.PlayOneShot(RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_Renmero[(GesprochenesAudio)]);
                        AudioLength = RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_Renmero[(GesprochenesAudio)].length;
                    }
                    if (transform.GetComponent<movementplayer>().Geschlecht == 777)
                    {
                        RadialStimme.PlayOneShot(RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_Fensabex[(GesprochenesAudio)]);
                        AudioLength = RadialExo.transform.GetComponent<StimmerkennungRadial>().ListeExo_Fensabex[(GesprochenesAudio)].length;
                    }
                }
            }
            if (GB)
            {
                if (transform.GetComponent<movementplayer>().Geschlecht != 666 && transform.GetComponent<movementplayer>().Geschlecht != 777)
                {
                    if (transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 0)
                    {
                        RadialStimme.PlayOneShot(RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_W[(GesprochenesAudio)]);
                        AudioLength = RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_W[(GesprochenesAudio)].length;
                    }
                    

                    if (transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 1)
                    {
                        RadialStimme.PlayOneShot(RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_M[(GesprochenesAudio)]);
                        AudioLength = RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_M[(GesprochenesAudio)].length;
                    }
                }
                else
                {
                    if (transform.GetComponent<movementplayer>().Geschlecht == 666)
                    {
                        RadialStimme.PlayOneShot(RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_Renmero[(GesprochenesAudio)]);
                        AudioLength = RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_Renmero[(GesprochenesAudio)].length;
                    }
                    if (transform.GetComponent<movementplayer>().Geschlecht == 777)
                    {
                        RadialStimme.PlayOneShot(RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_Fensabex[(GesprochenesAudio)]);
                        AudioLength = RadialGB.transform.GetComponent<StimmerkennungRadial>().ListeGB_Fensabex[(GesprochenesAudio)].length;
                    }
                }

                
            }

            yield return new WaitForSeconds(AudioLength);
            // Only the owner runs recognition, so a phrase heard on all clients triggers it once.
            if (PV.IsMine)
                RadialStimmeFktEnde(Gesprochenes, GB, Exo, GesprochenesAudio);
        }
        yield return null;
    }
    /// <summary>
    /// Passes the spoken text to the Exo recognizer, the ghost-box recognizer, or both, depending
    /// on the flags.
    /// </summary>
    public void RadialStimmeFktEnde(string Gesprochenes, bool GB, bool Exo, int GesprochenesAudio)
    {
        Debug.Log("Radial Stimme: RadialStimmeFktEnde: " + Gesprochenes + ", " + GesprochenesAudio);
        if (Exo)
        {
            GesprochenObjekt_Exo.transform.GetComponent<Stimmerkennung>().StimmerkennungExo(Gesprochenes);
        }
        if (GB)
        {
            GesprochenObjekt_GB.transform.GetComponent<StimmerkennungLvL>().StimmerkennungGhostbox(Gesprochenes);
        }
    }
    public void RadialStimmeFkt(string Gesprochenes, bool GB, bool Exo, int GesprochenesAudio)
    {
        Debug.Log("Radial Stimme: Start RadialStimmeFkt: " + Gesprochenes + ", " + GesprochenesAudio);
        // This check only reads the local AudioSource; RadialStimmeFktWarten checks again on each
        // client.
        if (RadialStimme.isPlaying == false)
        {
            PV.RPC("RPC_RadialStimmeFkt", RpcTarget.AllViaServer, Gesprochenes, GB, Exo, GesprochenesAudio);
        }
    }

    [PunRPC]
    public void RPC_RadialStimmeFkt(string Gesprochenes, bool GB, bool Exo, int GesprochenesAudio)
    {
        Debug.Log("Radial Stimme: RPC_RadialStimmeFkt: " + Gesprochenes + ", " + GesprochenesAudio);
        // The recognizer objects are found by name on first use on each client, because the RPC
        // may arrive before any other code has set them.
        if (GesprochenObjekt_Exo == null)
        {
            GesprochenObjekt_Exo = GameObject.Find("StimmerkennungExo");

        }
        if (GesprochenObjekt_GB == null)
        {
            GesprochenObjekt_GB = GameObject.Find("StimmerkennungLVL");
        }
        StartCoroutine(RadialStimmeFktWarten(Gesprochenes, GB, Exo, GesprochenesAudio));
    }

    /// <summary>
    /// Switches dead or alive on every client. The fall guard and the CharacterController are set
    /// to the opposite of the flag, the collider comes back on revival, and the animator's "tot"
    /// bool follows the flag. On death only the master client asks the ghost to recount the players
    /// in the house, so the recount happens once.
    /// </summary>
    [PunRPC]
    void RPC_Tod(bool totbool)
    {
        gestorben = totbool;
        transform.GetComponent<MicInput>().SpielerTot = totbool;
        if (FallSchutz.gameObject.activeSelf == totbool)
        {
            FallSchutz.gameObject.SetActive(!totbool);
        }
        if (transform.GetComponent<CharacterController>().enabled == totbool)
        {
            transform.GetComponent<CharacterController>().enabled = !totbool;
        }
        if (!totbool)
        {
            SpielerCollider.enabled = true;
        }
        else
        {
            if (PhotonNetwork.IsMasterClient)
            {
                GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().SpielerImHausNachguckenFnkt();
            }
        }
        Anim.SetBool("tot", totbool);
        Debug.Log("Spieler Animator: Tot " + totbool);
    }

    [PunRPC]
    void RPC_LayerNummerSenden(int LayerNummerRPC)
    {

        // Stores the layer number chosen by the owner in AusblendenMP on every copy; it is
        // buffered there so late joiners get it too.
        LayerNummer = LayerNummerRPC;
    }
    /// <summary>
    /// Every client sets the name and nameplate. For each Player-tagged object whose name differs,
    /// a coroutine is started that adds the new name to the join overlay. With three other players
    /// three coroutines start, and the Contains check in WarteDannNameEinblendung keeps the name
    /// from being added more than once.
    /// </summary>
    [PunRPC]
    public void RPC_NamenAnpassen(string NameDesSpielers)
    {
        Spielername = NameDesSpielers;
        NamensSchild.text = NameDesSpielers;
        GameObject[] SerachedSpieler = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject item in SerachedSpieler)
        {
            if (item.transform.GetComponent<Spieler>().Spielername != Spielername)
            {
                StartCoroutine(item.transform.GetComponent<Spieler>().WarteDannNameEinblendung(NameDesSpielers));
            }
        }
    }

    /// <summary>
    /// Only the owner renames. An empty argument means the saved "SpielerName" is used. When that
    /// is missing ("NoName") or empty, the Steam persona name is used and saved. The result is
    /// broadcast buffered, so players who join later see it too.
    /// </summary>
    public void NamenAnpassen(string NeuerName)
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            if (NeuerName == "")
            {


                if (DataToSave.Load("SpielerName", "NoName") == "NoName" || DataToSave.Load("SpielerName", "NoName") == "")
                {
                    Spielername = Steamworks.SteamFriends.GetPersonaName();
                    DataToSave.Save("SpielerName", Spielername);
                }
                else
                {
                    Spielername = DataToSave.Load("SpielerName", "NoName");
                }
                // An empty persona name is not broadcast, and the nameplate keeps its old text.
                if (Spielername != "")
                {
                    PV.RPC("RPC_NamenAnpassen", RpcTarget.AllBufferedViaServer, Spielername);
                }
            }
            else
            {
                Spielername = NeuerName;

                DataToSave.Save("SpielerName", Spielername);

                PV.RPC("RPC_NamenAnpassen", RpcTarget.AllBufferedViaServer, Spielername);
            }
        }
    }

    /// <summary>
    /// After two seconds the name is added to the join overlay's waiting list, if the overlay
    /// exists and the name is not already listed.
    /// </summary>
    public IEnumerator WarteDannNameEinblendung(string SpielerN)
    {
        yield return new WaitForSeconds(2f);
        if(GameObject.Find("JoinOverlayObj") && !GameObject.Find("JoinOverlayObj").transform.GetComponent<JoinOverlay>().Warteliste.Contains(SpielerN))
        {
            GameObject.Find("JoinOverlayObj").transform.GetComponent<JoinOverlay>().Warteliste.Add(SpielerN);
        }
    }

    /// <summary>
    /// Applies outfit and gender on every client. OutfitNummer 1 to 24 sets exactly the matching
    /// one of the 26 flags, e.g. 3 sets the third. 666 sets the 25th and 777 the 26th. Any other
    /// value leaves the clothing unchanged.
    /// </summary>
    [PunRPC]
    public void RPC_OutfitAnpassen(int OutfitNummer, int Geschlecht)
    {
        transform.GetComponent<movementplayer>().Geschlecht = Geschlecht;
        transform.GetComponent<Steuerrung>().OutfitNummer = OutfitNummer;
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 1)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 2)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 3)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 4)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 5)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 6)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 7)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 8)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 9)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 10)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 11)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 12)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 13)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 14)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 15)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 16)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 17)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 18)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 19)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 20)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 21)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 22)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 23)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 24)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 666)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false);
        }
        if (transform.GetComponent<Steuerrung>().OutfitNummer == 777)
        {
            transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true);
        }
    }
    public void OutfitAnpassen()
    {
        if (PV.IsMine)
        {
            // Buffered with the owner's current values, so players who join later also dress this
            // character correctly.
            PV.RPC("RPC_OutfitAnpassen", RpcTarget.AllBufferedViaServer, transform.GetComponent<Steuerrung>().OutfitNummer, transform.GetComponent<movementplayer>().Geschlecht);
        }
    }
    /// <summary>
    /// The owner raises the saved counter for the current ghost type: by 2 for most types and by 1
    /// for Wendigo. The limit is checked before adding, so 29 becomes 31 and only values below 30
    /// grow. int.Parse throws if the saved text is not a number.
    /// </summary>
    public void ExperteFeuerzeug()
    {
        if (PV.IsMine)
        {
            Geist = GameObject.FindGameObjectWithTag("Geist").gameObject;
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Geist" && int.Parse(DataToSave.Load("Experte_Geist","0")) < 30)
            {
                int NeueExperteGeist = int.Parse(DataToSave.Load("Experte_Geist","0"));
                DataToSave.Save("Experte_Geist", (NeueExperteGeist + 2).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Poltergeist" && int.Parse(DataToSave.Load("Experte_Poltergeist","0")) < 30)
            {
                int NeueExperteGeist = int.Parse(DataToSave.Load("Experte_Poltergeist","0"));
                DataToSave.Save("Experte_Poltergeist", (NeueExperteGeist + 2).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wiedergänger" && int.Parse(DataToSave.Load("Experte_Wiedergaenger","0")) < 30)
            {
                int NeueExperteGeist = int.Parse(DataToSave.Load("Experte_Wiedergaenger","0"));
                DataToSave.Save("Experte_Wiedergaenger", (NeueExperteGeist + 2).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Buruburu" && int.Parse(DataToSave.Load("Experte_Buruburu","0")) < 30)
            {
                int NeueExperteGeist = int.Parse(DataToSave.Load("Experte_Buruburu","0"));
                DataToSave.Save("Experte_Buruburu", (NeueExperteGeist + 2).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Phantom" && int.Parse(DataToSave.Load("Experte_Phantom","0")) < 30)
            {
                int NeueExperteGeist = int.Parse(DataToSave.Load("Experte_Phantom","0"));
                DataToSave.Save("Experte_Phantom", (NeueExperteGeist + 2).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wendigo" && int.Parse(DataToSave.Load("Experte_Wendigo","0")) < 30)
            {
                int NeueExperteGeist = int.Parse(DataToSave.Load("Experte_Wendigo","0"));
                DataToSave.Save("Experte_Wendigo", (NeueExperteGeist + 1).ToString());
            }
        }
    }
    /// <summary>
    /// The owner picks a render layer from the number of players present and moves its whole
    /// hierarchy onto that layer, inactive objects included. It then sets the camera's culling mask
    /// and moves the inventory to the layer six higher. For example, as the third player it gets
    /// LayerNummer 22, its inventory gets 28, and the mask for 22 applies.
    /// </summary>
    public void AusblendenMP()
    {
        if (PV.IsMine)
        {
            AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
            Spielerzahl = (AlleSpieler.Length);
            // The count includes this object, so the first player alone gets 20 and a sixth gets
            // 25.
            LayerNummer = 19 + Spielerzahl;
            // Buffered, so players who join later also get this player's layer.
            PV.RPC("RPC_LayerNummerSenden", RpcTarget.AllBufferedViaServer, LayerNummer);

            Spieler1 = (LayerMask.GetMask("Spieler1"));
            Spieler2 = (LayerMask.GetMask("Spieler2"));
            Spieler3 = (LayerMask.GetMask("Spieler3"));
            Spieler4 = (LayerMask.GetMask("Spieler4"));
            Spieler5 = (LayerMask.GetMask("Spieler5"));
            Spieler6 = (LayerMask.GetMask("Spieler6"));
            EigenerCharacter = gameObject.transform.GetChild(0).gameObject;
            Unsichtbar = true;

            Transform[] children = GetComponentsInChildren<Transform>(true);
            foreach (Transform child in children)
            {
                child.gameObject.layer = LayerNummer;

            }
            // Each layer value has its own fixed culling mask, which makes every player's camera
            // exclude a different set of layers.
            if (LayerNummer == 20)
            {
                Cam.cullingMask = 132399999;
                AktiveKamera = Kamera;
                children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 21)
            {
                Cam.cullingMask = 198460287;
                AktiveKamera = Kamera;
                children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 22)
            {
                Cam.cullingMask = 330580863;
                AktiveKamera = Kamera;
                children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 23)
            {
                Cam.cullingMask = 594822015;
                AktiveKamera = Kamera;
                children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 24)
            {
                Cam.cullingMask = 1123304319;
                AktiveKamera = Kamera;
                children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 25)
            {
                Cam.cullingMask = -2114698369;
                AktiveKamera = Kamera;
                children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
        }
    }

    /// <summary>
    /// Restores the normal culling mask for the current LayerNummer and moves the inventory back to
    /// LayerNummer + 6. Unlike AusblendenMP, it does not recount players or move the character's
    /// other children.
    /// </summary>
    public void AusblendenMP_NachAlk()
    {
        if (PV.IsMine)
        {
            if (LayerNummer == 20)
            {
                Cam.cullingMask = 132399999;
                AktiveKamera = Kamera;
                Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 21)
            {
                Cam.cullingMask = 198460287;
                AktiveKamera = Kamera;
                Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 22)
            {
                Cam.cullingMask = 330580863;
                AktiveKamera = Kamera;
                Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 23)
            {
                Cam.cullingMask = 594822015;
                AktiveKamera = Kamera;
                Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 24)
            {
                Cam.cullingMask = 1123304319;
                AktiveKamera = Kamera;
                Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
            if (LayerNummer == 25)
            {
                Cam.cullingMask = -2114698369;
                AktiveKamera = Kamera;
                Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in children)
                {
                    child.gameObject.layer = LayerNummer + 6;

                }
            }
        }
    }

    /// <summary>
    /// Same as AusblendenMP_NachAlk but with masks that are each exactly 32768 larger, for example
    /// 132432767 against 132399999. So each mask adds one layer bit to the normal view. It runs
    /// without an owner check.
    /// </summary>
    public void GeistSehenDurchAlk()
    {
                    if (LayerNummer == 20)
                    {
                        Cam.cullingMask = 132432767;
                        AktiveKamera = Kamera;
                        Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                        foreach (Transform child in children)
                        {
                            child.gameObject.layer = LayerNummer + 6;

                        }
                    }
                    if (LayerNummer == 21)
                    {
                        Cam.cullingMask = 198493055;
                        AktiveKamera = Kamera;
                        Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                        foreach (Transform child in children)
                        {
                            child.gameObject.layer = LayerNummer + 6;

                        }
                    }
                    if (LayerNummer == 22)
                    {
                        Cam.cullingMask = 330613631;
                        AktiveKamera = Kamera;
                        Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                        foreach (Transform child in children)
                        {
                            child.gameObject.layer = LayerNummer + 6;

                        }
                    }
                    if (LayerNummer == 23)
                    {
                        Cam.cullingMask = 594854783;
                        AktiveKamera = Kamera;
                        Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                        foreach (Transform child in children)
                        {
                            child.gameObject.layer = LayerNummer + 6;

                        }
                    }
                    if (LayerNummer == 24)
                    {
                        Cam.cullingMask = 1123337087;
                        AktiveKamera = Kamera;
                        Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                        foreach (Transform child in children)
                        {
                            child.gameObject.layer = LayerNummer + 6;

                        }
                    }
                    if (LayerNummer == 25)
                    {
                        Cam.cullingMask = -2114665601;
                        AktiveKamera = Kamera;
                        Transform[] children = Inventar.GetComponentsInChildren<Transform>(true);
                        foreach (Transform child in children)
                        {
                            child.gameObject.layer = LayerNummer + 6;

                        }
                    }
    }
    /// <summary>
    /// Outside the menu and loading scenes it runs three hallucination rounds. Each round checks
    /// that Angst is still at least 100 and the menu is closed, then shows Einbildungen' first
    /// child for 0.3, 2 and 5 seconds, with 30 seconds after each showing. A full run lasts about
    /// 97 seconds and then clears EinbildungenGestartet so Update can start another.
    /// </summary>
    public IEnumerator EinbildungenStarten()
    {
            if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                if (Einbildungen == null)
                {
                    Einbildungen = GameObject.Find("Einbildungen");
                }
                if (Einbildungen != null)
                {
                    // With the menu open the hallucination is hidden and the fear flag on movement
                    // is cleared instead of shown.
                    if (Angst >= 100)
                    {
                        if(transform.GetComponent<Steuerrung>().MenüOffen == false)
                        {
                            transform.GetComponent<movementplayer>().HatZuVielAngst = true;
                            Einbildungen.transform.GetChild(0).gameObject.SetActive(true);
                        }
                        else
                        {
                            transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                            Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        yield return null;
                        StopCoroutine(EinbildungenStarten());
                    }
                    yield return new WaitForSeconds(0.3f);
                    Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                                yield return new WaitForSeconds(30f);
                    if (Angst >= 100)
                    {
                        if(transform.GetComponent<Steuerrung>().MenüOffen == false)
                        {
                            transform.GetComponent<movementplayer>().HatZuVielAngst = true;
                            Einbildungen.transform.GetChild(0).gameObject.SetActive(true);
                        }
                        else
                        {
                            transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                            Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        yield return null;
                        StopCoroutine(EinbildungenStarten());
                    }
                    yield return new WaitForSeconds(2f);
                    transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                        Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                    yield return new WaitForSeconds(30f);
                    if (Angst >= 100)
                    {
                        if(transform.GetComponent<Steuerrung>().MenüOffen == false)
                        {
                            transform.GetComponent<movementplayer>().HatZuVielAngst = true;
                            Einbildungen.transform.GetChild(0).gameObject.SetActive(true);
                        }
                        else
                        {
                            transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                            Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        yield return null;
                        StopCoroutine(EinbildungenStarten());
                    }
                    yield return new WaitForSeconds(5f);
                    Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                                yield return new WaitForSeconds(30f);
                }
            }
            else
            {
                yield return null;
            }
        yield return new WaitForEndOfFrame();
        EinbildungenGestartet = false;
        transform.GetComponent<movementplayer>().HatZuVielAngst = false;
    }
    /// <summary>
    /// Ends the hallucinations with a last flash. The child is hidden, shown again after 0.3
    /// seconds for one second if the menu is closed, and hidden again.
    /// </summary>
    public IEnumerator EinbildungenBeenden()
    {
        if(SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
        {
            StopCoroutine(EinbildungenStarten());
            if (Einbildungen == null)
            {
                Einbildungen = GameObject.Find("Einbildungen");
            }
            if(Einbildungen != null)
            {
                Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                yield return new WaitForSeconds(0.3f);
                if (!transform.GetComponent<Steuerrung>().MenüOffen)
                {
                    Einbildungen.transform.GetChild(0).gameObject.SetActive(true);
                }
                else
                {
                    Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
                }
                yield return new WaitForSeconds(1f);
                Einbildungen.transform.GetChild(0).gameObject.SetActive(false);
            }
            

        }
        else
        {
            yield return null;
        }
        yield return new WaitForEndOfFrame();
    }
    /// <summary>
    /// Adds fear only inside a named room, not outside or with no room. Role 6 resets fear to 0
    /// instead. Otherwise the gain is multiplied by AngstbonusMulti and applied only while Angst is
    /// below 100.
    /// </summary>
    public void SpielerKriegtAngst(float AngstDazu)
    {
        if(Raum != "Draußen" && Raum != "")
        {
        if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6)
        {
            Angst = 0;
        }
        else
        {
            if (Angst < 100)
            {
                Angst = Angst + (AngstDazu * AngstbonusMulti);
            }
        }
        }
    }
    /// <summary>
    /// Waits 0.1 seconds and, if no active camera is set, takes child 1 for layer 20 up to child 6
    /// for layer 25.
    /// </summary>
    IEnumerator AktiveCamFinden()
    {
        yield return new WaitForSeconds(0.1f);
        
        
        if(AktiveKamera == null)
        {
            if(LayerNummer == 20)
                AktiveKamera = transform.GetChild(1).gameObject;
            
            if(LayerNummer == 21)
                AktiveKamera = transform.GetChild(2).gameObject;
            
            if(LayerNummer == 22)
                AktiveKamera = transform.GetChild(3).gameObject;
            
            if(LayerNummer == 23)
                AktiveKamera = transform.GetChild(4).gameObject;
            
            if(LayerNummer == 24)
                AktiveKamera = transform.GetChild(5).gameObject;
            
            if(LayerNummer == 25)
                AktiveKamera = transform.GetChild(6).gameObject;
        }
    }
    void Awake()
    {
        // Cam is set here as well as in Start, so it is available to code that runs before Start.
        Cam = Kamera.transform.GetComponent<Camera>();
    }

    /// <summary>
    /// Three seconds after Start, DataToSave writes a backup of the save file.
    /// </summary>
    public IEnumerator WarteDannSaveGameBackup()
    {
        yield return new WaitForSeconds(3f);
        DataToSave.BackupSaveFile();
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// Sets up the character once. It resets stats once per save file, keeps the object across
    /// scene loads, fills HP, picks the render layer and starting money, and registers the camera
    /// with the shared render system. On the owning client it also loads the name and hands this
    /// object to the Exo recognizer.
    /// </summary>
    void Start()
    {
        // The marker "5" is saved after the stats are deleted, so later starts with the same save
        // skip the reset.
        if(DataToSave.Load("StatNew_Reset", "0") != "5")
        {
            DataToSave.Save("StatNew_Reset", "5");
            StatsLogger.DeleteStats();
        }
        Cam = Kamera.transform.GetComponent<Camera>();
        PlayerSpawn = GameObject.Find("PlayerSpawner");

        // The player object survives scene loads, which is why OnEnable and the spawn coroutines
        // move it to the new scene's spawn.
        DontDestroyOnLoad(gameObject);
        StartCoroutine(TeleportZumSpawnSpieler());
        HP = HP_Max;
        heilbar = true;
        if (SpinnenNetzVolume.weight != 0)
        {
            SpinnenNetzVolume.weight = 0;
        }
        // PV must be set before AusblendenMP, which reads PV.IsMine.
        PV = GetComponent<PhotonView>();
        // Child 1, which holds the look script and camera, is switched on before AusblendenMP
        // moves the hierarchy onto its layer.
        transform.transform.GetChild(1).gameObject.SetActive(true);
        AusblendenMP();
        LayerAngepasst = true;
        PhotonNetzwerk = GameObject.Find("PhotonNetzwerk");
        // Money loaded by the room controller wins when it is positive. Otherwise a balance of
        // exactly 0 starts at 700, and any other balance is kept.
        if(GameObject.Find("RoomController").transform.GetComponent<PhotonRoom>().Lade_Geld >0 )
        {
            if(Kontostand != GameObject.Find("RoomController").transform.GetComponent<PhotonRoom>().Lade_Geld)
                Kontostand = GameObject.Find("RoomController").transform.GetComponent<PhotonRoom>().Lade_Geld;
        }
        else if(Kontostand == 0)
        {
            Kontostand = 700;
        }
        GameObject.Find("Levelauswahl").transform.GetComponent<ZeitungLevelAuswahl>().SpracheGewähltFK();
        GameObject.Find("AlleSpielerCams").transform.GetComponent<AddToAdvancedRenderSystem>().AlleKameras.Add(Kamera.transform.GetComponent<Camera>());

        if (this.transform.GetComponent<PhotonView>().IsMine)
        {
            NamenAnpassen("");
        }
        if (this.transform.GetComponent<PhotonView>().IsMine && GameObject.Find("JoinOverlayObj"))
        {
            GameObject.Find("JoinOverlayObj").transform.GetComponent<JoinOverlay>().LokalName = Spielername;
        }
        // Runs on every copy, but OutfitAnpassen sends only on the owner.
        OutfitAnpassen();
        GameObject.Find("Autofarbe").transform.GetComponent<AutoFarbe>().HostFarbeAnwenden();
        if (this.transform.GetComponent<PhotonView>().IsMine)
        {
            GameObject.Find("StimmerkennungExo").transform.GetComponent<Stimmerkennung>().Spieler = this.gameObject;
        }
        

        StartCoroutine(WarteDannSaveGameBackup());
    }

    /// <summary>
    /// Applies a role ability and shows the role banner. Role 2 only starts the AudioSource on the
    /// ghost's sixth child, locally and outside the menu and loading scenes. Other roles go to all
    /// clients through RPC_Rollen_Buff_Anwenden. The banner colour index is 0 for role 1, 2 for
    /// role 2, 1 for role 6 and 0 for anything else.
    /// </summary>
    public void Rollen_Buff_Anwenden (int Rollen_INT, string Actor, string Passiver)
    {
        

        if (Rollen_INT == 2)
        {
            if(SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                GameObject.Find("Geist").transform.GetChild(5).transform.GetComponent<AudioSource>().Play();
                GameObject.Find("Geist").transform.GetChild(5).transform.GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Rollen_Buff_Anwenden", RpcTarget.AllViaServer, Rollen_INT);
        }
        if(RollenEinblendungObj == null)
        {
            RollenEinblendungObj = GameObject.Find("RollenEinblendungen");
        }

        int FarbeZahl = 0;
        if(Rollen_INT == 1)
        {
            FarbeZahl = 0;
        }
        if(Rollen_INT == 2)
        {
            FarbeZahl = 2;
        }
        if(Rollen_INT == 6)
        {
            FarbeZahl = 1;
        }

        RollenEinblendungObj.transform.GetComponent<RollenEinblendungen>().Trigger_RolleTextEinblenden(FarbeZahl, Actor, Passiver, "");
    }
    [PunRPC]
    public void RPC_Rollen_Buff_Anwenden(int Rollen_INT)
    {
        // Role 1 refills HP to HP_Max on every client, and only the owner records the stat. Role 6
        // resets fear to 0.
        if (Rollen_INT == 1)
        {
            HP = HP_Max;//Arzt
            if(transform.GetComponent<PhotonView>().IsMine)
            {
                StatsLogger.SaveStatsZahlen("StatNew_14", "0");
            }
            Debug.Log("Spieler Leben: RPC_Rollen_Buff_Anwenden Arzt");
        }
        if (Rollen_INT == 6)
        {
            Angst = 0; //Medium
        }
    }

    public void SpeedSync(float SpeedFl)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_SpeedSync", RpcTarget.AllViaServer, SpeedFl);
    }
    [PunRPC]
    public void RPC_SpeedSync(float SpeedFl)
    {
        PlayerSpeed = SpeedFl;
    }

    /// <summary>
    /// Sets maximum HP and fear multiplier per role: 150 for roles 3 and 5, 100 for the others, and
    /// a multiplier of 0 only for role 6. An unknown role keeps the previous values. Afterwards
    /// every bunker room with an owner refreshes its pinboard role.
    /// </summary>
    public void RollenAnpassung_Spieler(int Rollen_INT)
    {
        if (Rollen_INT == 0)
        {//Keine Rolle
            HP_Max = 100;
            AngstbonusMulti = 1f;
        }
        if (Rollen_INT == 1)
        {//Arzt
            HP_Max = 100;
            AngstbonusMulti = 1f;
        }
        if (Rollen_INT == 2)
        {//Exorzist
            HP_Max = 100;
            AngstbonusMulti = 1f;
        }
        if (Rollen_INT == 3)
        {//Hausbesitzer
            HP_Max = 150;
            AngstbonusMulti = 1f;
        }
        if (Rollen_INT == 4)
        {//Hellseher
            HP_Max = 100;
            AngstbonusMulti = 1f;
        }
        if (Rollen_INT == 5)
        {//Pfarrer
            HP_Max = 150;
            AngstbonusMulti = 1f;
        }
        if (Rollen_INT == 6)
        {//Medium
            HP_Max = 100;
            AngstbonusMulti = 0f;
        }

        if(GameObject.FindGameObjectWithTag("Bunkerraum") != null)
        {
            GameObject[] RäumeTags = GameObject.FindGameObjectsWithTag("Bunkerraum");
            foreach (GameObject item in RäumeTags)
            {
                if (item.transform.GetComponent<BunkerRaum>().Besitzer != null)
                {
                    item.transform.GetComponent<BunkerRaum>().PinnwandObj.transform.GetComponent<PinnwandStats>().UpdateNurPinnwandRolle();
                }
            }
        }
    }

    private IEnumerator TeleportZumSpawnSpielerTP()
    {
        // Moves straight to the PlayerSpawnTP object; the five-second wait after it only keeps the
        // coroutine running.
        transform.position = GameObject.Find("PlayerSpawnTP").transform.position;
        yield return new WaitForSeconds(5f);

    }
    private IEnumerator SzenenWechsel()
    {
        yield return new WaitForSeconds(5f);

    }


    /// <summary>
    /// Arrives on every client's copy of this object. Only the client that owns this view, and only
    /// when the ID matches this view, leaves the lobby through the pause menu.
    /// </summary>
    [PunRPC]
    public void RPC_LeaveLobby_Kick_Remote(int PlayerToBeKicked_ViewID)
    {
        if(PV.ViewID == PlayerToBeKicked_ViewID)
        {
            if(PV.IsMine)
            {
                GameObject.Find("PauseHUD").transform.GetComponent<Pause>().LeaveLobbyPause();
            }
        }
    }

    public void AlleVerlassenPause()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_AlleVerlassenPause", RpcTarget.AllViaServer);
    }

    [PunRPC]
    public void RPC_AlleVerlassenPause()
    {
        // Every client that is online goes offline through the lobby controller; offline mode
        // skips it.
        if (!PhotonNetwork.OfflineMode)
        {
            GameObject Netzwerk = GameObject.Find("PhotonNetzwerk");

            Netzwerk.transform.GetComponent<PhotonLobby>().OfflineGehen();
        }
    }

    public void LeaveLobby_Kick_Remote(int PlayerToBeKicked_ViewID)
    {
        PV.RPC("RPC_LeaveLobby_Kick_Remote", RpcTarget.AllViaServer, (PlayerToBeKicked_ViewID));
    }

    public static void TestButton()
    {
    }

    /// <summary>
    /// Five seconds later this player's outfit and name are added to the prayer corner if it
    /// exists; if not, only a log line is written.
    /// </summary>
    public IEnumerator GebetsEckeEintrag()
    {
        Debug.Log("Gebetsecke: Suche nach Gebetsecke in 5 Sekunden... ");
        yield return new WaitForSeconds(5);
        Debug.Log("Gebetsecke: Suche nach Gebetsecke... ");
        if (GameObject.Find("GebetseckeFotos") != null)
        {
            Debug.Log("Gebetsecke: Gebetsecke wurde gefunden. Spieler " + Spielername + " wurde zur Gebetsecke eingefügt!");
            GameObject.Find("GebetseckeFotos").transform.GetComponent<BunkerGebetsEcke>().AddDeadPlayerToGebetsecke(transform.GetComponent<Steuerrung>().OutfitNummer, Spielername);
        }
        else
        {
            Debug.Log("Gebetsecke: Gebetsecke wurde nicht gefunden. Starte neue Suche.");
        }
        yield return null;
    }

    public void GebetsEckeEintragSchnell()
    {
        // Unlike GebetsEckeEintrag, this call does not wait and throws if the prayer corner object
        // is missing.
        GameObject.Find("GebetseckeFotos").transform.GetComponent<BunkerGebetsEcke>().AddDeadPlayerToGebetsecke(transform.GetComponent<Steuerrung>().OutfitNummer, Spielername);
        gestorbenGebetsEcke = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Only logs when HP changes, using HP_Buffer to spot the change.
        if(HP_Buffer != HP)
        {
            HP_Buffer = HP;
            Debug.Log("Spieler Leben: HP_Buffer = HP (" + HP.ToString() + ")");
        }
        // In the main menus the owner revives a dead player and clears the drunk view. Money of 50
        // or less is raised once to 150, and the healing display and trigger are turned off.
        if(SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if(SpielerReadyGemeldet == true)
            {
                SpielerReadyGemeldet = false;
            }
            if (PV == null)
            {
                PV = GetComponent<PhotonView>();
            }
            else
            {
                if(PV.IsMine)
                {
            // If the Fazit screen is closed, the revival is broadcast and the controls come back
            // directly. Because the animator's "tot" is already false then, the Leben check below
            // does nothing. If Fazit is open, this block is skipped and Leben runs as soon as the
            // animator still shows "tot".
            if(gestorben == true)
            {
                if(SpielerCollider.enabled == false)
                {
                    SpielerCollider.enabled = true;
                }
                if((GameObject.Find("Fazit").transform.GetChild(0).gameObject.activeSelf) == false)
                {
                    PV.RPC("RPC_Tod", RpcTarget.AllViaServer, false);
                    TotObjErstellt = false;
                    Anim.SetBool("tot", false);
                    Debug.Log("Spieler Animator: Tot false");
                    transform.GetComponent<movementplayer>().enabled = true;
                    transform.GetComponent<SteuerungInventar>().enabled = true;
                    transform.GetComponent<Klick>().enabled = true;
                    transform.GetComponent<HoverTextSchrift>().enabled = true;
                    transform.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = true;
                    transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Camera>().enabled = true;
                    transform.transform.GetChild(1).transform.transform.GetChild(1).transform.GetChild(0).transform.GetComponent<AudioListener>().enabled = true;
                    Angst = 0;
                    StartCoroutine(EinbildungenBeenden());
                    transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                    EinbildungenGestartet = false;
                }
                if (Anim.GetBool("tot") == true)
                {
                    Leben();
                }
            }

            if (SpinnenNetzVolume.weight != 0)
            {
                SpinnenNetzVolume.weight = 0;
            }
            // A drunk view left over from the level is reset to the normal culling mask once.
            if (alkoholisiert)
            {
                AusblendenMP_NachAlk();
                alkoholisiert = false;
            }

                }
            }
            

            // The drunk bool on the camera animator under child 1 is cleared every frame while in
            // the menu.
            if(transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().GetBool("betrunken") == true)
            {
                transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().SetBool("betrunken", false);
            }
            // For example, 40 becomes 150 and is saved under "Geld". The flag keeps it from
            // repeating until a non-menu scene clears the flag.
            if (Kontostand <= 50 && Hartz4Ausgezahlt == false)
            {
                Kontostand = 150;
                Hartz4Ausgezahlt = true;
                DataToSave.Save("Geld", Kontostand + "");
            }
            if (heilbar == false)
            {
                heilbar = true;
            }
            if (HeilbarObj.activeSelf == true)
            {
                HeilbarObj.SetActive(false);
            }
            if (HeilCollider.enabled == true)
            {
                HeilCollider.enabled = false;
            }
            
        }
        else
        {
            if(Hartz4Ausgezahlt == true)
            {
                Hartz4Ausgezahlt = false;
            }
        }
        if(SceneManager.GetActiveScene().name == "Loading")
        {
            if(TP_Nach_LVL_Wechsel == true)
            {
                TP_Nach_LVL_Wechsel = false;
            }
        }
        // Only the owner starts dying, and only once. gestorben and TodEingeleitet keep Sterben
        // from being called every frame while HP stays at zero or below.
        if (HP <= 0)
        {
            if(SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                if (PV.IsMine && !gestorben && !TodEingeleitet)
                {
                    Sterben();
                }
            }
        }
        // Both volumes are forced back to layer 0 every frame, since AusblendenMP moves all
        // children onto the player's layer.
        if(AngstVolume.transform.gameObject.layer != 0)
        {
            AngstVolume.transform.gameObject.layer = 0;
        }
        if(KaltVolume.transform.gameObject.layer != 0)
        {
            KaltVolume.transform.gameObject.layer = 0;
        }
        // In a level: the owner updates fear, visibility of the ghost and ready state. All copies
        // then track room changes, the ghost in the room, the breath effect and death or role
        // effects.
        if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
        {
            if (PV.IsMine == true)
            {
                if (!gestorben)
                {
                    if (GeistInDeinemZimmer)
                    {
                        // Time.deltaTime adds the frame's seconds, so the total counts real play
                        // time in the room.
                        ZeitMitKreaturImZimmer = ZeitMitKreaturImZimmer + Time.deltaTime;
                        ZeitMitKreaturImZimmer_INT = (int)ZeitMitKreaturImZimmer;
                    }
                    // While no "PostProcessing" object has been found, fear is not updated on that
                    // frame.
                    if(BesoffenObj == null)
                    {
                        BesoffenObj = GameObject.Find("PostProcessing");
                    }
                    else
                    {
                    if(BesoffenObj.transform.GetComponent<besoffen>().betrunken == false)
                    {
                        if (Raum != "" && Raum != "Draußen")
                        {
                            if (this.Geist == null)
                            {
                                this.Geist = GameObject.FindGameObjectWithTag("Geist");
                            }
                            if (this.Geist != null)
                            {
                                if (this.Geist.transform.GetComponent<Geist>().Zerstört == false)
                                {
                                    // Buruburu in the same room adds 1 fear per second times the
                                    // multiplier. Elsewhere it follows the usual room rule: minus
                                    // 5 per second divided by the multiplier with the light on,
                                    // plus one third per second times the multiplier in the dark.
                                    // In the dark, 0 to 100 takes 300 seconds at multiplier 1, and
                                    // 100 seconds with Buruburu in the room.
                                    if (this.Geist.transform.GetComponent<Geist>().Geist_Typ == "Buruburu")
                                    {
                                        if (GeistInDeinemZimmer == true)
                                        {//Verdoppelt sich
                                            if (Angst < 100)
                                            {
                                                Angst = Angst + (1 * Time.deltaTime * AngstbonusMulti);
                                            }
                                        }
                                        else
                                        {
                                            if (ZimmerObj != null)
                                            {
                                                if (ZimmerObj.transform.GetComponent<Zimmer>().LichtImZimmerAn)
                                                {
                                                    if (Angst > 0)
                                                    {
                                                        Angst = Angst - ((5 * Time.deltaTime) / AngstbonusMulti);
                                                    }
                                                }
                                                else
                                                {
                                                    if (Angst < 100)
                                                    {
                                                        Angst = Angst + (1 * Time.deltaTime / 3 * AngstbonusMulti);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ZimmerObj != null)
                                        {
                                            if (ZimmerObj.transform.GetComponent<Zimmer>().LichtImZimmerAn)
                                            {
                                                if (Angst > 0)
                                                {
                                                    Angst = Angst - ((5 * Time.deltaTime) / AngstbonusMulti);
                                                }
                                            }
                                            else
                                            {
                                                if (Angst < 100)
                                                {
                                                    Angst = Angst + (1 * Time.deltaTime / 3 * AngstbonusMulti);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A ghost with Zerstört set drops fear to 0 at once.
                                    if (Angst > 0)
                                    {
                                        Angst = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside or with no room, fear falls by 5 per second divided by the
                            // multiplier, so 100 is gone after 20 seconds at multiplier 1.
                            if (Angst > 0)
                            {
                                Angst = Angst - ((5 * Time.deltaTime) / AngstbonusMulti);
                            }
                        }
                        }
                    else
                    {
                        // While drunk, fear is held at 0.
                        if (Angst > 0)
                        {
                            Angst = 0;
                        }
                    }
                }
                    }
				else
				{
                    // A dead player's fear is held at 0.
                    if (Angst > 0)
                    {
                        Angst = 0;
                    }
				}

                // Each rise of 10 since the last mark gives the ghost 10 power and moves the mark
                // up. For example, mark 20 and Angst 30.2 call GeistKriegtMacht(10) and set the
                // mark to 30.2. A fall of 10 only moves the mark down, so a later rise is measured
                // from the lower level.
                if (Angst - Angst_Buffer >= 10)
                {
                    if (this.Geist == null)
                    {
                        this.Geist = GameObject.FindGameObjectWithTag("Geist");
                    }
                    if (this.Geist != null)
                    {
                        this.Geist.transform.GetComponent<Geist>().GeistKriegtMacht(10);
                    }
                    Angst_Buffer = Angst;
                }
                if (Angst - Angst_Buffer <= -10)
                {
                    if (this.Geist == null)
                    {
                        this.Geist = GameObject.FindGameObjectWithTag("Geist");
                    }
                    Angst_Buffer = Angst;
                }
                if (Angst >= 75 && transform.GetComponent<Steuerrung>().MenüOffen == false)
                {
                    // The effect weight grows from 0 at fear 75, e.g. fear 90 gives (90 - 75) / 75
                    // = 0.2 and fear 100 gives about 0.33. It only reaches 1 at 150, which
                    // SpielerKriegtAngst can exceed 100 to reach.
                    float AngstEffekt = (Angst - 75) / 75;
                    if (AngstVolume.weight != AngstEffekt)
                    {
                        AngstVolume.weight = AngstEffekt;
                    }

                    if(Einbildungen == null)
                    {
                        Einbildungen = GameObject.Find("Einbildungen");
                    }
                    // Hallucinations start once at 100 and are stopped when fear drops below 100,
                    // or from the else branch below when it drops under 75 or the menu opens.
                    if (Angst >= 100)
                    {
                        if (EinbildungenGestartet == false)
                        {
                            StartCoroutine(EinbildungenStarten());
                            EinbildungenGestartet = true;
                        }
                    }
                    else
                    {
                        if (EinbildungenGestartet == true)
                        {
                            StopCoroutine(EinbildungenStarten());
                            StartCoroutine(EinbildungenBeenden());
                            transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                            EinbildungenGestartet = false;
                        }
                    }

                }
                else
                {
                    if (AngstVolume.weight != 0)
                    {
                        AngstVolume.weight = 0;
                    }
                    if (EinbildungenGestartet == true)
                    {
                        StopCoroutine(EinbildungenStarten());
                        StartCoroutine(EinbildungenBeenden());
                        transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                        EinbildungenGestartet = false;
                    }
                }

                // The owner tells the waiting screen once that it is ready, as soon as the
                // screen's first child is shown.
                if(WarteAufSpieler_Obj == null)
                {
                    WarteAufSpieler_Obj = GameObject.Find("WarteAufSpieler");
                }
                else
                {
                    if (WarteAufSpieler_Obj.transform.GetChild(0).gameObject.activeSelf == true)
                    {
                        if (SpielerReadyGemeldet == false)
                        {
                            WarteAufSpieler_Obj.transform.GetComponent<WarteAufSpieler>().SpielerReady(Spielername);
                            SpielerReadyGemeldet = true;
                        }
                    }
                }

                if (this.Geist == null)
                {
                    this.Geist = GameObject.FindGameObjectWithTag("Geist");
                }
                else
                {
                    // The ghost becomes visible when its AggroLevel reaches its AbWannSichtbar.
                    // Leaving that range hides it again only while the ghost's Alk flag is off.
                    // The second block shows it to a drunk player at aggro 100 or more, and hides
                    // it when aggro is below 100 or the player is not drunk. siehtGeist keeps each
                    // mask switch to a single call per change.
                    if (this.Geist.transform.GetComponent<Geist>().AggroLevel >= this.Geist.transform.GetComponent<Geist>().AbWannSichtbar)
                    {
                        if (!siehtGeist)
                        {
                            GeistSehenDurchAlk();
                            siehtGeist = true;
                        }
                    }
                    else if (!this.Geist.transform.GetComponent<Geist>().Alk)
                    {
                        if (siehtGeist)
                        {
                            AusblendenMP_NachAlk();
                            siehtGeist = false;
                        }
                    }

                    if (alkoholisiert == true && siehtGeist == false && this.Geist.transform.GetComponent<Geist>().AggroLevel >= 100)
                    {
                        if (!siehtGeist)
                        {
                            GeistSehenDurchAlk();
                            siehtGeist = true;
                        }
                    }
                    else
                    {
                        if (this.Geist.transform.GetComponent<Geist>().AggroLevel < 100)
                        {
                            if(siehtGeist)
                            {
                                AusblendenMP_NachAlk();
                                siehtGeist = false;
                            }
                        }
                        if (alkoholisiert == false)
                        {
                            if (siehtGeist)
                            {
                                AusblendenMP_NachAlk();
                                siehtGeist = false;
                            }
                        }
                    }
                }
            }
            
            if(this.Geist == null)
            {
                this.Geist = GameObject.FindGameObjectWithTag("Geist");
            }


            if (AlleRäumeObj == null)
            {
                AlleRäumeObj = GameObject.Find("ZimmerErkennung");
            }
            // When the room changes on any copy, the ghost recounts which players are in the
            // house. If no ghost is cached, the lookup result is used without a null check.
            if (Raum_Buffer != Raum)
            {
                Raum_Buffer = Raum;
                if (this.Geist != null)
                {
                    this.Geist.transform.GetComponent<Geist>().SpielerImHausNachguckenFnkt();
                }
                else
                {
                    this.Geist = GameObject.FindGameObjectWithTag("Geist");
                    this.Geist.transform.GetComponent<Geist>().SpielerImHausNachguckenFnkt();
                }
            }
            // AlleZimmer reports the ghost's room by name, and an equal name means the ghost
            // shares this player's room.
            if (AlleRäumeObj.transform.GetComponent<AlleZimmer>().GeistImZimmer == Raum)
            {
                GeistInDeinemZimmer = true;
            }
            else
            {
                GeistInDeinemZimmer = false;
            }
            if (this.Geist != null)
            {
                GeistReagiertAufTempMinus = this.Geist.transform.GetComponent<Geist>().MinusGrade;
                // The breath effect shows only with all conditions together: ghost in the same
                // room, ghost reacting to sub-zero temperature, player not in Traumland, ghost not
                // Zerstört and ghost showing evidence.
                if (GeistInDeinemZimmer == true && GeistReagiertAufTempMinus == true && BereitsTeleportiertTraumland == false && this.Geist.transform.GetComponent<Geist>().Zerstört == false && this.Geist.transform.GetComponent<Geist>().ZeigtBeweise == true)
                {
                    if(Hauch.activeSelf == false)
                    {
                        Hauch.SetActive(true);
                    }
                }
                else 
                {
                    if(Hauch.activeSelf == true)
                    {
                        Hauch.SetActive(false);
                    }
                }
            }
            else
            {
                if (Hauch.activeSelf == true)
                {
                    Hauch.SetActive(false);
                }
            }

            // A dead player's collider is kept off. Drunkenness is reset by switching the camera
            // animator off, clearing the flag and switching it back on with identity rotation, so
            // the tilted view does not remain.
            if(gestorben == true)
            {
                        if(SpielerCollider.enabled == true)
                        {
                            SpielerCollider.enabled = false;
                        }
                if(GameObject.Find("PostProcessing").transform.GetComponent<besoffen>().betrunken)
                {
                    transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().SetBool("betrunken", false);
                    transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().enabled = false;
                    GameObject.Find("PostProcessing").transform.GetComponent<besoffen>().betrunken = false;
                    transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().enabled = true;
                    transform.transform.GetChild(1).transform.GetChild(1).transform.rotation = new Quaternion(0,0,0,1);
                }
                if (SpinnenNetzVolume.weight != 0)
                {
                    SpinnenNetzVolume.weight = 0;
                }
            }
            else
            {
                // For the player with role 2, the Rolle_Medium volume is fully on while the ghost
                // has AggroOver90, is not hunting and is not Zerstört, and the menu is closed. In
                // all other cases its weight is 0.
                if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2) // Exorzist Fall
                {
                if(!gestorben)
                {
                    if (this.Geist == null)
                    {
                        this.Geist = GameObject.FindGameObjectWithTag("Geist");
                    }
                    else
                    {
                        if(this.Geist.transform.GetComponent<Geist>().AggroOver90 && !this.Geist.transform.GetComponent<Geist>().JagdModus && !this.Geist.transform.GetComponent<Geist>().Zerstört)
                        {
                            if(!this.transform.GetComponent<Spieler>().gestorben)
                            {
                                if(transform.GetComponent<Steuerrung>().MenüOffen == false)
                                {
                                    if(Rolle_Medium_Volume.weight != 1)
                                    {
                                        Rolle_Medium_Volume.weight = 1;
                                    }
                                }
                                else
                                {
                                    if(Rolle_Medium_Volume.weight != 0)
                                    {
                                        Rolle_Medium_Volume.weight = 0;
                                    }
                                }
                            }
                            else
                            {
                                if(Rolle_Medium_Volume.weight != 0)
                                {
                                    Rolle_Medium_Volume.weight = 0;
                                }
                            }
                        }
                        else
                        {
                            if(Rolle_Medium_Volume.weight != 0)
                            {
                                Rolle_Medium_Volume.weight = 0;
                            }
                        }
                    }
                }
                else
                {
                    if(Rolle_Medium_Volume.weight != 0)
                    {
                        Rolle_Medium_Volume.weight = 0;
                    }
                    }
                }
                else
                {
                    if (Rolle_Medium_Volume.weight != 0)
                    {
                        Rolle_Medium_Volume.weight = 0;
                    }
                }
            }
        }
        else
        {
            //Rollen
            if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1)
            {//Arzt
                // In menus and loading, roles 1, 2 and 6 get their buff charges refilled when
                // below 1, 3 and 3, or when at 0.
                if (transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni < 1)
                {
                    transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni_Reset();
                }
            }
            if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2)
            {//Exorzist
                if (transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni < 3)
                {
                    transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni_Reset();
                }
            }
            if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6)
            {//Medium
                if (transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni < 3)
                {
                    transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni_Reset();
                }
            }
            if(transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni == 0)
            {
                if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1 || transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2 || transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6)
                {
                    transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni_Reset();
                }
            }
            // All level state is cleared in the menu: fear, screen effects, hallucination
            // reference, room (set to "Draußen"), damage effect and drunkenness.
            if(Angst > 0)
            {
                Angst = 0;
            }
            if(AngstVolume.weight != 0)
            {
                AngstVolume.weight = 0;
            }
            if(Rolle_Medium_Volume.weight != 0)
            {
                Rolle_Medium_Volume.weight = 0;
            }
            if(Einbildungen != null)
            {
                Einbildungen = null;
            }
            if(EinbildungenGestartet == true)
            {
                EinbildungenGestartet = false;
            }

            if (Raum != "Draußen" || Raum_Buffer != "Draußen")
            {
                Raum = "Draußen";
                Raum_Buffer = "Draußen";
            }

            if(DamageObj.activeSelf == true)
            {
                DamageObj.SetActive(false);
            }

            if(ZurückInsHauptMenü == true)
            {
                ZurückInsHauptMenü = false;
            }

            if(GameObject.Find("PostProcessing").transform.GetComponent<besoffen>().betrunken)
            {
                transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().SetBool("betrunken", false);
                transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().enabled = false;
                GameObject.Find("PostProcessing").transform.GetComponent<besoffen>().betrunken = false;
                transform.transform.GetChild(1).transform.GetChild(1).transform.GetComponent<Animator>().enabled = true;
                transform.transform.GetChild(1).transform.GetChild(1).transform.rotation = new Quaternion(0,0,0,1);
            }
            
            // If HP is not full, the player is fully restored: movement back, fear and
            // hallucinations cleared, voice chat alive, healing display off, the drop flag cleared
            // and the corpse destroyed.
            if (HP != HP_Max)
            {
                HP = HP_Max;
                Debug.Log("Spieler Leben: HP = HP_Max");
                transform.GetComponent<movementplayer>().enabled = true;
                Angst = 0;
                StartCoroutine(EinbildungenBeenden());
                transform.GetComponent<movementplayer>().HatZuVielAngst = false;
                GameObject.Find("PauseHUD").transform.GetComponent<SprachChatOptionen>().SprachchatTot(false);
                TodEingeleitet = false;
                if (heilbar == false)
                {
                    heilbar = true;
                }
                if (HeilbarObj.activeSelf == true)
                {
                    HeilbarObj.SetActive(false);
                }
                Gegenstände_Drop = false;
                if(Tot != null)
                {
                    Destroy(Tot);
                }
            }
            if (Hauch.activeSelf == true)
            {
                Hauch.SetActive(false);
            }
            if (GeistInDeinemZimmer == true)
            {
                GeistInDeinemZimmer = false;
            }
        }
        if (Inventar != null)
        {
            // Removing and then adding the same static handler keeps exactly one ExitGame listener
            // on the button, although this runs every frame.
            Inventar.transform.GetChild(2).transform.GetChild(2).transform.GetComponent<Button>().onClick.RemoveListener(ExitGame);
            Inventar.transform.GetChild(2).transform.GetChild(2).transform.GetComponent<Button>().onClick.AddListener(ExitGame);
        }
        // The owner's client disables, on every other player object, the first two children of
        // child 1, its Mausblick, child 2, the CharacterController and Klick. This keeps one
        // camera and one input per machine. It runs every frame, so players who join later are
        // handled too.
        AndereSpieler = GameObject.FindGameObjectsWithTag("Player");
        if (PV.IsMine)
        {
            foreach (GameObject NeuerSpieler in AndereSpieler)
            {
                if(NeuerSpieler != this.gameObject)
                {
                    NeuerSpieler.transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
                    NeuerSpieler.transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);
                    NeuerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().enabled = false;
                    NeuerSpieler.transform.GetChild(2).gameObject.SetActive(false);
                    NeuerSpieler.transform.GetComponent<CharacterController>().enabled = false;
                    NeuerSpieler.transform.GetComponent<Klick>().enabled = false;
                    NeuerSpieler.transform.GetComponent<Spieler>().Unsichtbar = false;
                }
            }
        }
    }
}
