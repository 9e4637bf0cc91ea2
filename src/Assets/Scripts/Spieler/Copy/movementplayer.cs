/*
 * Runs one networked player: it reads the movement keys, moves a CharacterController with gravity,
 * picks the visible character model and its animator from the index in Geschlecht, and feeds walk,
 * sprint and backwards flags to that animator. Update resolves menu references, passes speed
 * changes to Spieler, broadcasts appearance changes through a buffered Photon RPC, switches
 * models, and moves the owned player by per-key steps. LateUpdate then handles the owned, living
 * player: it recomputes speed, probes the ground, builds an input vector, applies movement and
 * gravity, and updates the animator. Open menus, the waiting overlay, death and HatZuVielAngst
 * each block movement. PauseAn toggles the shared pause menu through a coroutine, and the
 * Interaktionsfunktion methods start dances through Spieler.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Networking;
using UnityEngine.UI;
using Photon.Pun;
using Photon.Realtime;
using System.Linq;
using Photon.Voice.Unity;
using Photon.Voice;
using Photon.Voice.PUN;
using static UnityEngine.EventSystems.EventTrigger;
using static UnityEngine.GraphicsBuffer;


/// <summary>
/// Expects Spieler, SteuerungInventar, Steuerrung and PhotonView on the same object, and a scene
/// object named PhotonNetzwerk carrying PhotonLobby. Methods here fetch these with GetComponent or
/// GameObject.Find and dereference the result without a null check.
/// </summary>
public class movementplayer : MonoBehaviour
{
    /// <summary>
    /// Sideways input axis, rebuilt each movement frame in LateUpdate: 1 for right, -1 for left, 0
    /// for neither. When both keys are pressed, right wins because it is tested first.
    /// </summary>
    public float x;
    /// <summary>
    /// Forward input axis, rebuilt the same way: 1 forward, -1 back, 0 neither. When both keys are
    /// pressed, forward wins.
    /// </summary>
    public float z;
    /// <summary>
    /// Divisor for the per-key steps in Update. Start sets it to 1, so those steps use the full
    /// speed unless it is changed. It must not be 0, because the step vector is divided by it.
    /// </summary>
    public int Teilung;

    /// <summary>
    /// Character models in fixed slots. Six groups of four occupy slots 0–3, 4–7, 8–11, 12–15,
    /// 16–19 and 20–23, and slots 24 and 25 each hold a single model. Update and
    /// DeaktiviereSpielerAussehen index up to 25, so the list needs at least 26 entries, and each
    /// group's first entry must have a parent that can be toggled.
    /// </summary>
    public List<GameObject> SpielerCharakter;

    /// <summary>
    /// Appearance index. Values 0–23 pick one model directly, 666 selects slot 24 and 777 selects
    /// slot 25. Any other value goes straight into Anims[Geschlecht] in Update and RPC_Geschlecht,
    /// so it must be a valid index there.
    /// </summary>
    public int Geschlecht;
    /// <summary>
    /// Last Geschlecht value that Update has broadcast. A mismatch sends the RPC and reapplies the
    /// animator once, then the two are equal again.
    /// </summary>
    public int Geschlecht_Buffer;
    /// <summary>
    /// Derived every frame from Geschlecht. It is 0 for indices 0–3, 8–11 and 16–19, and 1 for 4–7,
    /// 12–15, 20–23, 666 and 777. The same split decides the animator's Weiblich flag and
    /// controller.
    /// </summary>
    public int Geschlecht_Wirklich;

    /// <summary>
    /// Every entry must carry InventarAußenFollow. Each one is re-targeted through WechselFollowObj
    /// whenever the appearance is applied.
    /// </summary>
    public List<GameObject> InventarAußenFollowObjekte;

    public CharacterController controller;

    /// <summary>
    /// Animators in the same slot order as SpielerCharakter. Slots 24 and 25 serve the indices 666
    /// and 777.
    /// </summary>
    public List<Animator> Anims;
    /// <summary>
    /// Animator of the model currently selected. Dance triggers, walk flags and controller swaps
    /// all go through it, and appearance changes copy it into Spieler.Anim.
    /// </summary>
    public Animator Anim;

    public GameObject Kamera;
    public GameObject Ego_Kamera;
    public GameObject KameraStatisch;

    public GameObject EigenerCharacter;

    /// <summary>
    /// Assigned in Awake to the first child of the PhotonLobby pause menu. Its active state is what
    /// PauseMitWarten toggles and what LateUpdate checks before moving.
    /// </summary>
    public GameObject Pause;

    /// <summary>
    /// Must be assigned. LateUpdate reads its active state whenever LVLAuswahl is set, and movement
    /// only runs while it is hidden.
    /// </summary>
    public GameObject menu;

    /// <summary>
    /// While this is null or active, LateUpdate skips speed, ground check, input and gravity. Only
    /// the animator flags further down still update.
    /// </summary>
    public GameObject LVLAuswahl;

    /// <summary>
    /// When true, both movement paths stop and the walk and sprint animator flags are forced off.
    /// </summary>
    public bool HatZuVielAngst;

    /// <summary>
    /// Downward acceleration added to velocity.y on each movement frame; -19.62 is twice 9.81.
    /// Example: falling from rest, velocity.y reaches -19.62 × 0.5 ≈ -9.81 after half a second.
    /// </summary>
    public float gravity = -19.62f;
    /// <summary>
    /// Radius of the sphere that LateUpdate tests against groundMask at groundCheck.position.
    /// </summary>
    public float groundDistance = 0.4f;

    /// <summary>
    /// Move speed in units per second. LateUpdate sets it to 2, or to 2 × speedMulti while
    /// sprinting, and Update passes every change to Spieler.SpeedSync.
    /// </summary>
    public float speed;
    /// <summary>
    /// Sprint factor. With 1.5, the sprint speed is 2 × 1.5 = 3.
    /// </summary>
    public float speedMulti;
    /// <summary>
    /// Last speed handed to Spieler, so that SpeedSync is called only when speed actually changes.
    /// </summary>
    public float speed_buffer;

    /// <summary>
    /// While true, LateUpdate leaves speed at its last value instead of recomputing it, and the
    /// walk and sprint flags are forced off. Update clears it in the MainMenu, Loading and
    /// MainMenuAfterStart scenes.
    /// </summary>
    public bool SpinnenNetz;

    /// <summary>
    /// Has the same effect on speed and animation as SpinnenNetz and is cleared in the same three
    /// scenes.
    /// </summary>
    public bool SireneSingt;

    public Transform groundCheck;
    public LayerMask groundMask;
    public Collider Zone;

    public bool safe;

    /// <summary>
    /// Step variant 1, 2 or 3, rolled in LateUpdate. Schrittsound combines it with Bodenart to pick
    /// a clip.
    /// </summary>
    public float Schritt;

    /// <summary>
    /// Walking flag passed to the animator's Walk bool. Update also reports each change to Spieler
    /// via Laufen_Buffer.
    /// </summary>
    public bool Laufen;
    public bool Laufen_Buffer;
    public bool SprintenBool;
    /// <summary>
    /// True while the back key is held in the Update step path. It is passed to the animator's
    /// backwards bool even when walking is suppressed.
    /// </summary>
    public bool Backwards;


    /// <summary>
    /// Ground type string that Schrittsound compares against Gras, Innen, Stein and Gummi. Any
    /// other value leaves the previous clip on the audio source.
    /// </summary>
    public string Bodenart;
    public GameObject BodenOBJ;


    public AudioSource Ambient;
    public AudioClip AmbientClipSafe;
    public AudioClip AmbientClipNotSafe;
    public AudioSource SchrittSoundClip;
    public AudioReverbZone Reverb;

    public Collider SafeZone;

    public Collider GrasZ;
    public Collider HausZ;
    public Collider SteinZ;

    public AudioClip SchrittGras1;
    public AudioClip SchrittGras2;
    public AudioClip SchrittGras3;

    public AudioClip SchrittHaus1;
    public AudioClip SchrittHaus2;
    public AudioClip SchrittHaus3;

    public AudioClip SchrittStein1;
    public AudioClip SchrittStein2;
    public AudioClip SchrittStein3;

    public AudioClip SchrittGummi1;
    public AudioClip SchrittGummi2;
    public AudioClip SchrittGummi3;

    /// <summary>
    /// Assigned in Awake from the PlayerSpawner object, whose position and rotation the player
    /// takes in scenes whose name contains Haus.
    /// </summary>
    public GameObject SpawnNachLVLWechsel;

    /// <summary>
    /// Controller for the indices that set Weiblich: 0–3, 8–11 and 16–19. AnimStandard is used for
    /// every other index.
    /// </summary>
    public AnimatorOverrideController AnimOverride;
    public RuntimeAnimatorController AnimStandard;

    /// <summary>
    /// Result of the ground probe. It is refreshed only on frames where LateUpdate reaches the
    /// movement gates.
    /// </summary>
    bool isGrounded;
    /// <summary>
    /// Accumulated vertical velocity; only y is ever changed. It is applied as a second Move after
    /// the input move.
    /// </summary>
    Vector3 velocity;

    /// <summary>
    /// Resolved from PhotonLobby in Start, and resolved again in Update whenever any of the seven
    /// is null. Movement, walking and the Update steps all require every one of them to be hidden.
    /// </summary>
    public GameObject Menu_Pause;
    public GameObject Menu_Join;
    public GameObject Menu_Kauf;
    public GameObject Menu_Journal;
    public GameObject Menu_AutoFarbe;
    public GameObject Menu_Kleidung;
    public GameObject Menu_Levelauswahl;

    /// <summary>
    /// First child of the scene object WarteAufSpieler, found lazily in Update outside the three
    /// menu scenes.
    /// </summary>
    public GameObject WarteAufMitSpielerMenu;
    /// <summary>
    /// Gate for LateUpdate movement and walking. It is forced true in the three menu scenes;
    /// elsewhere it is true only while WarteAufMitSpielerMenu is hidden.
    /// </summary>
    public bool WarteAufMitSpielerMenu_Bool;

    /// <summary>
    /// PhotonView of this player. Its IsMine decides whether local keys move this copy.
    /// </summary>
    public PhotonView PV;

    /// <summary>
    /// Taken from PauseHUD in Awake, so that PauseMitWarten can show the seven buttons and the
    /// overlay again after the options panel is closed.
    /// </summary>
    public GameObject PausenMenu_Button_1;
    public GameObject PausenMenu_Button_2;
    public GameObject PausenMenu_Button_3;
    public GameObject PausenMenu_Button_4;
    public GameObject PausenMenu_Button_5;
    public GameObject PausenMenu_Button_6;
    public GameObject PausenMenu_Button_7;
    public GameObject PausenMenu_Einblendungen_Sonstiges;

    /// <summary>
    /// Tutorial object hidden while the pause menu is open. It is cached because GameObject.Find
    /// only returns active objects, so once hidden it could not be looked up again to re-enable it.
    /// </summary>
    public GameObject TutorialObj;

    // Tanzen
    public void Interaktionsfunktion_1()
    {
        // Starts the dance for Inter_1 only when the player is not walking and animator layer 0 is
        // neither in the walk state nor already in the dance state paired with this trigger.
        // Calling again while that dance plays therefore does nothing.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") == false)
                {
                    // If any dance is playing, Spieler is first sent Inter_Stop. The paired dance
                    // was excluded above, so in practice this matches one of the other seven
                    // states.
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    // Clears every other dance trigger still pending on Anim, so a trigger left
                    // over from an earlier call cannot fire after Inter_1. Inter_1 itself and
                    // Inter_Stop are not reset here.
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_7");
                    Anim.ResetTrigger("Inter_8");
                    // The trigger goes through Spieler.Trigger_Animation_Spieler rather than being
                    // set directly on Anim.
                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_1");
                }
            }
        }
    }

    public void Interaktionsfunktion_2()
    {
        // Same three gates as Interaktionsfunktion_1, paired with the second dance state and
        // Inter_2.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") == false)
                {
                    // Example: with the fourth dance playing, this test passes, Inter_Stop is
                    // sent, triggers 1 and 3–8 are cleared, and Inter_2 is sent last.
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_7");
                    Anim.ResetTrigger("Inter_8");

                    // Inter_2 is sent only after the other triggers are cleared, so it is the sole
                    // pending dance trigger.
                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_2");
                }
            }
        }
    }

    public void Interaktionsfunktion_3()
    {
        // Third dance: blocked while walking, in the walk state, or already in the third dance
        // state.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") == false)
                {
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    // Every dance trigger except Inter_3 is cleared before Inter_3 is sent.
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_7");
                    Anim.ResetTrigger("Inter_8");
                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_3");
                }
            }
        }
    }

    public void Interaktionsfunktion_4()
    {
        // Fourth dance, gated like the others; the paired state it must not already be in is the
        // fourth dance state.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") == false)
                {
                    // A stop is requested first only when some dance is active; from idle, just
                    // the reset and the trigger happen.
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_7");
                    Anim.ResetTrigger("Inter_8");

                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_4");

                }
            }
        }
    }

    public void Interaktionsfunktion_5()
    {
        // Fifth dance with the same gates. The stop, reset and trigger order matches the other
        // seven methods.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") == false)
                {
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    // Triggers 1–4 and 6–8 are cleared; Inter_5 is left for Spieler to set.
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_7");
                    Anim.ResetTrigger("Inter_8");
                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_5");
                }
            }
        }
    }

    public void Interaktionsfunktion_6()
    {
        // Sixth dance; Laufen is checked before the animator state, so a walking player never
        // reaches the state queries.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") == false)
                {
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    // Clears triggers 1–5, 7 and 8 before Inter_6 is sent.
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_7");
                    Anim.ResetTrigger("Inter_8");

                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_6");


                }
            }
        }
    }

    public void Interaktionsfunktion_7()
    {
        // Seventh dance with the same gating.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") == false)
                {
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    // Clears triggers 1–6 and 8 before Inter_7 is sent.
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_8");

                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_7");
                }
            }
        }
    }

    public void Interaktionsfunktion_8()
    {

        // Eighth dance. Here the paired state is the last one in the dance list.
        if (Laufen == false)
        {
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("BasicMotions@Walk01") == false)
            {
                if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08") == false)
                {
                    if (Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance02-01") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance03") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance04") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance05") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance06") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance07") || Anim.GetCurrentAnimatorStateInfo(0).IsName("DancePack@Dance08"))
                    {
                        this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_Stop");
                    }
                    // Clears triggers 1–7 before Inter_8 is sent.
                    Anim.ResetTrigger("Inter_1");
                    Anim.ResetTrigger("Inter_2");
                    Anim.ResetTrigger("Inter_3");
                    Anim.ResetTrigger("Inter_4");
                    Anim.ResetTrigger("Inter_5");
                    Anim.ResetTrigger("Inter_6");
                    Anim.ResetTrigger("Inter_7");
                    this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("Inter_8");
                }
            }
        }
    }

    /// <summary>
    /// Toggles the pause menu in three steps. A closed menu is opened and filled with player data.
    /// An open menu with options showing has its options closed. An open menu without options is
    /// closed.
    /// </summary>
    private IEnumerator PauseMitWarten()
    {
        // Opening path: the menu is activated first, then the Pause component on its parent
        // receives the player's name, outfit, money, inventory and this player object.
        if (this.Pause.activeSelf == false)
        {
            this.Pause.SetActive(true);
            // The name is copied only when it is not empty, so Pause keeps any name it already
            // holds.
            if (this.transform.GetComponent<Spieler>().Spielername != "")
            {
                this.Pause.transform.parent.transform.GetComponent<Pause>().SpielerName = this.transform.GetComponent<Spieler>().Spielername;
            }
            // mit Geld und Outifit versehen
            this.Pause.transform.parent.transform.GetComponent<Pause>().Outfit = this.transform.GetComponent<Steuerrung>().Kleidung;
            // Money, inventory and the player object are written on every opening, so Pause always
            // sees the current values.
            this.Pause.transform.parent.transform.GetComponent<Pause>().Geld = this.transform.GetComponent<Spieler>().Kontostand;
            this.Pause.transform.parent.transform.GetComponent<Pause>().SpielerInventar = this.transform.GetComponent<SteuerungInventar>().Inventar;
            this.Pause.transform.parent.transform.GetComponent<Pause>().Spieler = this.gameObject;

            // The Tutorial object is looked up, cached in TutorialObj, then hidden. Because Find
            // skips inactive objects, the cache is the only way to reactivate it later.
            if(GameObject.Find("Tutorial"))
            {
                TutorialObj = GameObject.Find("Tutorial");
                GameObject.Find("Tutorial").gameObject.SetActive(false);
            }


            // The one-second wait is the last step of the coroutine, so nothing runs after it.
            yield return new WaitForSeconds(1f);
        }
        else
        {
            // With the options panel open, this call closes only that panel and shows the seven
            // buttons and the overlay again. The menu stays open until the next call.
            if (this.Pause.transform.parent.transform.GetComponent<Pause>().Optionen.gameObject.activeSelf)
            {
                this.Pause.transform.parent.transform.GetComponent<Pause>().Optionen.gameObject.SetActive(false);
                PausenMenu_Button_1.gameObject.SetActive(true);
                PausenMenu_Button_2.gameObject.SetActive(true);
                PausenMenu_Button_3.gameObject.SetActive(true);
                PausenMenu_Button_4.gameObject.SetActive(true);
                PausenMenu_Button_5.gameObject.SetActive(true);
                PausenMenu_Button_6.gameObject.SetActive(true);
                PausenMenu_Button_7.gameObject.SetActive(true);
                PausenMenu_Einblendungen_Sonstiges.gameObject.SetActive(true);
            }
            else
            {
                // With no options showing, the pause menu itself is hidden.
                this.Pause.gameObject.SetActive(false);

                // The tutorial is restored only if a previous opening found and cached it.
                if (TutorialObj != null)
                {
                    TutorialObj.gameObject.SetActive(true);
                }
            }
            // As in the opening branch, the wait ends the coroutine without further effect.
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Waits two seconds when LVLAuswahl is null and then ends; it never changes any state.
    /// LateUpdate starts a new instance every frame for the owned, living player.
    /// </summary>
    private IEnumerator AltiveKameraFinden()
    {
        if ( LVLAuswahl == null)
        {
            yield return new WaitForSeconds(2f);
        }
    }

    



    /// <summary>
    /// Public entry to PauseMitWarten. Each call starts a separate coroutine instance, and that
    /// instance decides open or close from the menu's state at the time it starts.
    /// </summary>
    public void PauseAn()
    {
        StartCoroutine(PauseMitWarten());
    }

    /// <summary>
    /// Awake fetches the pause menu and its buttons, so they exist before any Update or PauseAn
    /// call. A PhotonNetzwerk object with PhotonLobby must already be in the scene.
    /// </summary>
    private void Awake()
    {
        // The pause menu is the first child of PhotonLobby.PausenMenu; the same object is later
        // stored in Menu_Pause by Start.
        this.Pause = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;

        // All seven button references and the overlay come from the PauseHUD on that child, so
        // PauseHUD must be on it.
        PausenMenu_Button_1 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_1;
        PausenMenu_Button_2 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_2;
        PausenMenu_Button_3 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_3;
        PausenMenu_Button_4 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_4;
        PausenMenu_Button_5 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_5;
        PausenMenu_Button_6 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_6;
        PausenMenu_Button_7 = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Button_7;
        PausenMenu_Einblendungen_Sonstiges = this.Pause.transform.GetComponent<PauseHUD>().PausenMenu_Einblendungen_Sonstiges;


        // In any scene whose name contains Haus, the player is moved to the PlayerSpawner's
        // position and rotation. That object must exist there, or the position line throws.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("Haus"))
        {
            SpawnNachLVLWechsel = GameObject.Find("PlayerSpawner");
            this.transform.position = SpawnNachLVLWechsel.transform.position;
            this.transform.rotation = SpawnNachLVLWechsel.transform.rotation;
        }
    }
    /// <summary>
    /// Waits two seconds and ends without changing any state.
    /// </summary>
    public IEnumerator PausenMenüFinden()
    {
        yield return new WaitForSeconds(2f);
    }
    /// <summary>
    /// Start fills the remaining references after Awake: split factor, static camera, own model
    /// root, PhotonView and all seven menus.
    /// </summary>
    void Start()
    {
        // With Teilung at 1, the Update steps are not divided down.
        Teilung = 1;
        KameraStatisch = GameObject.Find("StatischKamera");

        // The player's first child is stored as its own character root.
        EigenerCharacter = this.gameObject.transform.GetChild(0).gameObject;

        // PV can still be null here; Update tries again on each frame until it is found.
        PV = this.transform.GetComponent<PhotonView>();

        // The seven menu references come from PhotonLobby. Three of them are the first child of a
        // menu root, and the join menu and level selection are used directly.
        Menu_Pause = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
        Menu_Join = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        Menu_Levelauswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
        Menu_Journal = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JournalMenu.transform.GetChild(0).gameObject;
        Menu_Kauf = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KaufMenu.transform.GetChild(0).gameObject;
        Menu_Kleidung = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KleidungMenu.transform.GetChild(0).gameObject;
        Menu_AutoFarbe = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().AutofabreMenu.transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// Plays one footstep sound if the step source is idle, then waits five seconds before the
    /// coroutine ends.
    /// </summary>
    IEnumerator Schrittsound()
    {

        // A new step sound is chosen only while the source reports it is not playing, so a running
        // clip is not cut off.
        if (SchrittSoundClip.isPlaying == false)
        {
            // The clip is chosen from Schritt (1–3) and Bodenart. Example: Schritt 2 on Stein
            // selects SchrittStein2. An unmatched pair keeps the previous clip.
            if (Schritt == 1 && Bodenart == "Gras")
            {
                SchrittSoundClip.clip = SchrittGras1;

            }

            if (Schritt == 2 && Bodenart == "Gras")
            {
                SchrittSoundClip.clip = SchrittGras2;


            }

            if (Schritt == 3 && Bodenart == "Gras")
            {
                SchrittSoundClip.clip = SchrittGras3;

            }


            //Schritt auf  Holz
            if (Schritt == 1 && Bodenart == "Innen")
            {
                SchrittSoundClip.clip = SchrittHaus1;

            }

            if (Schritt == 2 && Bodenart == "Innen")
            {
                SchrittSoundClip.clip = SchrittHaus2;

            }

            if (Schritt == 3 && Bodenart == "Innen")
            {
                SchrittSoundClip.clip = SchrittHaus3;

            }

            //Schritt auf  Stein
            if (Schritt == 1 && Bodenart == "Stein")
            {
                SchrittSoundClip.clip = SchrittStein1;

            }

            if (Schritt == 2 && Bodenart == "Stein")
            {
                SchrittSoundClip.clip = SchrittStein2;

            }

            if (Schritt == 3 && Bodenart == "Stein")
            {
                SchrittSoundClip.clip = SchrittStein3;

            }

            //Schritt auf Gummi
            if (Schritt == 1 && Bodenart == "Gummi")
            {
                SchrittSoundClip.clip = SchrittGummi1;

            }

            if (Schritt == 2 && Bodenart == "Gummi")
            {
                SchrittSoundClip.clip = SchrittGummi2;

            }

            if (Schritt == 3 && Bodenart == "Gummi")
            {
                SchrittSoundClip.clip = SchrittGummi3;

            }

            // Plays the chosen clip as a one-shot at 0.6 volume. If no clip has ever been
            // assigned, the clip passed here is null.
            SchrittSoundClip.PlayOneShot(SchrittSoundClip.clip, 0.6f);
        }

        yield return new WaitForSeconds(5);
    }

    /// <summary>
    /// Called on every client through Photon to apply an appearance index to this player's copy. It
    /// sets Geschlecht, the animator in this class and in Spieler, the inventory position objects
    /// and the follow objects.
    /// </summary>
    [PunRPC]
    public void RPC_Geschlecht(int G)
    {
        // 666 and 777 do not index Anims directly; they map to slots 24 and 25.
        if(G == 666 || G == 777)
        {
            Geschlecht = G;
            if (G == 666)
            {
                // Spieler's Anim is kept in step with this class's Anim, so that Spieler's trigger
                // calls reach the new animator.
                Anim = Anims[24];
                this.transform.GetComponent<Spieler>().Anim = Anims[24];
                this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                // Here the follow objects receive the index 666 itself.
                InventarAußenObjAnpassung(666);
            }
            if (G == 777)
            {
                Anim = Anims[25];
                this.transform.GetComponent<Spieler>().Anim = Anims[25];
                this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                InventarAußenObjAnpassung(777);
            }
        }
        else
        {
            // Indices 0–23 address Anims and the follow objects directly; any other value must
            // also be a valid index into Anims.
            Geschlecht = G;

            Anim = Anims[Geschlecht];
            this.transform.GetComponent<Spieler>().Anim = Anims[Geschlecht];
            // WechselPosObj runs after Anim has been replaced, so SteuerungInventar sees the new
            // model's animator.
            this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
            InventarAußenObjAnpassung(Geschlecht);
        }
    }

    /// <summary>
    /// Passes the appearance value to each follow object in InventarAußenFollowObjekte; an empty
    /// list does nothing.
    /// </summary>
    public void InventarAußenObjAnpassung(int G)
    {
        foreach(GameObject Objekt in InventarAußenFollowObjekte)
        {
            Objekt.transform.GetComponent<InventarAußenFollow>().WechselFollowObj(G);
        }
    }

    /// <summary>
    /// Hides one character group by name. It turns off the parent of the group's first model and
    /// then each model in the group, checking activeSelf first. An unknown name does nothing.
    /// </summary>
    public void DeaktiviereSpielerAussehen(string Charakter)
    {
        // Four-model groups hide slots n to n+3 plus the parent of slot n. Here n is 0; the later
        // groups use n = 4, 8, 12, 16 and 20.
        if (Charakter == "Samantha")
        {
            if (SpielerCharakter[0].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[0].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[0].activeSelf)
            {
                SpielerCharakter[0].SetActive(false);
            }
            if (SpielerCharakter[1].activeSelf)
            {
                SpielerCharakter[1].SetActive(false);
            }
            if (SpielerCharakter[2].activeSelf)
            {
                SpielerCharakter[2].SetActive(false);
            }
            if (SpielerCharakter[3].activeSelf)
            {
                SpielerCharakter[3].SetActive(false);
            }
        }

        if (Charakter == "Dale")
        {
            if (SpielerCharakter[4].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[4].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[4].activeSelf)
            {
                SpielerCharakter[4].SetActive(false);
            }
            if (SpielerCharakter[5].activeSelf)
            {
                SpielerCharakter[5].SetActive(false);
            }
            if (SpielerCharakter[6].activeSelf)
            {
                SpielerCharakter[6].SetActive(false);
            }
            if (SpielerCharakter[7].activeSelf)
            {
                SpielerCharakter[7].SetActive(false);
            }
        }

        if (Charakter == "Ambriel")
        {
            if (SpielerCharakter[8].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[8].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[8].activeSelf)
            {
                SpielerCharakter[8].SetActive(false);
            }
            if (SpielerCharakter[9].activeSelf)
            {
                SpielerCharakter[9].SetActive(false);
            }
            if (SpielerCharakter[10].activeSelf)
            {
                SpielerCharakter[10].SetActive(false);
            }
            if (SpielerCharakter[11].activeSelf)
            {
                SpielerCharakter[11].SetActive(false);
            }
        }

        if (Charakter == "Benjamin")
        {
            if (SpielerCharakter[12].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[12].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[12].activeSelf)
            {
                SpielerCharakter[12].SetActive(false);
            }
            if (SpielerCharakter[13].activeSelf)
            {
                SpielerCharakter[13].SetActive(false);
            }
            if (SpielerCharakter[14].activeSelf)
            {
                SpielerCharakter[14].SetActive(false);
            }
            if (SpielerCharakter[15].activeSelf)
            {
                SpielerCharakter[15].SetActive(false);
            }
        }

        if (Charakter == "Audrey")
        {
            if (SpielerCharakter[16].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[16].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[16].activeSelf)
            {
                SpielerCharakter[16].SetActive(false);
            }
            if (SpielerCharakter[17].activeSelf)
            {
                SpielerCharakter[17].SetActive(false);
            }
            if (SpielerCharakter[18].activeSelf)
            {
                SpielerCharakter[18].SetActive(false);
            }
            if (SpielerCharakter[19].activeSelf)
            {
                SpielerCharakter[19].SetActive(false);
            }
        }

        if (Charakter == "Arthur")
        {
            if (SpielerCharakter[20].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[20].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[20].activeSelf)
            {
                SpielerCharakter[20].SetActive(false);
            }
            if (SpielerCharakter[21].activeSelf)
            {
                SpielerCharakter[21].SetActive(false);
            }
            if (SpielerCharakter[22].activeSelf)
            {
                SpielerCharakter[22].SetActive(false);
            }
            if (SpielerCharakter[23].activeSelf)
            {
                SpielerCharakter[23].SetActive(false);
            }
        }

        // The last two names each cover a single model, in slot 24 and slot 25 respectively.
        if (Charakter == "Andre")
        {
            if (SpielerCharakter[24].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[24].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[24].gameObject.activeSelf)
            {
                SpielerCharakter[24].SetActive(false);
            }
        }

        if (Charakter == "Dennis")
        {
            if (SpielerCharakter[25].transform.parent.gameObject.activeSelf)
            {
                SpielerCharakter[25].transform.parent.gameObject.SetActive(false);
            }
            if (SpielerCharakter[25].gameObject.activeSelf)
            {
                SpielerCharakter[25].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs on every copy of the player, owned or not, for the reference checks, speed sync,
    /// appearance broadcast and model switching. Only the key-step movement at the end is limited
    /// to the owner.
    /// </summary>
    void Update()
    {

        // If any one of the seven menu references is null, all seven are looked up again. This
        // repeats every frame until each lookup yields an object.
        if(this.Menu_Pause == null || this.Menu_Join == null || this.Menu_Levelauswahl == null || this.Menu_Journal == null || this.Menu_Kauf == null || this.Menu_Kleidung == null || this.Menu_AutoFarbe == null)
        {
            this.Menu_Pause = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
            this.Menu_Join = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
            this.Menu_Levelauswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
            this.Menu_Journal = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JournalMenu.transform.GetChild(0).gameObject;
            this.Menu_Kauf = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KaufMenu.transform.GetChild(0).gameObject;
            this.Menu_Kleidung = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KleidungMenu.transform.GetChild(0).gameObject;
            this.Menu_AutoFarbe = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().AutofabreMenu.transform.GetChild(0).gameObject;
        }


        // Spieler.SpeedSync is called only on frames where speed changed. Example: pressing sprint
        // with speedMulti 1.5 makes LateUpdate set speed to 3, and the next Update sends 3 once.
        if (speed_buffer != speed)
        {
            speed_buffer = speed;
            this.transform.GetComponent<Spieler>().SpeedSync(speed);
        }

        // In the MainMenu, Loading and MainMenuAfterStart scenes the waiting gate is opened and
        // the web and siren effects are cleared. In every other scene the gate follows the waiting
        // overlay.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenu")
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Loading")
            {
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                {
                    // On the frame the overlay is first looked up, the gate is not updated.
                    // WarteAufSpieler must be active for Find to return it.
                    if (this.WarteAufMitSpielerMenu == null)
                    {
                        this.WarteAufMitSpielerMenu = GameObject.Find("WarteAufSpieler").transform.GetChild(0).gameObject;
                    }
                    else
                    {
                        // The gate is open while the overlay is hidden and closed while it shows.
                        if (this.WarteAufMitSpielerMenu.activeSelf == false)
                        {
                            this.WarteAufMitSpielerMenu_Bool = true;
                        }
                        else
                        {
                            this.WarteAufMitSpielerMenu_Bool = false;
                        }
                    }
                }
                else
                {
                    this.WarteAufMitSpielerMenu_Bool = true;
                    this.SpinnenNetz = false;
                    SireneSingt = false;
                }
            }
            else
            {
                this.WarteAufMitSpielerMenu_Bool = true;
                this.SpinnenNetz = false;
                SireneSingt = false;
            }
        }
        else
        {
            this.WarteAufMitSpielerMenu_Bool = true;
            this.SpinnenNetz = false;
            SireneSingt = false;
        }

        // A changed appearance index is broadcast once and applied locally in the same frame.
        // Geschlecht_Buffer then matches, so the next frame does nothing.
        if (this.Geschlecht_Buffer != this.Geschlecht)
        {
            this.Geschlecht_Buffer = this.Geschlecht;
            // AllBufferedViaServer routes the call through the server to every client, this one
            // included, and keeps it in the room buffer so that players who join later receive it
            // too.
            this.transform.GetComponent<PhotonView>().RPC("RPC_Geschlecht", RpcTarget.AllBufferedViaServer, this.Geschlecht);
            // Local application of the same choice, done immediately rather than waiting for the
            // RPC to arrive.
            if (this.Geschlecht == 666 || this.Geschlecht == 777)
            {

                if (this.Geschlecht == 666)
                {
                    Anim = Anims[24];
                    this.transform.GetComponent<Spieler>().Anim = Anims[24];
                    this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                    // The follow objects are given slot 24 for index 666.
                    InventarAußenObjAnpassung(24);
                }

                if (this.Geschlecht == 777)
                {
                    Anim = Anims[25];
                    this.transform.GetComponent<Spieler>().Anim = Anims[25];
                    this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                    // The follow objects are given slot 25 for index 777.
                    InventarAußenObjAnpassung(25);
                }
            }
            else
            {
                // Indices 0–23 pick the animator of the same slot.
                Anim = Anims[Geschlecht];
                this.transform.GetComponent<Spieler>().Anim = Anims[Geschlecht];
                this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                InventarAußenObjAnpassung(Geschlecht);
            }
        }

        // Sets Geschlecht_Wirklich to 0 for the first, third and fifth groups. It is written only
        // when different.
        if (this.Geschlecht == 0 || this.Geschlecht == 1 || this.Geschlecht == 2 || this.Geschlecht == 3 || this.Geschlecht == 8 || this.Geschlecht == 9 || this.Geschlecht == 10 || this.Geschlecht == 11 || this.Geschlecht == 16 || this.Geschlecht == 17 || this.Geschlecht == 18 || this.Geschlecht == 19)
        {
            if(this.Geschlecht_Wirklich != 0)
            {
                this.Geschlecht_Wirklich = 0;
            }
        }

        // Sets Geschlecht_Wirklich to 1 for the second, fourth and sixth groups and for 666 and
        // 777. Any other index leaves it unchanged.
        if (this.Geschlecht == 4 || this.Geschlecht == 5 || this.Geschlecht == 6 || this.Geschlecht == 7 || this.Geschlecht == 12 || this.Geschlecht == 13 || this.Geschlecht == 14 || this.Geschlecht == 15 || this.Geschlecht == 20 || this.Geschlecht == 21 || this.Geschlecht == 22 || this.Geschlecht == 23 || this.Geschlecht == 666 || this.Geschlecht == 777)
        {
            if (this.Geschlecht_Wirklich != 1)
            {
                this.Geschlecht_Wirklich = 1;
            }
        }


        // Index 0 shows slot 0 and its parent and hides slots 1–3. It then hides every other group
        // and selects the override controller with Weiblich true. Each write is guarded by a state
        // check, so this block, which runs every frame, only writes when something differs.
        if (this.Geschlecht == 0)
        {
            if(this.SpielerCharakter[0].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[0].transform.parent.gameObject.SetActive(true);
            }

            if(this.SpielerCharakter[0].activeSelf == false)
            {
                this.SpielerCharakter[0].SetActive(true);
            }
            if (this.SpielerCharakter[1].activeSelf == true)
            {
                this.SpielerCharakter[1].SetActive(false);
            }
            if (this.SpielerCharakter[2].activeSelf == true)
            {
                this.SpielerCharakter[2].SetActive(false);
            }
            if (this.SpielerCharakter[3].activeSelf == true)
            {
                this.SpielerCharakter[3].SetActive(false);
            }
            // The visible group's own name is left out of these calls, because
            // DeaktiviereSpielerAussehen would hide the parent that was just activated.
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");

            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            // The controller is only assigned when a different one is set.
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Indices 1–3 repeat the index-0 block with slot 1, 2 or 3 as the only visible model.
        if (this.Geschlecht == 1)
        {
            if (this.SpielerCharakter[0].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[0].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[0].activeSelf == true)
            {
                this.SpielerCharakter[0].SetActive(false);
            }

            if (this.SpielerCharakter[1].activeSelf == false)
            {
                this.SpielerCharakter[1].SetActive(true);
            }
            if (this.SpielerCharakter[2].activeSelf == true)
            {
                this.SpielerCharakter[2].SetActive(false);
            }
            if (this.SpielerCharakter[3].activeSelf == true)
            {
                this.SpielerCharakter[3].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        if (this.Geschlecht == 2)
        {
            if (this.SpielerCharakter[0].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[0].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[0].activeSelf == true)
            {
                this.SpielerCharakter[0].SetActive(false);
            }
            if (this.SpielerCharakter[1].activeSelf == true)
            {
                this.SpielerCharakter[1].SetActive(false);
            }
            if (this.SpielerCharakter[2].activeSelf == false)
            {
                this.SpielerCharakter[2].SetActive(true);
            }
            if (this.SpielerCharakter[3].activeSelf == true)
            {
                this.SpielerCharakter[3].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        if (this.Geschlecht == 3)
        {

            if (this.SpielerCharakter[0].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[0].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[0].activeSelf == true)
            {
                this.SpielerCharakter[0].SetActive(false);
            }
            if (this.SpielerCharakter[1].activeSelf == true)
            {
                this.SpielerCharakter[1].SetActive(false);
            }
            if (this.SpielerCharakter[2].activeSelf == true)
            {
                this.SpielerCharakter[2].SetActive(false);
            }
            if (this.SpielerCharakter[3].activeSelf == false)
            {
                this.SpielerCharakter[3].SetActive(true);
            }
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            } 
        }

        // Indices 4–7 use slots 4–7 in the same way, then clear Weiblich and select the standard
        // controller.
        if (this.Geschlecht == 4)
        {
            if (this.SpielerCharakter[4].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[4].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[4].activeSelf == false)
            {
                this.SpielerCharakter[4].SetActive(true);
            }
            if (this.SpielerCharakter[5].activeSelf == true)
            {
                this.SpielerCharakter[5].SetActive(false);
            }
            if (this.SpielerCharakter[6].activeSelf == true)
            {
                this.SpielerCharakter[6].SetActive(false);
            }
            if (this.SpielerCharakter[7].activeSelf == true)
            {
                this.SpielerCharakter[7].SetActive(false);
            }
            // Every group except the second is hidden, so a switch from any other index removes
            // the previous model.
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }

        // Index 5 shows slot 5 of the second group.
        if (this.Geschlecht == 5)
        {

            if (this.SpielerCharakter[4].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[4].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[4].activeSelf == true)
            {
                this.SpielerCharakter[4].SetActive(false);
            }
            if (this.SpielerCharakter[5].activeSelf == false)
            {
                this.SpielerCharakter[5].SetActive(true);
            }
            if (this.SpielerCharakter[6].activeSelf == true)
            {
                this.SpielerCharakter[6].SetActive(false);
            }
            if (this.SpielerCharakter[7].activeSelf == true)
            {
                this.SpielerCharakter[7].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }

        // Index 6 shows slot 6 of the second group.
        if (this.Geschlecht == 6)
        {
            if (this.SpielerCharakter[4].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[4].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[4].activeSelf == true)
            {
                this.SpielerCharakter[4].SetActive(false);
            }
            if (this.SpielerCharakter[5].activeSelf == true)
            {
                this.SpielerCharakter[5].SetActive(false);
            }
            if (this.SpielerCharakter[6].activeSelf == false)
            {
                this.SpielerCharakter[6].SetActive(true);
            }
            if (this.SpielerCharakter[7].activeSelf == true)
            {
                this.SpielerCharakter[7].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 7 shows slot 7 of the second group.
        if (this.Geschlecht == 7)
        {
            if (this.SpielerCharakter[4].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[4].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[4].activeSelf == true)
            {
                this.SpielerCharakter[4].SetActive(false);
            }
            if (this.SpielerCharakter[5].activeSelf == true)
            {
                this.SpielerCharakter[5].SetActive(false);
            }
            if (this.SpielerCharakter[6].activeSelf == true)
            {
                this.SpielerCharakter[6].SetActive(false);
            }
            if (this.SpielerCharakter[7].activeSelf == false)
            {
                this.SpielerCharakter[7].SetActive(true);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }

        // Indices 8–11 use slots 8–11, set Weiblich and select the override controller, like the
        // first group.
        if (this.Geschlecht == 8)
        {

            if (this.SpielerCharakter[8].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[8].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[8].activeSelf == false)
            {
                this.SpielerCharakter[8].SetActive(true);
            }
            if (this.SpielerCharakter[9].activeSelf == true)
            {
                this.SpielerCharakter[9].SetActive(false);
            }
            if (this.SpielerCharakter[10].activeSelf == true)
            {
                this.SpielerCharakter[10].SetActive(false);
            }
            if (this.SpielerCharakter[11].activeSelf == true)
            {
                this.SpielerCharakter[11].SetActive(false);
            }

            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Index 9 shows slot 9 of the third group.
        if (this.Geschlecht == 9)
        {

            if (this.SpielerCharakter[8].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[8].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[8].activeSelf == true)
            {
                this.SpielerCharakter[8].SetActive(false);
            }
            if (this.SpielerCharakter[9].activeSelf == false)
            {
                this.SpielerCharakter[9].SetActive(true);
            }
            if (this.SpielerCharakter[10].activeSelf == true)
            {
                this.SpielerCharakter[10].SetActive(false);
            }
            if (this.SpielerCharakter[11].activeSelf == true)
            {

                this.SpielerCharakter[11].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Index 10 shows slot 10 of the third group.
        if (this.Geschlecht == 10)
        {

            if (this.SpielerCharakter[8].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[8].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[8].activeSelf == true)
            {
                this.SpielerCharakter[8].SetActive(false);
            }
            if (this.SpielerCharakter[9].activeSelf == true)
            {
                this.SpielerCharakter[9].SetActive(false);
            }
            if (this.SpielerCharakter[10].activeSelf == false)
            {
                this.SpielerCharakter[10].SetActive(true);
            }
            if (this.SpielerCharakter[11].activeSelf == true)
            {
                this.SpielerCharakter[11].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Index 11 shows slot 11 of the third group.
        if (this.Geschlecht == 11)
        {
            if (this.SpielerCharakter[8].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[8].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[8].activeSelf == true)
            {
                this.SpielerCharakter[8].SetActive(false);
            }
            if (this.SpielerCharakter[9].activeSelf == true)
            {
                this.SpielerCharakter[9].SetActive(false);
            }
            if (this.SpielerCharakter[10].activeSelf == true)
            {
                this.SpielerCharakter[10].SetActive(false);
            }
            if (this.SpielerCharakter[11].activeSelf == false)
            {
                this.SpielerCharakter[11].SetActive(true);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }

        // Indices 12–15 use slots 12–15 with Weiblich cleared and the standard controller.
        if (this.Geschlecht == 12)
        {

            if (this.SpielerCharakter[12].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[12].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[12].activeSelf == false)
            {
                this.SpielerCharakter[12].SetActive(true);
            }
            if (this.SpielerCharakter[13].activeSelf == true)
            {
                this.SpielerCharakter[13].SetActive(false);
            }
            if (this.SpielerCharakter[14].activeSelf == true)
            {
                this.SpielerCharakter[14].SetActive(false);
            }
            if (this.SpielerCharakter[15].activeSelf == true)
            {
                this.SpielerCharakter[15].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 13 shows slot 13 of the fourth group.
        if (this.Geschlecht == 13)
        {

            if (this.SpielerCharakter[12].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[12].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[12].activeSelf == true)
            {
                this.SpielerCharakter[12].SetActive(false);
            }
            if (this.SpielerCharakter[13].activeSelf == false)
            {
                this.SpielerCharakter[13].SetActive(true);
            }
            if (this.SpielerCharakter[14].activeSelf == true)
            {
                this.SpielerCharakter[14].SetActive(false);
            }
            if (this.SpielerCharakter[15].activeSelf == true)
            {
                this.SpielerCharakter[15].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 14 shows slot 14 of the fourth group.
        if (this.Geschlecht == 14)
        {
            if (this.SpielerCharakter[12].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[12].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[12].activeSelf == true)
            {
                this.SpielerCharakter[12].SetActive(false);
            }
            if (this.SpielerCharakter[13].activeSelf == true)
            {
                this.SpielerCharakter[13].SetActive(false);
            }
            if (this.SpielerCharakter[14].activeSelf == false)
            {
                this.SpielerCharakter[14].SetActive(true);
            }
            if (this.SpielerCharakter[15].activeSelf == true)
            {
                this.SpielerCharakter[15].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 15 shows slot 15 of the fourth group.
        if (this.Geschlecht == 15)
        {
            if (this.SpielerCharakter[12].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[12].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[12].activeSelf == true)
            {
                this.SpielerCharakter[12].SetActive(false);
            }
            if (this.SpielerCharakter[13].activeSelf == true)
            {
                this.SpielerCharakter[13].SetActive(false);
            }
            if (this.SpielerCharakter[14].activeSelf == true)
            {
                this.SpielerCharakter[14].SetActive(false);
            }
            if (this.SpielerCharakter[15].activeSelf == false)
            {
                this.SpielerCharakter[15].SetActive(true);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }

        // Indices 16–19 use slots 16–19 with Weiblich set and the override controller.
        if (this.Geschlecht == 16)
        {

            if (this.SpielerCharakter[16].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[16].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[16].activeSelf == false)
            {
                this.SpielerCharakter[16].SetActive(true);
            }
            if (this.SpielerCharakter[17].activeSelf == true)
            {
                this.SpielerCharakter[17].SetActive(false);
            }
            if (this.SpielerCharakter[18].activeSelf == true)
            {
                this.SpielerCharakter[18].SetActive(false);
            }
            if (this.SpielerCharakter[19].activeSelf == true)
            {
                this.SpielerCharakter[19].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Index 17 shows slot 17 of the fifth group.
        if (this.Geschlecht == 17)
        {

            if (this.SpielerCharakter[16].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[16].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[16].activeSelf == true)
            {
                this.SpielerCharakter[16].SetActive(false);
            }
            if (this.SpielerCharakter[17].activeSelf == false)
            {
                this.SpielerCharakter[17].SetActive(true);
            }
            if (this.SpielerCharakter[18].activeSelf == true)
            {
                this.SpielerCharakter[18].SetActive(false);
            }
            if (this.SpielerCharakter[19].activeSelf == true)
            {
                this.SpielerCharakter[19].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Index 18 shows slot 18 of the fifth group.
        if (this.Geschlecht == 18)
        {

            if (this.SpielerCharakter[16].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[16].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[16].activeSelf == true)
            {
                this.SpielerCharakter[16].SetActive(false);
            }
            if (this.SpielerCharakter[17].activeSelf == true)
            {
                this.SpielerCharakter[17].SetActive(false);
            }
            if (this.SpielerCharakter[18].activeSelf == false)
            {
                this.SpielerCharakter[18].SetActive(true);
            }
            if (this.SpielerCharakter[19].activeSelf == true)
            {
                this.SpielerCharakter[19].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }
        // Index 19 shows slot 19 of the fifth group.
        if (this.Geschlecht == 19)
        {
            if (this.SpielerCharakter[16].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[16].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[16].activeSelf == true)
            {
                this.SpielerCharakter[16].SetActive(false);
            }
            if (this.SpielerCharakter[17].activeSelf == true)
            {
                this.SpielerCharakter[17].SetActive(false);
            }
            if (this.SpielerCharakter[18].activeSelf == true)
            {
                this.SpielerCharakter[18].SetActive(false);
            }
            if (this.SpielerCharakter[19].activeSelf == false)
            {
                this.SpielerCharakter[19].SetActive(true);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == false)
            {
                Anim.SetBool("Weiblich", true);
            }
            if (Anim.runtimeAnimatorController != AnimOverride)
            {
                Anim.runtimeAnimatorController = AnimOverride;
            }
        }

        // Indices 20–23 use slots 20–23 with Weiblich cleared and the standard controller.
        if (this.Geschlecht == 20)
        {

            if (this.SpielerCharakter[20].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[20].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[20].activeSelf == false)
            {
                this.SpielerCharakter[20].SetActive(true);
            }
            if (this.SpielerCharakter[21].activeSelf == true)
            {
                this.SpielerCharakter[21].SetActive(false);
            }
            if (this.SpielerCharakter[22].activeSelf == true)
            {
                this.SpielerCharakter[22].SetActive(false);
            }
            if (this.SpielerCharakter[23].activeSelf == true)
            {
                this.SpielerCharakter[23].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 21 shows slot 21 of the sixth group.
        if (this.Geschlecht == 21)
        {

            if (this.SpielerCharakter[20].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[20].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[20].activeSelf == true)
            {
                this.SpielerCharakter[20].SetActive(false);
            }
            if (this.SpielerCharakter[21].activeSelf == false)
            {
                this.SpielerCharakter[21].SetActive(true);
            }
            if (this.SpielerCharakter[22].activeSelf == true)
            {
                this.SpielerCharakter[22].SetActive(false);
            }
            if (this.SpielerCharakter[23].activeSelf == true)
            {
                this.SpielerCharakter[23].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 22 shows slot 22 of the sixth group.
        if (this.Geschlecht == 22)
        {

            if (this.SpielerCharakter[20].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[20].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[20].activeSelf == true)
            {
                this.SpielerCharakter[20].SetActive(false);
            }
            if (this.SpielerCharakter[21].activeSelf == true)
            {
                this.SpielerCharakter[21].SetActive(false);
            }
            if (this.SpielerCharakter[22].activeSelf == false)
            {
                this.SpielerCharakter[22].SetActive(true);
            }
            if (this.SpielerCharakter[23].activeSelf == true)
            {
                this.SpielerCharakter[23].SetActive(false);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 23 shows slot 23 of the sixth group.
        if (this.Geschlecht == 23)
        {
            if (this.SpielerCharakter[20].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[20].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[20].activeSelf == true)
            {
                this.SpielerCharakter[20].SetActive(false);
            }
            if (this.SpielerCharakter[21].activeSelf == true)
            {
                this.SpielerCharakter[21].SetActive(false);
            }
            if (this.SpielerCharakter[22].activeSelf == true)
            {
                this.SpielerCharakter[22].SetActive(false);
            }
            if (this.SpielerCharakter[23].activeSelf == false)
            {
                this.SpielerCharakter[23].SetActive(true);
            }
            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 666 shows the single model in slot 24 and its parent, hides every other group, and
        // uses the standard controller without Weiblich.
        if(this.Geschlecht == 666)
        {
            if (this.SpielerCharakter[24].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[24].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[24].activeSelf == false)
            {
                this.SpielerCharakter[24].SetActive(true);
            }

            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Arthur");
            DeaktiviereSpielerAussehen("Dennis");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }
        // Index 777 does the same with the single model in slot 25.
        if (this.Geschlecht == 777)
        {
            if (this.SpielerCharakter[25].transform.parent.gameObject.activeSelf == false)
            {
                this.SpielerCharakter[25].transform.parent.gameObject.SetActive(true);
            }


            if (this.SpielerCharakter[25].activeSelf == false)
            {
                this.SpielerCharakter[25].SetActive(true);
            }

            DeaktiviereSpielerAussehen("Samantha");
            DeaktiviereSpielerAussehen("Dale");
            DeaktiviereSpielerAussehen("Ambriel");
            DeaktiviereSpielerAussehen("Benjamin");
            DeaktiviereSpielerAussehen("Audrey");
            DeaktiviereSpielerAussehen("Andre");
            DeaktiviereSpielerAussehen("Arthur");
            if (Anim.GetBool("Weiblich") == true)
            {
                Anim.SetBool("Weiblich", false);
            }
            if (Anim.runtimeAnimatorController != AnimStandard)
            {
                Anim.runtimeAnimatorController = AnimStandard;
            }
        }


        // Keeps Anim pointed at the current index's animator on every frame, even when Geschlecht
        // did not change. WechselPosObj runs only when a swap actually happened. Spieler.Anim is
        // not updated here.
        if(this.Geschlecht == 666 || this.Geschlecht == 777)
        {
            if(this.Geschlecht == 666)
            {
                if(Anim != Anims[24])
                {
                    Anim = Anims[24];
                    this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                }
            }

            if (this.Geschlecht == 777)
            {
                if (Anim != Anims[25])
                {
                    Anim = Anims[25];
                    this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
                }
            }
        }
        else if (Anim != Anims[this.Geschlecht])
        {
            // For indices 0–23 the slot equals the index.
            Anim = Anims[this.Geschlecht];
            this.gameObject.transform.GetComponent<SteuerungInventar>().WechselPosObj();
        }

        // Each time Laufen flips, in either direction, Spieler.Trigger_Animation_Spieler is called
        // once with an empty trigger name.
        if (this.Laufen_Buffer != this.Laufen)
        {
            this.Laufen_Buffer = this.Laufen;
            this.transform.GetComponent<Spieler>().Trigger_Animation_Spieler("");
        }

        // Ambient playback is stopped while the Loading scene is active.
        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Loading")
        {
            if (Ambient.isPlaying)
            {
                Ambient.Stop();
            }
        }

        // The PhotonView is fetched again until one is found. Until then, no keys are read on this
        // path.
        if (this.PV == null)
        {
            this.PV = this.transform.GetComponent<PhotonView>();
        }
        else
        {
            if (this.PV.IsMine)
            {
                // Step movement runs only when all seven menus are hidden. Unlike LateUpdate, this
                // path does not check LVLAuswahl, menu or the waiting gate.
                if (this.Menu_Pause.activeSelf == false && this.Menu_Join.activeSelf == false && this.Menu_Levelauswahl.activeSelf == false && this.Menu_Journal.activeSelf == false && this.Menu_Kauf.activeSelf == false && this.Menu_Kleidung.activeSelf == false && this.Menu_AutoFarbe.activeSelf == false)
                {
                    // A dead or frightened player takes no steps here.
                    if (this.transform.GetComponent<Spieler>().gestorben == false && HatZuVielAngst == false)
                    {
                        // Each held direction key adds its own step of speed / Teilung × deltaTime
                        // along the player's axis. Example: at speed 2, Teilung 1 and 0.02 s per
                        // frame, the step is 0.04 units.
                        if (SpielerInput_Tasten.IsPressedDown("Laufen_Front"))
                        {
                            controller.Move(this.transform.forward / Teilung * speed * Time.deltaTime);
                        }

                        // Backwards is true exactly while the back key counts as pressed and is
                        // cleared on any other frame in this branch.
                        if (SpielerInput_Tasten.IsPressedDown("Laufen_Back"))
                        {
                            Backwards = true;
                            controller.Move(-this.transform.forward / Teilung * speed * Time.deltaTime);
                        }
                        else
                        {
                            Backwards = false;
                        }

                        // Left and right steps are separate Move calls, so holding both moves the
                        // player left and then right in the same frame.
                        if (SpielerInput_Tasten.IsPressedDown("Laufen_Left"))
                        {
                            controller.Move(-this.transform.right / Teilung * speed * Time.deltaTime);
                        }

                        if (SpielerInput_Tasten.IsPressedDown("Laufen_Right"))
                        {
                            controller.Move(this.transform.right / Teilung * speed * Time.deltaTime);
                        }
                    }
                    else
                    {
                        // When steps are blocked by death or fear, any leftover Backwards flag is
                        // cleared.
                        if(Backwards == true)
                        {
                            Backwards = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Main movement pass for the owned, living player. It runs after Update in the same frame and
    /// ends by writing the animator flags.
    /// </summary>
    private void LateUpdate()
    {
        if (this.transform.GetComponent<Spieler>().gestorben == false)
        {
            if (this.transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                // A new AltiveKameraFinden coroutine starts on every such frame.
                StartCoroutine(AltiveKameraFinden());
                // Movement requires, in order: LVLAuswahl assigned, menu hidden, pause hidden, and
                // the level selection hidden.
                if (this.LVLAuswahl != null)
                {
                    if (this.menu.activeSelf == false)
                    {
                        if (this.Pause.activeSelf == false)
                        {
                            if (this.LVLAuswahl.activeSelf == false)
                            {
                                // Speed is recomputed only while neither the web nor the siren
                                // effect is active. Otherwise it keeps whatever value it had.
                                if (this.SpinnenNetz == false && SireneSingt == false)
                                {
                                    // Sprint counts only when its input value is exactly 1.
                                    if (SpielerInput_Tasten.IsPressedValue("Sprint") == 1)
                                    {
                                        // Example: speedMulti 1.5 gives a sprint speed of 3.0, and
                                        // releasing the key returns speed to 2.
                                        speed = (2f * speedMulti);
                                        if (SprintenBool == false)
                                        {
                                            SprintenBool = true;
                                        }

                                    }
                                    else
                                    {
                                        speed = 2f;
                                        SprintenBool = false;
                                    }

                                }

                                // The ground probe is a sphere of radius groundDistance at
                                // groundCheck, tested against groundMask.
                                isGrounded = Physics.CheckSphere(groundCheck.position, groundDistance, groundMask);

                                // A grounded downward velocity is reset to -2 instead of 0, which
                                // keeps pressing the controller onto the ground so the next probe
                                // still finds it.
                                if (isGrounded && velocity.y < 0)
                                {
                                    velocity.y = -2f;
                                }

                                // Laufen becomes true only if a direction is held, all seven menus
                                // are hidden and the waiting gate is open. If a key is held while
                                // a menu or the overlay blocks, Laufen keeps its previous value.
                                if(SpielerInput_Tasten.IsPressedHold("Laufen_Front") || SpielerInput_Tasten.IsPressedHold("Laufen_Back") || SpielerInput_Tasten.IsPressedHold("Laufen_Left") || SpielerInput_Tasten.IsPressedHold("Laufen_Right"))
                                {
                                    if (this.Menu_Pause.activeSelf == false && this.Menu_Join.activeSelf == false && this.Menu_Levelauswahl.activeSelf == false && this.Menu_Journal.activeSelf == false && this.Menu_Kauf.activeSelf == false && this.Menu_Kleidung.activeSelf == false && this.Menu_AutoFarbe.activeSelf == false)
                                    {
                                        if (this.WarteAufMitSpielerMenu_Bool == true)
                                        {
                                            Laufen = true;
                                            // Random.Range with integers excludes the upper bound,
                                            // so Schritt is 1, 2 or 3. It is re-rolled on every
                                            // frame of walking.
                                            Schritt = Random.Range(1, 4);
                                        }
                                    }
                                }
                                else
                                {
                                    // Releasing all direction keys always clears Laufen, whatever
                                    // the menus show.
                                    Laufen = false;
                                }
                                // A value above 0 counts as pressed. Forward is checked before
                                // back, so pressing both gives z = 1.
                                if (SpielerInput_Tasten.IsPressedValue("Laufen_Front") > 0)
                                {
                                    z = 1;
                                }
                                else if (SpielerInput_Tasten.IsPressedValue("Laufen_Back") > 0)
                                {
                                    z = -1;
                                }
                                else
                                {
                                    z = 0;
                                }
                                // Right is checked before left, so pressing both gives x = 1.
                                if (SpielerInput_Tasten.IsPressedValue("Laufen_Right") > 0)
                                {
                                    x = 1;
                                }
                                else if (SpielerInput_Tasten.IsPressedValue("Laufen_Left") > 0)
                                {
                                    x = -1;
                                }
                                else
                                {
                                    x = 0;
                                }

                                // The vector is not normalised. Example: forward plus right gives
                                // length √2 ≈ 1.41, so at speed 2 the diagonal speed is about
                                // 2.83.
                                Vector3 move = transform.right * x + transform.forward * z;

                                // The input move and gravity run only with all menus hidden, the
                                // waiting gate open and HatZuVielAngst false. When blocked,
                                // velocity.y does not grow.
                                if (this.Menu_Pause.activeSelf == false && this.Menu_Join.activeSelf == false && this.Menu_Levelauswahl.activeSelf == false && this.Menu_Journal.activeSelf == false && this.Menu_Kauf.activeSelf == false && this.Menu_Kleidung.activeSelf == false && this.Menu_AutoFarbe.activeSelf == false)
                                {
                                    if (this.WarteAufMitSpielerMenu_Bool == true)
                                    {
                                        if(this.HatZuVielAngst == false)
                                        {
                                            // Input movement and gravity are separate Move calls.
                                            // Input scales by speed, while gravity uses the
                                            // accumulated velocity.
                                            controller.Move(move * speed * Time.deltaTime);
                                            // Gravity is added after the grounded reset. Example:
                                            // at 0.02 s per frame, -2 becomes -2.39 before the
                                            // vertical move.
                                            velocity.y += gravity * Time.deltaTime;

                                            // In the Loading scene, gravity keeps accumulating in
                                            // velocity.y but is not applied to the controller.
                                            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Loading")
                                            {
                                                controller.Move(velocity * Time.deltaTime);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The animator flags are written after the movement gates, so they still update
                // while a menu is open or LVLAuswahl is null.
                if (Anim != null)
                {
                    // Outside the web, fear and siren effects, the flags follow Laufen,
                    // SprintenBool and Backwards.
                    if(this.SpinnenNetz == false && HatZuVielAngst == false && SireneSingt == false)
                    {
                        // In this branch Sprint is set false, which equals SprintenBool anyway.
                        // Both branches pass the same Walk and backwards values.
                        if(SprintenBool == false)
                        {
                            Anim.SetBool("Walk", Laufen);
                            Anim.SetBool("Sprint", false);
                            Anim.SetBool("backwards", Backwards);
                        }
                        else
                        {
                            Anim.SetBool("Walk", Laufen);
                            Anim.SetBool("Sprint", SprintenBool);
                            Anim.SetBool("backwards", Backwards);
                        }
                    }
                    else
                    {
                        // Under web, fear or siren, walk and sprint are forced off, while
                        // backwards still follows Backwards.
                        Anim.SetBool("Walk", false);
                        Anim.SetBool("Sprint", false);
                        Anim.SetBool("backwards", Backwards);
                    }
                    
                }
            }
        }
    }
}
