/*
 * Shows the local player's hover feedback for whatever the mouse ray from the main camera hits: a
 * screen icon (hand, switch, door, drawer or role action) and a floating world-space text label.
 * Every frame, Update keeps UI_Symbol_eingeblendet in step with the icon objects, drops
 * AngesehenesObj as soon as the ray leaves it, and hides icons once
 * UI_Symbol_soll_eingeblendet_werden has been cleared. On every fifth frame, outside the pause
 * menu and other menus, Update calls HoverNachXFrames, which matches the hit object's name or tag,
 * shows icons through Einblenden and, while no label exists, starts a deepl_integration coroutine
 * with an English label text. CreateSchrift spawns labels from TextPrefab, and the shared fields
 * AngesehenesObj, ZuvorAngesehenesObj and AktuellerText tie these steps together. Saved settings
 * switch labels and icons on or off, and Start disables the component on every player copy the
 * local client does not own.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Photon.Pun;
using UnityEngine.SceneManagement;

/// <summary>
/// Expects PhotonView, Spieler, movementplayer, Klick, RollenSpieler, SteuerungInventar, Steuerrung
/// and deepl_integration components on the same object. They are all fetched with GetComponent
/// without null checks, so a missing one ends the calling method with a NullReferenceException.
/// </summary>
public class HoverTextSchrift : MonoBehaviour
{
    /// <summary>
    /// Latest label spawned by CreateSchrift. Each call overwrites this reference, and
    /// HoverNachXFrames and DestroyText destroy the label. Unity's null check reads a destroyed
    /// label as null, and the null state is what lets a new label request start.
    /// </summary>
    public GameObject AktuellerText;
    /// <summary>
    /// Object the player is currently treated as looking at. HoverNachXFrames sets it for each
    /// handled hit. Update clears it on any frame where the ray hits something with another name or
    /// hits nothing. A parented label whose parent is not this object gets destroyed.
    /// </summary>
    public GameObject AngesehenesObj;
    /// <summary>
    /// Value AngesehenesObj held before its last change in CreateSchrift and in most item blocks;
    /// while the two differ, the open label is destroyed on the next hit.
    /// </summary>
    public GameObject ZuvorAngesehenesObj;
    /// <summary>
    /// Looked up by name in HoverNachXFrames whenever it is still null.
    /// </summary>
    public GameObject SpracheObj;

    public TMP_FontAsset Schrift_Asset;
    public TMP_FontAsset Font_Latin;
    public TMP_FontAsset Font_RU;

    public Material Text_mat;
    public Material Text_mat_Latin;
    public Material Text_mat_RU;
    public Font Schriftart;

    /// <summary>
    /// Icon objects switched by Einblenden. Update and the menu branch test these ten plus the two
    /// role hovers, twelve objects in all, with activeSelf to decide whether an icon is on screen.
    /// </summary>
    public GameObject SchalterHover;
    public GameObject HandHover;
    public GameObject TürHover;
    public GameObject TürUnusedHover;
    public GameObject TürUsedHover;
    public GameObject TürLockedHover;
    public GameObject SchubladeHover;
    public GameObject TürPfeil;
    public GameObject TextLinks;
    public GameObject TextRechts;

    /// <summary>
    /// Role action hovers. Each needs a first child carrying a legacy UI Text, which Einblenden
    /// fills with the target player's name in presets 7 and 8 and empties whenever that hover is
    /// hidden.
    /// </summary>
    public GameObject RollenHover_Arzt;
    public GameObject RollenHover_Psychologe;

    /// <summary>
    /// Rebuilt from layer names in Start and HoverNachXFrames; each one combines that player's H
    /// layer with Ignore Raycast and Detective-Layer (Autodrop).
    /// </summary>
    public LayerMask SpielerH1;
    public LayerMask SpielerH2;
    public LayerMask SpielerH3;
    public LayerMask SpielerH4;
    public LayerMask SpielerH5;
    public LayerMask SpielerH6;
    /// <summary>
    /// Assigned only in the inspector; Start adds the matching one to IgnoriertesLayer.
    /// </summary>
    public LayerMask Spieler1;
    public LayerMask Spieler2;
    public LayerMask Spieler3;
    public LayerMask Spieler4;
    public LayerMask Spieler5;
    public LayerMask Spieler6;
    /// <summary>
    /// Layers both hover raycasts skip. The rays use its bitwise complement, so any layer set here,
    /// such as the local player's own layers, is passed through.
    /// </summary>
    public LayerMask IgnoriertesLayer;
    public LayerMask DetectiveLayer;
    /// <summary>
    /// True while any of the twelve hover objects is active; Update recomputes it from activeSelf
    /// every frame.
    /// </summary>
    public bool UI_Symbol_eingeblendet;
    /// <summary>
    /// Request flag. It is raised wherever HoverNachXFrames shows an icon and lowered when it hides
    /// them or when Update finds no looked-at object. Update hides the icons on any frame where
    /// they are shown and this flag is false.
    /// </summary>
    public bool UI_Symbol_soll_eingeblendet_werden;
    /// <summary>
    /// When set, HoverNachXFrames stores each hit object in Angeguckt.
    /// </summary>
    public bool DebugMode;
    public GameObject Angeguckt;
    /// <summary>
    /// Pause menu object taken from movementplayer.Pause. While it is active, hover passes stop and
    /// visible icons are hidden.
    /// </summary>
    public GameObject PausenMenu_Obj;
    /// <summary>
    /// Maximum length of both hover raycasts, in world units.
    /// </summary>
    public float distance = 5;
    /// <summary>
    /// Cached copy of Spieler.LayerNummer. Values 20 to 25 select player masks 1 to 6, and
    /// HoverNachXFrames rebuilds IgnoriertesLayer whenever the Spieler value no longer matches this
    /// copy.
    /// </summary>
    public int LayerNummer;
    /// <summary>
    /// Found by name in Start; the Join block reads its PhotonLobby.Photon_OfflineMode.
    /// </summary>
    public GameObject PhotonNetworkObj;
    /// <summary>
    /// Found by name in Start, and again in CreateSchrift while still null.
    /// </summary>
    public GameObject AutoInventarObj;
    /// <summary>
    /// Label prefab. It must carry HoverTextDestNachZeit and TextMeshPro components, which
    /// CreateSchrift fetches without null checks.
    /// </summary>
    public GameObject TextPrefab;

    /// <summary>
    /// Gate for spawning labels in CreateSchrift; loaded from saved settings.
    /// </summary>
    public bool Hover_Text_Aktiviert;
    /// <summary>
    /// Gate for Einblenden. When false, Einblenden changes nothing, so the icons keep whatever
    /// state they had.
    /// </summary>
    public bool Hover_Symbole_Aktiviert;
    /// <summary>
    /// Reads the saved Hover_Text and Hover_Symbol settings, passing "1" as the second argument to
    /// DataToSave.Load. A loaded value that parses to 1 turns its feature on and any other integer,
    /// such as 0 or 2, turns it off; int.Parse throws FormatException on non-numeric text. Being
    /// public, it can be called again when the settings change.
    /// </summary>
    public void Update_Hover_Bools()
    {
        if (int.Parse(DataToSave.Load("Hover_Text", "1")) == 1) { Hover_Text_Aktiviert = true; } else { Hover_Text_Aktiviert = false; }
        if (int.Parse(DataToSave.Load("Hover_Symbol", "1")) == 1) { Hover_Symbole_Aktiviert = true; } else { Hover_Symbole_Aktiviert = false; }
    }

    /// <summary>
    /// Runs once on every player copy; only the owning client's copy stays enabled afterwards.
    /// </summary>
    void Start()
    {
        // On copies this client does not own, the component is disabled so Update never runs
        // there. Setting enabled does not leave Start, so the lookups below still execute on those
        // copies.
        if(!transform.GetComponent<PhotonView>().IsMine)
        {
            transform.GetComponent<HoverTextSchrift>().enabled = false;
        }
        // GameObject.Find matches exact names of active objects and yields null when none exists.
        PhotonNetworkObj = GameObject.Find("PhotonNetzwerk");
        AutoInventarObj = GameObject.Find("AutoInventar");
        // Update fetches Pause again whenever this field is null, so a menu that appears later is
        // still picked up.
        PausenMenu_Obj = transform.GetComponent<movementplayer>().Pause;

        // The layer number decides which player mask applies. HoverNachXFrames compares the live
        // Spieler value against this cached copy to notice changes.
        LayerNummer = gameObject.transform.GetComponent<Spieler>().LayerNummer;


        // Loads the label and icon switches before any hover pass runs.
        Update_Hover_Bools();
        if (int.Parse(DataToSave.Load("Hover_Text", "1")) == 1) { Hover_Text_Aktiviert = true; } else { Hover_Text_Aktiviert = false; }
        if (int.Parse(DataToSave.Load("Hover_Symbol", "1")) == 1) { Hover_Symbole_Aktiviert = true; } else { Hover_Symbole_Aktiviert = false; }

        // Each mask holds three layers by name. For player 1 the result covers Spieler1H, Ignore
        // Raycast and Detective-Layer (Autodrop), and once it sits in IgnoriertesLayer the ray
        // passes through all three.
        SpielerH1 = LayerMask.GetMask(new string[]{ "Spieler1H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
        SpielerH2 = LayerMask.GetMask(new string[] { "Spieler2H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
        SpielerH3 = LayerMask.GetMask(new string[] { "Spieler3H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
        SpielerH4 = LayerMask.GetMask(new string[] { "Spieler4H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
        SpielerH5 = LayerMask.GetMask(new string[] { "Spieler5H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
        SpielerH6 = LayerMask.GetMask(new string[] { "Spieler6H", "Ignore Raycast", "Detective-Layer (Autodrop)" });

        // Picks masks by layer number, with 20 to 25 meaning players 1 to 6. LayerMask converts to
        // int here, so the two masks are added as numbers and the sum becomes the new mask. A
        // LayerNummer outside 20 to 25 leaves IgnoriertesLayer at its inspector value.
        if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 20) { IgnoriertesLayer = SpielerH1 + Spieler1; }
        if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 21) { IgnoriertesLayer = SpielerH2 + Spieler2; }
        if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 22) { IgnoriertesLayer = SpielerH3 + Spieler3; }
        if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 23) { IgnoriertesLayer = SpielerH4 + Spieler4; }
        if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 24) { IgnoriertesLayer = SpielerH5 + Spieler5; }
        if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 25) { IgnoriertesLayer = SpielerH6 + Spieler6; }
    }
    /// <summary>
    /// Switches the icons to one preset: 0 hides all, 1 switch, 2 hand, 3 door locked, 4 door
    /// unused, 5 door used with arrow and side texts, 6 drawer, and 7 or 8 a role hover showing
    /// STR_Angeguckt. Every preset sets every icon explicitly, so an earlier preset never leaves an
    /// icon behind. Any other Obj value, or Hover_Symbole_Aktiviert being false, changes nothing.
    /// </summary>
    public void Einblenden(int Obj, string STR_Angeguckt)
    {
        if (DebugMode)
        {
        }


        if(Hover_Symbole_Aktiviert)
        {
            // General hide used by Update and HoverNachXFrames; it also blanks both role name
            // texts.
            if (Obj == 0)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                TürHover.SetActive(false);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 1)
            {
                // Switch preset; only SchalterHover stays on.
                SchalterHover.SetActive(true);
                HandHover.SetActive(false);
                TürHover.SetActive(false);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 2)
            {
                SchalterHover.SetActive(false);
                // Hand preset, used by every item, pickup and Billy block.
                HandHover.SetActive(true);
                TürHover.SetActive(false);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 3)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                // Door presets keep TürHover on and add one state mark: locked here, unused in 4,
                // used in 5.
                TürHover.SetActive(true);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(true);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 4)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                TürHover.SetActive(true);
                TürUnusedHover.SetActive(true);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 5)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                TürHover.SetActive(true);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(true);
                TürLockedHover.SetActive(false);
                // Only the used-door preset adds the arrow and the left and right texts.
                TürPfeil.SetActive(true);
                TextLinks.SetActive(true);
                TextRechts.SetActive(true);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 6)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                TürHover.SetActive(false);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                // Drawer preset.
                SchubladeHover.SetActive(true);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 7)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                TürHover.SetActive(false);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(true);
                // The text is written only when it differs. This matters because HoverNachXFrames
                // calls this preset again on every pass while the same player stays in view.
                if (RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text != STR_Angeguckt)
                {
                    RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = STR_Angeguckt;
                }
                    
                RollenHover_Psychologe.SetActive(false);
                RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = "";
            }
            if (Obj == 8)
            {
                SchalterHover.SetActive(false);
                HandHover.SetActive(false);
                TürHover.SetActive(false);
                TürUnusedHover.SetActive(false);
                TürUsedHover.SetActive(false);
                TürLockedHover.SetActive(false);
                TürPfeil.SetActive(false);
                TextLinks.SetActive(false);
                TextRechts.SetActive(false);
                SchubladeHover.SetActive(false);
                RollenHover_Arzt.SetActive(false);
                RollenHover_Arzt.transform.GetChild(0).transform.GetComponent<Text>().text = "";
                // Mirrors preset 7 for the second role hover; the first role's text is cleared
                // instead.
                RollenHover_Psychologe.SetActive(true);
                if (RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text != STR_Angeguckt)
                {
                    RollenHover_Psychologe.transform.GetChild(0).transform.GetComponent<Text>().text = STR_Angeguckt;
                }

            }
        }
    }

    /// <summary>
    /// Spawns one floating label reading Gegenstand at GegestandObj and makes that object the
    /// looked-at one. The previous looked-at object moves into ZuvorAngesehenesObj before the null
    /// check, so a null call still leaves the two fields equal. With Hover_Text_Aktiviert false,
    /// only this bookkeeping happens and no label is made.
    /// </summary>
    public void CreateSchrift(string Gegenstand, GameObject GegestandObj)
    {
        ZuvorAngesehenesObj = AngesehenesObj;
        if (GegestandObj == null) { return; }
        AngesehenesObj = GegestandObj;
        if (Hover_Text_Aktiviert)
        {
            if (GegestandObj == null) { return; }
            // Tempo keeps the object's position from before the label exists; it becomes the
            // label's final position below.
            Vector3 Tempo = GegestandObj.gameObject.transform.position;
            // The new label replaces the reference in AktuellerText without destroying any label
            // it held before.
            AktuellerText = Instantiate(TextPrefab);
            AktuellerText.transform.GetComponent<HoverTextDestNachZeit>().DieserSpieler = transform.gameObject;
            AktuellerText.transform.LookAt(transform);
            if (GegestandObj == null) { return; }

            // Chooses an initial position. Texts in this item and menu list go to the object's
            // position, and the join and go-online texts move 0.3 units along negative z. Every
            // other text goes 0.3 units above the object. The later Tempo assignment replaces
            // these positions.
            if(Gegenstand == "Katana" || Gegenstand == "Schaufel" || Gegenstand == "shovel" || Gegenstand == "katana" || Gegenstand == "Pala" || Gegenstand == "Katana" || Gegenstand == "лопата" || Gegenstand == "катана" || Gegenstand == "Levelauswahl" || Gegenstand == "beitreten" || Gegenstand == "Choose Level" || Gegenstand == "join" || Gegenstand == "Selección de la misión" || Gegenstand == "únete" || Gegenstand == "выбор миссии" || Gegenstand == "вступить" || Gegenstand == "Auftrag beenden" || Gegenstand == "end mission" || Gegenstand == "terminar la misión" || Gegenstand == "закончить миссию" || Gegenstand == "online gehen" || Gegenstand == "go online" || Gegenstand == "ir a internet" || Gegenstand == "выйти в сеть")
            {
                if (Gegenstand == "SP" || Gegenstand == "beitreten" || Gegenstand == "Join" || Gegenstand == "únete" || Gegenstand == "вступить" || Gegenstand == "online gehen" || Gegenstand == "go online" || Gegenstand == "ir a internet" || Gegenstand == "выйти в сеть")
                {
                    AktuellerText.transform.position = new Vector3(GegestandObj.gameObject.transform.position.x, GegestandObj.gameObject.transform.position.y, GegestandObj.gameObject.transform.position.z - 0.3f);
                }

                else
                {
                    AktuellerText.transform.position = GegestandObj.gameObject.transform.position;
                }
            }
            else
            {
                AktuellerText.transform.position = new Vector3(GegestandObj.gameObject.transform.position.x, GegestandObj.gameObject.transform.position.y + 0.3f, GegestandObj.gameObject.transform.position.z);
            }
            // Every label uses Font_RU at size 2, centred, whatever the language of Gegenstand.
            AktuellerText.transform.GetComponent<TextMeshPro>().text = Gegenstand;
            AktuellerText.transform.GetComponent<TextMeshPro>().alignment = TextAlignmentOptions.Center;
            AktuellerText.transform.GetComponent<TextMeshPro>().fontSize = 2;
            AktuellerText.transform.GetComponent<TextMeshPro>().font = Font_RU;

            if (AutoInventarObj == null)
            {
                AutoInventarObj = GameObject.Find("AutoInventar");
            }

            // LookAt points the label's forward axis at the player, and the x scale of -1 mirrors
            // it horizontally. LookAt is repeated after the scale and position changes, so the
            // final rotation is taken from the final position.
            AktuellerText.transform.LookAt(transform);
            AktuellerText.transform.localScale = new Vector3(-1, 1, 1);
            AktuellerText.transform.LookAt(transform);
            // Final position: the object's position captured in Tempo, replacing whatever the
            // branch above set.
            AktuellerText.transform.position = Tempo;
            AktuellerText.transform.LookAt(transform);
            // Both DieserSpieler and SpielerHover on the label's HoverTextDestNachZeit receive
            // this player object.
            AktuellerText.transform.GetComponent<HoverTextDestNachZeit>().SpielerHover = gameObject;
        }
    }

    /// <summary>
    /// Main hover pass, run by Update on every fifth frame. It refreshes the masks, casts one ray
    /// from the main camera through the mouse position, and then walks independent if blocks keyed
    /// by the hit's name or tag. Item blocks record the hit, show the hand icon and start a
    /// deepl_integration label request. Switch, drawer and door blocks only show icons. A closing
    /// block hides icons for unhandled hits, and the last step removes or turns the label.
    /// </summary>
    public void HoverNachXFrames()
    {

        // Rebuilds IgnoriertesLayer when Spieler changes its layer number after Start. Unlike
        // Start, the rebuilt value holds only the SpielerHn mask, without the matching Spieler
        // mask.
        if (LayerNummer != gameObject.transform.GetComponent<Spieler>().LayerNummer)
        {
            LayerNummer = gameObject.transform.GetComponent<Spieler>().LayerNummer;
            if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 20) { IgnoriertesLayer = SpielerH1; }
            if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 21) { IgnoriertesLayer = SpielerH2; }
            if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 22) { IgnoriertesLayer = SpielerH3; }
            if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 23) { IgnoriertesLayer = SpielerH4; }
            if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 24) { IgnoriertesLayer = SpielerH5; }
            if (gameObject.transform.GetComponent<Spieler>().LayerNummer == 25) { IgnoriertesLayer = SpielerH6; }
        }

        // Recomputes the six masks from layer names and reassigns them all when any stored one
        // differs, for example after an inspector edit. IgnoriertesLayer is not rebuilt here, so
        // it keeps its older value until the layer number changes.
        if (SpielerH1 != LayerMask.GetMask(new string[] { "Spieler1H", "Ignore Raycast", "Detective-Layer (Autodrop)" }) || SpielerH2 != LayerMask.GetMask(new string[] { "Spieler2H", "Ignore Raycast", "Detective-Layer (Autodrop)" }) || SpielerH3 != LayerMask.GetMask(new string[] { "Spieler3H", "Ignore Raycast", "Detective-Layer (Autodrop)" }) || SpielerH4 != LayerMask.GetMask(new string[] { "Spieler4H", "Ignore Raycast", "Detective-Layer (Autodrop)" }) || SpielerH5 != LayerMask.GetMask(new string[] { "Spieler5H", "Ignore Raycast", "Detective-Layer (Autodrop)" }) || SpielerH6 != LayerMask.GetMask(new string[] { "Spieler6H", "Ignore Raycast", "Detective-Layer (Autodrop)" }))
        {
            SpielerH1 = LayerMask.GetMask(new string[] { "Spieler1H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
            SpielerH2 = LayerMask.GetMask(new string[] { "Spieler2H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
            SpielerH3 = LayerMask.GetMask(new string[] { "Spieler3H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
            SpielerH4 = LayerMask.GetMask(new string[] { "Spieler4H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
            SpielerH5 = LayerMask.GetMask(new string[] { "Spieler5H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
            SpielerH6 = LayerMask.GetMask(new string[] { "Spieler6H", "Ignore Raycast", "Detective-Layer (Autodrop)" });
        }
        if (SpracheObj == null)
        {
            SpracheObj = GameObject.Find("Spracheinstellungen");
        }
        // Without a main camera no ray is cast; the matching else branch clears the looked-at
        // object and hides icons.
        if (Camera.main != null)
        {


            RaycastHit hit;
            // The ray runs from the camera through the mouse position given by
            // SpielerInput_Tasten, up to distance units. ~IgnoriertesLayer lets it hit every layer
            // except those set in IgnoriertesLayer.
            if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out hit, (float)distance, ~IgnoriertesLayer))
            {
                // Angeguckt is written only here and only in DebugMode, so the inspector shows the
                // last object the ray hit.
                if (DebugMode) { Angeguckt = hit.transform.gameObject; }
                if (AktuellerText != null)
                {
                    // The open label keeps facing the player before any other check runs.
                    AktuellerText.transform.LookAt(transform);
                }
                // A label made for an earlier object is dropped when the looked-at object changed
                // between the last two assignments.
                if (AktuellerText != null && ZuvorAngesehenesObj != AngesehenesObj)
                {
                    Destroy(AktuellerText);
                }
                // Any hit whose name is not one of the labelled items, SP, Join or the Billy
                // objects, and whose tag is not Artefakt, clears AngesehenesObj and removes the
                // label. Doors, switches, drawers and players are absent from this list. Looking
                // at them therefore also removes the label, while their blocks below set
                // AngesehenesObj again.
                if (hit.collider.gameObject.name != "Taschenlampe" && hit.collider.gameObject.name != "Flinte" && hit.collider.gameObject.name != "EMF" && hit.collider.gameObject.name != "Salz" && hit.collider.gameObject.name != "Kreide" && hit.collider.gameObject.name != "Bewegungsmelder" && hit.collider.gameObject.name != "BMelder" && hit.collider.gameObject.name != "Thermo" && hit.collider.gameObject.name != "Feuerzeug" && hit.collider.gameObject.name != "Benzin" && hit.collider.gameObject.name != "Schaufel" && hit.collider.gameObject.name != "Heft" && hit.collider.gameObject.name != "Bunkerheft" && hit.collider.gameObject.name != "ModeHeft" && hit.collider.gameObject.name != "Dosen" && hit.collider.gameObject.name != "Katana" && hit.collider.gameObject.name != "ExoBuch" && hit.collider.gameObject.name != "Radio" && hit.collider.gameObject.name != "Weihwasser" && hit.collider.gameObject.name != "Messer" && hit.collider.gameObject.name != "Alk" && hit.collider.gameObject.name != "Teppich" && hit.collider.gameObject.name != "SP" && hit.collider.gameObject.name != "Join" && hit.collider.gameObject.name != "VideoCamera" && hit.collider.gameObject.name != "Nachladen" && hit.collider.gameObject.name != "NachladenSilber" && hit.collider.gameObject.tag != "Artefakt" && hit.collider.gameObject.name != "GeldDrop" && hit.collider.gameObject.name != "BillyAuftrag" && hit.collider.gameObject.name != "Billy_Bunkerkauf")
                {
                    if (AngesehenesObj != null)
                    {
                        AngesehenesObj = null;
                    }

                    if (AktuellerText != null)
                    {
                        Destroy(AktuellerText.gameObject);

                    }
                }
                // Matched by tag, so any Artefakt-tagged object gets the hand icon and the
                // artifact label, whatever its name.
                if (hit.collider.gameObject.tag == "Artefakt")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        // The request flag tells Update the icon is wanted; without it, Update
                        // would hide the icon again on its next frame.
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        // The request carries the English text, this player and the hit object. No
                        // request starts while AktuellerText still holds a label.
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("artifact", gameObject, hit.collider.gameObject, 0));
                    }
                }

                // SP shows no icon, only a label. In MainMenu and MainMenuAfterStart the host sees
                // the choose-mission text and other clients see the host-only notice; in every
                // other scene both see end mission.
                if (hit.collider.gameObject.name == "SP")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (AktuellerText == null)
                    {
                        // Host status comes from PhotonNetwork.IsMasterClient.
                        if (PhotonNetwork.IsMasterClient)
                        {
                            if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("Choose mission", gameObject, hit.collider.gameObject, 0));
                            }
                            else
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("end mission", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else
                        {
                            if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("Only the host can choose a mission", gameObject, hit.collider.gameObject, 0));
                            }
                            else
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("end mission", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                    }
                }
                // Join also shows no icon. In the two menu scenes the text depends on
                // PhotonLobby.Photon_OfflineMode: offline gives the go-online hint and online
                // gives join or host. In any other scene an empty string is passed.
                if (hit.collider.gameObject.name == "Join")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (AktuellerText == null)
                    {
                        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
                        {
                            if (PhotonNetworkObj.transform.GetComponent<PhotonLobby>().Photon_OfflineMode == true)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("go online (see options for your region)", gameObject, hit.collider.gameObject, 0));
                            }
                            else 
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("join or host", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("", gameObject, hit.collider.gameObject, 0));
                        }
                    }
                }

                // Players get no label, only a role icon showing the target's Spielername. It
                // appears only outside the two menu scenes and only while inventory slot 0 is
                // active.
                if (hit.collider.gameObject.tag == "Player")
                {
                    // Role 1 needs remaining Rollen_Buff_Muni and a target below full health. For
                    // example, HP 60 of HP_Max 100 shows the icon and 100 of 100 does not.
                    // HandHover being inactive is the only icon test, and preset 7 keeps it
                    // inactive, so Einblenden(7) runs again on every pass.
                    if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1 && transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni > 0 && hit.collider.gameObject.transform.GetComponent<Spieler>().HP < hit.collider.gameObject.transform.GetComponent<Spieler>().HP_Max)
                    {
                        if (SceneManager.GetActiveScene().name != "MainMenu")
                        {
                            if (SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                            {
                                if (transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot == 0)
                                {
                                    if (HandHover.activeSelf == false)
                                    {
                                        Einblenden(7, hit.collider.transform.GetComponent<Spieler>().Spielername);
                                        UI_Symbol_soll_eingeblendet_werden = true;
                                    }
                                }
                            }
                        }
                    }
                    // Role 6 needs only remaining Rollen_Buff_Muni; the target's health is not
                    // checked.
                    if (transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6 && transform.GetComponent<RollenSpieler>().Rollen_Buff_Muni > 0)
                    {
                        if (SceneManager.GetActiveScene().name != "MainMenu")
                        {
                            if (SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                            {
                                if (transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot == 0)
                                {
                                    if (HandHover.activeSelf == false)
                                    {
                                        Einblenden(8, hit.collider.transform.GetComponent<Spieler>().Spielername);
                                        UI_Symbol_soll_eingeblendet_werden = true;
                                    }
                                }
                            }
                        }
                    }

                    // This bookkeeping runs for every Player-tagged hit, whatever the role checks
                    // decided, so Update's raycast keeps the icon while the ray stays on that
                    // player.
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                }


                // Item pattern repeated by every block down to NachladenSilber. Each records the
                // hit, shows the hand icon unless it is already on, raises the request flag, and
                // starts a label request only while AktuellerText is null.
                if (hit.collider.gameObject.name == "Taschenlampe")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("flashlight", gameObject, hit.collider.gameObject, 0));

                    }
                }

                // GeldDrop gets a label only when it is also tagged Drop. Its Drop.Munition value
                // is passed as the coroutine's last argument, where every other block passes 0.
                if (hit.collider.gameObject.name == "GeldDrop")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    // An untagged GeldDrop still shows the hand icon but never gets a label.
                    if (hit.collider.gameObject.tag == "Drop")
                    {
                        if (AktuellerText == null)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("Money", gameObject, hit.collider.gameObject, hit.collider.gameObject.transform.GetComponent<Drop>().Munition));
                        }
                    }
                }


                // A Drop-tagged shotgun is labelled by ammo: Munition equal to Maxmunition reads
                // loaded, above zero reads not fully loaded, and otherwise not loaded.
                // MunitionsArt 0 or 1 picks salt or silver, so Munition 1 of 2 with MunitionsArt 1
                // gives shotgun (not fully loaded, silver). Any other MunitionsArt gives no label,
                // and without the Drop tag the plain shotgun text is used.
                if (hit.collider.gameObject.name == "Flinte")
                {

                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (hit.collider.gameObject.tag == "Drop")
                    {

                        // The full check comes first, so a Maxmunition of 0 with Munition 0 reads
                        // as loaded.
                        if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition == hit.collider.gameObject.transform.GetComponent<Drop>().Maxmunition)
                        {
                            if (AktuellerText == null)
                            {
                                if (hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt == 0)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun (loaded, salt)", gameObject, hit.collider.gameObject, 0));
                                }
                                if (hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt == 1)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun (loaded, silver)", gameObject, hit.collider.gameObject, 0));
                                }
                            }
                        }
                        else if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition > 0)
                        {

                            if (AktuellerText == null)
                            {
                                if (hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt == 0)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun (not fully loaded, salt)", gameObject, hit.collider.gameObject, 0));
                                }
                                if (hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt == 1)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun (not fully loaded, silver)", gameObject, hit.collider.gameObject, 0));
                                }

                            }

                        }
                        else
                        {

                            if (AktuellerText == null)
                            {
                                if (hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt == 0)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun (not loaded, salt)", gameObject, hit.collider.gameObject, 0));
                                }
                                if (hit.collider.gameObject.transform.GetComponent<Drop>().MunitionsArt == 1)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun (not loaded, silver)", gameObject, hit.collider.gameObject, 0));
                                }
                            }

                        }
                    }
                    else
                    {
                        if (AktuellerText == null)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shotgun", gameObject, hit.collider.gameObject, 0));
                        }
                    }
                }
                if (hit.collider.gameObject.name == "EMF")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("EMF device", gameObject, hit.collider.gameObject, 0));
                    }
                }
                // Salt uses three ammo states: equal to Maxmunition is full, above zero is opened,
                // and zero or less is empty. Without the Drop tag the plain salt text is used.
                if (hit.collider.gameObject.name == "Salz")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (hit.collider.gameObject.tag == "Drop")
                    {
                        if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition == hit.collider.gameObject.transform.GetComponent<Drop>().Maxmunition)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("salt (full)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition > 0)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("salt (opened)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("salt (empty)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                    }
                    else
                    {
                        if (AktuellerText == null)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("salt", gameObject, hit.collider.gameObject, 0));
                        }
                    }
                }
                // Chalk reads full at Maxmunition, opened only at exactly 1, and empty for every
                // other count; Maxmunition 2 with Munition 1 gives chalk (opened).
                if (hit.collider.gameObject.name == "Kreide")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (hit.collider.gameObject.tag == "Drop")
                    {
                        if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition == hit.collider.gameObject.transform.GetComponent<Drop>().Maxmunition)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("chalk (full)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition == 1)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("chalk (opened)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("chalk (empty)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                    }
                    else
                    {
                        if (AktuellerText == null)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("chalk", gameObject, hit.collider.gameObject, 0));
                        }
                    }
                }
                // Both object names share one motion detector label.
                if (hit.collider.gameObject.name == "Bewegungsmelder" || hit.collider.gameObject.name == "BMelder")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("motion detector", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Thermo")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("thermometer", gameObject, hit.collider.gameObject, 0));
                    }
                }
                // Lighter reads full at Maxmunition, not full anymore above zero, and empty
                // otherwise; untagged lighters get the plain text.
                if (hit.collider.gameObject.name == "Feuerzeug")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (hit.collider.gameObject.tag == "Drop")
                    {
                        if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition == hit.collider.gameObject.transform.GetComponent<Drop>().Maxmunition)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("lighter (full)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition > 0)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("lighter (not full anymore)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("lighter (empty)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                    }
                    else
                    {
                        if (AktuellerText == null)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("lighter", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                    }
                }
                // Gasoline has two states: full at Maxmunition and empty for any other count, so
                // Munition 1 of 4 gives gasoline (empty).
                if (hit.collider.gameObject.name == "Benzin")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (hit.collider.gameObject.tag == "Drop")
                    {
                        if (hit.collider.gameObject.transform.GetComponent<Drop>().Munition == hit.collider.gameObject.transform.GetComponent<Drop>().Maxmunition)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("gasoline (full)", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                        else
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("gasoline (empty)", gameObject, hit.collider.gameObject, 0));
                            }

                        }
                    }
                    else
                    {
                        if (AktuellerText == null)
                        {
                            if (AktuellerText == null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("gasoline", gameObject, hit.collider.gameObject, 0));
                            }
                        }
                    }
                }
                if (hit.collider.gameObject.name == "Schaufel")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shovel", gameObject, hit.collider.gameObject, 0));
                    }
                }
                // Both Billy blocks give the host the action text and other clients the host-only
                // notice; the hand icon shows for everyone.
                if (hit.collider.gameObject.name == "BillyAuftrag")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        if (PhotonNetwork.IsMasterClient)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("ask Billy for a job", gameObject, hit.collider.gameObject, 0));
                        }
                        else
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("Only the host can talk to Billy", gameObject, hit.collider.gameObject, 0));
                        }
                    }
                }

                if (hit.collider.gameObject.name == "Billy_Bunkerkauf")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        if (PhotonNetwork.IsMasterClient)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("Spend 2000,- to buy the bunker.", gameObject, hit.collider.gameObject, 0));
                        }
                        else
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("Only the host can talk to Billy", gameObject, hit.collider.gameObject, 0));
                        }
                    }
                }

                // Heft and Bunkerheft share the shopping menu label.
                if (hit.collider.gameObject.name == "Heft" || hit.collider.gameObject.name == "Bunkerheft")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("shopping menu", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "ModeHeft")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("fashion magazine", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Dosen")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("spray paint", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Katana")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("katana", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "ExoBuch")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("exorcism book", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Radio")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("ghostbox", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Weihwasser")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("holy water", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Messer")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("knife", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Alk")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("sake", gameObject, hit.collider.gameObject, 0));
                    }
                }
                if (hit.collider.gameObject.name == "Teppich")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("carpet", gameObject, hit.collider.gameObject, 0));
                    }
                }

                if (hit.collider.gameObject.name == "VideoCamera")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("video camera", gameObject, hit.collider.gameObject, 0));
                    }
                }

                if (hit.collider.gameObject.name == "Nachladen")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("reload salt ammo", gameObject, hit.collider.gameObject, 0));
                    }
                }

                if (hit.collider.gameObject.name == "NachladenSilber")
                {
                    ZuvorAngesehenesObj = AngesehenesObj;
                    AngesehenesObj = hit.collider.gameObject;
                    if (HandHover.activeSelf == false)
                    {
                        Einblenden(2, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                    if (AktuellerText == null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringTMProHover("reload silver ammo", gameObject, hit.collider.gameObject, 0));
                    }
                }

                // Switch and drawer blocks set AngesehenesObj without shifting ZuvorAngesehenesObj
                // and never request a label.
                if (hit.collider.gameObject.name == "SchalterGeist")
                {
                    AngesehenesObj = hit.collider.gameObject;
                    if (SchalterHover.activeSelf == false)
                    {
                        Einblenden(1, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                }
                // Drawer icon and MausDrüber depend on the distance between the drawer's transform
                // and this player's transform, compared with Klick.InteraktionsDistanzSchublade.
                // Out of range, the closing block hides the icon and clears MausDrüber.
                if (hit.collider.gameObject.name == "Schublade")
                {
                    AngesehenesObj = hit.collider.gameObject;
                    if (Vector3.Distance(hit.collider.gameObject.transform.position, transform.position) < transform.GetComponent<Klick>().InteraktionsDistanzSchublade)
                    {
                        if (SchubladeHover.activeSelf == false)
                        {
                            Einblenden(6, "");
                            UI_Symbol_soll_eingeblendet_werden = true;
                        }
                        // Set on every pass while in range and reset only by the out-of-range
                        // branch further down.
                        hit.collider.gameObject.transform.GetComponent<Schublade>().MausDrüber = true;
                    }
                }

                if (hit.collider.gameObject.name == "SchalterGeistSicherung")
                {
                    AngesehenesObj = hit.collider.gameObject;
                    if (SchalterHover.activeSelf == false)
                    {
                        Einblenden(1, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                }

                if (hit.collider.gameObject.name == "SchalterGeistTV")
                {
                    AngesehenesObj = hit.collider.gameObject;
                    if (SchalterHover.activeSelf == false)
                    {
                        Einblenden(1, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                }

                // doorWingDeko always gets the locked-door preset, with no distance check. The
                // test redraws whenever either of preset 3's two icons is off.
                if (hit.collider.gameObject.name == "doorWingDeko")
                {
                    AngesehenesObj = hit.collider.gameObject;
                    if (TürHover.activeSelf == false || TürLockedHover.activeSelf == false)
                    {
                        Einblenden(3, "");
                        UI_Symbol_soll_eingeblendet_werden = true;
                    }
                }

                // Within Klick.InteraktionsDistanzTür, the door's state picks the preset:
                // verschlossen gives 3, otherwise HandDrauf false gives 4 and true gives 5. Each
                // test redraws when either icon of the wanted preset is off. For example, TürHover
                // on with TürUnusedHover off triggers Einblenden(4), so a change of door state
                // swaps the preset on the next pass.
                if (hit.collider.gameObject.name == "doorWing")
                {
                    AngesehenesObj = hit.collider.gameObject;
                    // Distance is measured from the door wing's transform to the player's
                    // transform, not to the ray's hit point.
                    if (Vector3.Distance(hit.collider.gameObject.transform.position, transform.position) < transform.GetComponent<Klick>().InteraktionsDistanzTür)
                    {
                        if (hit.collider.gameObject.transform.GetComponent<door>().verschlossen)
                        {
                            if (TürHover.activeSelf == false || TürLockedHover.activeSelf == false)
                            {
                                Einblenden(3, "");
                                UI_Symbol_soll_eingeblendet_werden = true;
                            }
                        }

                        else if (!hit.collider.gameObject.transform.GetComponent<door>().HandDrauf)
                        {
                            if (TürHover.activeSelf == false || TürUnusedHover.activeSelf == false)
                            {

                                Einblenden(4, "");
                                UI_Symbol_soll_eingeblendet_werden = true;
                            }
                        }
                        else
                        {
                            if (TürHover.activeSelf == false || TürUsedHover.activeSelf == false)
                            {
                                Einblenden(5, "");
                                UI_Symbol_soll_eingeblendet_werden = true;
                            }
                        }
                    }
                }

                // Hits that match none of the handled names or tags hide any shown icons and lower
                // the request flag. A new hover target must be added to this list, or its icon is
                // hidden again on a later pass. If it has a label, it must also go into the
                // earlier name list, or its label is destroyed.
                if (hit.collider.gameObject.name != "doorWing" && hit.collider.gameObject.name != "doorWingDeko" && hit.collider.gameObject.name != "SchalterGeistTV" && hit.collider.gameObject.name != "SchalterGeistSicherung" && hit.collider.gameObject.name != "SchalterGeist" && hit.collider.gameObject.name != "Schublade" && hit.collider.gameObject.name != "VideoCamera" && hit.collider.gameObject.name != "Teppich" && hit.collider.gameObject.name != "Alk" && hit.collider.gameObject.name != "Messer" && hit.collider.gameObject.name != "Weihwasser" && hit.collider.gameObject.name != "Radio" && hit.collider.gameObject.name != "ExoBuch" && hit.collider.gameObject.name != "Katana" && hit.collider.gameObject.name != "Dosen" && hit.collider.gameObject.name != "ModeHeft" && hit.collider.gameObject.name != "Heft" && hit.collider.gameObject.name != "Bunkerheft" && hit.collider.gameObject.name != "Schaufel" && hit.collider.gameObject.name != "Benzin" && hit.collider.gameObject.name != "Feuerzeug" && hit.collider.gameObject.name != "Thermo" && hit.collider.gameObject.name != "Bewegungsmelder" && hit.collider.gameObject.name != "BMelder" && hit.collider.gameObject.name != "Kreide" && hit.collider.gameObject.name != "Salz" && hit.collider.gameObject.name != "EMF" && hit.collider.gameObject.name != "Flinte" && hit.collider.gameObject.name != "Taschenlampe" && hit.collider.gameObject.name != "Nachladen" && hit.collider.gameObject.name != "NachladenSilber" && hit.collider.gameObject.tag != "Artefakt" && hit.collider.gameObject.name != "GeldDrop" && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.name != "BillyAuftrag" && hit.collider.gameObject.name != "Billy_Bunkerkauf")
                {
                    if (UI_Symbol_eingeblendet == true)
                    {
                        Einblenden(0, "");
                        UI_Symbol_soll_eingeblendet_werden = false;
                    }
                }
                else
                {
                    // Handled hits still lose their icon when a door wing or drawer is out of
                    // interaction range, since their blocks above show nothing in that case.
                    if (hit.collider.gameObject.name == "doorWing")
                    {
                        // The door block's distance rule reversed, so each in-sight door wing ends
                        // either with a door preset or with icons hidden.
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, transform.position) >= transform.GetComponent<Klick>().InteraktionsDistanzTür)
                        {
                            if (UI_Symbol_eingeblendet == true)
                            {
                                Einblenden(0, "");
                                UI_Symbol_soll_eingeblendet_werden = false;
                            }
                        }
                    }
                    if (hit.collider.gameObject.name == "Schublade")
                    {
                        AngesehenesObj = hit.collider.gameObject;
                        if (Vector3.Distance(hit.collider.gameObject.transform.position, transform.position) >= transform.GetComponent<Klick>().InteraktionsDistanzSchublade)
                        {
                            if (UI_Symbol_eingeblendet == true)
                            {
                                Einblenden(0, "");
                                UI_Symbol_soll_eingeblendet_werden = false;
                            }
                            hit.collider.gameObject.transform.GetComponent<Schublade>().MausDrüber = false;
                        }
                    }
                }
            }
            else
            {
                // Nothing within distance, so the looked-at object is dropped and icons are
                // hidden. The if test uses Unity's bool conversion, which is false for null or
                // destroyed objects.
                if (AngesehenesObj)
                {
                    AngesehenesObj = null;
                }
                if (UI_Symbol_eingeblendet == true)
                {
                    Einblenden(0, "");
                    UI_Symbol_soll_eingeblendet_werden = false;
                }
            }
        }
        else
        {
            // Same reset when no main camera exists.
            if (AngesehenesObj)
            {
                AngesehenesObj = null;
            }
            if (UI_Symbol_eingeblendet == true)
            {
                Einblenden(0, "");
                UI_Symbol_soll_eingeblendet_werden = false;
            }
        }
        // Runs after every pass, whatever the ray hit. A label with a parent is destroyed once
        // that parent is no longer the looked-at object, and it is turned toward the camera around
        // its vertical axis only. Labels without a parent are left alone here.
        if (AktuellerText != null)
        {
            if (AktuellerText.transform.parent != null)
            {
                if (AngesehenesObj != AktuellerText.transform.parent.gameObject)
                {
                    // Destroy takes effect at the end of the frame, so the LookAt below still runs
                    // on this label.
                    Destroy(AktuellerText.gameObject);
                }

                if (Camera.main != null)
                {
                    // The target uses the camera's x and z but the label's own height. A camera at
                    // (2, 5, 0) and a label at (0, 1, 0) give (2, 1, 0), so the label turns
                    // without tilting.
                    Vector3 targetPostition = new Vector3(Camera.main.transform.position.x, AktuellerText.transform.position.y, Camera.main.transform.position.z);
                    AktuellerText.transform.LookAt(targetPostition);
                }
            }
        }
    }

    /// <summary>
    /// Removes the current label if there is one. The field then reads as null through Unity's null
    /// check, which lets a new label request start.
    /// </summary>
    public void DestroyText()
    {
        if (AktuellerText != null)
        {
            Destroy(AktuellerText);
        }
    }

    /// <summary>
    /// Each frame this keeps the shown flag current, checks that the looked-at object is still
    /// under the cursor, and hides icons whose request was withdrawn. It runs the full hover pass
    /// on every fifth frame, so hiding can happen on any frame while showing waits for the next
    /// pass.
    /// </summary>
    void Update()
    {
        // Any active hover object counts as an icon on screen.
        if (SchalterHover.activeSelf == true || HandHover.activeSelf == true || TürHover.activeSelf == true || TürUnusedHover.activeSelf == true || TürUsedHover.activeSelf == true || TürLockedHover.activeSelf == true || TürPfeil.activeSelf == true || TextLinks.activeSelf == true || TextRechts.activeSelf == true || SchubladeHover.activeSelf == true || RollenHover_Arzt.activeSelf == true || RollenHover_Psychologe.activeSelf == true)
        {
            if (UI_Symbol_eingeblendet == false)
            {
                UI_Symbol_eingeblendet = true;
            }
        }
        else
        {
            if (UI_Symbol_eingeblendet == true)
            {
                UI_Symbol_eingeblendet = false;
            }
        }

        // While an icon is shown, a per-frame ray repeats the pass's ray. Objects are compared by
        // name only, and hits named Door or DoorInvert keep the current object. Any other name, or
        // no hit, clears it.
        if (UI_Symbol_eingeblendet == true && AngesehenesObj != null)
        {
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out hit, (float)distance, ~IgnoriertesLayer))
            {
                // Moving from a doorWing onto an object named Door keeps AngesehenesObj, while
                // moving onto an object with any other name clears it.
                if (AngesehenesObj.name != hit.transform.gameObject.name && hit.transform.gameObject.name != "Door" && hit.transform.gameObject.name != "DoorInvert")
                {
                    AngesehenesObj = null;
                }

            }
            else
            {
                // No hit within distance clears the object, which withdraws the icon request
                // below.
                AngesehenesObj = null;
            }


        }


        // Comparing the GameObject with false goes through Unity's bool conversion, so this is
        // true for null and destroyed objects. Losing the object withdraws the icon request.
        if (AngesehenesObj == false && UI_Symbol_soll_eingeblendet_werden == true)
        {
            UI_Symbol_soll_eingeblendet_werden = false;
        }


        // With the request withdrawn, icons come down on this same frame instead of waiting up to
        // five frames for the next pass.
        if (UI_Symbol_eingeblendet && UI_Symbol_soll_eingeblendet_werden == false)
        {
            Einblenden(0, "");
        }
        if(PausenMenu_Obj == null)
        {
            // Re-fetched whenever the field is null, since the next check reads its activeSelf.
            PausenMenu_Obj = transform.GetComponent<movementplayer>().Pause;
        }

        // Hover passes run only while neither the pause menu nor Steuerrung's menu is open.
        // Time.frameCount % 5 == 0 selects frames 0, 5, 10 and so on.
        if (PausenMenu_Obj.activeSelf == false && transform.GetComponent<Steuerrung>().MenüOffen == false)
        {
            if (Time.frameCount % 5 == 0)
            {
                HoverNachXFrames();
            }
        }
        else
        {
            // In a menu, any visible icon is hidden; the label is left untouched here.
            if (SchalterHover.activeSelf == true || HandHover.activeSelf == true || TürHover.activeSelf == true || TürUnusedHover.activeSelf == true || TürUsedHover.activeSelf == true || TürLockedHover.activeSelf == true || TürPfeil.activeSelf == true || TextLinks.activeSelf == true || TextRechts.activeSelf == true || SchubladeHover.activeSelf == true || RollenHover_Arzt.activeSelf == true || RollenHover_Psychologe.activeSelf == true)
            {
                Einblenden(0, "");
            }
        }
    }
}
