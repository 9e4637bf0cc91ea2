/*
 * Drives every first-person held item of the local player from one MonoBehaviour. Update branches
 * on the object's exact name, such as FlashlightInnen, FlinteInnen or SalzInnen, and does so only
 * while none of the seven menus fetched from PhotonLobby is active. Each branch reads
 * SpielerInput_Tasten, raycasts from the main camera, spawns networked objects through
 * PhotonNetwork, and reports state changes and drops to the player's SteuerungInventar. Munition
 * is the shared per-item counter. StartMuniEinstellen fills it from the Start_Mun values, which
 * Start resets and RollenAnpassung_Objekt can raise. OnEnable and OnDisable reset flags and remove
 * placement previews when the item is drawn or put away.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.IO;
using Random = UnityEngine.Random;

/// <summary>
/// Each held item carries one instance, and every instance has the full field set, but an item uses
/// only the fields of its own region. Behaviour is selected by comparing gameObject.name with fixed
/// strings, so an item object whose name differs from those strings gets none of the item logic.
/// Only the menu refetch, the Triggers update and the shared OnEnable/OnDisable cleanup still run
/// for it.
/// </summary>
public class ObjektFunktion : MonoBehaviour
{
    /// <summary>
    /// The owning player object. Nearly every branch fetches SteuerungInventar, Spieler, Steuerrung
    /// or movementplayer from it, so the item regions in Update need it assigned. Only the
    /// OnEnable, OnDisable and Triggers code checks it for null.
    /// </summary>
    public GameObject Player;
    public GameObject Außen_Objekt; // Außenansicht dieses Gegenstandes
    public GameObject Ego_Objekt;
    /// <summary>
    /// Besides playing item sounds, this source works as a cooldown. The salt, chalk, petrol,
    /// shovel, katana, knife, holy water, case and video branches refuse a new use while
    /// Audio.isPlaying is true, so one use cannot overlap the sound of the previous one.
    /// </summary>
    public AudioSource Audio;
    /// <summary>
    /// Remaining uses of the held item. The unit depends on the item: shells for the shotgun;
    /// placements for chalk, salt, the motion detector, petrol and the carpet; uses for the knife.
    /// For the lighter it counts burn steps, and one step is spent every frame while it is lit.
    /// </summary>
    public int Munition;
    /// <summary>
    /// Shell type. It is passed to the ghost hit methods and to DropGegenstand. Type 0 lets a
    /// MitFlinteVerletzbar ghost show smoke, and type 1 makes a Geist_Zusatz target show smoke.
    /// </summary>
    public int MunitionsArt;
    /// <summary>
    /// Flashlight mode, cycled by the use key as 0, then 1 (normal light), then 2 (UV), then back
    /// to 0. Each step plays the click and calls TLBenutzen and/or TLBenutzenUV on the inventory.
    /// </summary>
    public int TL_Benutzung;
    /// <summary>
    /// Shown for one second by Nachladen and Shot respectively, then hidden again. The outside
    /// model's flash is switched through SteuerungInventar.MuzzleAnpassenAussen at the same
    /// moments.
    /// </summary>
    public GameObject CartridgeEjectEffect;
    public GameObject MuzzleFlashEffect;
    public Vector3 VornePos;
    /// <summary>
    /// Start fills these front and back local poses of the shotgun model. Nachladen interpolates
    /// the local position between VornePos and HintenPos.
    /// </summary>
    public Vector3 HintenPos;
    public Quaternion VorneRot;
    public Quaternion HintenRot;
    public GameObject FeuerPosObj;
    public GameObject HülsePosObj;
    public GameObject FeuerPosObjAußen;
    public GameObject HülsePosObjAußen;
    public Animator animator;
    public GameObject FeuerObj_Buffer_Zum_Löschen;
    /// <summary>
    /// Set from the moment a shot starts until Nachladen finishes about two seconds later. While it
    /// is true, further use presses do not fire.
    /// </summary>
    public bool Geschossen;

    [Header("Flinte")]
    public GameObject Feuer_Parent_Außen;
    public GameObject Feuer1_Außen;
    public GameObject Feuer2_Außen;
    /// <summary>
    /// Counter compared with Feuer1_Außen's child count. While the two differ, the shotgun branch
    /// reapplies Feuer_Parent_Außen's layer to every child and adds one per child visited.
    /// </summary>
    public int Feuer1_childCount_Changed;
    public GameObject Flinte_Kreatur_Rauch;
    /// <summary>
    /// Reach in metres of the shotgun, salt, chalk, lighter, petrol, shovel and carpet raycasts.
    /// </summary>
    public float distance = 50f;

    [Header("Thermometer")]
    public bool ThermoAN;
    public float TempMax;
    public float TempMin;
    /// <summary>
    /// Room name compared with AlleZimmer.GeistImZimmer. Raum_Buffer and GeistInDeinemZimmer_Buffer
    /// keep last frame's values so that a change can be detected and cut the temperature hold
    /// short.
    /// </summary>
    public string Raum;
    public string Raum_Buffer;
    public GameObject AlleRäumeObj;
    public bool GeistInDeinemZimmer;
    public bool GeistInDeinemZimmer_Buffer;
    /// <summary>
    /// Integer shown on every TemperaturText mesh. TemperaturFestlegen rolls it with the integer
    /// Random.Range overload, so MaxTemp itself is never produced.
    /// </summary>
    public int Temperatur;
    public int MindestTemp;
    public int MaxTemp;
    public List<GameObject> TemperaturText;
    public List<GameObject> Thermo_Screens_An;
    public List<GameObject> Thermo_Screens_Aus;
    /// <summary>
    /// TemperaturZuErmitteln is a one-shot request that TemperaturFestlegen consumes.
    /// TemperaturWirdErmittelt stays set during the 7 to 14 second hold that TemperaturWarten
    /// imposes, and no new value is rolled while it is set.
    /// </summary>
    public bool TemperaturZuErmitteln;
    public bool TemperaturWirdErmittelt;

    [Header("EMF")]
    public float Distanz_1;
    public float Distanz_2;
    public float Distanz_3;
    public float Distanz_4;
    public float Distanz_5;
    public float Distanz_0;
    public bool EMFan;
    public List<GameObject> EMF_Skala_An;
    public List<GameObject> EMF_Skala_Aus;
    public List<GameObject> EMFZeiger;
    /// <summary>
    /// ZeigerMin and ZeigerMax are the needle yaw limits in degrees, -56 and 56. The EMF branch
    /// writes all four values every frame, so inspector edits to them have no lasting effect.
    /// </summary>
    public float ZeigerMin;
    public float ZeigerMax;
    public float ZeigerAnzeigeMin;
    public float ZeigerAnzeigeMax;
    /// <summary>
    /// Needle yaw computed linearly from DistanzZumGeist each frame while a qualifying ghost is
    /// present. It is clamped afterwards to the ZeigerMin/ZeigerMax range.
    /// </summary>
    public float WechselZeiger;
    public List<GameObject> EMFZeigerAußen;
    /// <summary>
    /// Current lamp level, 0 to 5. It is pushed through SteuerungInventar.EMFSynchro only when it
    /// differs from the inventory's EMF_Stufe, which means one call per level change and not one
    /// per frame.
    /// </summary>
    public int EMF_LampenStufe;
    /// <summary>
    /// Ghost shared by the flashlight, EMF, thermometer and alcohol branches, looked up by the
    /// Geist tag whenever it is null. The EMF code also accepts an object without a Geist component
    /// and measures it as an additional creature.
    /// </summary>
    public GameObject Geist;
    /// <summary>
    /// Metres from this item to the ghost, or to the ghost's alternative EMF source. It is
    /// recomputed every frame outside the Loading scene.
    /// </summary>
    public float DistanzZumGeist;
    public List<GameObject> AlleLampen;
    /// <summary>
    /// LampeAnN holds the lit variants of lamp N and LampeAusN the neutral ones. At level 0 every
    /// neutral variant shows. At levels 1 to 5 all neutral variants are hidden and only lit lamps 1
    /// to n show. The evidence-off reset reads indices 0 and 1, so every LampeAn list needs at
    /// least two entries.
    /// </summary>
    public List<GameObject> LampeAn1;
    public List<GameObject> LampeAn2;
    public List<GameObject> LampeAn3;
    public List<GameObject> LampeAn4;
    public List<GameObject> LampeAn5;
    public List<GameObject> LampeAus1;
    public List<GameObject> LampeAus2;
    public List<GameObject> LampeAus3;
    public List<GameObject> LampeAus4;
    public List<GameObject> LampeAus5;

    [Header("Pentagram")]
    public int Start_Mun_Flinte = 2;
    public int Start_Mun_Kreide = 1;
    public int Start_Mun_Salz = 3;
    public int Start_Mun_BMelder = 1;
    public int Start_Mun_Benzin = 1;
    public int Start_Mun_FZ = 1800;
    public int Start_Mun_Messer = 1;
    public GameObject Pentagram;
    /// <summary>
    /// Chalk stick models inside the box. The chalk branch shows them while Munition is not 0 and
    /// hides them at 0. Only the first entry's active state is checked before the whole list is
    /// switched, so the list must not be empty.
    /// </summary>
    public List<GameObject> KreideStifte;
    public GameObject Kreide_Penta_Vorschau;
    public GameObject Kreide_Penta_Vorschau_Prefab;
    public float KleinsteDistanzZumNächstenPenta = 2f;

    [Header("Bewegungsmelder")]
    public GameObject BMelderWand;
    /// <summary>
    /// Layers ignored by the item raycasts. Update adds the local player's own layer once
    /// Spieler.LayerAngepasst is set, so any ray masked with ~Triggers passes through that layer.
    /// </summary>
    public LayerMask Triggers;
    /// <summary>
    /// Local, non-networked motion-detector preview. It is destroyed when the detector is placed,
    /// when the aim becomes invalid, or when the item is put away.
    /// </summary>
    public GameObject BMelderVorschau;
    public GameObject BMelderVorschau_Prefab;

    [Header("Salz")]
    public GameObject SalzHaufen;
    /// <summary>
    /// Layers excluded, together with the layer named Fallschutz, from the preview rays and from
    /// the shotgun and knife rays.
    /// </summary>
    public LayerMask FallschutzLM;
    public GameObject SalzVorschau;
    /// <summary>
    /// A grave's own salt object, activated as a placement preview. Its grandparent carries the
    /// Grab, whose SalzVorschau_aktiv flag is true while this preview shows.
    /// </summary>
    public GameObject SalzVorschau_Grab;
    public GameObject SalzVorschau_PreFab;

    [Header("Benzin")]
    public GameObject Fleisch;
    public GameObject Holz;
    public GameObject Metall;

    [Header("Feuerzeug")]
    public bool FeuerZeugAn;
    public GameObject FeuerZeugFlamme;

    [Header("Radio")]
    public List<GameObject> An;
    public List<GameObject> Aus;
    public List<GameObject> RadioScreen;
    /// <summary>
    /// Flipped by the use key. The radio branch applies the screens and static from this flag every
    /// frame, so a change shows on the frame after the press.
    /// </summary>
    public bool RadioAn;
    public AudioClip Rauschen;
    public AudioSource GeistStimme;
    public GameObject RadioExtern_Obj;
    /// <summary>
    /// Scene object named StimmerkennungLVL. It is found lazily outside the menu and loading scenes
    /// and is used to stop its GeistStimme as soon as the radio is switched off.
    /// </summary>
    public GameObject RadioLvL;

    [Header("Messer")]
    public float distanceMesser = 3f;

    [Header("Katana")]
    public float distanceKatana = 4f;

    [Header("Kamera")]
    public  GameObject KameraParent;
    /// <summary>
    /// Marker used by TeppichHinlegen. Its parent must carry the Pentagram component that receives
    /// the carpet.
    /// </summary>
    public GameObject NächstesPenta;

    [Header("Teppich")]
    public bool TeppicheSuchen = false;
    /// <summary>
    /// Aura child (child 0) of the carpet target under the crosshair, switched on as a preview.
    /// Teppich_Obj is child 2 of the object carrying the Pentagram, which is the same object as the
    /// hit target's parent.
    /// </summary>
    public GameObject Teppich_Vorschau;
    public GameObject Teppich_Obj;

    [Header("Video")]
    public int RenderTextureNummer;
    public RenderTexture[] RenderTextrues;
    public RenderTexture AktuelleRenderTexture;

    public GameObject KameraAufStativ;
    /// <summary>
    /// KameraZoom is the target state that the use key toggles. KameraBereitsGezoomt records
    /// whether the last finished move ended in the zoom pose. ZoomImGange is true while a move is
    /// under way and blocks further toggles.
    /// </summary>
    public bool KameraZoom;
    public bool KameraBereitsGezoomt;
    public Vector3 KameraNormalPos;
    public Vector3 KameraZoomPos;
    public GameObject KameraNormalPosObj;
    public GameObject KameraZoomPosObj;
    /// <summary>
    /// Parts moved between the normal and the zoom pose. Arrival is judged on the first entry
    /// alone, so the list must hold at least one object.
    /// </summary>
    public List<GameObject> KameraBeweglichImInventarObj;
    public bool ZoomImGange;
    public GameObject CameraObj;
    public GameObject StellPlaetzeMother;
    public int Photon_ID_Kam1;
    public int Photon_ID_Kam2;
    public int Photon_ID_Kam3; 

    /// <summary>
    /// Carries InventarAußenFollow. The video branch clears AußenInventarAktiv while zoomed and
    /// sets it again when returning, dropping or being forbidden.
    /// </summary>
    public GameObject Ego_cam;
    public GameObject Drop;
    public GameObject DropKamera;
    /// <summary>
    /// Menu roots fetched from PhotonLobby. Item input in Update is handled only while all seven
    /// are inactive, and Update fetches them again when any of them has become null.
    /// </summary>
    public GameObject Menu_Pause, Menu_Join, Menu_Kauf, Menu_Journal, Menu_AutoFarbe, Menu_Kleidung, Menu_Levelauswahl;
    /// <summary>
    /// Distance from the chalk aim point to the nearest PentaSearch object, capped at 10 m. A
    /// pentagram may be drawn only when it is at least 3.
    /// </summary>
    public float DistanzZuPenta;
    public GameObject NextPenta;
    public GameObject[] AllePentas;

    /// <summary>
    /// Runs when the held item is put away. It stops the radio static, destroys the local salt,
    /// chalk and motion-detector previews, hides a carpet aura, and hands a grave's salt preview
    /// back to its Grab, so no preview stays behind after switching items. HoverTextSchrift is
    /// enabled again because the video camera zoom disables it.
    /// </summary>
    void OnDisable()
    {
        if (gameObject.name == "RadioInnen")
        {
            if (Audio.isPlaying)
            {
                RadioExtern_Obj.transform.GetComponent<RadioExtern>().Rauschen(false);
            }
        }

        if (gameObject.name == "SalzInnen")
        {
            if (SalzVorschau != null)
            {
                Destroy(SalzVorschau);
            }

            if (SalzVorschau_Grab != null)
            {
                // The Grab sits two levels above the salt object. Its flag is cleared and the
                // object hidden in the same way the salt branch does when the aim leaves the grave
                // zone.
                SalzVorschau_Grab.transform.parent.transform.parent.GetComponent<Grab>().SalzVorschau_aktiv = false;
                SalzVorschau_Grab.SetActive(false);

                SalzVorschau_Grab = null;
            }
        }

        if (gameObject.name == "KreideBoxInnen" && Kreide_Penta_Vorschau != null)
        {
            Destroy(Kreide_Penta_Vorschau);
        }

        if (gameObject.name == "TeppichInnen" && Teppich_Vorschau != null)
        {
            if (Teppich_Vorschau.activeSelf)
            {
                Teppich_Vorschau.SetActive(false);
            }

            // Only the references are dropped. The aura belongs to the carpet target and stays in
            // the scene, now inactive.
            Teppich_Vorschau = null;
            Teppich_Obj = null;
        }

        if (gameObject.name == "BewegungsmelderInnen" && BMelderVorschau != null)
        {
            Destroy(BMelderVorschau);
        }

        if (Player != null)
        {
            if (!Player.transform.GetComponent<HoverTextSchrift>().enabled)
            {
                Player.transform.GetComponent<HoverTextSchrift>().enabled = true;
            }
        }
    }
    /// <summary>
    /// Caches this object and its AudioSource, sets the shotgun poses, resets the Start_Mun
    /// defaults and fetches the seven menu roots. Because the defaults are reset here, a
    /// RollenAnpassung_Objekt call keeps its values only if it happens after Start.
    /// </summary>
    void Start()
    {
        Außen_Objekt = gameObject;

        if (gameObject.name != "RadioInnen")
        {
            // RadioInnen keeps the AudioSource assigned in the inspector. Every other item uses
            // the source on its own object.
            Audio = GetComponent<AudioSource>(); 
        }

        VornePos = new Vector3(0.301f, -0.272f, 0.297f);
        VorneRot = new Quaternion(0f, 90f, 0f, 1f);
        HintenPos = new Vector3(0.301f, -0.272f, 0.097f);
        HintenRot = new Quaternion(22f, 90f, -3f, 1f);

        Start_Mun_Flinte = 2;
        Start_Mun_Kreide = 1;
        Start_Mun_Salz = 3;
        Start_Mun_BMelder= 1;
        Start_Mun_Benzin = 1;
        Start_Mun_FZ = 1800;
        Start_Mun_Messer = 1;

        // Requires an active object named PhotonNetzwerk carrying PhotonLobby. For the pause,
        // journal, shop, clothing and car-colour menus, the first child of each menu object is the
        // root whose active state is checked.
        Menu_Pause = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
        Menu_Join = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().JoinHUD;
        Menu_Levelauswahl = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().Zeitung;
        Menu_Journal = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().JournalMenu.transform.GetChild(0).gameObject;
        Menu_Kauf = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().KaufMenu.transform.GetChild(0).gameObject;
        Menu_Kleidung = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().KleidungMenu.transform.GetChild(0).gameObject;
        Menu_AutoFarbe = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().AutofabreMenu.transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// After a fixed 4-second wait, copies the matching Start_Mun value into Munition. A
    /// RollenAnpassung_Objekt call made during those 4 seconds is therefore reflected, and items
    /// without a branch keep their Munition. Example: for role 4 Start_Mun_Salz is 6, so SalzInnen
    /// starts with 6 heaps.
    /// </summary>
    public IEnumerator StartMuniEinstellen()
    {
        yield return new WaitForSeconds(4f);

        if (gameObject.name == "FlinteInnen")
        {
            Munition = Start_Mun_Flinte;
        }

        if (gameObject.name == "KreideBoxInnen")
        {
            Munition = Start_Mun_Kreide;
        }

        if (gameObject.name == "SalzInnen")
        {
            Munition = Start_Mun_Salz;
        }

        if (gameObject.name == "BewegungsmelderInnen")
        {
            Munition = Start_Mun_BMelder;
            UnityEngine.Debug.Log("Bmelder Muni auf 1");
        }

        if (gameObject.name == "FeuerzeugInnen")
        {
            Munition = Start_Mun_FZ;
        }

        if (gameObject.name == "BenzinInnen")
        {
            Munition = Start_Mun_Benzin;
        }
    }

    /// <summary>
    /// Resets the shot and zoom flags each time the item is drawn. KameraBereitsGezoomt starts
    /// true, so with KameraZoom false the video branch first eases the camera parts back to the
    /// normal pose and only then clears the flag and re-enables the hover text.
    /// </summary>
    void OnEnable()
    {
        Geschossen = false;
        ZoomImGange = false;
        KameraBereitsGezoomt = true;

        if (Player != null)
        {
            if (!Player.transform.GetComponent<HoverTextSchrift>().enabled)
            {
                Player.transform.GetComponent<HoverTextSchrift>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Fires the BenzinUse animation trigger. The petrol branch starts this coroutine and does not
    /// wait for it.
    /// </summary>
    IEnumerator BenzinBenutzen()
    {
        animator.SetTrigger("BenzinUse");

        yield return new WaitForSeconds(2f);
    }

    /// <summary>
    /// Fires the generic Use animation trigger for the shovel, katana, knife, holy water and
    /// alcohol branches. None of them waits for the coroutine to finish.
    /// </summary>
    IEnumerator Use()
    {
        animator.SetTrigger("Use");

        yield return new WaitForSeconds(2f);
    }

    /// <summary>
    /// Forwards the sound case to the player's SteuerungInventar.Soundspieler. The shovel branch
    /// passes 0 when digging from Stufe 0 and 1 when digging from Stufe 1.
    /// </summary>
    public void Schaufelgeräusch(int Fall)
    {
        Player.transform.GetComponent<SteuerungInventar>().Soundspieler(Fall);
    }

    /// <summary>
    /// Removes one knife use two seconds after it is started and has no effect on other items. When
    /// Munition reaches 0 this way, the knife branch takes the knife out of the inventory on the
    /// next frame.
    /// </summary>
    public IEnumerator MinutionEntfernenNachZeit()
    {
        yield return new WaitForSeconds(2f);

        if (gameObject.name == "MesserInnen")
        {
            Munition--;
        }
    }

    /// <summary>
    /// One shotgun discharge. The shell is spent at once, the shot sound plays, and both the
    /// first-person and the outside muzzle flash show for 1 second before Nachladen takes over.
    /// Geschossen stays true through both coroutines, so shots are at least about 2 seconds apart.
    /// </summary>
    IEnumerator Shot()
    {
        Geschossen = true;
        Munition--;
        animator.SetTrigger("Shoot");
        Player.transform.GetComponent<SteuerungInventar>().Play_Audio_ShotSound();
        MuzzleFlashEffect.gameObject.SetActive(true);
        Player.transform.GetComponent<SteuerungInventar>().MuzzleAnpassenAussen(true);
        yield return new WaitForSeconds(1f);
        MuzzleFlashEffect.gameObject.SetActive(false);
        Player.transform.GetComponent<SteuerungInventar>().MuzzleAnpassenAussen(false);
        StartCoroutine(Nachladen());
    }

    /// <summary>
    /// Called when the room or the ghost-in-room state changes. It ends the current hold so that
    /// the next request rolls a fresh value. The inner TemperaturFestlegen finds this frame's
    /// request already consumed, so the new temperature is actually rolled on the following frame.
    /// </summary>
    public IEnumerator TemperaturWechsel()
    {
        TemperaturWirdErmittelt = false;
        StartCoroutine(TemperaturFestlegen());
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Consumes the roll request. Unless a hold is running, it rolls Temperatur and starts the
    /// hold. Update requests a roll every frame while the thermometer is on, so the value changes
    /// at most once per hold. Example: MindestTemp -10 and MaxTemp 5 yield -10 to 4.
    /// </summary>
    public IEnumerator TemperaturFestlegen()
    {
        if (TemperaturZuErmitteln)
        {
            TemperaturZuErmitteln = false;
            if (!TemperaturWirdErmittelt)
            {
                TemperaturWirdErmittelt = true;
                Temperatur = UnityEngine.Random.Range(MindestTemp, MaxTemp);
                StartCoroutine(TemperaturWarten());
                
            }
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Keeps the current temperature for 7 to 14 whole seconds, because the integer Random.Range
    /// excludes 15. Then it allows the next roll.
    /// </summary>
    public IEnumerator TemperaturWarten()
    {
        int TempWarteZeit = Random.Range(7, 15);
        yield return new WaitForSeconds(TempWarteZeit);
        TemperaturWirdErmittelt = false;
    }

    /// <summary>
    /// Lays a carpet on the pentagram that owns NächstesPenta, using this item's skin and spending
    /// one carpet. If that pentagram already has one, nothing is spent. A null NächstesPenta is
    /// skipped.
    /// </summary>
    public IEnumerator TeppichHinlegen()
    {
        if (NächstesPenta != null)
        {
            if (!NächstesPenta.transform.parent.GetComponent<Pentagram>().TeppichDrauf)
            {
                NächstesPenta.transform.parent.GetComponent<Pentagram>().TeppichRaufFK(transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, true);
                Munition--;
            }
        }
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Second half of a shot. The cartridge eject effect shows for 1 second, then Geschossen is
    /// cleared and the next press may fire.
    /// </summary>
    IEnumerator Nachladen()
    {
        transform.localPosition = Vector3.Lerp(VornePos, HintenPos, Time.deltaTime);
        // Shown for a fixed second whatever the frame rate, since the wait uses scaled game time.
        CartridgeEjectEffect.gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        CartridgeEjectEffect.gameObject.SetActive(false);
        Geschossen = false;
    }

    /// <summary>
    /// Places the cut decal 0.3 s after the swing. It is a networked object parented to the struck
    /// transform, so it moves with that transform. Targets tagged Player and objects named
    /// GroundCheck get no decal.
    /// </summary>
    public IEnumerator KatanaDecalNachZeit(RaycastHit hit)
    {
        yield return new WaitForSeconds(0.3f); // Verzögerung vor Erstellung des Decals
        if (hit.transform.gameObject.tag != "Player" && hit.transform.gameObject.name != "GroundCheck")
        {
            GameObject DecalObj = PhotonNetwork.Instantiate(Path.Combine("Schuss", "DecalKatana"), hit.point, Quaternion.LookRotation(hit.normal));
            DecalObj.transform.SetParent(hit.transform);
        }
    }

    /// <summary>
    /// Entry point for the katana branch. The delay lives in the coroutine, so the swing code
    /// returns at once.
    /// </summary>
    public void Katana_Decal(RaycastHit hit)
    {
        // Ruf die Coroutine auf
        StartCoroutine(KatanaDecalNachZeit(hit));
    }

    /// <summary>
    /// Sets the starting counts for role indices 0 to 6, and any other index leaves them as they
    /// are. Roles 3 and 4 stand out: role 3 gets 4 shells, role 4 gets 2 chalk uses, 6 salt heaps
    /// and 7000 lighter units. Every listed role raises the lighter from Start's 1800 to at least
    /// 3500. Munition itself is not changed here.
    /// </summary>
    public void RollenAnpassung_Objekt(int Rollen_INT)
    {
        if (Rollen_INT == 0) // XPro (Munition)
        {
            Start_Mun_Flinte = 2;
            Start_Mun_Kreide = 1;
            Start_Mun_Salz = 3;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 3500;
        }
        
        if (Rollen_INT == 1) // Fotograf
        {
            Start_Mun_Flinte = 2;
            Start_Mun_Kreide = 1;
            Start_Mun_Salz = 3;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 3500;
        }

        if (Rollen_INT == 2) // Priester
        {
            Start_Mun_Flinte = 2;
            Start_Mun_Kreide = 1;
            Start_Mun_Salz = 3;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 3500;
        }

        if (Rollen_INT == 3) // Jäger
        {
            Start_Mun_Flinte = 4;
            Start_Mun_Kreide = 1;
            Start_Mun_Salz = 3;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 3500;
        }

        if (Rollen_INT == 4) // Okkultist
        {
            Start_Mun_Flinte = 2;
            Start_Mun_Kreide = 2;
            Start_Mun_Salz = 6;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 7000;
        }

        if (Rollen_INT == 5) // Sammler
        {
            Start_Mun_Flinte = 2;
            Start_Mun_Kreide = 1;
            Start_Mun_Salz = 3;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 3500;
        }

        if (Rollen_INT == 6) // Medium
        {
            Start_Mun_Flinte = 2;
            Start_Mun_Kreide = 1;
            Start_Mun_Salz = 3;
            Start_Mun_BMelder = 1;
            Start_Mun_Benzin = 1;
            Start_Mun_FZ = 3500;
        }
    }

    /// <summary>
    /// Advances the flashlight one step through off, light, UV, off for callers outside Update,
    /// using the same calls as the use key. Example: from mode 1 it calls TLBenutzen and then
    /// TLBenutzenUV and ends in mode 2.
    /// </summary>
    public void UseFlashLight_extern()
    {
        if (TL_Benutzung == 0)
        {
            Audio.Play();
            TL_Benutzung = 1;
            Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
        }
        else if (TL_Benutzung == 1) // Benutzen AN
        {
            Audio.Play();
            TL_Benutzung = 2;
            Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
            Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV(); // AN
        }
        else if (TL_Benutzung == 2) // Benutzen UV
        {

            Audio.Play();
            TL_Benutzung = 0;
            Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV();
        }
    }
    /// <summary>
    /// Runs every frame for whichever item this object is. It refetches lost menu roots, adds the
    /// player's layer to Triggers and, only while no menu is open, runs the region matching the
    /// object name. Most regions end with the same drop block: the drop key or
    /// SteuerungInventar.DropAktuellenGegenstand leads to DropGegenstand with the item key, outside
    /// model, amount, position and skin.
    /// </summary>
    void Update()
    {
        // A scene change can destroy the menu objects, and destroyed Unity objects compare equal
        // to null. Fetching them again here keeps the activeSelf checks below working on live
        // objects.
        if (Menu_Pause == null || Menu_Join == null || Menu_Levelauswahl == null || Menu_Journal == null || Menu_Kauf == null || Menu_Kleidung == null || Menu_AutoFarbe == null)
        {
            Menu_Pause = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
            Menu_Join = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().JoinHUD;
            Menu_Levelauswahl = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().Zeitung;
            Menu_Journal = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().JournalMenu.transform.GetChild(0).gameObject;
            Menu_Kauf = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().KaufMenu.transform.GetChild(0).gameObject;
            Menu_Kleidung = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().KleidungMenu.transform.GetChild(0).gameObject;
            Menu_AutoFarbe = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().AutofabreMenu.transform.GetChild(0).gameObject;
        }

        // Adds the player's layer to Triggers once Spieler reports LayerAngepasst. The bit test
        // makes this a one-time change. Example: layer 9 gives 1 << 9 = 512, which is ORed into
        // the mask, so every ray masked with ~Triggers then ignores layer 9.
        if (Player != null && Player.transform.GetComponent<Spieler>().LayerAngepasst && (Triggers.value & (1 << Player.transform.gameObject.layer)) <= 0)
        {
            Triggers.value = Triggers.value | 1 << Player.transform.gameObject.layer;
        }

        // Item input is skipped entirely while any of the seven menus is active, so clicks and
        // drop presses inside a menu never reach the held item.
        if (!Menu_Pause.activeSelf && !Menu_Join.activeSelf && !Menu_Levelauswahl.activeSelf && !Menu_Journal.activeSelf && !Menu_Kauf.activeSelf && !Menu_Kleidung.activeSelf && !Menu_AutoFarbe.activeSelf)
        {
            #region Flinten-Verhalten
            #region Taschenlampe
            // Flashlight. In scenes whose name contains Haus, the ghost is fetched whenever a
            // Geist-tagged object exists. In all other scenes SteuerungInventar.TL_Verboten is
            // cleared every frame.
            if (gameObject.name == "FlashlightInnen")
            {
                if (SceneManager.GetActiveScene().name.Contains("Haus"))
                {
                    if (Geist == null) // in Gespenst-Häusern holen
                    {
                        if (GameObject.FindGameObjectWithTag("Geist") != null)
                        {
                            this.Geist = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
                        }
                    }
                }
                else
                {
                    if (Player.transform.GetComponent<SteuerungInventar>().TL_Verboten)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().TL_Verboten = false;
                    }
                }

                // When the flashlight becomes a forbidden item, light or UV is switched off at
                // once with the same calls the cycle uses to leave that mode, and the use key is
                // not read.
                if (Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("FlashlightInnen"))
                {
                    if (TL_Benutzung == 1)
                    {
                        Audio.Play();
                        TL_Benutzung = 0;
                        Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
                    }
                    else if (TL_Benutzung == 2)
                    {

                        Audio.Play();
                        TL_Benutzung = 0;
                        Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV();
                    }
                }
                else if (SpielerInput_Tasten.IsPressedDown("use_item"))
                {
                    // In a Haus scene, a press while Geist is still null only fetches the ghost
                    // and leaves the mode unchanged.
                    if (SceneManager.GetActiveScene().name.Contains("Haus"))
                    {
                        if (Geist == null) // in Gespenst-Häusern holen
                        {
                            this.Geist = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
                        }
                        else
                        {
                            // The cycle calls TLBenutzen when entering and when leaving mode 1,
                            // and TLBenutzenUV when entering and when leaving mode 2. The click
                            // sound plays on every step.
                            if (TL_Benutzung == 0)
                            {
                                Audio.Play();
                                TL_Benutzung = 1;
                                Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
                            }
                            else if (TL_Benutzung == 1)
                            {
                                Audio.Play();
                                TL_Benutzung = 2;
                                Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
                                Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV(); // AN
                            }
                            else if (TL_Benutzung == 2)
                            {

                                Audio.Play();
                                TL_Benutzung = 0;
                                Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV();
                            }
                        }
                    }
                    else
                    {
                        // Outside Haus scenes the same cycle runs with no ghost required.
                        if (TL_Benutzung == 0)
                        {
                            Audio.Play();
                            TL_Benutzung = 1;
                            Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
                        }
                        else if (TL_Benutzung == 1) // Benutzen AN
                        {
                            Player.transform.GetComponent<SteuerungInventar>().TLBenutzen();
                            Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV(); // AN

                            Audio.Play();
                            TL_Benutzung = 2;
                        }
                        else if (TL_Benutzung == 2) // Benutzen UV
                        {

                            Audio.Play();
                            TL_Benutzung = 0;
                            Player.transform.GetComponent<SteuerungInventar>().TLBenutzenUV();
                        }
                    }
                }

                #region Drop
                // The request flag is cleared before the MenüOffen check, so a forced drop
                // arriving while Steuerrung reports an open menu is discarded, not postponed. The
                // fixed amount 666 is passed here, as for the other items that do not use
                // Munition.
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Taschenlampe", Player.transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Flinte
            // Shotgun. The outside fire objects, including children added to Feuer1_Außen later,
            // are kept on Feuer_Parent_Außen's layer before any input is read.
            if (gameObject.name == "FlinteInnen")
            {
                // Runs while the counter and the child count differ, adding one per child visited.
                // Example: a first pass over 3 children moves the counter from 0 to 3, after which
                // the two match.
                if(Feuer1_childCount_Changed != Feuer1_Außen.transform.childCount)
                {
                    foreach(Transform child in Feuer1_Außen.transform)
                    {
                        child.gameObject.layer = Feuer_Parent_Außen.layer;
                        Feuer1_childCount_Changed++;
                    }
                }

                if(Feuer1_Außen.layer != Feuer_Parent_Außen.layer)
                {
                    // For Feuer2_Außen, only the object and its first child are relayered,
                    // together, when the object's layer differs.
                    Feuer1_Außen.layer = Feuer_Parent_Außen.layer;
                }

                if(Feuer2_Außen.layer != Feuer_Parent_Außen.layer)
                {
                    Feuer2_Außen.layer = Feuer_Parent_Außen.layer;
                    Feuer2_Außen.transform.GetChild(0).gameObject.layer = Feuer_Parent_Außen.layer;
                }

                // Firing needs at least one shell. With Munition 0, a use press only plays the
                // empty click.
                if (Munition != 0)
                {
                    if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("FlinteInnen"))
                    {
                        if (SpielerInput_Tasten.IsPressedDown("use_item"))
                        {
                            Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM);
                        }

                        // A new shot starts only when the previous shot and its reload are
                        // finished. The flag is set here as well as in Shot, so it is already true
                        // when the ray below is processed.
                        if (SpielerInput_Tasten.IsPressedDown("use_item") && !Geschossen)
                        {
                            Geschossen = true;
                            StartCoroutine(Shot());
                            // The ray ignores the Fallschutz layer, FallschutzLM and Triggers up
                            // to distance, 50 m by default. Without a hit, only the effects
                            // started by Shot occur.
                            if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                            {
                                // Anything not tagged Geist, Trigger, Player or Geist_Zusatz gets
                                // a networked impact effect at the hit point, facing along the
                                // surface normal. A Trigger hit enters the else branch but matches
                                // none of its cases.
                                if (hit.transform.gameObject.tag != "Geist" && hit.transform.gameObject.tag != "Trigger" && hit.transform.gameObject.tag != "Player" && hit.transform.gameObject.tag != "Geist_Zusatz")
                                {
                                    // Einschussloch
                                    PhotonNetwork.Instantiate(Path.Combine("Schuss", "ConcreteImpact"), hit.point, Quaternion.LookRotation(hit.normal));
                                }
                                else
                                {
                                    // Spieler trifft (hit.transform.gameObject.tag == "Player") -> Hier wird nichts beim eigenen Spieler ausgeführt, also muss nichts extra abgefragt werden
                                    if (hit.transform.gameObject.tag == "Player")
                                    {
                                        // Only other players' avatars that are still alive are
                                        // affected. The shooter's own avatar, whose PhotonView
                                        // IsMine, is never damaged.
                                        if (!hit.transform.GetComponent<Spieler>().gestorben && !hit.transform.GetComponent<PhotonView>().IsMine) // Nur tun, wenn der getroffen Spieler (!hit.transform.GetComponent<PhotonView>().IsMine) noch lebt und (!hit.transform.GetComponent<Spieler>().gestorben)
                                        {
                                            PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), hit.point, Quaternion.LookRotation(hit.normal));

                                            // Steam: Achievement bei Tod durch Flinte/ Munitions-Schaden
                                            if (hit.transform.GetComponent<Spieler>().HP <= 50)
                                            {
                                                // The HP check runs before TakeDamage(50, 0), so it
                                                // sees the HP the hit is about to be taken from. At
                                                // 50 or below, the fortschritt achievement call runs
                                                // and the StatNew_12 entry is saved.
                                                GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().SteamAchievment("Spieler", 0);
                                                StatsLogger.SaveStatsZahlen("StatNew_12", "0");
                                            }

                                            // Every hit on another living player deals 50 through
                                            // TakeDamage and calls AktiviereDamageObj. After that
                                            // the StatNew_18 entry is saved.
                                            hit.transform.GetComponent<Spieler>().TakeDamage(50, 0);
                                            hit.transform.GetComponent<Spieler>().AktiviereDamageObj();

                                            StatsLogger.SaveStatsZahlen("StatNew_18", "0");
                                        }
                                    }

                                    // Geist trifft
                                    if (hit.transform.gameObject.tag == "Geist")
                                    {
                                        // Partikel erstellen
                                        if (MunitionsArt == 0 && hit.transform.GetComponent<Geist>().MitFlinteVerletzbar) // Salz
                                        {
                                            // Smoke appears only for shell type 0 against a ghost
                                            // that is MitFlinteVerletzbar. MitFlinteAngeschossen
                                            // is still called for every ghost hit, whatever the
                                            // shell type.
                                            PhotonNetwork.Instantiate(Path.Combine("Schuss", "Flinte_Kreatur_Rauch"), hit.point, Quaternion.LookRotation(hit.normal));
                                        }
                                        hit.transform.GetComponent<Geist>().MitFlinteAngeschossen(MunitionsArt);

                                        // Penta verbrauchen
                                        if (!hit.transform.GetComponent<Geist>().TodBeiLichtAn && hit.transform.GetComponent<Geist>().PentaInDemGefangen != null && !hit.transform.GetComponent<Geist>().PentaInDemGefangen.transform.GetComponent<Pentagram>().verbraucht)
                                        {
                                            // A ghost held in a pentagram uses that pentagram up
                                            // when shot, unless the ghost is TodBeiLichtAn or the
                                            // pentagram is already verbraucht.
                                            hit.transform.GetComponent<Geist>().PentaInDemGefangen.transform.GetComponent<Pentagram>().VerbrauchePenta();
                                        }

                                        StatsLogger.SaveStatsZahlen("StatNew_18", "0");
                                    }

                                    // Zusatzgeist trifft
                                    if (hit.transform.gameObject.tag == "Geist_Zusatz")
                                    {
                                        // Partikel erstellen
                                        if (MunitionsArt == 1) // KEIN Salz
                                        {
                                            // For additional creatures the smoke rule is reversed:
                                            // smoke appears for shell type 1.
                                            PhotonNetwork.Instantiate(Path.Combine("Schuss", "Flinte_Kreatur_Rauch"), hit.point, Quaternion.LookRotation(hit.normal));
                                        }
                                        hit.transform.GetComponent<Geist_ZusatzKreatur>().MitFlinteAngeschossen(MunitionsArt);

                                        StatsLogger.SaveStatsZahlen("StatNew_18", "0");
                                    }
                                }
                                UnityEngine.Debug.Log("Zusatz: Flinte trifft auf: " + hit.transform.gameObject.name);
                            }
                        }
                    }
                }
                else
                {
                    if (SpielerInput_Tasten.IsPressedDown("use_item"))
                    {
                        // Empty click, played on every use press while no shells are left.
                        Player.transform.GetComponent<SteuerungInventar>().Play_Audio_ShotSound_Leer();
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        // The drop passes the remaining shells, the shell type and
                        // Start_Mun_Flinte.
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Flinte", Player.transform.GetComponent<SteuerungInventar>().Außen_Flinte, Munition, false, false, this.transform.position, MunitionsArt, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, Start_Mun_Flinte);
                    }
                }
                #endregion
            }
            #endregion

            #region Bewegungsmelder
            // Motion detector. Preview and placement work only inside a named room, meaning
            // Spieler.Raum is neither empty nor Draußen, and while a unit is left. Both reach 1.5
            // m.
            if (gameObject.name == "BewegungsmelderInnen")
            {
                if (Player.transform.GetComponent<Spieler>().Raum != "" && Player.transform.GetComponent<Spieler>().Raum != "Draußen" && Munition != 0)
                {
                    // AutoSpawn: Vorschau
                    if (BMelderVorschau == null)
                    {
                        // With no preview, one is created on the first valid surface within 1.5 m.
                        // Surfaces tagged Teppich, NoSetupOnWall, SetupGround, Salz, Geist,
                        // GeistInteractive or Player are refused.
                        Ray ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());
                        Physics.Raycast(ray, out RaycastHit hit, 1.5f);
                        if (Physics.Raycast(ray, out hit, 1.5f, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                        {
                            if (hit.transform.gameObject.tag != "Teppich"
                                        && hit.transform.gameObject.tag != "NoSetupOnWall"
                                        && hit.transform.gameObject.tag != "SetupGround"
                                        && hit.transform.gameObject.tag != "Salz"
                                        && hit.transform.gameObject.tag != "Geist"
                                        && hit.transform.gameObject.tag != "GeistInteractive"
                                        && hit.transform.gameObject.tag != "Player") // Spawnt nicht auf gespeicherte Objekte (Low Effort!)
                            {
                                // The preview is local (Instantiate, not PhotonNetwork), so other
                                // players never see it. Its forward axis is turned to the surface
                                // normal.
                                GameObject obj = (GameObject)Instantiate(BMelderVorschau_Prefab, hit.point, Quaternion.LookRotation(hit.normal));
                                obj.name = "BMelderVorschau";
                                BMelderVorschau = obj;
                            }
                        }
                        else
                        {
                            if (BMelderVorschau != null)
                            {
                                Destroy(BMelderVorschau);
                            }
                        }
                    }
                    else
                    {
                        // With a preview present, it follows the hit point. An invalid surface or
                        // a missed ray destroys it. Because destroyed objects compare equal to
                        // null, the branch above builds a new preview on a later frame.
                        if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, 1.5f, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                            {
                            if(hit.transform.gameObject.tag != "Teppich"
                                        && hit.transform.gameObject.tag != "NoSetupOnWall"
                                        && hit.transform.gameObject.tag != "SetupGround"
                                        && hit.transform.gameObject.tag != "Salz"
                                        && hit.transform.gameObject.tag != "Geist"
                                        && hit.transform.gameObject.tag != "GeistInteractive"
                                        && hit.transform.gameObject.tag != "Player") // Spawnt nicht auf gespeicherte Objekte (Low Effort!)
                            {
                                BMelderVorschau.transform.position = hit.point;
                                BMelderVorschau.transform.rotation = Quaternion.LookRotation(hit.normal);
                            }
                            else
                            {
                                Destroy(BMelderVorschau);
                            }
                        }
                        else
                        {
                            if (BMelderVorschau != null)
                            {
                                Destroy(BMelderVorschau);
                            }
                        }
                    }


                    // Bmelder auf Wand/ Decke heften
                    if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("BewegungsmelderInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit2, 1.5f, ~Triggers))
                    {
                        if (hit2.transform.gameObject.tag != "Teppich"
                            && hit2.transform.gameObject.tag != "NoSetupOnWall"
                            && hit2.transform.gameObject.tag != "SetupGround" 
                            && hit2.transform.gameObject.tag != "Salz" 
                            && hit2.transform.gameObject.tag != "Geist"
                            && hit2.transform.gameObject.tag != "GeistInteractive"
                            && hit2.transform.gameObject.tag != "Player") // Spawnt nicht auf gespeicherte Objekte (Low Effort!)
                        {
                            // The placed detector is a networked object. AngedocktAuf stores the
                            // surface it was attached to, and the held item's skin is passed on
                            // through Drop.PasseSkinAnRemote.
                            GameObject gameObject = PhotonNetwork.Instantiate(Path.Combine("MultiplayerInst", "Bewegungsmelder"), hit2.point, Quaternion.LookRotation(hit2.normal));
                            gameObject.transform.GetComponent<BMelder>().AngedocktAuf = hit2.transform.gameObject;
                            gameObject.transform.GetComponent<Drop>().PasseSkinAnRemote(this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin);

                            UnityEngine.Debug.Log("Bmelder Muni - 1. Vorher: " + Munition);
                            // One unit is spent per placement. The preview is destroyed and
                            // cleared, so a later frame starts a fresh one.
                            Munition--;
                            UnityEngine.Debug.Log("Bmelder Muni - 1. Nachher: " + Munition);

                            if (BMelderVorschau != null)
                            {
                                Destroy(BMelderVorschau);
                                BMelderVorschau = null;
                            }
                        }
                    }
                }

                // With no units left, the detector leaves the inventory: the active slot goes to
                // 0, the inventory info is sent, and both the Inventar key BMelder and its outside
                // slot object are removed. This block runs on every frame in which the item is
                // still active with Munition 0.
                if (Munition == 0)
                {
                    UnityEngine.Debug.Log("Bmelder Muni ist 0. Entferne Bmelder...");

                    Player.transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
                    Player.transform.GetComponent<SteuerungInventar>().InventarInfoSenden();
                    Player.transform.GetComponent<SteuerungInventar>().Inventar.Remove("BMelder");
                    Player.transform.GetComponent<SteuerungInventar>().Inventarslots.Remove(Player.transform.GetComponent<SteuerungInventar>().Außen_BMelder);
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("BMelder", Player.transform.GetComponent<SteuerungInventar>().Außen_BMelder, Munition, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, Start_Mun_BMelder);
                    }
                }
                #endregion
            }
            #endregion

            #region Salz
            // Salt. While heaps remain, a local preview follows floor spots tagged SetupGround. A
            // BenzinZone of a grave dug to Stufe 2 or deeper shows the grave's own salt object as
            // the preview instead.
            if (gameObject.name == "SalzInnen")
            {
                if (Munition != 0)
                {
                    // Salz liegen lassen (Vorschau)
                    if (SalzVorschau == null)
                    {
                        Ray ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());
                        Physics.Raycast(ray, out RaycastHit hit, distance);

                        if (Physics.Raycast(ray, out RaycastHit hit1, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                        {
                            if (hit1.transform.gameObject.tag == "SetupGround")
                            {
                                // The preview sits 0.215 below the hit point. The placed heap
                                // later uses 0.25, so the real heap ends up 0.035 lower than its
                                // preview.
                                GameObject obj = (GameObject)Instantiate(SalzVorschau_PreFab, new Vector3(hit1.point.x, hit1.point.y - 0.215f, hit1.point.z), new Quaternion(0f, 0f, 0f, 0f));
                                obj.name = "SalzhaufenVorschau";
                                SalzVorschau = obj;
                            }

                            // The grave's salt child is activated as a preview only once, when the
                            // grave is at Stufe 2 or deeper and its salt object is still inactive.
                            // SalzVorschau_aktiv is set on the Grab at the same time.
                            if (hit1.transform.gameObject.tag == "BenzinZone")
                            {
                                // In Benzinzone - Salz anzeigen
                                if (SalzVorschau_Grab == null && hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Stufe >= 2 && !hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Salz.gameObject.activeSelf)
                                {
                                    hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().SalzVorschau_aktiv = true;
                                    hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Salz.gameObject.SetActive(true);

                                    SalzVorschau_Grab = hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Salz.gameObject;
                                }
                            }
                            else
                            {
                                // A hit on anything that is not a grave zone releases a grave
                                // preview: the flag is cleared, the salt object is hidden and the
                                // reference is dropped. A ray that hits nothing leaves the grave
                                // preview as it is.
                                if(SalzVorschau_Grab != null)
                                {
                                    SalzVorschau_Grab.transform.parent.transform.parent.GetComponent<Grab>().SalzVorschau_aktiv = false;
                                    SalzVorschau_Grab.SetActive(false);

                                    SalzVorschau_Grab = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        Ray ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());
                        if (Physics.Raycast(ray, out RaycastHit hit, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                        {
                            // The heap preview only moves on SetupGround and is destroyed on any
                            // other hit. With no hit at all it stays where it was.
                            if(hit.transform.gameObject.tag == "SetupGround")
                            {
                                SalzVorschau.transform.position = new Vector3(hit.point.x, hit.point.y - 0.215f, hit.point.z);
                                SalzVorschau.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
                            }
                            else
                            {
                                Destroy(SalzVorschau);
                            }
                        }
                    }

                    // Pouring salt. Audio.isPlaying works as the cooldown, so a new heap or a
                    // grave salting is refused until the pour sound has ended.
                    if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("SalzInnen") && SpielerInput_Tasten.IsPressedDown("use_item"))
                    {
                        Ray ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());
                        Physics.Raycast(ray, out RaycastHit hit, distance);
                        if (Physics.Raycast(ray, out RaycastHit hit1, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                        {
                            //Einsetzen
                            if (hit1.transform.gameObject.tag == "SetupGround" && !Audio.isPlaying)
                            {
                                Audio.Play();
                                // The heap is networked and placed 0.25 below the hit point.
                                // Munition drops by one and the local preview is removed.
                                GameObject gameObject = PhotonNetwork.Instantiate(Path.Combine("MultiplayerInst", "Salzhaufen"), new Vector3(hit1.point.x, hit1.point.y - 0.25f, hit1.point.z), new Quaternion(0f, 0f, 0f, 0f));
                                gameObject.name = "Salzhaufen";
                                Munition--;
                                if (SalzVorschau != null)
                                {
                                    Destroy(SalzVorschau);
                                    SalzVorschau = null;
                                }
                            }

                            // In Benzinzone - Salz anzeigen
                            if (hit1.transform.gameObject.tag == "BenzinZone" && !Audio.isPlaying)
                            {
                                // At a grave zone the pour sound plays even if the grave is
                                // shallower than Stufe 2. Salt is added and a unit spent only from
                                // Stufe 2 on.
                                Audio.Play();
                                if (hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Stufe >= 2)
                                {
                                    hit1.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().SalzRaufDa();
                                    Munition--;
                                }

                                if (SalzVorschau != null)
                                {
                                    Destroy(SalzVorschau);
                                    SalzVorschau = null;
                                }

                                if (SalzVorschau_Grab != null)
                                {
                                    // The grave preview reference is released and its flag
                                    // cleared. The salt object itself is left active.
                                    SalzVorschau_Grab.transform.parent.transform.parent.GetComponent<Grab>().SalzVorschau_aktiv = false;
                                    SalzVorschau_Grab = null;
                                }
                            }
                        }
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Salz", Player.transform.GetComponent<SteuerungInventar>().Außen_Salz, Munition, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, Start_Mun_Salz);
                    }
                }
                #endregion
            }
            #endregion

            #region Kreide-Box
            // Chalk. A local pentagram preview follows SetupGround spots that are at least 3 m
            // from every PentaSearch object. A use press on such a spot spawns a networked
            // Pentagram 0.04 above the floor.
            if (gameObject.name == "KreideBoxInnen")
            {
                if (Munition != 0)
                {
                    // Kreise anzeigen : Pentagramm aufmalen
                    if (Kreide_Penta_Vorschau == null)
                    {
                        Ray ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());
                        Physics.Raycast(ray, out RaycastHit hit, distance);
                        if (Physics.Raycast(ray, out RaycastHit hit1, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                        {
                            if (hit1.transform.gameObject.tag == "SetupGround")
                            {
                                // Check for next penta
                                AllePentas = GameObject.FindGameObjectsWithTag("PentaSearch");
                                // Nearest-marker search, capped at 10 m. The start value 10 is
                                // replaced only by a closer or equal distance. Example: markers at
                                // 12 m and 2.5 m give 2.5, which is below 3 and blocks drawing. A
                                // single marker at 12 m leaves 10, which allows it.
                                DistanzZuPenta = 10f;

                                if (AllePentas.Length == 0)
                                {
                                    DistanzZuPenta = 10f;
                                }
                                else
                                {
                                    foreach (GameObject PentaObj in AllePentas)
                                    {
                                        if (Vector3.Distance(hit1.point, PentaObj.transform.position) <= DistanzZuPenta)
                                        {
                                            DistanzZuPenta = Vector3.Distance(hit1.point, PentaObj.transform.position);
                                            NextPenta = PentaObj;
                                        }
                                    }
                                }

                                // Spots closer than 3 m to an existing marker get no preview, and
                                // an existing preview there is destroyed.
                                if (DistanzZuPenta >= 3f) // Gross genug
                                {
                                    GameObject obj = (GameObject)Instantiate(Kreide_Penta_Vorschau_Prefab, new Vector3(hit1.point.x, hit1.point.y + 0.04f, hit1.point.z), new Quaternion(0f, 0f, 0f, 0f));
                                    obj.name = "PentaKreideVorschau";
                                    Kreide_Penta_Vorschau = obj;

                                    // Placement can happen in the same frame that creates the
                                    // preview. The confirming ray ignores only Triggers, and its
                                    // hit must itself be tagged SetupGround. Audio.isPlaying
                                    // prevents a second pentagram while the chalk sound plays.
                                    if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("KreideBoxInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit2, distance, ~Triggers))
                                    {
                                        if (hit2.transform.gameObject.tag == "SetupGround" && !Audio.isPlaying) // Penta spawnen
                                        {
                                            Audio.Play();
                                            
                                            GameObject gameObject = PhotonNetwork.Instantiate(Path.Combine("MultiplayerInst", "Pentagram"), new Vector3(hit2.point.x, hit2.point.y + 0.04f, hit2.point.z), new Quaternion(0f, 0f, 0f, 0f));
                                            // The networked pentagram is activated, renamed and
                                            // given the chalk box's skin through
                                            // PasseSkinAnRemote.
                                            gameObject.gameObject.SetActive(true);
                                            gameObject.name = "PentaKreide";
                                            gameObject.transform.GetComponent<Pentagram>().PasseSkinAnRemote(this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin);

                                            Munition--;
                                            if (Kreide_Penta_Vorschau != null)
                                            {
                                                Destroy(Kreide_Penta_Vorschau);
                                                Kreide_Penta_Vorschau = null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (Kreide_Penta_Vorschau != null)
                                    {
                                        Destroy(Kreide_Penta_Vorschau);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a preview present, the same 3 m check runs every frame against the
                        // current hit. Leaving SetupGround, or coming too close to a marker,
                        // destroys the preview. A missed ray leaves it in place.
                        if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                        {
                            // Check for next penta
                            AllePentas = GameObject.FindGameObjectsWithTag("PentaSearch");
                            DistanzZuPenta = 10f;

                            if (AllePentas.Length == 0)
                            {
                                DistanzZuPenta = 10f;
                            }
                            else
                            {
                                foreach (GameObject PentaObj in AllePentas)
                                {
                                    if (Vector3.Distance(hit.point, PentaObj.transform.position) <= DistanzZuPenta)
                                    {
                                        DistanzZuPenta = Vector3.Distance(hit.point, PentaObj.transform.position);
                                        NextPenta = PentaObj;
                                    }
                                }
                            }

                            if (hit.transform.gameObject.tag == "SetupGround")
                            {
                                if (DistanzZuPenta >= 3f) // Gross genug
                                {
                                    Kreide_Penta_Vorschau.transform.position = new Vector3(hit.point.x, hit.point.y + 0.04f, hit.point.z);
                                    Kreide_Penta_Vorschau.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);

                                    if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("KreideBoxInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit1, distance, ~Triggers))
                                    {
                                        if (hit1.transform.gameObject.tag == "SetupGround" && !Audio.isPlaying) // Penta spawnen
                                        {
                                            Audio.Play();

                                            GameObject gameObject = PhotonNetwork.Instantiate(Path.Combine("MultiplayerInst", "Pentagram"), new Vector3(hit1.point.x, hit1.point.y + 0.04f, hit1.point.z), new Quaternion(0f, 0f, 0f, 0f));
                                            gameObject.gameObject.SetActive(true);
                                            gameObject.name = "PentaKreide";
                                            gameObject.transform.GetComponent<Pentagram>().PasseSkinAnRemote(this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin);

                                            Munition--;
                                            if (Kreide_Penta_Vorschau != null)
                                            {
                                                Destroy(Kreide_Penta_Vorschau);
                                                Kreide_Penta_Vorschau = null;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (Kreide_Penta_Vorschau != null)
                                    {
                                        Destroy(Kreide_Penta_Vorschau);
                                    }
                                }
                            }
                            else
                            {
                                Destroy(Kreide_Penta_Vorschau);
                            }
                        }
                    }

                    // While uses remain, the stick models are shown. The first entry's state
                    // decides whether the list needs switching.
                    if (!KreideStifte[0].gameObject.activeSelf)
                    {
                        foreach (GameObject StiftPos in KreideStifte)
                        {
                            StiftPos.gameObject.SetActive(true);
                        }
                    }
                }


                // At zero uses the stick models are hidden, so the box shows as empty.
                if (Munition == 0 && KreideStifte[0].gameObject.activeSelf)
                {
                    foreach (GameObject StiftPos in KreideStifte)
                    {
                        StiftPos.gameObject.SetActive(false);
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Kreide", Player.transform.GetComponent<SteuerungInventar>().Außen_Kreide, Munition, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, Start_Mun_Kreide);
                    }
                }
                #endregion
            }
            #endregion

            #region EMF
            // EMF meter. Outside the Loading scene, DistanzZumGeist is measured every frame: from
            // the ghost itself, or from PosAndereEMFQuelle when the ghost sets AndereEMFQuelle. An
            // object without a Geist component is measured directly as an additional creature.
            if(gameObject.name == "EMFInnen")
            {
                if (SceneManager.GetActiveScene().name != "Loading")
                {
                    if (Geist == null) // in Gespenst-Häusern holen
                    {
                        // Outside the Loading scene, the EMF branch needs a Geist-tagged object to
                        // exist while Geist is null.
                        this.Geist = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
                    }
                    if (Geist.transform.GetComponent<Geist>())
                    {
                        if (Geist.transform.GetComponent<Geist>().AndereEMFQuelle)
                        {
                            DistanzZumGeist = Vector3.Distance(Geist.transform.GetComponent<Geist>().PosAndereEMFQuelle, this.transform.position); // Andere EMF-Quelle
                        }
                        else
                        {
                            DistanzZumGeist = Vector3.Distance(Geist.transform.position, this.transform.position); // Normaler Geist
                        }
                    }
                    else
                    {
                        DistanzZumGeist = Vector3.Distance(Geist.transform.position, this.transform.position); // Zusatzgeist
                    }
                }
                
                ZeigerMin = -56f; // Bei Abstand 8 - Min; -Wert, aber richtige Rotation
                ZeigerMax = 56f; // Max
                ZeigerAnzeigeMin = 0f; // Zeiger 3D: linker Rand
                ZeigerAnzeigeMax = 112f; // Zeiger 3D: Anzeige 
                
                #region Ein/ Ausschalten EMF
                // A forbidden meter is switched off and its on-scale hidden. Otherwise the use key
                // toggles EMFan and swaps the on and off scale objects.
                if (Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("EMFInnen"))
                {
                    if (EMFan == true)
                    {
                        EMFan = false;
                        foreach (GameObject obj in EMF_Skala_An)
                        {
                            obj.gameObject.SetActive(false);
                        }
                        foreach (GameObject obj in EMF_Skala_Aus)
                        {
                            obj.gameObject.SetActive(true);
                        }
                    }
                }
                else if (SpielerInput_Tasten.IsPressedDown("use_item"))
                {
                    if (EMFan == false)
                    {
                        EMFan = true;
                        foreach (GameObject obj in EMF_Skala_An)
                        {
                            obj.gameObject.SetActive(true);
                        }
                        foreach (GameObject obj in EMF_Skala_Aus)
                        {
                            obj.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        EMFan = false;
                        foreach (GameObject obj in EMF_Skala_An)
                        {
                            obj.gameObject.SetActive(false);
                        }
                        foreach (GameObject obj in EMF_Skala_Aus)
                        {
                            obj.gameObject.SetActive(true);
                        }
                    }
                }
                #endregion

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        if (EMFan == true)
                        {
                            // The drop passes true as the fourth argument when the meter is on and
                            // false when it is off. The lighter drop handles FeuerZeugAn the same
                            // way.
                            Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("EMF", Player.transform.GetComponent<SteuerungInventar>().Außen_EMF, 666, true, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                        }
                        else
                        {
                            Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("EMF", Player.transform.GetComponent<SteuerungInventar>().Außen_EMF, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                        }
                    }
                }
                #endregion

                #region Skala
                if (EMFan == true)
                {
                    // EMF_einschalten is called only when the inventory's EMF_AnOderAus differs
                    // from EMFan, so the on state is pushed once per change.
                    if (Player.transform.GetComponent<SteuerungInventar>().EMF_AnOderAus != EMFan)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().EMF_einschalten(EMFan);
                    }

                    // The sound is restarted whenever it is not playing. Its pitch is set below
                    // according to the lamp level.
                    if (Audio.isPlaying == false)
                    {
                        Audio.Play();
                    }

                    if (Geist.transform.GetComponent<Geist>())
                    {
                        // Only a ghost that ReagiertAufEMF, ZeigtBeweise and ZeigtEMF, and is not
                        // Zerstört, moves the needle and lamps. Any other ghost gets the level-0
                        // reset in the else branch.
                        if (Geist.transform.GetComponent<Geist>().ReagiertAufEMF && Geist.transform.GetComponent<Geist>().ZeigtBeweise && !Geist.transform.GetComponent<Geist>().Zerstört && Geist.transform.GetComponent<Geist>().ZeigtEMF) // Nur wahrer Geist macht was...
                        {
                            // Linear needle angle: (8 - d) * 28 - 56 degrees. Example: d = 8 gives
                            // -56, d = 6 gives 0, d = 4 gives 56. The loop below then clamps d
                            // under 4 to ZeigerMax and d of 8 or more to ZeigerMin.
                            WechselZeiger = (-DistanzZumGeist + 8) * 28 - 56;

                            // With EMF5 the thresholds are 8, 7, 6, 5 and 4 m, and level 5 fires
                            // under 4 m. Without it Distanz_5 is 0, and since a distance is never
                            // negative, level 5 never fires and level 4 covers everything above 0
                            // and under 5 m.
                            if (Geist.transform.GetComponent<Geist>().EMF5) // Wenige Geister (0)
                            {
                                Distanz_1 = 8f;
                                Distanz_2 = 7f;
                                Distanz_3 = 6f;
                                Distanz_4 = 5f;
                                Distanz_5 = 4f;
                                Distanz_0 = 0f;
                            }
                            else // Viele Geister (5)
                            {
                                Distanz_1 = 8f;
                                Distanz_2 = 7f;
                                Distanz_3 = 6f;
                                Distanz_4 = 5f;
                                Distanz_5 = 0f;
                                Distanz_0 = 0f;
                            }

                            // Each inner needle first gets the computed angle, then the clamps
                            // override it. The final yaw therefore always lies between -56 and 56
                            // degrees.
                            foreach (GameObject EMFZeigerObj in EMFZeiger)
                            {
                                EMFZeigerObj.transform.localRotation = Quaternion.Euler(0, WechselZeiger, 0); // Inner Skala       - min 8 Meter, 0 EMF; Eigentlich max 7 Meter, der Bereich dazwischen kann sich verändern nach EMF-Level; ist fix 8 bis 3 Meter), max 4 Meter, 5 EMF                    
                                if(DistanzZumGeist < 4f)
                                {
                                    EMFZeigerObj.transform.localRotation = Quaternion.Euler(0, ZeigerMax, 0); // Inner Skala       - min 8 Meter, 0 EMF; Eigentlich max 7 Meter, der Bereich dazwischen kann sich verändern nach EMF-Level; ist fix 8 bis 3 Meter), max 4 Meter, 5 EMF                    
                                }
                                if (DistanzZumGeist >= Distanz_1) // Ab nunwieder Reset auf Stufe 0 - nimmt wieder ab
                                {
                                    EMFZeigerObj.transform.localRotation = Quaternion.Euler(0, ZeigerMin, 0); // Inner Skala       - min 8 Meter, 0 EMF; Eigentlich max 7 Meter, der Bereich dazwischen kann sich verändern nach EMF-Level; ist fix 8 bis 3 Meter), max 4 Meter, 5 EMF                    
                                }
                            }

                            // The level blocks use strict bounds: level 1 lies between 8 and 7 m,
                            // level 2 between 7 and 6 m, and so on. At exactly 7, 6 or 5 m no
                            // block matches, and the lamps, level and pitch keep their previous
                            // values.
                            if (DistanzZumGeist >= Distanz_1) // Ab nunwieder Reset auf Stufe 0 - nimmt wieder ab
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus1)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                EMF_LampenStufe = 0;
                                // Level 0 sets pitch 1. Each higher level adds 0.4, up to 3 at
                                // level 5.
                                Audio.pitch = 1f;
                            }

                            // From level 1 on, every neutral variant is hidden, including those of
                            // lamps that stay unlit, and only lit lamps 1 to n are shown.
                            if (DistanzZumGeist < Distanz_1 && DistanzZumGeist > Distanz_2)
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus1) 
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                EMF_LampenStufe = 1;
                                Audio.pitch = 1.4f;
                            }

                            if (DistanzZumGeist < Distanz_2 && DistanzZumGeist > Distanz_3)
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus1)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                EMF_LampenStufe = 2;
                                Audio.pitch = 1.8f;
                            }

                            if (DistanzZumGeist < Distanz_3 && DistanzZumGeist > Distanz_4)
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus1)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                EMF_LampenStufe = 3;
                                Audio.pitch = 2.2f;
                            }

                            if (DistanzZumGeist < Distanz_4 && DistanzZumGeist > Distanz_5)
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus1)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                EMF_LampenStufe = 4;
                                Audio.pitch = 2.6f;
                            }

                            if (DistanzZumGeist < Distanz_5) // MAXIMUM
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus1)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(true); // positiv
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(false); // neutral
                                }

                                EMF_LampenStufe = 5;
                                Audio.pitch = 3f;
                            }

                            // The outside meter copies the first inner needle's rotation, so
                            // EMFZeiger must not be empty.
                            foreach (GameObject EMFZeigerObj in EMFZeigerAußen)
                            {
                                EMFZeigerObj.transform.localRotation = EMFZeiger[0].transform.localRotation; // Aussen Skala
                            }

                            // Netzwerk - Sound und Lampenupdate
                            if (Player.transform.GetComponent<SteuerungInventar>().EMF_Stufe != EMF_LampenStufe)
                            {
                                // Per the existing network note, sound and lamp state are sent
                                // only when the level changes, which keeps this to one call per
                                // step.
                                Player.transform.GetComponent<SteuerungInventar>().EMFSynchro(EMF_LampenStufe);
                            }
                        }
                        else
                        {
                            // Reset for a ghost that shows no EMF. It runs only while one of the
                            // first two lit variants of any lamp is still active, so the reset
                            // happens once and not every frame. This reset path does not call
                            // EMFSynchro.
                            if (LampeAn1[0].activeSelf == true || LampeAn2[0].activeSelf == true || LampeAn3[0].activeSelf == true || LampeAn4[0].activeSelf == true || LampeAn5[0].activeSelf == true 
                                  || LampeAn1[1].activeSelf == true || LampeAn2[1].activeSelf == true || LampeAn3[1].activeSelf == true || LampeAn4[1].activeSelf == true || LampeAn5[1].activeSelf == true)
                            {
                                foreach (GameObject Lampen in LampeAn1)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus1)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn2)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus2)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn3)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus3)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn4)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus4)
                                {
                                    Lampen.SetActive(true); // neutral
                                }

                                foreach (GameObject Lampen in LampeAn5)
                                {
                                    Lampen.SetActive(false);
                                }
                                foreach (GameObject Lampen in LampeAus5)
                                {
                                    Lampen.SetActive(true); // neutral
                                }
                                EMF_LampenStufe = 0;
                                Audio.pitch = 1f;

                                foreach (GameObject EMFZeigerObj in EMFZeiger)
                                {
                                    EMFZeigerObj.transform.localRotation = Quaternion.Euler(0, ZeigerMin, 0); // Inner Skala       - min 8 Meter, 0 EMF; Eigentlich max 7 Meter, der Bereich dazwischen kann sich verändern nach EMF-Level; ist fix 8 bis 3 Meter), max 4 Meter, 5 EMF                    
                                }
                            }
                        }
                    }
                    else // Zusatzgeist
                    {
                        // Additional creature: while the meter is on, lamps, needle and pitch stay
                        // at level 0.
                        foreach (GameObject Lampen in LampeAn1)
                        {
                            Lampen.SetActive(false);
                        }
                        foreach (GameObject Lampen in LampeAus1)
                        {
                            Lampen.SetActive(true); // neutral
                        }

                        foreach (GameObject Lampen in LampeAn2)
                        {
                            Lampen.SetActive(false);
                        }
                        foreach (GameObject Lampen in LampeAus2)
                        {
                            Lampen.SetActive(true); // neutral
                        }

                        foreach (GameObject Lampen in LampeAn3)
                        {
                            Lampen.SetActive(false);
                        }
                        foreach (GameObject Lampen in LampeAus3)
                        {
                            Lampen.SetActive(true); // neutral
                        }

                        foreach (GameObject Lampen in LampeAn4)
                        {
                            Lampen.SetActive(false);
                        }
                        foreach (GameObject Lampen in LampeAus4)
                        {
                            Lampen.SetActive(true); // neutral
                        }

                        foreach (GameObject Lampen in LampeAn5)
                        {
                            Lampen.SetActive(false);
                        }
                        foreach (GameObject Lampen in LampeAus5)
                        {
                            Lampen.SetActive(true); // neutral
                        }
                        EMF_LampenStufe = 0;
                        Audio.pitch = 1f;

                        foreach (GameObject EMFZeigerObj in EMFZeiger)
                        {
                            EMFZeigerObj.transform.localRotation = Quaternion.Euler(0, ZeigerMin, 0); // Inner Skala       - min 8 Meter, 0 EMF; Eigentlich max 7 Meter, der Bereich dazwischen kann sich verändern nach EMF-Level; ist fix 8 bis 3 Meter), max 4 Meter, 5 EMF                    
                        }
                    }
                }
                else
                {
                    // Switched off: the state is pushed once if needed, the sound stops, and the
                    // lamps, both needles, pitch and level return to 0. EMFSynchro is told about
                    // the return to 0 if the inventory still holds another level.
                    if (Player.transform.GetComponent<SteuerungInventar>().EMF_AnOderAus != EMFan)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().EMF_einschalten(EMFan);
                    }

                    Audio.Stop();

                    foreach (GameObject EMFZeigerObj in EMFZeiger)
                    {
                        EMFZeigerObj.transform.localRotation = Quaternion.Euler(0, ZeigerMin, 0); // Inner Skala       - min 8 Meter, 0 EMF; Eigentlich max 7 Meter, der Bereich dazwischen kann sich verändern nach EMF-Level; ist fix 8 bis 3 Meter), max 4 Meter, 5 EMF                    
                    }

                    foreach (GameObject Lampen in LampeAn1)
                    {
                        Lampen.SetActive(false);
                    }
                    foreach (GameObject Lampen in LampeAus1)
                    {
                        Lampen.SetActive(true); // neutral
                    }

                    foreach (GameObject Lampen in LampeAn2)
                    {
                        Lampen.SetActive(false);
                    }
                    foreach (GameObject Lampen in LampeAus2)
                    {
                        Lampen.SetActive(true); // neutral
                    }

                    foreach (GameObject Lampen in LampeAn3)
                    {
                        Lampen.SetActive(false);
                    }
                    foreach (GameObject Lampen in LampeAus3)
                    {
                        Lampen.SetActive(true); // neutral
                    }

                    foreach (GameObject Lampen in LampeAn4)
                    {
                        Lampen.SetActive(false);
                    }
                    foreach (GameObject Lampen in LampeAus4)
                    {
                        Lampen.SetActive(true); // neutral
                    }

                    foreach (GameObject Lampen in LampeAn5)
                    {
                        Lampen.SetActive(false);
                    }
                    foreach (GameObject Lampen in LampeAus5)
                    {
                        Lampen.SetActive(true); // neutral
                    }

                    foreach (GameObject EMFZeigerObj in EMFZeigerAußen)
                    {
                        EMFZeigerObj.transform.localRotation = EMFZeiger[0].transform.localRotation; // Aussen Skala
                    }
                    EMF_LampenStufe = 0;
                    if (Player.transform.GetComponent<SteuerungInventar>().EMF_Stufe != EMF_LampenStufe)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().EMFSynchro(EMF_LampenStufe);
                    }
                    Audio.pitch = 1f;
                }
                #endregion
            }
            #endregion

            #region Thermometer
            // Thermometer. The use key toggles the screens. While it is on, the ghost's room is
            // compared with Raum, and the roll range is picked from that result and the ghost's
            // flags.
            if (gameObject.name == "ThermometerInnen")
            {
                if (Geist == null) // in Gespenst-Häusern holen
                {
                    // The thermometer branch needs a Geist-tagged object in every scene where it
                    // is held, because the lookup runs before the forbidden check.
                    this.Geist = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
                }

                #region Ein/Ausschalten Thermo
                if (Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("ThermometerInnen"))
                {
                    if (ThermoAN == true)
                    {
                        foreach (GameObject obj in Thermo_Screens_An)
                        {
                            obj.SetActive(false);
                        }
                        foreach (GameObject obj in Thermo_Screens_Aus)
                        {
                            obj.SetActive(true);
                        }
                        ThermoAN = false;
                    }
                }
                else if (SpielerInput_Tasten.IsPressedDown("use_item"))
                {
                    if (ThermoAN == false)
                    {
                        ThermoAN = true;
                        foreach (GameObject obj in Thermo_Screens_An)
                        {
                            obj.SetActive(true);
                        }
                        foreach (GameObject obj in Thermo_Screens_Aus)
                        {
                            obj.SetActive(false);
                        }
                    }
                    else
                    {
                        foreach (GameObject obj in Thermo_Screens_An)
                        {
                            obj.SetActive(false);
                        }
                        foreach (GameObject obj in Thermo_Screens_Aus)
                        {
                            obj.SetActive(true);
                        }
                        ThermoAN = false;
                    }
                }
                #endregion

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Thermo", Player.transform.GetComponent<SteuerungInventar>().Außen_Thermo, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion

                if (ThermoAN)
                {
                    // In the menu and loading scenes the room comparison is skipped, and
                    // GeistInDeinemZimmer keeps its last value.
                    if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Loading" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                    {
                        if (AlleRäumeObj == null)
                        {
                            // ZimmerErkennung is looked up once and cached. Its
                            // AlleZimmer.GeistImZimmer holds the ghost's room name, which is
                            // compared with Raum.
                            AlleRäumeObj = GameObject.Find("ZimmerErkennung");
                        }

                        if(AlleRäumeObj.transform.GetComponent<AlleZimmer>().GeistImZimmer == Raum)
                        {
                            GeistInDeinemZimmer = true;
                        }
                        else
                        {
                            GeistInDeinemZimmer = false;
                        }
                    }
                    
                    // Temperatur
                    if (GeistInDeinemZimmer && !Geist.transform.GetComponent<Geist>().Zerstört)
                    {
                        // Ranges: a ghost that reacts to temperature and shows evidence gives -10
                        // to 4 with MinusGrade, or 1 to 17 without. Every other case, including a
                        // ghost in another room or a destroyed ghost, gives 15 to 17.
                        if (Geist.transform.GetComponent<Geist>().ReagiertAufTemp && Geist.transform.GetComponent<Geist>().ZeigtBeweise)
                        {
                            if (Geist.transform.GetComponent<Geist>().MinusGrade)
                            {
                                MindestTemp = -10;
                                MaxTemp = 5;
                                TemperaturZuErmitteln = true;
                                StartCoroutine(TemperaturFestlegen());
                            }
                            else
                            {
                                MindestTemp = 1;
                                MaxTemp = 18;
                                TemperaturZuErmitteln = true;
                                StartCoroutine(TemperaturFestlegen());
                            }
                        }
                        else
                        {
                            MindestTemp = 15;
                            MaxTemp = 18;
                            TemperaturZuErmitteln = true;
                            StartCoroutine(TemperaturFestlegen());
                        }
                    }
                    else
                    {
                        MindestTemp = 15;
                        MaxTemp = 18;
                        TemperaturZuErmitteln = true;
                        StartCoroutine(TemperaturFestlegen());
                    }

                    // A room change, or a change of the ghost-in-room state, cuts the current hold
                    // short so that the display reacts without waiting 7 to 14 seconds. The
                    // buffers are updated right after, so this fires once per change.
                    if (Raum_Buffer != Raum || GeistInDeinemZimmer_Buffer != GeistInDeinemZimmer)
                    {
                        StartCoroutine(TemperaturWechsel());
                    }
                    Raum_Buffer = Raum;
                    GeistInDeinemZimmer_Buffer = GeistInDeinemZimmer;

                    // Anzeige
                    foreach (GameObject TemperaturTextObj in TemperaturText)
                    {
                        // Every TemperaturText object needs a TextMesh, and all of them show the
                        // same integer.
                        TemperaturTextObj.transform.GetComponent<TextMesh>().text = Temperatur.ToString();
                    }
                }
                
            }
            #endregion

            #region Feuerzeug
            // Lighter. The lit state comes from the inventory every frame. A use press with units
            // left always ends with FZBenutzen, and when the lighter is already lit and aimed at a
            // grave with petrol, it also sets the grave alight.
            if (gameObject.name == "FeuerzeugInnen")
            {
                FeuerZeugAn = Player.transform.GetComponent<SteuerungInventar>().FZ_An;

                //Anwendung
                if (Munition != 0 && !Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("FeuerzeugInnen") && SpielerInput_Tasten.IsPressedDown("use_item"))
                {
                    // Ignition needs the lighter lit before this press and a BenzinZone hit within
                    // distance whose Grab has BenzinDrauf. The ignition and fire sounds play as
                    // one-shots on this source.
                    if (FeuerZeugAn && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distance, ~Triggers) && hit.transform.gameObject.tag == "BenzinZone" && hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().BenzinDrauf)
                    {
                        Audio.PlayOneShot(hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().AnzündenSound);
                        Audio.PlayOneShot(hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().FeuerSound);
                        // Only a grave whose first and last name, joined with one space, equal the
                        // ghost's names sets GrabAngezündet to 1 through SyncWeitereVariablen. Any
                        // other grave only plays the sounds.
                        if (hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Vorname + " " + hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Nachname == GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Vorname + " " + GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Nachname)
                        {
                            GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().SyncWeitereVariablen("GrabAngezündet", 1);
                        }
                    }
                    Player.transform.GetComponent<SteuerungInventar>().FZBenutzen(); // Auch drin: Nach Stufe prüfen
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                { 
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        if (FeuerZeugAn)
                        {
                            Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("FZ", Player.transform.GetComponent<SteuerungInventar>().Außen_FZ, Munition, true, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, Start_Mun_FZ);
                        }
                        else
                        {
                            Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("FZ", Player.transform.GetComponent<SteuerungInventar>().Außen_FZ, Munition, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, Start_Mun_FZ);
                        }
                    }
                }
                #endregion

                #region Flamme
                if (FeuerZeugAn)
                {
                    // While lit, the flame shows and Munition drops by one per frame, so the
                    // default 1800 lasts 1800 frames. At 0, FZBenutzen is called on each frame in
                    // which the inventory still reports the lighter lit.
                    FeuerZeugFlamme.gameObject.SetActive(true);

                    if (Munition != 0)
                    {
                        Munition--;
                    }
                    else
                    {
                        Player.transform.GetComponent<SteuerungInventar>().FZBenutzen();
                    }
                }
                else
                {
                    FeuerZeugFlamme.gameObject.SetActive(false);
                }
                #endregion
            }
            #endregion

            #region Benzin-Kanister
            // Petrol can. A press on a BenzinZone while the can sound is silent always plays the
            // animation and the sound. Only a grave at exactly Stufe 2 receives petrol and costs a
            // unit, unlike salt, which accepts Stufe 2 or deeper.
            if (gameObject.name == "BenzinInnen")
            {
                if (Munition != 0 && !Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("BenzinInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distance, ~Triggers))
                {
                    if (hit.transform.gameObject.tag == "BenzinZone" && !Audio.isPlaying)
                    {
                        StartCoroutine(BenzinBenutzen());
                        Audio.Play();
                        if (hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Stufe == 2)
                        {
                            hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().BenzinRaufDa();
                            Munition--;
                        }
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Benzin", Player.transform.GetComponent<SteuerungInventar>().Außen_Benzin, Munition, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 1);
                    }
                }
                #endregion
            }
            #endregion

            #region Schaufel
            // Shovel. Each press on a Grab_Erde target deepens the grave by one Stufe, from 0 to 1
            // and from 1 to 2, with sound case 0 or 1 respectively. At Stufe 2 or deeper only the
            // Use animation plays.
            if (gameObject.name == "SchaufelInnen")
            {
                if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("SchaufelInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distance, ~Triggers))
                {
                    if (hit.transform.gameObject.tag == "Grab_Erde" && !Audio.isPlaying)
                    {
                        StartCoroutine(Use());
                        
                        if (hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Stufe < 2)
                        {
                            if (hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Stufe == 0)
                            {
                                this.Schaufelgeräusch(0);
                                hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().StufeSteigern();
                            }
                            else
                            {
                                if (hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().Stufe == 1)
                                {
                                    this.Schaufelgeräusch(1);
                                    hit.transform.GetComponent<SchaufelZiel>().Grab.transform.GetComponent<Grab>().StufeSteigern();
                                }
                            }
                        }
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Schaufel", Player.transform.GetComponent<SteuerungInventar>().Außen_Schaufel, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Katana
            // Katana. Reach is distanceKatana, 4 m by default. Every press while the sound is
            // silent swings: the player's sword animation, the Use trigger and the sound all run,
            // whether or not anything is hit.
            if (gameObject.name == "KatanaInnen")
            {
                if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("KatanaInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && !Audio.isPlaying)
                {
                    // Physik
                    if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distanceKatana, ~Triggers))
                    {
                        UnityEngine.Debug.Log("Katana traf auf: " + hit.transform.gameObject.name);
                        if (hit.transform.gameObject.tag != "Geist" && hit.transform.gameObject.tag != "Trigger" && hit.transform.gameObject.tag != "Player")
                        {
                            // Scenery gets a delayed networked decal. Ghost and player hits are
                            // handled below, and a Trigger hit has no effect.
                            Katana_Decal(hit);
                        }
                        else
                        {
                            // Geist trifft
                            if (hit.transform.gameObject.tag == "Geist")
                            {
                                // A ghost is only cut while it is MitKatanaVerletzbar and in
                                // JagdModus.
                                if (hit.transform.GetComponent<Geist>().MitKatanaVerletzbar && hit.transform.GetComponent<Geist>().JagdModus)
                                {
                                    hit.transform.GetComponent<Geist>().MitKatanaAbgestochen();
                                }
                            }

                            // Player trifft
                            if (hit.transform.gameObject.tag == "Player")
                            {
                                if (!hit.transform.GetComponent<Spieler>().gestorben && !hit.transform.GetComponent<PhotonView>().IsMine) // Nur tun, wenn der getroffen Spieler (!hit.transform.GetComponent<PhotonView>().IsMine) noch lebt und (!hit.transform.GetComponent<Spieler>().gestorben)
                                {
                                    // Player damage matches the shotgun: a blood effect, the
                                    // achievement check at HP 50 or less, TakeDamage(50, 0) and
                                    // AktiviereDamageObj. The StatNew_20 entry is saved
                                    // afterwards.
                                    PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), hit.point, Quaternion.LookRotation(hit.normal));

                                    // Steam: Achievement bei Tod durch Flinte/ Munitions-Schaden
                                    if (hit.transform.GetComponent<Spieler>().HP <= 50)
                                    {
                                        GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().SteamAchievment("Spieler", 0);
                                        StatsLogger.SaveStatsZahlen("StatNew_12", "0");
                                    }

                                    hit.transform.GetComponent<Spieler>().TakeDamage(50, 0);
                                    hit.transform.GetComponent<Spieler>().AktiviereDamageObj();

                                    StatsLogger.SaveStatsZahlen("StatNew_20", "0");
                                }
                            }
                        }
                    }

                    // Trigger Schwertanimation auf dem Spieler
                    Player.GetComponent<SteuerungInventar>().TriggerSchwert();

                    StartCoroutine(Use());
                    Audio.Play();
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Katana", Player.transform.GetComponent<SteuerungInventar>().Außen_Katana, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Buch
            // ExoBuch. While it is forbidden, DropGegenstand is called every frame. Otherwise only
            // the shared drop input applies.
            if (gameObject.name == "ExoBuchInnen")
            {
                if (Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("ExoBuchInnen"))
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Exobuch", Player.transform.GetComponent<SteuerungInventar>().Außen_Exobuch, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                }

                SpielerInput_Tasten.IsPressedDown("use_item");

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Exobuch", Player.transform.GetComponent<SteuerungInventar>().Außen_Exobuch, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Radio
            // Radio. Screens and static are set every frame from RadioAn, and the use key flips
            // RadioAn, which takes effect from the next frame.
            if (gameObject.name == "RadioInnen")
            {
                if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart" && SceneManager.GetActiveScene().name != "Loading")
                {
                    if (RadioLvL == null)
                    {
                        RadioLvL = GameObject.Find("StimmerkennungLVL");
                    }
                }

                // AudioSource neue hinzufügen (von anderem Radio)
                if (Audio.clip != Rauschen)
                {
                    // Replaces whatever clip the source holds with the static clip, every frame.
                    Audio.clip = Rauschen;
                }

                if (!RadioAn)
                {
                    // Off: the off-screens are shown and the on-screens hidden, judged on the
                    // first entry of each list. The static stops through RadioExtern, and any
                    // ghost voice still playing stops at once.
                    if (Aus[0].activeSelf == false)
                    {
                        foreach (GameObject obj in Aus)
                        {
                            obj.SetActive(true);
                        }
                    }

                    if (An[0].activeSelf == true)
                    {
                        foreach (GameObject obj in An)
                        {
                            obj.SetActive(false);
                        }
                    }

                    if (Audio.isPlaying)
                    {
                        RadioExtern_Obj.transform.GetComponent<RadioExtern>().Rauschen(false);
                    }

                    // Bei Ausschalten Geistergeräusch gleich beenden
                    if(RadioLvL != null && RadioLvL.transform.GetComponent<StimmerkennungLvL>().GeistStimme.isPlaying)
                    {
                        RadioLvL.transform.GetComponent<StimmerkennungLvL>().GeistStimme.Stop();
                    }
                }
                // Ein
                else
                {
                    // On: while the first RadioScreen object is active, the off-screens show
                    // instead of the on-screens. Otherwise the on-screens show. The static starts
                    // through RadioExtern whenever this source is silent.
                    if (Aus[0].activeSelf == true && RadioScreen[0].activeSelf == false)
                    {
                        foreach (GameObject obj in Aus)
                        {
                            obj.SetActive(false);
                        }
                    }

                    if (An[0].activeSelf == false && RadioScreen[0].activeSelf == false)
                    {
                        foreach (GameObject obj in An)
                        {
                            obj.SetActive(true);
                        }
                    }

                    if(RadioScreen[0].activeSelf)
                    {
                        foreach (GameObject obj in Aus)
                        {
                            obj.SetActive(true);
                        }
                        foreach (GameObject obj in An)
                        {
                            obj.SetActive(false);
                        }
                    }

                    if (Audio.isPlaying == false)
                    {
                        RadioExtern_Obj.transform.GetComponent<RadioExtern>().Rauschen(true);
                    }
                }

                if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("RadioInnen") && SpielerInput_Tasten.IsPressedDown("use_item"))
                {
                    if (!RadioAn)
                    {
                        RadioAn = true;
                    }
                    else
                    {
                        RadioAn = false;
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Radio", Player.transform.GetComponent<SteuerungInventar>().Außen_Radio, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Messer
            if (gameObject.name == "MesserInnen")
            {
                // Knife. It needs a use left, no Sirene song (movementplayer.SireneSingt) and a
                // silent knife sound, with reach distanceMesser and the shotgun's masks. Every
                // press plays the animation and sound, and Munition is not changed in this block.
                if (Munition != 0 && !Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("MesserInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && !Audio.isPlaying && !Player.transform.GetComponent<movementplayer>().SireneSingt)
                {
                    // Physik
                    if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distanceMesser, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                    {
                        if (hit.transform.gameObject.tag == "Geist" || hit.transform.gameObject.tag == "Trigger" || hit.transform.gameObject.tag == "Player")
                        {
                            if (hit.transform.gameObject.tag == "Geist")
                            {
                                // A ghost is stabbed only while it is MitMesserVerletzbar and in
                                // JagdModus. StatNew_19 is saved for ghost hits as well as for
                                // player hits.
                                if (hit.transform.GetComponent<Geist>().MitMesserVerletzbar && hit.transform.GetComponent<Geist>().JagdModus)
                                {
                                    hit.transform.GetComponent<Geist>().MitMesserAbgestochen();
                                    StatsLogger.SaveStatsZahlen("StatNew_19", "0");
                                }
                            }

                            // Player trifft
                            if (hit.transform.gameObject.tag == "Player")
                            {
                                // Player damage matches the shotgun and katana: 50 through
                                // TakeDamage to a living avatar that is not the local player's
                                // own.
                                if (!hit.transform.GetComponent<Spieler>().gestorben && !hit.transform.GetComponent<PhotonView>().IsMine) // Nur tun, wenn der getroffen Spieler (!hit.transform.GetComponent<PhotonView>().IsMine) noch lebt und (!hit.transform.GetComponent<Spieler>().gestorben)
                                {
                                    PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), hit.point, Quaternion.LookRotation(hit.normal));

                                    // Steam: Achievement bei Tod durch Flinte/ Munitions-Schaden
                                    if (hit.transform.GetComponent<Spieler>().HP <= 50)
                                    {
                                        GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().SteamAchievment("Spieler", 0);
                                        StatsLogger.SaveStatsZahlen("StatNew_12", "0");
                                    }

                                    hit.transform.GetComponent<Spieler>().TakeDamage(50, 0);
                                    hit.transform.GetComponent<Spieler>().AktiviereDamageObj();

                                    StatsLogger.SaveStatsZahlen("StatNew_19", "0");
                                }
                            }

                            StartCoroutine(Use());
                            Audio.Play();
                        }
                        else
                        {
                            StartCoroutine(Use());
                            Audio.Play();
                        }         
                    }
                    else
                    {
                        StartCoroutine(Use());
                        Audio.Play();
                    }
                }

                // A knife with no uses leaves the inventory the same way the motion detector does,
                // under the key Messer.
                if (Munition == 0)
                {
                    Player.transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
                    Player.transform.GetComponent<SteuerungInventar>().InventarInfoSenden();
                    Player.transform.GetComponent<SteuerungInventar>().Inventar.Remove("Messer");
                    Player.transform.GetComponent<SteuerungInventar>().Inventarslots.Remove(Player.transform.GetComponent<SteuerungInventar>().Außen_Messer);
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Messer", Player.transform.GetComponent<SteuerungInventar>().Außen_Messer, 0, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Weihwasser
            if (gameObject.name == "WeihwasserInnen")
            {
                // Weihwasser. There is no use limit. Every press while the sound is silent plays
                // the animation and sound and spawns a networked Wasser effect at the third child
                // of Ego_Objekt, so Ego_Objekt needs at least three children.
                if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("WeihwasserInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && !Audio.isPlaying)
                {
                    // Physik
                    if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distanceMesser, ~Triggers))
                    {
                        if (hit.transform.gameObject.tag == "Geist" || hit.transform.gameObject.tag == "Trigger")
                        {
                            if (hit.transform.gameObject.tag == "Geist")
                            {
                                // Only a ghost with ReagiertAufWW that is hit within
                                // distanceMesser is splashed, and then StatNew_21 is saved.
                                // Trigger hits do nothing.
                                if (hit.transform.GetComponent<Geist>().ReagiertAufWW)
                                {
                                    hit.transform.GetComponent<Geist>().MitWWBespritztFnkt();

                                    // Steam (Weihwasserzähler gegen den Geist)
                                    StatsLogger.SaveStatsZahlen("StatNew_21", "0");
                                }
                            }
                        }
                    }

                    StartCoroutine(Use());
                    Audio.Play();
                    PhotonNetwork.Instantiate(Path.Combine("Schuss", "Wasser"), Ego_Objekt.transform.GetChild(2).transform.position, Ego_Objekt.transform.GetChild(2).transform.rotation);
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Weihwasser", Player.transform.GetComponent<SteuerungInventar>().Außen_Weihwasser, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Alk
            // Alk. There is no use limit. Outside the main menus, a press makes the player
            // alkoholisiert only if the ghost has Alk set. It always ends a Sirene song and starts
            // the drunk camera animation and the besoffen post-processing.
            if (gameObject.name == "AlkInnen")
            {
                if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("AlkInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && !Audio.isPlaying)
                {
                    if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                    {
                        if (Geist == null) // in Gespenst-Häusern holen
                        {
                            this.Geist = GameObject.FindGameObjectWithTag("Geist").transform.gameObject;
                        }

                        if(Geist.transform.GetComponent<Geist>().Alk)
                        {
                            Player.transform.GetComponent<Spieler>().alkoholisiert = true;
                        }

                        // Sirene stoppen, falls sie singt
                        if (Player.transform.GetComponent<movementplayer>().SireneSingt)
                        {
                            // Ending the song restores walking speed to 1, zeroes the
                            // SireneSingtVolume weight and hides that volume's first child.
                            Player.transform.GetComponent<movementplayer>().SireneSingt = false;
                            Player.transform.GetComponent<movementplayer>().speed = 1f;

                            if (Player.transform.GetComponent<Spieler>().SireneSingtVolume.weight != 0f)
                            {
                                Player.transform.GetComponent<Spieler>().SireneSingtVolume.weight = 0f;
                            }

                            Player.transform.GetComponent<Spieler>().SireneSingtVolume.transform.GetChild(0).gameObject.SetActive(false);
                        }

                        StartCoroutine(Use());

                        KameraParent.transform.GetComponent<Animator>().SetBool("betrunken", true);
                        // Requires a scene object named PostProcessing that carries besoffen.
                        GameObject.Find("PostProcessing").transform.GetComponent<besoffen>().betrunken = true;
                    }

                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Alk", Player.transform.GetComponent<SteuerungInventar>().Außen_Alk, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Teppich
            // Teppich. Looking at a carpet target of a pentagram that is neither verbraucht nor
            // PentaAktiv lights its aura as a preview. A press then lays the carpet through that
            // pentagram's TeppichRaufFK with this item's skin.
            if (gameObject.name == "TeppichInnen")
            {
                // Anzeige
                Ray ray = Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition());
                Physics.Raycast(ray, out RaycastHit hit1, distance, ~Triggers);
                if (Physics.Raycast(ray, out RaycastHit hit, distance, ~UnityEngine.LayerMask.GetMask("Fallschutz") & ~Triggers & ~FallschutzLM))
                {
                    if (hit.transform.gameObject.tag == "Teppich")
                    {
                        // The aura is taken over only when it is inactive, which happens once per
                        // target. A hit on anything not tagged Teppich releases it, and a ray that
                        // hits nothing keeps it.
                        if (hit.transform.parent.transform.GetComponent<Pentagram>().verbraucht == false && hit.transform.parent.transform.GetComponent<Pentagram>().PentaAktiv == false && hit.transform.GetChild(0).gameObject.activeSelf == false)
                        {
                            hit.transform.GetChild(0).gameObject.SetActive(true); // Blumenteppich Aura
                            Teppich_Vorschau = hit.transform.GetChild(0).gameObject;
                            Teppich_Obj = Teppich_Vorschau.transform.parent.transform.parent.GetChild(2).gameObject; // Blumenteppich
                        }
                    }
                    else
                    {
                        if (Teppich_Vorschau != null)
                        {
                            if (Teppich_Vorschau.activeSelf)
                            {
                                Teppich_Vorschau.SetActive(false);
                            }

                            Teppich_Vorschau = null;
                            Teppich_Obj = null;
                        }
                    }
                }

                if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
                {
                    // In the main menu scenes the carpet count is held at 1.
                    if (Munition != 1)
                    {
                        Munition = 1; // Immer 1
                    }
                }

                if (Munition != 0 && !Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("TeppichInnen") && SpielerInput_Tasten.IsPressedDown("use_item"))
                {
                    if(Teppich_Vorschau != null && Teppich_Obj != null)
                    {
                        // The Pentagram sits on the parent of Teppich_Obj. The aura is hidden and
                        // both references are cleared before a unit is spent.
                        Teppich_Obj.transform.parent.transform.GetComponent<Pentagram>().TeppichRaufFK(transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, true);
                        if (Teppich_Vorschau.activeSelf)
                        {
                            Teppich_Vorschau.SetActive(false);
                        }
                        Teppich_Vorschau = null;
                        Teppich_Obj = null;
                        Munition--;
                    }
                }

                // After the last carpet the item leaves the inventory and Munition is set back to
                // 1. Because of that reset, this block runs only once.
                if (Munition == 0)
                {
                    Player.transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
                    Player.transform.GetComponent<SteuerungInventar>().InventarInfoSenden();
                    Player.transform.GetComponent<SteuerungInventar>().Inventar.Remove("Teppich");
                    Munition = 1;
                    Player.transform.GetComponent<SteuerungInventar>().Inventarslots.Remove(Player.transform.GetComponent<SteuerungInventar>().Außen_Teppich);
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Teppich", Player.transform.GetComponent<SteuerungInventar>().Außen_Teppich, Munition, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 1);
                    }
                }
                #endregion
            }
            #endregion

            #region Koffer
            // Koffer. A press on an object named StellPlatz within distanceMesser selects that
            // spot on MediaMother, syncs the choice and removes the case from the inventory
            // without dropping it.
            if (gameObject.name == "KofferInnen")
            {
                if (!Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("KofferInnen") && SpielerInput_Tasten.IsPressedDown("use_item") && !Audio.isPlaying)
                {
                    if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, distanceMesser, ~Triggers))
                    {
                        if (hit.transform.gameObject.name == "StellPlatz")
                        {
                            // Hierarchy rule: StellPlatz's grandparent is the selected place, and
                            // that place's parent carries MediaMother.
                            hit.transform.parent.transform.parent.transform.parent.transform.GetComponent<MediaMother>().AusgewaehlterPlatz = hit.transform.parent.transform.parent.gameObject;
                            hit.transform.parent.transform.parent.transform.parent.transform.GetComponent<MediaMother>().SynchAusgewaehlt();

                            // Muni setzen, weggestellt
                            Player.transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot = 0;
                            Player.transform.GetComponent<SteuerungInventar>().InventarInfoSenden();
                            Player.transform.GetComponent<SteuerungInventar>().Inventar.Remove("Koffer");
                            Player.transform.GetComponent<SteuerungInventar>().Inventarslots.Remove(Player.transform.GetComponent<SteuerungInventar>().Außen_Koffer);
                        }
                    }
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("Koffer", Player.transform.GetComponent<SteuerungInventar>().Außen_Koffer, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion

            #region Video
            if (gameObject.name == "VideoCameraInnen")
            {
                // These cache world positions, while the moves below use the pose objects' local
                // values directly.
                if (KameraNormalPos != KameraNormalPosObj.transform.position)
                {
                    KameraNormalPos = KameraNormalPosObj.transform.position;
                }

                if (KameraZoomPos != KameraZoomPosObj.transform.position)
                {
                    KameraZoomPos = KameraZoomPosObj.transform.position;
                }

                if (KameraZoom) // und Ausrichtung überhaupt (passiert schon auf DeviceMother-Ebene)
                {
                    // While zooming, InventarAußenFollow.AußenInventarAktiv is off. Returning to
                    // the normal pose switches it back on.
                    if (Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv)
                    {
                        Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = false;
                    }

                    if (!KameraBereitsGezoomt)
                    {
                        // Arrival test: every local coordinate is rounded at 0.001 before
                        // comparing. Example: 0.1234 and 0.1236 round to 123 and 124 and count as
                        // different. 0.1231 and 0.1234 both round to 123 and count as arrived.
                        if (Mathf.Round(KameraBeweglichImInventarObj[0].transform.localPosition.x * 1000f) != Mathf.Round(KameraZoomPosObj.transform.localPosition.x * 1000f) || Mathf.Round(KameraBeweglichImInventarObj[0].transform.localPosition.y * 1000f) != Mathf.Round(KameraZoomPosObj.transform.localPosition.y * 1000f) || Mathf.Round(KameraBeweglichImInventarObj[0].transform.localPosition.z * 1000f) != Mathf.Round(KameraZoomPosObj.transform.localPosition.z * 1000f))
                        {
                            foreach (GameObject obj in KameraBeweglichImInventarObj)
                            {
                                // Each frame every part covers deltaTime * 3 of the remaining gap,
                                // about 5 percent at 60 frames per second, so the approach slows
                                // as it nears the target.
                                obj.transform.localPosition = new Vector3(
                                        Mathf.LerpAngle(obj.transform.localPosition.x, KameraZoomPosObj.transform.localPosition.x, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localPosition.y, KameraZoomPosObj.transform.localPosition.y, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localPosition.z, KameraZoomPosObj.transform.localPosition.z, Time.deltaTime * 3f)
                                    );
                                obj.transform.localEulerAngles = new Vector3(
                                        Mathf.LerpAngle(obj.transform.localEulerAngles.x, KameraZoomPosObj.transform.localEulerAngles.x, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localEulerAngles.y, KameraZoomPosObj.transform.localEulerAngles.y, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localEulerAngles.z, KameraZoomPosObj.transform.localEulerAngles.z, Time.deltaTime * 3f)
                                    );
                            }

                            if (!ZoomImGange)
                            {
                                ZoomImGange = true;
                            }
                        }
                        else
                        {
                            // Zoom reached: the flag records the zoomed pose, and HoverTextSchrift
                            // stays disabled until the camera has returned to normal.
                            KameraBereitsGezoomt = true;

                            if (Player.transform.GetComponent<HoverTextSchrift>().enabled)
                            {
                                Player.transform.GetComponent<HoverTextSchrift>().enabled = false;
                            }

                            if (ZoomImGange)
                            {
                                ZoomImGange = false;
                            }
                        }
                    }
                }
                else
                {
                    if (!Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv)
                    {
                        Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    }

                    // The return path mirrors the zoom path. Here KameraBereitsGezoomt being true
                    // means the parts still have to travel back.
                    if (KameraBereitsGezoomt)
                    {
                        if (Mathf.Round(KameraBeweglichImInventarObj[0].transform.localPosition.x * 1000f) != Mathf.Round(KameraNormalPosObj.transform.localPosition.x * 1000f) || Mathf.Round(KameraBeweglichImInventarObj[0].transform.localPosition.y * 1000f) != Mathf.Round(KameraNormalPosObj.transform.localPosition.y * 1000f) || Mathf.Round(KameraBeweglichImInventarObj[0].transform.localPosition.z * 1000f) != Mathf.Round(KameraNormalPosObj.transform.localPosition.z * 1000f))
                        {
                            foreach (GameObject obj in KameraBeweglichImInventarObj)
                            {
                                obj.transform.localPosition = new Vector3(
                                        Mathf.LerpAngle(obj.transform.localPosition.x, KameraNormalPosObj.transform.localPosition.x, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localPosition.y, KameraNormalPosObj.transform.localPosition.y, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localPosition.z, KameraNormalPosObj.transform.localPosition.z, Time.deltaTime * 3f)

                                    );
                                obj.transform.localEulerAngles = new Vector3(
                                        Mathf.LerpAngle(obj.transform.localEulerAngles.x, KameraNormalPosObj.transform.localEulerAngles.x, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localEulerAngles.y, KameraNormalPosObj.transform.localEulerAngles.y, Time.deltaTime * 3f),
                                        Mathf.LerpAngle(obj.transform.localEulerAngles.z, KameraNormalPosObj.transform.localEulerAngles.z, Time.deltaTime * 3f)
                                    );
                            }

                            if (!ZoomImGange)
                            {
                                ZoomImGange = true;
                            }
                        }
                        else
                        {
                            KameraBereitsGezoomt = false;
                            if (!Player.transform.GetComponent<HoverTextSchrift>().enabled)
                            {
                                Player.transform.GetComponent<HoverTextSchrift>().enabled = true;
                            }

                            if (ZoomImGange)
                            {
                                ZoomImGange = false;
                            }
                        }
                    }
                }

                // A forbidden camera is dropped at once, after AußenInventarAktiv has been
                // restored.
                if (Player.transform.GetComponent<Spieler>().VerboteneItems.Contains("VideoCameraInnen"))
                {
                    // Kamera wird direkt weggestellt

                    if (!Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv)
                    {
                        Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    }

                    Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("VideoCamera", Player.transform.GetComponent<SteuerungInventar>().Außen_VideoCam, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                }
                else if (SpielerInput_Tasten.IsPressedDown("use_item") && !Audio.isPlaying && !ZoomImGange)
                {
                    // A toggle is refused while a move is under way or the camera sound plays.
                    KameraZoom = !KameraZoom;
                }

                #region Drop
                if (SpielerInput_Tasten.IsPressedDown("drop_item") || Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand == true)
                {
                    Player.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = false;
                    // The outside follow is restored before the drop is attempted, even when an
                    // open menu then blocks the drop itself.
                    if (!Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv)
                    {
                        Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    }

                    if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                    {
                        Player.transform.GetComponent<SteuerungInventar>().DropGegenstand("VideoCamera", Player.transform.GetComponent<SteuerungInventar>().Außen_VideoCam, 666, false, false, this.transform.position, 0, this.transform.GetComponent<ExpertenSkinChangeObjekt>().Skin, 0);
                    }
                }
                #endregion
            }
            #endregion
            #endregion
        }
    }
}
