/*
 * Drives one networked player object's menus and outfit in a Unity scene using Photon. Start finds
 * shared UI windows by scene-object name. On the owning client it also turns the saved outfit
 * string into one of 26 flags, which Restart_Outfit_after_Loading and Spieler_Kleidung_Alles then
 * derive again. KleidungAnpassen runs every tenth frame, shows the child object that matches the
 * set flag and writes a code into movementplayer.Geschlecht. Update tracks whether any window is
 * open, which sets MenüOffen and the cursor. For the owner it reads input for the journal, pause
 * or back, hold-to-show menus, money drops and the charged role ability.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;
using System.IO;
using Photon.Pun;

/// <summary>
/// Sits on each player object, whether it belongs to the local client or a remote one. Most input
/// and persistence is gated on PhotonView.IsMine, so a remote copy only reacts through
/// KleidungAnpassen, the shared open-window check and the RPC that closes windows. Almost every
/// method reaches into sibling components on the same object (Spieler, movementplayer,
/// RollenSpieler, SteuerungInventar, Klick) through GetComponent. Those components must be present,
/// or the calls throw a NullReferenceException.
/// </summary>
public class Steuerrung : MonoBehaviour
{
    // Menüeinstellung
    public GameObject Buch, BuchChild, AktiveKamera, menu;
    /// <summary>
    /// Window roots used by the long open-window checks in Update. Start and FindeMissingGO look
    /// most of them up as child 0 of a named scene object, or read them from the Pause and
    /// PhotonLobby components. Interaktionsmenu, VoicemenuGB, VoicemenuExo and FadenKreuz are never
    /// looked up by this class. The first three are read every frame for their active state, so
    /// each needs a value before Update runs.
    /// </summary>
    public GameObject LVLAuswahl, JoinHUD, PausenMenu, KaufMenu, KaufMenuBunker, BillyLevelauswahl, Fazit, KleidungKaufenMenu, AutoMenu, FadenKreuz, DemoCrazyMenu, DemoCrazyMenuButton, Interaktionsmenu, VoicemenuGB, VoicemenuExo;
    /// <summary>
    /// Outfit parents. The first six each carry four variants at children 0 to 3, and the last two
    /// carry one each at child 0, which gives 26 slots in all. For each flag that is set,
    /// KleidungAnpassen switches one slot on and the other 25 off.
    /// </summary>
    public GameObject Outfit, Outfit_W, Outfit_2, Outfit_W_2, Outfit_3, Outfit_W_3, Outfit_Dev_Renmero, Outfit_Dev_Fensabex;
    //Outfit Switch
    public bool one, two, three, four, five, six, seven, eight, nine, ten, eleven, twelve, thirtheen, fourteen, fifteen, sixteen, seventeen, eighteen, nineteen, twenty, twentyone, twentytwo, twentythree, twentyfour, sixsixsix, sevensevenseven;
    /// <summary>
    /// Numbers the outfit picked through Spieler_Kleidung_Alles: 1 to 24 for the first 24
    /// positions, then 666 and 777. It is written only on the owning client. It does not match the
    /// Geschlecht code that KleidungAnpassen writes for the same outfit. For example, flag five
    /// gives OutfitNummer 5 but Geschlecht 0.
    /// </summary>
    public int OutfitNummer;
    /// <summary>
    /// Holds the same text that is saved under the "Outfit" key and compared in Start and
    /// Restart_Outfit_after_Loading. Spieler_Kleidung_Alles sets it on every instance.
    /// KleidungAnpassen sets it again from whichever flag is true.
    /// </summary>
    public string Kleidung;
    // Menüs UDN and Events
    public bool MenüOffen, RadialOffen;
    // Debug Zeugs
    public GameObject DebugGeist;
    // Journal UDN and Events
    public GameObject JournalBG;
    // Restart Outfit nach Laden UDN and Events
    public bool Restart_Outfit_after_Loading_beendet;
    // Spieler Fähigkeit
    public bool RollenTasteGedrueckt;
    /// <summary>
    /// The charge circle is found by the name "RollenEinblendungenKreisel" when it is first needed,
    /// and its child 0 is the overlay shown while charging. RollenGegenstand is optional: when it
    /// is non-null it is shown during the charge and hidden again afterwards.
    /// </summary>
    public GameObject RolleEinblendungKreisel, RolleEinblendungKreiselEinblendung, RollenGegenstand;
    public List<GameObject> AlleRollenGegenstände = new List<GameObject>();
    /// <summary>
    /// Only index 0 is ever played, and only for role 1, when RollenGegenstand first appears. With
    /// an empty list no sound plays.
    /// </summary>
    public List<AudioClip> AlleRollenSounds = new List<AudioClip>();
    // Restart Outfit nach Loading
    public void Restart_Outfit_after_Loading()
    {
        // Restart Outfit nach Laden wurde abgeändert, um wenn ein Spieler während dem Spiel eine neue Kleidung im Kleidung2 Fenster wählt, diese Kleidung nur für ihn angewendet wird
        if (GetComponent<PhotonView>().IsMine)
        {
            // Reads the saved outfit into the field, not into a local. An empty result skips every
            // comparison and falls to the coroutine in the else branch.
            Kleidung = DataToSave.Load("Outfit", "");

            // Each known string picks exactly one of the 26 positions in Spieler_Kleidung_Alles,
            // in the same order as the flags one to sevensevenseven. A non-empty string that
            // matches none of them makes no call, so the flags keep whatever Start set.
            if (Kleidung != "")
            {
                // Example: "Hemd(blau)" passes true only as the first argument. That sets flag one
                // and OutfitNummer 1. Up to ten frames later, KleidungAnpassen shows Outfit child
                // 0 and sets Geschlecht to 4.
                if (Kleidung == "Hemd(blau)")
                {
                    Spieler_Kleidung_Alles(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Hemd(gestreift)")
                {
                    Spieler_Kleidung_Alles(false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Jacke")
                {
                    Spieler_Kleidung_Alles(false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Anzug")
                {
                    Spieler_Kleidung_Alles(false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                // "Top(schwarz)" is position five. It is also the outfit Start falls back to when
                // nothing is saved, and the one the coroutine picks when Geschlecht is 0.
                if (Kleidung == "Top(schwarz)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Party-Outfit")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Bikerjacke")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Top(pink)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Top(grün)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Abendkleid")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Top(weiß)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Top(leo)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                // Positions 13 to 16 belong to Outfit_2's four children. The " 2" and " 3"
                // suffixes on otherwise equal names are part of the saved string and must match
                // exactly.
                if (Kleidung == "Hemd(blau) 2")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Anzug 2")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Shirt")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Hemd(gestreift) 2")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Top(asymmetrisch)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Kleid(lila)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Top(Schmetterling)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false);
                }
                if (Kleidung == "Kleid(schwarzrot)")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false);
                }
                if (Kleidung == "Jeansjacke")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false);
                }
                if (Kleidung == "Anzug 3")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false);
                }
                if (Kleidung == "Hemd(blau) 3")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false);
                }
                if (Kleidung == "Hemd(gestreift) 3")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false);
                }
                // The last two strings map to the single-child outfit objects. These give
                // OutfitNummer 666 and 777 rather than 25 and 26.
                if (Kleidung == "Renmero_1")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false);
                }
                if (Kleidung == "Fensabex_1")
                {
                    Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true);
                }
            }
            else
            {
                // With nothing saved, the outfit is chosen later from the current Geschlecht value
                // instead of from storage (see PasseOutfitAnNachSpawn).
                StartCoroutine(PasseOutfitAnNachSpawn());
            }
            // The pair of checks around the PausenMenu refresh leaves the flag true whenever the
            // owning client finishes this method, whatever its value was on entry.
            if (Restart_Outfit_after_Loading_beendet)
            {
                Restart_Outfit_after_Loading_beendet = false;
            }
            // Keeps PausenMenu pointing at the current PauseChild of the object named "PauseHUD".
            // Start sets it once, and FindeMissingGO does not refresh it, so this is the only
            // later update in this class. GameObject.Find returns null if no active "PauseHUD"
            // exists, and the chained call then throws.
            if(PausenMenu != GameObject.Find("PauseHUD").transform.GetComponent<Pause>().PauseChild)
            {
                PausenMenu = PausenMenu = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().PauseChild;
            }
            if (!Restart_Outfit_after_Loading_beendet)
            {
                Restart_Outfit_after_Loading_beendet = true;
            }
        }
    }
    /// <summary>
    /// Runs once per player object. It first resolves shared windows by name on every instance,
    /// then on the owning client links the journal, the input component and the Demo helpers to
    /// this player and applies the saved outfit. GameObject.Find only finds active objects, so
    /// every named root ("Buch", "PhotonNetzwerk", "PauseHUD", "Kaufen", "KaufenBunkerRaum",
    /// "BillyLevelauswahl", "Fazit", "Kleidung", "Autofarbe") must be active in the scene at this
    /// point.
    /// </summary>
    public void Start()
    {
        // Menüs OnStart
        Buch = GameObject.Find("Buch").transform.GetChild(0).gameObject;
        // Only the owning client registers itself on the BuchNotizen component. That component
        // sits on the "Buch" object, the parent of the stored child, so on each client it points
        // at the local player.
        if (GetComponent<Photon.Pun.PhotonView>().IsMine)
        {
            Buch.transform.parent.transform.GetComponent<BuchNotizen>().LokalerSpieler = gameObject;
        }
        // JoinHUD and LVLAuswahl are not children of named objects. They are references held by
        // the PhotonLobby component on "PhotonNetzwerk".
        JoinHUD = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        LVLAuswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
        PausenMenu = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().PauseChild;
        KaufMenu = GameObject.Find("Kaufen").transform.GetChild(0).gameObject;
        KaufMenuBunker = GameObject.Find("KaufenBunkerRaum").transform.GetChild(0).gameObject;
        BillyLevelauswahl = GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject;
        Fazit = GameObject.Find("Fazit").transform.GetChild(0).gameObject;
        KleidungKaufenMenu = GameObject.Find("Kleidung").transform.GetChild(0).gameObject;
        AutoMenu = GameObject.Find("Autofarbe").transform.GetChild(0).gameObject;
        DemoCrazyMenu = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().DemoCrazyMenu;
        DemoCrazyMenuButton = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().DemoCrazyMenuButton;
        // Repeats the same lookups one frame later. Update also restarts this coroutine whenever
        // one of the tracked references has become null.
        StartCoroutine(FindeMissingGO());
        if (GetComponent<Photon.Pun.PhotonView>().IsMine)
        {
            // Hands the input component its local player. Only the owner does this, so remote
            // copies never overwrite it.
            GameObject.FindGameObjectWithTag("PlayerInput").transform.GetComponent<SpielerInput_Tasten>().LokalerSpieler = gameObject;
            // Child 1 of each window root is expected to carry a Demo component. Each one gets
            // this player's JournalBG, so every window drives the same journal background object
            // of the local player.
            Buch.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            LVLAuswahl.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            KaufMenu.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            KaufMenuBunker.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            Fazit.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            KleidungKaufenMenu.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            AutoMenu.transform.GetChild(1).transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung = JournalBG;
            // Outfit OnStart
            string Kleidung = DataToSave.Load("Outfit", "");

            // The same string-to-flag mapping as in Restart_Outfit_after_Loading. The flags set
            // here are then cleared and set again by the Restart call at the end, so Start's own
            // assignment mostly matters when the string is unknown.
            if (Kleidung != "")
            {
                if (Kleidung == "Hemd(blau)")
                {
                    one = true;
                }
                if (Kleidung == "Hemd(gestreift)")
                {
                    two = true;
                }
                if (Kleidung == "Jacke")
                {
                    three = true;
                }
                if (Kleidung == "Anzug")
                {
                    four = true;
                }
                if (Kleidung == "Top(schwarz)")
                {
                    five = true;
                }
                if (Kleidung == "Party-Outfit")
                {
                    six = true;
                }
                if (Kleidung == "Bikerjacke")
                {
                    seven = true;
                }
                if (Kleidung == "Top(pink)")
                {
                    eight = true;
                }
                if (Kleidung == "Top(grün)")
                {
                    nine = true;
                }
                if (Kleidung == "Abendkleid")
                {
                    ten = true;
                }
                if (Kleidung == "Top(weiß)")
                {
                    eleven = true;
                }
                if (Kleidung == "Top(leo)")
                {
                    twelve = true;
                }
                if (Kleidung == "Hemd(blau) 2")
                {
                    thirtheen = true;
                }
                if (Kleidung == "Anzug 2")
                {
                    fourteen = true;
                }
                if (Kleidung == "Shirt")
                {
                    fifteen = true;
                }
                if (Kleidung == "Hemd(gestreift) 2")
                {
                    sixteen = true;
                }
                if (Kleidung == "Top(asymmetrisch)")
                {
                    seventeen = true;
                }
                if (Kleidung == "Kleid(lila)")
                {
                    eighteen = true;
                }
                if (Kleidung == "Top(Schmetterling)")
                {
                    nineteen = true;
                }
                if (Kleidung == "Kleid(schwarzrot)")
                {
                    twenty = true;
                }
                if (Kleidung == "Jeansjacke")
                {
                    twentyone = true;
                }
                if (Kleidung == "Anzug 3")
                {
                    twentytwo = true;
                }
                if (Kleidung == "Hemd(blau) 3")
                {
                    twentythree = true;
                }
                if (Kleidung == "Hemd(gestreift) 3")
                {
                    twentyfour = true;
                }
                if (Kleidung == "Renmero_1")
                {
                    sixsixsix = true;
                }
                if (Kleidung == "Fensabex_1")
                {
                    sevensevenseven = true;
                }
            }
            else
            {
                // Nothing saved gives flag five. The Restart call below then sees the empty string
                // again and starts PasseOutfitAnNachSpawn, which may replace five depending on
                // Geschlecht.
                five = true;
            }
            // Must run after the flags and all window lookups above, because it also reads the
            // "PauseHUD" object and fills the Kleidung field.
            Restart_Outfit_after_Loading();
        }
        // Runs for every instance, owner or not, so JournalBG has to be assigned on every player
        // object, or this throws.
        JournalBG.SetActive(false);
    }
    // Coroutine beim Kleidungszurücksetzen bei Spielerreset nach dem Laden
    public IEnumerator PasseOutfitAnNachSpawn()
    {
        // Waits until after the next physics step, so components on the newly spawned player have
        // run at least one fixed update before Geschlecht is read.
        yield return new WaitForFixedUpdate();
        // Only the codes 0 and 1 lead to a choice. Code 0, which KleidungAnpassen writes for flag
        // five, selects five again, and code 1, written for flag six, selects flag one. Any other
        // code leaves the flags as they are.
        if (transform.GetComponent<movementplayer>().Geschlecht == 0)
        {
            Spieler_Kleidung_Alles(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
        if (transform.GetComponent<movementplayer>().Geschlecht == 1)
        {
            Spieler_Kleidung_Alles(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
        }
    }
    /// <summary>
    /// Looks up the same window references as Start, except PausenMenu and AktiveKamera. It waits
    /// for a frame first, so windows created or activated during the first frame can be found.
    /// </summary>
    public IEnumerator FindeMissingGO()
    {
        // A zero-second wait still suspends the coroutine until a later frame; it does not
        // continue in the same frame.
        yield return new WaitForSeconds(0);
        Buch = GameObject.Find("Buch").transform.GetChild(0).gameObject;
        // The owning client registers itself again on BuchNotizen, for the case where the "Buch"
        // object was replaced since Start.
        if (GetComponent<Photon.Pun.PhotonView>().IsMine)
        {
            Buch.transform.parent.transform.GetComponent<BuchNotizen>().LokalerSpieler = transform.gameObject;
        }
        JoinHUD = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        LVLAuswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
        KaufMenu = GameObject.Find("Kaufen").transform.GetChild(0).gameObject;
        KaufMenuBunker = GameObject.Find("KaufenBunkerRaum").transform.GetChild(0).gameObject;
        BillyLevelauswahl = GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject;
        Fazit = GameObject.Find("Fazit").transform.GetChild(0).gameObject;
        KleidungKaufenMenu = GameObject.Find("Kleidung").transform.GetChild(0).gameObject;
        AutoMenu = GameObject.Find("Autofarbe").transform.GetChild(0).gameObject;
        DemoCrazyMenu = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().DemoCrazyMenu;
        DemoCrazyMenuButton = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().DemoCrazyMenuButton;
    }
    /// <summary>
    /// Shaped as an Input System callback taking InputAction.CallbackContext. It only logs the name
    /// of the action that triggered it.
    /// </summary>
    public void ControllerInputTest(InputAction.CallbackContext Was)
    {
        Debug.Log("DebugControllerTest: Taste erkannt: " + Was.action.name);
    }
    /// <summary>
    /// Queries the static IsPressedDown once for each action name and discards every result. Any
    /// visible effect comes from inside SpielerInput_Tasten itself.
    /// </summary>
    public void debugcontroller()
    {
        SpielerInput_Tasten.IsPressedDown("Laufen_Front");
        SpielerInput_Tasten.IsPressedDown("Laufen_Back");
        SpielerInput_Tasten.IsPressedDown("Laufen_Left");
        SpielerInput_Tasten.IsPressedDown("Laufen_Right");
        SpielerInput_Tasten.IsPressedDown("Tanzen");
        SpielerInput_Tasten.IsPressedDown("Exo");
        SpielerInput_Tasten.IsPressedDown("Ghostbox");
        SpielerInput_Tasten.IsPressedDown("Moneydrop");
        SpielerInput_Tasten.IsPressedDown("Sprint");
        SpielerInput_Tasten.IsPressedDown("Open_journal");
        SpielerInput_Tasten.IsPressedDown("Pause");
        SpielerInput_Tasten.IsPressedDown("Taschenlampe_links");
        SpielerInput_Tasten.IsPressedDown("Push_to_talk");
        SpielerInput_Tasten.IsPressedDown("use_item");
        SpielerInput_Tasten.IsPressedDown("drop_item");
        SpielerInput_Tasten.IsPressedDown("drop_rollobject");
        SpielerInput_Tasten.IsPressedDown("interagieren");
        SpielerInput_Tasten.IsPressedDown("rollenfähigkeit");
    }
    /// <summary>
    /// Switches the shared input to the "Spieler" action map each time this component is enabled,
    /// on every instance, remote ones included.
    /// </summary>
    void OnEnable()
    {
        SpielerInput_Tasten.ChangeActionMapTo("Spieler");
    }
    /// <summary>
    /// The order matters. It first closes windows in the Loading scene, then derives MenüOffen and
    /// the cursor, then handles the owner's menu input. Next comes the outfit refresh, which runs
    /// on every instance, and finally the owner's money drop and role ability. Each check
    /// dereferences its window fields directly, so a null window throws before FindeMissingGO gets
    /// a chance to repair it.
    /// </summary>
    private void Update()
    {
        // Fenster schließen bei Ladebildschirm
        if (SceneManager.GetActiveScene().name == "Loading" && (menu.activeSelf || LVLAuswahl.activeSelf || KleidungKaufenMenu.activeSelf || JoinHUD.activeSelf || KaufMenu.activeSelf || KaufMenuBunker.activeSelf || BillyLevelauswahl.activeSelf || Fazit.activeSelf || AutoMenu.activeSelf || Buch.activeSelf || PausenMenu.activeSelf || Interaktionsmenu.activeSelf || VoicemenuGB.activeSelf || VoicemenuExo.activeSelf || DemoCrazyMenu.activeSelf))
        {
            // In the scene named "Loading", any open window triggers the close RPC on every frame
            // in which a window is still open. This runs on remote copies as well as the owner.
            AlleFensterSchließen();
        }
        // This first pass leaves out Interaktionsmenu and both voice menus. On the owning client,
        // the second pass inside the IsMine block overwrites MenüOffen with a list that includes
        // them.
        if (!menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !Buch.activeSelf && !PausenMenu.activeSelf && !DemoCrazyMenu.activeSelf)
        {
            if (MenüOffen)
            {
                MenüOffen = false;
            }
        }
        else
        {
            if (!MenüOffen)
            {
                MenüOffen = true;
            }
        }
        // Keeps the cursor visible while MenüOffen is true and hidden otherwise, writing
        // Cursor.visible only when it differs from the target.
        if (MenüOffen)
        {
            if (!Cursor.visible)
            {
                Cursor.visible = true;
            }
        }
        else if (Cursor.visible)
        {
            Cursor.visible = false;
        }
        // Everything in this block is input for the local player only.
        if (GetComponent<Photon.Pun.PhotonView>().IsMine)
        {
            // Any missing reference starts another FindeMissingGO coroutine, one per frame for as
            // long as it stays null. AktiveKamera here is this class's own field, which
            // FindeMissingGO never assigns.
            if (AktiveKamera == null || JoinHUD == null || KleidungKaufenMenu == null || AutoMenu == null || Buch == null || KaufMenu == null || DemoCrazyMenu == null || KaufMenuBunker == null || BillyLevelauswahl == null)
            {
                StartCoroutine(FindeMissingGO());
            }
            // Same open-window rule as above, but with the hold menus counted too. For the owner
            // this is the value the cursor code sees on the next frame.
            if (menu.activeSelf || LVLAuswahl.activeSelf || KleidungKaufenMenu.activeSelf || JoinHUD.activeSelf || KaufMenu.activeSelf || KaufMenuBunker.activeSelf || BillyLevelauswahl.activeSelf || Fazit.activeSelf || AutoMenu.activeSelf || Buch.activeSelf || PausenMenu.activeSelf || Interaktionsmenu.activeSelf || VoicemenuGB.activeSelf || VoicemenuExo.activeSelf || DemoCrazyMenu.activeSelf)
            {
                if (!MenüOffen)
                {
                    MenüOffen = true;
                }
            }
            else if (MenüOffen)
            {
                MenüOffen = false;
            }
            // The interaction menu is shown only while "Tanzen" is held. It opens only when no
            // other window, no voice menu and no death state is active, and it hides as soon as
            // the button is released.
            if (SpielerInput_Tasten.IsPressedHold("Tanzen"))
            {
                // The check leaves out Interaktionsmenu's own state, so SetActive(true) runs only
                // once per hold. The same pattern follows for both voice menus, so at most one of
                // the three hold menus can open at a time.
                if (!menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !Buch.activeSelf && !PausenMenu.activeSelf && !VoicemenuGB.activeSelf && !VoicemenuExo.activeSelf && !transform.GetComponent<Spieler>().gestorben && !DemoCrazyMenu.activeSelf && !Interaktionsmenu.activeSelf)
                {
                    Interaktionsmenu.SetActive(true);
                }
            }
            else if (Interaktionsmenu.activeSelf)
            {
                Interaktionsmenu.SetActive(false);
            }
            // The "Ghostbox" hold shows VoicemenuGB under the same rules; it is blocked by the
            // other two hold menus.
            if (SpielerInput_Tasten.IsPressedHold("Ghostbox"))
            {
                if (!menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !Buch.activeSelf && !PausenMenu.activeSelf && !Interaktionsmenu.activeSelf && !VoicemenuExo.activeSelf && !transform.GetComponent<Spieler>().gestorben && !DemoCrazyMenu.activeSelf && !VoicemenuGB.activeSelf)
                {
                    VoicemenuGB.SetActive(true);
                }
            }
            else if (VoicemenuGB.activeSelf)
            {
                VoicemenuGB.SetActive(false);
            }
            // The "Exo" hold shows VoicemenuExo. The checks are evaluated in this order, so if two
            // hold buttons are pressed on the same frame, the earlier menu opens first and blocks
            // the later one.
            if (SpielerInput_Tasten.IsPressedHold("Exo"))
            {
                if (!menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !Buch.activeSelf && !PausenMenu.activeSelf && !Interaktionsmenu.activeSelf && !VoicemenuGB.activeSelf && !transform.GetComponent<Spieler>().gestorben && !DemoCrazyMenu.activeSelf && !VoicemenuExo.activeSelf)
                {
                    VoicemenuExo.SetActive(true);
                }
            }
            else if (VoicemenuExo.activeSelf)
            {
                VoicemenuExo.SetActive(false);
            }
            // The journal key toggles Buch. Buch is left out of the blocking list so the same key
            // can close it again. The voice and interaction menus are not listed either, so the
            // journal can open over them.
            if (SpielerInput_Tasten.IsPressedDown("Open_journal") && !menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !PausenMenu.activeSelf && !DemoCrazyMenu.activeSelf)
            {
                if (Buch.activeSelf)
                {
                    Buch.SetActive(false);
                    // A living player gets the JournalBG background. A dead one gets a swap
                    // between children 2 and 3 of Spieler.Tot instead, and the same swap is
                    // reversed on opening below.
                    if (!transform.GetComponent<Spieler>().gestorben)
                    {
                        JournalBG.SetActive(false);
                        // Layer 5 is Unity's built-in UI layer. Each toggle puts JournalBG back on
                        // it if something else has moved it.
                        if(JournalBG.layer != 5)
                        {
                            JournalBG.layer = 5;
                        }
                    }
                    else
                    {
                        transform.GetComponent<Spieler>().Tot.transform.GetChild(2).transform.gameObject.SetActive(true);
                        transform.GetComponent<Spieler>().Tot.transform.GetChild(3).transform.gameObject.SetActive(false);
                    }
                }
                else
                {
                    Buch.SetActive(true);
                    // Tutorial tasks are only completed while AktuelleAufgabe is still within
                    // AufgabenDic.Count. Opening the journal completes task 11, and only when that
                    // is the current task.
                    if (GameObject.Find("Tutorial") && GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe <= GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabenDic.Count)
                    {
                        if (GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe == 11)
                        {
                            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(11);
                        }
                    }
                    // Sets the cursor right away instead of waiting for the next frame's MenüOffen
                    // pass.
                    if (!Cursor.visible)
                    {
                        Cursor.visible = true;
                    }
                    if (!transform.GetComponent<Spieler>().gestorben)
                    {
                        JournalBG.SetActive(true);
                        if (JournalBG.layer != 5)
                        {
                            JournalBG.layer = 5;
                        }
                    }
                    else
                    {
                        // The dead-state view swaps Tot children the other way round from closing:
                        // child 2 off, child 3 on.
                        transform.GetComponent<Spieler>().Tot.transform.GetChild(2).transform.gameObject.SetActive(false);
                        transform.GetComponent<Spieler>().Tot.transform.GetChild(3).transform.gameObject.SetActive(true);
                    }
                }
            }
            // Pause works as both "open pause" and "back". With no blocking window open, and no
            // note being read through Klick, it calls PauseAn. Otherwise it closes every window.
            if (SpielerInput_Tasten.IsPressedDown("Pause"))
            {
                // Ignored in the Loading scene, where windows are already being closed by the RPC
                // at the top of Update.
                if (SceneManager.GetActiveScene().name != "Loading")
                {
                    // PausenMenu is not in this list, so with only the pause menu open the key
                    // still goes to PauseAn.
                    if (!menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !Buch.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !DemoCrazyMenu.activeSelf && !transform.GetComponent<Klick>().SpielerSiehtGeradeZettelAn)
                    {
                        transform.GetComponent<movementplayer>().PauseAn();
                    }
                    else
                    {
                        // A living player gets the camera and the object at child path 1/0/6
                        // turned back on before the windows are closed. A dead player skips that
                        // and only restores the Tot children.
                        if (!transform.GetComponent<Spieler>().gestorben)
                        {
                            transform.GetComponent<Spieler>().AktiveKamera.SetActive(true);
                            if (!transform.GetComponent<Spieler>().AktiveKamera.transform.GetComponent<Camera>().enabled)
                            {
                                transform.GetComponent<Spieler>().AktiveKamera.transform.GetComponent<Camera>().enabled = true;
                            }
                            // The object at child 1, then child 0, then child 6 of this player is
                            // forced active. The RPC close path restores the same object.
                            if (!transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.activeSelf)
                            {
                                transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(true);
                            }
                            LVLAuswahl.SetActive(false);
                            KleidungKaufenMenu.SetActive(false);
                            // Each shop-style window's parent component has its Benutzer cleared
                            // next to the window, which releases the shop from this player. The
                            // order relative to SetActive varies and does not matter here.
                            KleidungKaufenMenu.transform.parent.transform.GetComponent<KleidungKaufen>().Benutzer = null;
                            JoinHUD.SetActive(false);
                            Buch.SetActive(false);
                            KaufMenu.transform.parent.transform.GetComponent<Kaufen>().Benutzer = null;
                            KaufMenu.SetActive(false);
                            KaufMenuBunker.transform.parent.transform.GetComponent<KaufenBunkerraum>().Benutzer = null;
                            KaufMenuBunker.SetActive(false);
                            BillyLevelauswahl.SetActive(false);
                            Fazit.SetActive(false);
                            Debug.Log("Fazit ausblenden: Fazit wurde ausgeblendet!");
                            AutoMenu.SetActive(false);
                            AutoMenu.transform.parent.transform.GetComponent<AutoFarbe>().Benutzer = null;
                            // DemoCrazyMenu is closed by invoking its button's onClick rather than
                            // by SetActive. That way whatever listeners the button carries run
                            // exactly as if the player had clicked it.
                            if (DemoCrazyMenu.activeSelf)
                            {
                                DemoCrazyMenuButton.transform.GetComponent<Button>().onClick.Invoke();
                            }
                            // Closing windows with Pause completes tutorial task 10 or 14,
                            // whichever is current. Both checks read AktuelleAufgabe again, so
                            // completing 10 cannot also complete 14 in the same frame unless
                            // AufgabeErledigt sets the task to 14.
                            if (GameObject.Find("Tutorial") && GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe <= GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabenDic.Count)
                            {
                                if (GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe == 10)
                                {
                                    GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(10);
                                }
                                if (GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AktuelleAufgabe == 14)
                                {
                                    GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(14);
                                }
                            }
                            // The background goes away together with the journal. The layer is
                            // reset to UI as in every other JournalBG toggle.
                            JournalBG.SetActive(false);
                            if (JournalBG.layer != 5)
                            {
                                JournalBG.layer = 5;
                            }
                        }
                        else
                        {
                            // The dead-player branch closes the same windows but leaves the camera
                            // and the child 1/0/6 object alone. It also skips the tutorial steps.
                            transform.GetComponent<Spieler>().Tot.transform.GetChild(2).transform.gameObject.SetActive(true);
                            transform.GetComponent<Spieler>().Tot.transform.GetChild(3).transform.gameObject.SetActive(false);
                            LVLAuswahl.SetActive(false);
                            KleidungKaufenMenu.SetActive(false);
                            KleidungKaufenMenu.transform.parent.transform.GetComponent<KleidungKaufen>().Benutzer = null;
                            JoinHUD.SetActive(false);
                            Buch.SetActive(false);
                            KaufMenu.transform.parent.transform.GetComponent<Kaufen>().Benutzer = null;
                            KaufMenu.SetActive(false);
                            KaufMenuBunker.transform.parent.transform.GetComponent<KaufenBunkerraum>().Benutzer = null;
                            KaufMenuBunker.SetActive(false);
                            BillyLevelauswahl.SetActive(false);
                            Fazit.SetActive(false);
                            Debug.Log("Fazit ausblenden: Fazit wurde ausgeblendet!");
                            AutoMenu.SetActive(false);
                            AutoMenu.transform.parent.transform.GetComponent<AutoFarbe>().Benutzer = null;
                            if (DemoCrazyMenu.activeSelf)
                            {
                                DemoCrazyMenuButton.transform.GetComponent<Button>().onClick.Invoke();
                            }
                            JournalBG.SetActive(false);
                            if (JournalBG.layer != 5)
                            {
                                JournalBG.layer = 5;
                            }
                        }
                        // Hides the cursor right after closing, so it does not stay visible until
                        // the next frame's MenüOffen pass.
                        if (Cursor.visible)
                        {
                            Cursor.visible = false;
                        }
                    }
                }
            }
        }
        // Kleidungs und Mapupdates
        if (Time.frameCount % 10 == 0)
        {
            // Applies the outfit flags on frames 10, 20, 30 and so on. This runs on every
            // instance, so a flag change shows up within at most ten frames.
            KleidungAnpassen();
        }
        // Money drop and role actions are local-player input only.
        if (GetComponent<Photon.Pun.PhotonView>().IsMine)
        {
            # region Keks
            // "Moneydrop" works only with no blocking window open and inventory slot 0 active.
            // Voice and interaction menus do not block it.
            if (SpielerInput_Tasten.IsPressedDown("Moneydrop") && !menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !Buch.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !DemoCrazyMenu.activeSelf && transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot == 0)
            {
                // Drops are at most 100 per key press. Example: a balance of 250 drops 100 and
                // leaves 150, 37 drops 37 and leaves 0, and 0 drops nothing.
                if (transform.GetComponent<Spieler>().Kontostand >= 100)
                {
                    // The drop is created over the network from the "GeldDrop" resource under
                    // "Drops". It is placed at the player's x and z, at the height of
                    // SteuerungInventar.Drop.
                    GameObject Geld = PhotonNetwork.Instantiate(System.IO.Path.Combine("Drops", "GeldDrop"), new Vector3(transform.position.x, transform.GetComponent<SteuerungInventar>().Drop.transform.position.y, transform.position.z), Quaternion.LookRotation(transform.position), 0);
                    Geld.gameObject.GetComponent<Drop>().AlterBesitzer = transform.gameObject;
                    Geld.gameObject.name = "GeldDrop";
                    // The new balance is saved right away under "Geld", so the stored value
                    // matches the balance after the drop.
                    transform.GetComponent<Spieler>().Kontostand = transform.GetComponent<Spieler>().Kontostand - 100;
                    DataToSave.Save("Geld", transform.GetComponent<Spieler>().Kontostand.ToString());
                    // Munition is the amount the drop carries and Maxmunition is its cap of 100.
                    // MunitionVonObjFnk is called after both are set, so it sees the final values.
                    Geld.transform.GetComponent<Drop>().Munition = 100;
                    Geld.transform.GetComponent<Drop>().Maxmunition = 100;
                    Geld.gameObject.GetComponent<Drop>().MunitionVonObjFnk();
                    Geld.gameObject.GetComponent<Drop>().AlterBesitzer = transform.gameObject;
                    // Passes the drop's ViewID, its name, the amount and this player's ViewID. The
                    // remaining arguments are zeros.
                    transform.GetComponent<SteuerungInventar>().RenameDropExtern(Geld.gameObject.transform.GetComponent<Photon.Pun.PhotonView>().ViewID, "GeldDrop", 100, gameObject.GetComponent<Photon.Pun.PhotonView>().ViewID, 0, 0, 0);
                }
                else if (transform.GetComponent<Spieler>().Kontostand > 0 && transform.GetComponent<Spieler>().Kontostand < 100)
                {
                    // Partial drop: the whole remaining balance goes into one drop capped at 100.
                    GameObject Geld = PhotonNetwork.Instantiate(System.IO.Path.Combine("Drops", "GeldDrop"), new Vector3(transform.position.x, transform.GetComponent<SteuerungInventar>().Drop.transform.position.y, transform.position.z), Quaternion.LookRotation(transform.position), 0);
                    Geld.gameObject.GetComponent<Drop>().AlterBesitzer = transform.gameObject;
                    Geld.gameObject.name = "GeldDrop";
                    // Munition takes the full remaining balance, e.g. 37, before the balance is
                    // cleared.
                    Geld.transform.GetComponent<Drop>().Munition = transform.GetComponent<Spieler>().Kontostand;
                    Geld.transform.GetComponent<Drop>().Maxmunition = 100;
                    Geld.gameObject.GetComponent<Drop>().MunitionVonObjFnk();
                    Geld.gameObject.GetComponent<Drop>().AlterBesitzer = transform.gameObject;
                    transform.GetComponent<SteuerungInventar>().RenameDropExtern(Geld.gameObject.transform.GetComponent<Photon.Pun.PhotonView>().ViewID, "GeldDrop", transform.GetComponent<Spieler>().Kontostand, gameObject.GetComponent<Photon.Pun.PhotonView>().ViewID, 0, 0, 0);
                    // The balance is zeroed only after RenameDropExtern, because that call still
                    // reads Kontostand as the drop amount.
                    transform.GetComponent<Spieler>().Kontostand = 0;
                    DataToSave.Save("Geld", transform.GetComponent<Spieler>().Kontostand.ToString());
                }
            }
            #endregion
            // Role actions are disabled in the scenes named "MainMenu", "MainMenuAfterStart" and
            // "Loading".
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenu" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenuAfterStart" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Loading")
            {
                // Charging needs the ability held, at least one charge in Rollen_Buff_Muni and no
                // blocking window. Each completed charge uses one charge in RollenEffektFunktion.
                if (SpielerInput_Tasten.IsPressedHold("rollenfähigkeit") && transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni > 0 && !menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !Buch.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !DemoCrazyMenu.activeSelf)
                {
                    // With any other inventory slot active, charging does not advance and the
                    // overlay and item are hidden.
                    if (transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot == 0)
                    {
                        // The circle and its overlay child are looked up by name on first use and
                        // cached in the fields.
                        if (RolleEinblendungKreisel == null)
                        {
                            RolleEinblendungKreisel = GameObject.Find("RollenEinblendungenKreisel");
                        }
                        if (RolleEinblendungKreiselEinblendung == null)
                        {
                            RolleEinblendungKreiselEinblendung = RolleEinblendungKreisel.transform.GetChild(0).gameObject;
                        }
                        // Dead players and role 0 cannot charge. Of the other roles, 2, 1 and 6
                        // are handled below, and any other role does nothing while held.
                        if (!transform.GetComponent<Spieler>().gestorben && transform.GetComponent<RollenSpieler>().AktuelleRolle_INT > 0)
                        {
                            // Role 2 targets the player themselves. It charges only while the
                            // object tagged "Geist" reports Zerstört as false, and
                            // FindGameObjectWithTag needs that object to exist.
                            if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2)
                            {
                                if (!GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Zerstört)
                                {
                                    // RollenTasteGedrueckt latches after a completed charge, so
                                    // holding on does nothing further. Releasing the key clears
                                    // the latch (see the IsPressedUp block).
                                    if (!RollenTasteGedrueckt)
                                    {
                                        // Each held frame adds 0.005 to the fill, so a charge
                                        // takes about 200 frames, for example about 3.3 seconds at
                                        // 60 frames per second.
                                        RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount + 0.005f;
                                        RollenEffektFunktionGegenstandEinblenden();
                                        // Image clamps fillAmount to the range 0 to 1, so the
                                        // growing value settles at exactly 1. This comparison then
                                        // fires once.
                                        if (RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount == 1)
                                        {
                                            // The order is latch, reset the fill, apply the
                                            // effect, hide the overlay. Setting the latch first
                                            // means the following frames take the else branch.
                                            RollenTasteGedrueckt = true;
                                            RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = 0;
                                            RollenEffektFunktion();
                                            RollenEffektFunktionGegenstandAuslenden();
                                        }
                                    }
                                    else
                                    {
                                        RollenEffektFunktionGegenstandAuslenden();
                                    }
                                }
                            }
                            else
                            {
                                // Roles 1 and 6 need a target under the mouse, within 2 world
                                // units along a ray from the main camera. The mask excludes the
                                // "Fallschutz" layer and the two layer masks held by the
                                // ObjektFunktion on SteuerungInventar.Ego_Weihwasser.
                                if ((transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1 || transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6) && Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, 2, ~(LayerMask.GetMask("Fallschutz") | (int)transform.GetComponent<SteuerungInventar>().Ego_Weihwasser.transform.GetComponent<ObjektFunktion>().Triggers | (int)transform.GetComponent<SteuerungInventar>().Ego_Weihwasser.transform.GetComponent<ObjektFunktion>().FallschutzLM)))
                                {
                                    Debug.Log("Arzt Debug Ray Getroffen auf: " + hit.transform.gameObject.name);
                                    // Only another player counts as a target. If the ray hits this
                                    // player's own object, the code logs and does nothing.
                                    // Non-player hits fall through without any effect.
                                    if (hit.transform.gameObject.tag == "Player" && !hit.transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
                                    {
                                        // Role 6 charges only while the target is alive.
                                        if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6 && !hit.transform.GetComponent<Spieler>().gestorben)
                                        {
                                            if (!RollenTasteGedrueckt)
                                            {
                                                RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount + 0.005f;
                                                RollenEffektFunktionGegenstandEinblenden();
                                                if (RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount == 1)
                                                {
                                                    RollenTasteGedrueckt = true;
                                                    RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = 0;
                                                    RollenEffektFunktion();
                                                    RollenEffektFunktionGegenstandAuslenden();
                                                }
                                            }
                                            else
                                            {
                                                RollenEffektFunktionGegenstandAuslenden();
                                            }
                                        }
                                        // Role 1 charges only while the target's heilbar is true.
                                        // Losing the target, or looking away, stops the fill from
                                        // growing but does not reset it.
                                        if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1 && hit.transform.GetComponent<Spieler>().heilbar)
                                        {
                                            if (!RollenTasteGedrueckt)
                                            {
                                                RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount + 0.005f;
                                                RollenEffektFunktionGegenstandEinblenden();
                                                if (RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount == 1)
                                                {
                                                    RollenTasteGedrueckt = true;
                                                    RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = 0;
                                                    RollenEffektFunktion();
                                                    RollenEffektFunktionGegenstandAuslenden();
                                                }
                                            }
                                            else
                                            {
                                                RollenEffektFunktionGegenstandAuslenden();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This message covers any hit that is not another player,
                                        // not only the player's own object.
                                        Debug.Log("Arzt Debug Ray Getroffen auf sich selbst aber kein Effekt: " + hit.transform.gameObject.name);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Holding the key with a non-empty slot hides the overlay and item without
                        // touching the fill or the latch.
                        RollenEffektFunktionGegenstandAuslenden();
                    }
                }
                // Drops the carried role object. The name in RollenSpieler.RollenObjekt selects a
                // resource under "Drops/RollenObjekte". The name is then cleared and the
                // role-object UI is updated with 0.
                if (SpielerInput_Tasten.IsPressedDown("drop_rollobject") && transform.GetComponent<RollenSpieler>().RollenObjekt != "" && !menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !Buch.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !DemoCrazyMenu.activeSelf)
                {
                    // Placed the same way as the money drop: player x and z, with the height of
                    // SteuerungInventar.Drop.
                    PhotonNetwork.Instantiate(Path.Combine("Drops/RollenObjekte", transform.GetComponent<RollenSpieler>().RollenObjekt), new Vector3(transform.position.x, transform.GetComponent<SteuerungInventar>().Drop.transform.position.y, transform.position.z), Quaternion.LookRotation(transform.position), 0);
                    transform.GetComponent<RollenSpieler>().RollenObjekt = "";
                    transform.GetComponent<RollenSpieler>().RollenObjekt_UI_Einlbendung(0);
                }
            }
            // Release is handled outside the scene check, so releasing in menu scenes also resets
            // the charge. It only resets when no blocking window is open and slot 0 is active;
            // otherwise the fill and latch stay as they are.
            if (SpielerInput_Tasten.IsPressedUp("rollenfähigkeit"))
            {
                Debug.Log("Rollen-Taste wird losgelassen...");
                Debug.Log("Steuerrung: Spieler (" + transform.GetComponent<Spieler>().Spielername + ") hat F gedrückt");
                if (!menu.activeSelf && !LVLAuswahl.activeSelf && !KleidungKaufenMenu.activeSelf && !JoinHUD.activeSelf && !Buch.activeSelf && !KaufMenu.activeSelf && !KaufMenuBunker.activeSelf && !BillyLevelauswahl.activeSelf && !Fazit.activeSelf && !AutoMenu.activeSelf && !DemoCrazyMenu.activeSelf)
                {
                    Debug.Log("Keine Menüs sind offen");
                    if (transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot == 0)
                    {
                        if (RolleEinblendungKreisel == null)
                        {
                            RolleEinblendungKreisel = GameObject.Find("RollenEinblendungenKreisel");
                        }
                        Debug.Log("Zwei freie Hände");
                        // Releasing resets the fill to 0, hides the overlay and item, and clears
                        // the latch. Any partial charge is lost.
                        RolleEinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().Kreisel.transform.GetComponent<Image>().fillAmount = 0;
                        RollenEffektFunktionGegenstandAuslenden();
                        RollenTasteGedrueckt = false;
                    }
                    else
                    {
                        Debug.Log("Hände sind nicht frei");
                    }
                }
                else
                {
                    Debug.Log("Es sind Menüs offen");
                }
            }
        }
    }
    /// <summary>
    /// Shows the charge overlay and the optional item. It assumes
    /// RolleEinblendungKreiselEinblendung has already been resolved, which Update does before
    /// calling it.
    /// </summary>
    public void RollenEffektFunktionGegenstandEinblenden()
    {
        if (!RolleEinblendungKreiselEinblendung.activeSelf)
        {
            RolleEinblendungKreiselEinblendung.SetActive(true);
        }
        if (RollenGegenstand != null)
        {
            if (!RollenGegenstand.activeSelf)
            {
                RollenGegenstand.SetActive(true);
                // The role 1 sound plays once, when the item first becomes visible, and only if
                // its AudioSource is idle and the sound list is not empty.
                if(transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1 && !RollenGegenstand.transform.GetComponent<AudioSource>().isPlaying && AlleRollenSounds.Count > 0)
                {
                    RollenGegenstand.transform.GetComponent<AudioSource>().PlayOneShot(AlleRollenSounds[0]);
                }
            }
        }
    }
    /// <summary>
    /// Hides the overlay and the optional item. Unlike the show method, it resolves the circle and
    /// overlay itself, so it can be called before any charge has started.
    /// </summary>
    public void RollenEffektFunktionGegenstandAuslenden()
    {
        if (RolleEinblendungKreisel == null)
        {
            RolleEinblendungKreisel = GameObject.Find("RollenEinblendungenKreisel");
        }
        if (RolleEinblendungKreiselEinblendung == null)
        {
            RolleEinblendungKreiselEinblendung = RolleEinblendungKreisel.transform.GetChild(0).gameObject;
        }
        if (RolleEinblendungKreiselEinblendung.activeSelf)
        {
            RolleEinblendungKreiselEinblendung.SetActive(false);
        }
        if (RollenGegenstand != null)
        {
            if (RollenGegenstand.activeSelf)
            {
                RollenGegenstand.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Applies the role effect once a charge completes. For roles other than 2, it casts the same
    /// ray again at this moment, so the target is whatever is under the mouse on the completing
    /// frame.
    /// </summary>
    public void RollenEffektFunktion()
    {
        // Returns without effect for role 0 or with no charges left. Each applied effect below
        // takes exactly one charge, for example 3 charges allow 3 completed holds.
        if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT != 0 && transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni > 0)
        {
            // Role 2 applies the buff to the player themselves and passes an empty target name.
            if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2)
            {
                transform.GetComponent<Spieler>().Rollen_Buff_Anwenden(transform.GetComponent<RollenSpieler>().AktuelleRolle_INT, transform.GetComponent<Spieler>().Spielername, "");
                transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni = transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni - 1;
            }
            else
            {
                // Same 2-unit ray and layer mask as the charge check in Update.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit, 2, ~(LayerMask.GetMask("Fallschutz") | (int)transform.GetComponent<SteuerungInventar>().Ego_Weihwasser.transform.GetComponent<ObjektFunktion>().Triggers | (int)transform.GetComponent<SteuerungInventar>().Ego_Weihwasser.transform.GetComponent<ObjektFunktion>().FallschutzLM)))
                {
                    if (hit.transform.gameObject.tag == "Player")
                    {
                        // Role 6 takes effect only on a living target. If the target has died by
                        // the time the charge completes, no charge is spent.
                        if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6)
                        {
                            if (!hit.transform.GetComponent<Spieler>().gestorben)
                            {
                                hit.transform.GetComponent<Spieler>().Rollen_Buff_Anwenden(transform.GetComponent<RollenSpieler>().AktuelleRolle_INT, transform.GetComponent<Spieler>().Spielername, hit.transform.GetComponent<Spieler>().Spielername);
                                transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni = transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni - 1;
                            }
                        }
                        else
                        {
                            // Any other non-zero role applies the buff to the hit player and
                            // records stat "StatNew_13" before taking a charge. Role 1 reaches
                            // this branch.
                            hit.transform.GetComponent<Spieler>().Rollen_Buff_Anwenden(transform.GetComponent<RollenSpieler>().AktuelleRolle_INT, transform.GetComponent<Spieler>().Spielername, hit.transform.GetComponent<Spieler>().Spielername);
                            StatsLogger.SaveStatsZahlen("StatNew_13", "0");
                            transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni = transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni - 1;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Toggles the journal background on and off. It puts the object back on the UI layer, 5,
    /// either way, the same as the keyboard path in Update.
    /// </summary>
    public void DisplayBuchEinblenden()
    {
        if (!JournalBG.gameObject.activeSelf)
        {
            JournalBG.SetActive(true);
            if (JournalBG.layer != 5)
            {
                JournalBG.layer = 5;
            }
        }
        else
        {
            JournalBG.SetActive(false);
            if (JournalBG.layer != 5)
            {
                JournalBG.layer = 5;
            }
        }
    }
    /// <summary>
    /// Turns the outfit flags into visible objects and a Geschlecht code. It runs every tenth frame
    /// on every instance. Each true flag's block switches its own slot on and all 25 others off, so
    /// if several flags are true, the block furthest down wins. With no flag true, nothing changes.
    /// Geschlecht is written only when it differs.
    /// </summary>
    public void KleidungAnpassen()
    {
        // Flag one uses Outfit child 0 and Geschlecht code 4. Flags two, three and four follow on
        // children 1 to 3 with codes 5 to 7.
        if (one)
        {
            Kleidung = "Hemd(blau)";
            Outfit.transform.GetChild(0).gameObject.SetActive(true);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            // Geschlecht is written only when it differs, which avoids a redundant write in every
            // refresh.
            if (transform.GetComponent<movementplayer>().Geschlecht != 4)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 4;
            }
        }
        if (two)
        {
            Kleidung = "Hemd(gestreift)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(true);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 5)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 5;
            }
        }
        if (three)
        {
            Kleidung = "Jacke";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(true);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 6)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 6;
            }
        }
        if (four)
        {
            Kleidung = "Anzug";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(true);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 7)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 7;
            }
        }
        // Flag five moves to Outfit_W and code 0. Flags six to eight follow on Outfit_W children 1
        // to 3 with codes 1 to 3. Outfit_W's four slots are the only outfits that produce codes 0
        // to 3.
        if (five)
        {
            Kleidung = "Top(schwarz)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(true);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            // Code 0 is also the value PasseOutfitAnNachSpawn turns back into flag five.
            if (transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
        }
        if (six)
        {
            Kleidung = "Party-Outfit";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(true);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 1)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 1;
            }
        }
        if (seven)
        {
            Kleidung = "Bikerjacke";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(true);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 2)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 2;
            }
        }
        if (eight)
        {
            Kleidung = "Top(pink)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(true);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 3)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 3;
            }
        }
        // Flags nine to twelve use Outfit_W_2 children 0 to 3 with codes 8 to 11.
        if (nine)
        {
            Kleidung = "Top(grün)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(true);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 8)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 8;
            }
        }
        if (ten)
        {
            Kleidung = "Abendkleid";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(true);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 9)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 9;
            }
        }
        if (eleven)
        {
            Kleidung = "Top(weiß)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(true);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 10)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 10;
            }
        }
        if (twelve)
        {
            Kleidung = "Top(leo)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(true);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 11)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 11;
            }
        }
        // Flags thirtheen to sixteen use Outfit_2 children 0 to 3 with codes 12 to 15.
        if (thirtheen)
        {
            Kleidung = "Hemd(blau) 2";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(true);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 12)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 12;
            }
        }
        if (fourteen)
        {
            Kleidung = "Anzug 2";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(true);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 13)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 13;
            }
        }
        if (fifteen)
        {
            Kleidung = "Shirt";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(true);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 14)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 14;
            }
        }
        if (sixteen)
        {
            Kleidung = "Hemd(gestreift) 2";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(true);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 15)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 15;
            }
        }
        // Flags seventeen to twenty use Outfit_W_3 children 0 to 3 with codes 16 to 19.
        if (seventeen)
        {
            Kleidung = "Top(asymmetrisch)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(true);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 16)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 16;
            }
        }
        if (eighteen)
        {
            Kleidung = "Kleid(lila)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(true);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 17)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 17;
            }
        }
        if (nineteen)
        {
            Kleidung = "Top(Schmetterling)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(true);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 18)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 18;
            }
        }
        if (twenty)
        {
            Kleidung = "Kleid(schwarzrot)";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(true);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 19)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 19;
            }
        }
        // Flags twentyone to twentyfour use Outfit_3 children 0 to 3 with codes 20 to 23.
        if (twentyone)
        {
            Kleidung = "Jeansjacke";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(true);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 20)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 20;
            }
        }
        if (twentytwo)
        {
            Kleidung = "Anzug 3";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(true);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 21)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 21;
            }
        }
        if (twentythree)
        {
            Kleidung = "Hemd(blau) 3";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(true);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 22)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 22;
            }
        }
        if (twentyfour)
        {
            Kleidung = "Hemd(gestreift) 3";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(true);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 23)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 23;
            }
        }
        // The last two flags each own a single child 0 on their own object. Their codes, 666 and
        // 777, are the same as their OutfitNummer values.
        if (sixsixsix)
        {
            Kleidung = "Renmero_1";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(true);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(false);
            if (transform.GetComponent<movementplayer>().Geschlecht != 666)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 666;
            }
        }
        if (sevensevenseven)
        {
            Kleidung = "Fensabex_1";
            Outfit.transform.GetChild(0).gameObject.SetActive(false);
            Outfit.transform.GetChild(1).gameObject.SetActive(false);
            Outfit.transform.GetChild(2).gameObject.SetActive(false);
            Outfit.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_2.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(1).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(2).gameObject.SetActive(false);
            Outfit_W_3.transform.GetChild(3).gameObject.SetActive(false);
            Outfit_Dev_Renmero.transform.GetChild(0).gameObject.SetActive(false);
            Outfit_Dev_Fensabex.transform.GetChild(0).gameObject.SetActive(true);
            if (transform.GetComponent<movementplayer>().Geschlecht != 777)
            {
                transform.GetComponent<movementplayer>().Geschlecht = 777;
            }
        }
    }
    /// <summary>
    /// Selects an outfit by position. It first clears all 26 flags, then handles each true argument
    /// in order. Every instance updates Kleidung, but only the owning client sets OutfitNummer and
    /// the flag. On a remote copy the flags stay cleared, so KleidungAnpassen leaves its objects as
    /// they were. With several true arguments, the last one sets Kleidung and OutfitNummer, while
    /// KleidungAnpassen shows the furthest-down flag. All false clears the flags and leaves
    /// Kleidung unchanged.
    /// </summary>
    public void Spieler_Kleidung_Alles(bool One, bool Two, bool Three, bool Four, bool Five, bool Six, bool Seven, bool Eight, bool Nine, bool Ten, bool Eleven, bool Twelve, bool Thirtheen, bool Fourteen, bool Fifteen, bool Sixteen, bool Seventeen, bool Eighteen, bool Nineteen, bool Twenty, bool Twentyone, bool Twentytwo, bool Twentythree, bool Twentyfour, bool Sixsixsix, bool Sevensevenseven)
    {
        // Clearing first makes sure that, with a single true argument, exactly one flag ends up
        // set.
        one = false;
        two = false;
        three = false;
        four = false;
        five = false;
        six = false;
        seven = false;
        eight = false;
        nine = false;
        ten = false;
        eleven = false;
        twelve = false;
        thirtheen = false;
        fourteen = false;
        fifteen = false;
        sixteen = false;
        seventeen = false;
        eighteen = false;
        nineteen = false;
        twenty = false;
        twentyone = false;
        twentytwo = false;
        twentythree = false;
        twentyfour = false;
        sixsixsix = false;
        sevensevenseven = false;

        if (One)
        {
            Kleidung = "Hemd(blau)";
            // IsMine is checked again for each argument, so a remote copy never sets a flag here.
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 1;
                one = true;
            }
        }
        if (Two)
        {
            Kleidung = "Hemd(gestreift)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 2;
                two = true;
            }
        }
        if (Three)
        {
            Kleidung = "Jacke";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 3;
                three = true;
            }
        }
        if (Four)
        {
            Kleidung = "Anzug";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 4;
                four = true;
            }
        }
        // Position five gives OutfitNummer 5, although KleidungAnpassen gives this outfit
        // Geschlecht 0.
        if (Five)
        {
            Kleidung = "Top(schwarz)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 5;
                five = true;
            }
        }
        if (Six)
        {
            Kleidung = "Party-Outfit";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 6;
                six = true;
            }
        }
        if (Seven)
        {
            Kleidung = "Bikerjacke";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 7;
                seven = true;
            }
        }
        if (Eight)
        {
            Kleidung = "Top(pink)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 8;
                eight = true;
            }
        }
        if (Nine)
        {
            Kleidung = "Top(grün)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 9;
                nine = true;
            }
        }
        if (Ten)
        {
            Kleidung = "Abendkleid";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 10;
                ten = true;
            }
        }
        if (Eleven)
        {
            Kleidung = "Top(weiß)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 11;
                eleven = true;
            }
        }
        if (Twelve)
        {
            Kleidung = "Top(leo)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 12;
                twelve = true;
            }
        }
        if (Thirtheen)
        {
            Kleidung = "Hemd(blau) 2";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 13;
                thirtheen = true;
            }
        }
        if (Fourteen)
        {
            Kleidung = "Anzug 2";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 14;
                fourteen = true;
            }
        }
        if (Fifteen)
        {
            Kleidung = "Shirt";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 15;
                fifteen = true;
            }
        }
        if (Sixteen)
        {
            Kleidung = "Hemd(gestreift) 2";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 16;
                sixteen = true;
            }
        }
        if (Seventeen)
        {
            Kleidung = "Top(asymmetrisch)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 17;
                seventeen = true;
            }
        }
        if (Eighteen)
        {
            Kleidung = "Kleid(lila)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 18;
                eighteen = true;
            }
        }
        if (Nineteen)
        {
            Kleidung = "Top(Schmetterling)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 19;
                nineteen = true;
            }
        }
        if (Twenty)
        {
            Kleidung = "Kleid(schwarzrot)";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 20;
                twenty = true;
            }
        }
        if (Twentyone)
        {
            Kleidung = "Jeansjacke";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 21;
                twentyone = true;
            }
        }
        if (Twentytwo)
        {
            Kleidung = "Anzug 3";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 22;
                twentytwo = true;
            }
        }
        if (Twentythree)
        {
            Kleidung = "Hemd(blau) 3";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 23;
                twentythree = true;
            }
        }
        if (Twentyfour)
        {
            Kleidung = "Hemd(gestreift) 3";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 24;
                twentyfour = true;
            }
        }
        if (Sixsixsix)
        {
            Kleidung = "Renmero_1";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 666;
                sixsixsix = true;
            }

        }
        if (Sevensevenseven)
        {
            Kleidung = "Fensabex_1";
            if (transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
            {
                OutfitNummer = 777;
                sevensevenseven = true;
            }

        }
    }
    /// <summary>
    /// Sends one RPC for every object tagged "Player", each carrying that player's ViewID. All of
    /// them go through this object's PhotonView, so every client runs RPC_AlleFensterSchließen on
    /// this same object. Only the call carrying this object's own ViewID passes the check there.
    /// With three players, three RPCs are sent and one of them closes this player's windows on
    /// every client.
    /// </summary>
    public void AlleFensterSchließen()
    {
        foreach (GameObject Player in GameObject.FindGameObjectsWithTag("Player"))
        {
            // RpcTarget.AllViaServer routes the call through the server to every client, the
            // sender included, so all clients run it in the same order.
            GetComponent<PhotonView>().RPC("RPC_AlleFensterSchließen", RpcTarget.AllViaServer, Player.transform.GetComponent<PhotonView>().ViewID);
        }
    }
    /// <summary>
    /// Runs on every client for the player object whose PhotonView sent it. Any PhotonID other than
    /// this object's own ViewID is ignored.
    /// </summary>
    [PunRPC]
    public void RPC_AlleFensterSchließen(int PhotonID)
    {
        // This filter turns the per-player loop in AlleFensterSchließen into a single effective
        // close.
        if (transform.GetComponent<Photon.Pun.PhotonView>().ViewID == PhotonID)
        {
            if (transform.GetComponent<Spieler>().AktiveKamera != null)
            {
                if (!transform.GetComponent<Spieler>().AktiveKamera.transform.GetComponent<Camera>().enabled)
                {
                    
                    transform.GetComponent<Spieler>().AktiveKamera.transform.GetComponent<Camera>().enabled = true;
                }
            }
            // Restores the same child 1/0/6 object that the pause-close path in Update turns back
            // on.
            if (!transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.activeSelf)
            {
                transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).gameObject.SetActive(true);
            }
            // Windows are closed only when every listed reference is set, so a partly resolved
            // player logs an error and closes nothing. LVLAuswahl, Fazit, PausenMenu and the voice
            // menus are not in this check and are dereferenced anyway.
            if (AktiveKamera != null && JoinHUD != null && KleidungKaufenMenu != null && AutoMenu != null && Buch != null && KaufMenu != null && KaufMenuBunker != null && BillyLevelauswahl != null && DemoCrazyMenu != null && JournalBG != null)
            {
                LVLAuswahl.SetActive(false);
                JoinHUD.SetActive(false);
                Buch.SetActive(false);
                KaufMenu.transform.parent.transform.GetComponent<Kaufen>().Benutzer = null;
                KaufMenu.SetActive(false);
                KaufMenuBunker.transform.parent.transform.GetComponent<KaufenBunkerraum>().Benutzer = null;
                KaufMenuBunker.SetActive(false);
                BillyLevelauswahl.SetActive(false);
                Fazit.SetActive(false);
                Debug.Log("Fazit ausblenden: Fazit wurde ausgeblendet!");
                AutoMenu.SetActive(false);
                // Here DemoCrazyMenu is simply deactivated, without invoking its button as the
                // pause path in Update does.
                DemoCrazyMenu.SetActive(false);
                JournalBG.SetActive(false);
                KleidungKaufenMenu.SetActive(false);
                KleidungKaufenMenu.transform.parent.transform.GetComponent<KleidungKaufen>().Benutzer = null;
                PausenMenu.SetActive(false);
                VoicemenuGB.SetActive(false);
                VoicemenuExo.SetActive(false);
            }
            else
            {
                // Reached when one of the listed references is null, typically before
                // FindeMissingGO has found them.
                Debug.LogError("RPC_AlleFensterSchließen Test JournalBG: Ein Objekt fehlt! Fehler! Fehler!");
            }
            
        }
    }
}
