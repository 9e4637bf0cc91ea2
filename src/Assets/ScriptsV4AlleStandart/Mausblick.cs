/*
 * Turns a first-person view from mouse or stick input, and also drives an object named TLLicht
 * that only pitches and yaws itself. Awake finds the menu panels by object name, and Update finds
 * them again through FindeMissingGO whenever one is null. Start loads sensitivity and axis
 * inversion from DataToSave and stores the starting pose for KameraSetBack. Each frame, look input
 * is applied only while no menu blocks it. In main-menu scenes that means a long list of panels
 * are all inactive; elsewhere Steuerrung.MenüOffen must be false. TLLicht waits five seconds, then
 * borrows its menu references from the player's active camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;
using Photon.Pun;

public class Mausblick : MonoBehaviourPunCallbacks
{
    /// <summary>
    /// Updated every frame with the raw mouse delta and the look value from SpielerInput_Tasten, so
    /// the two can be compared in the Inspector.
    /// </summary>
    public float Debug_X, Debug_Y;
    public float Debug_X_2, Debug_Y_2;
    public InputActionAsset InputActions;
    /// <summary>
    /// Applied on top of the usual scaling only while SpielerInput_Tasten reports a controller; the
    /// TLLicht branch never uses it.
    /// </summary>
    public float ControllerMultiplikator;

    public GameObject Player;
    /// <summary>
    /// Loaded from "MausEmpfindlichkeit" with a default of 100, and replaced from
    /// Optionen_Steuerung while the pause panel is showing.
    /// </summary>
    public float mouseSensitivity;
    public float mouseSensitivity_Buffer;
    public Transform playerbody;
    public Light Flashlight;

    public Camera cam;
    public GameObject menu;
    public GameObject LVLAuswahl;
    public GameObject PausenMenu, KleidungKaufenMenu;
    public GameObject KaufMenuBunker;
    public GameObject BillyLevelauswahl;
    public GameObject AutoMenu;
    public GameObject JoinHUD;
    public GameObject Buch;
    public GameObject KaufMenu;
    public GameObject Interaktionsmenu;
    public GameObject VoiceMenuGB;
    public GameObject VoiceMenuExo;
    public bool menuName;
    public string Szenenname;
    public GameObject AktiveCam;
    public bool AktiveCamGefunden;
    /// <summary>
    /// While MausFreeze is set, the body turns to face this point. A value of (0,0,0) counts as no
    /// target and leaves the body alone.
    /// </summary>
    public Vector3 MausFreezePos;

    public bool MausFreeze;

    /// <summary>
    /// xRotation is the accumulated pitch, clamped to -50..75 degrees. yRotation is the accumulated
    /// yaw, used only when NurKameraBewegen is set, and it has no clamp.
    /// </summary>
    public float xRotation, yRotation;
    public float xRotation_Buffer;
    public float MausMultiplikator;
    public GameObject WarteAufMitSpielerMenu;
    /// <summary>
    /// True when the waiting-for-players panel is not blocking. It is forced true in MainMenu,
    /// Loading and MainMenuAfterStart.
    /// </summary>
    public bool WarteAufMitSpielerMenu_Bool;

    public bool InvertedX, InvertedY;
    public float mouseX, mouseY;

    /// <summary>
    /// When true, the camera yaws itself and playerbody is not turned.
    /// </summary>
    public bool NurKameraBewegen;

    public Vector3 Standard_Pos;
    public Quaternion Standard_Rot;

    void Awake()
    {

        // GameObject.Find only finds active objects, so each holder object must be active here.
        // The panels are child 0 and may be inactive. A missing holder throws a
        // NullReferenceException.
        JoinHUD = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        Buch = GameObject.Find("Buch").transform.GetChild(0).transform.gameObject;
        KaufMenu = GameObject.Find("Kaufen").transform.GetChild(0).gameObject;
        LVLAuswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
        PausenMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
        KleidungKaufenMenu = GameObject.Find("Kleidung").transform.GetChild(0).gameObject;
        AutoMenu = GameObject.Find("Autofarbe").transform.GetChild(0).gameObject;
        KaufMenuBunker = GameObject.Find("KaufenBunkerRaum").transform.GetChild(0).gameObject;
        BillyLevelauswahl = GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject;
    }


    /// <summary>
    /// Restores the world pose stored in Start. xRotation and yRotation are not reset, so the next
    /// look update rebuilds localRotation from the old accumulated angles.
    /// </summary>
    public void KameraSetBack()
    {
        transform.position = Standard_Pos;
        transform.rotation = Standard_Rot;
    }

    void Start()
    {
        // float.Parse uses the current culture, so the stored text must use its decimal separator;
        // text that is not a number throws.
        mouseSensitivity = float.Parse(DataToSave.Load("MausEmpfindlichkeit", "100"));
        // Cached once. Update tests this cached name for "MainMenu" but the live scene name for
        // "MainMenuAfterStart".
        Szenenname = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

        if (gameObject.name != "TLLicht")
        {
            // TLLicht has no menu of its own at this point; it gets one later from the active
            // camera in TLLichtAktiveCam.
            menu.SetActive(false);
        }
        if (gameObject.name == "TLLicht")
        {
            AktiveCamGefunden = false;
            StartCoroutine(TLLichtAktiveCam());
        }

        if (DataToSave.Load("InvertedY", "0") == "1")
        {
            InvertedY = true;
        }
        else
        {
            InvertedY = false;
        }

        if (DataToSave.Load("InvertedX", "0") == "1")
        {
            InvertedX = true;
        }
        else
        {
            InvertedX = false;
        }

        // Recorded in world space, as KameraSetBack restores it.
        Standard_Pos = transform.position;
        Standard_Rot = transform.rotation;
    }

    void OnSceneFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        StartCoroutine(FindeMissingGO());
    }

    public IEnumerator FindeMissingGO()
    {
        // WaitForSeconds(0) moves the lookups to a later frame, after the new scene's objects
        // exist.
        yield return new WaitForSeconds(0);
        // LVLAuswahl, PausenMenu and WarteAufMitSpielerMenu are not fetched again here. Update
        // starts this coroutine every frame while any checked reference is null, so several copies
        // can run at once.
        JoinHUD = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        Buch = GameObject.Find("Buch").transform.GetChild(0).transform.gameObject;
        KaufMenu = GameObject.Find("Kaufen").transform.GetChild(0).gameObject;
        KleidungKaufenMenu = GameObject.Find("Kleidung").transform.GetChild(0).gameObject;
        AutoMenu = GameObject.Find("Autofarbe").transform.GetChild(0).gameObject;
        KaufMenuBunker = GameObject.Find("KaufenBunkerRaum").transform.GetChild(0).gameObject;
        BillyLevelauswahl = GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject;
    }

    public IEnumerator TLLichtAktiveCam()
    {
        // Waits a fixed five seconds. Until then AktiveCamGefunden stays false and Update does
        // nothing for TLLicht.
        yield return new WaitForSeconds(5);
        AktiveCam = Player.transform.GetComponent<Spieler>().AktiveKamera.gameObject;
        // Copies menu and JoinHUD from the active camera's Mausblick, so TLLicht is gated by the
        // same panels as the player camera.
        menu = AktiveCam.transform.GetComponent<Mausblick>().menu;
        PausenMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
        JoinHUD = AktiveCam.transform.GetComponent<Mausblick>().JoinHUD;
        AktiveCamGefunden = true;
    }

    void Update()
    {

        Debug_X = Mouse.current.delta.ReadValue().x;
        Debug_Y = Mouse.current.delta.ReadValue().y;
        Debug_X_2 = SpielerInput_Tasten.IsMovedValue().x;
        Debug_Y_2 = SpielerInput_Tasten.IsMovedValue().y;

        if (PausenMenu.activeSelf == true)
        {
            // Optionen_Steuerung sits on the pause panel's parent. Sensitivity syncs only while
            // that panel is visible.
            if(PausenMenu.transform.parent.GetComponent<Optionen_Steuerung>().mouseSensitivity != mouseSensitivity)
            {
                mouseSensitivity = PausenMenu.transform.parent.GetComponent<Optionen_Steuerung>().mouseSensitivity;
            }
        }

        // LVLAuswahl, PausenMenu and the Inspector-assigned panels are not part of this check.
        if(JoinHUD==null || AutoMenu == null || KleidungKaufenMenu==null || KaufMenuBunker==null || BillyLevelauswahl==null || Buch==null || KaufMenu==null)
        {
            StartCoroutine(FindeMissingGO());
        }
        if (MausFreeze == true)
        {
            if (MausFreezePos != null && MausFreezePos != new Vector3(0, 0, 0))
            {
                // The target keeps the body's own height, so the body only yaws. Outside the
                // main-menu scenes the look gate ignores MausFreeze, so mouse yaw is still added
                // after this in the same frame.
                playerbody.LookAt(new Vector3(MausFreezePos.x, playerbody.transform.position.y, MausFreezePos.z));
            }
        }

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenu")
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Loading")
            {
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenuAfterStart")
                {
                    if (WarteAufMitSpielerMenu == null)
                    {
                        // On the frame this lookup happens the flag keeps its old value. A missing
                        // "WarteAufSpieler" object throws.
                        WarteAufMitSpielerMenu = GameObject.Find("WarteAufSpieler").transform.GetChild(0).gameObject;
                    }
                    else
                    {
                        if (WarteAufMitSpielerMenu.activeSelf == false)
                        {
                            WarteAufMitSpielerMenu_Bool = true;
                        }
                        else
                        {
                            WarteAufMitSpielerMenu_Bool = false;
                        }
                    }
                }
                else
                {
                    WarteAufMitSpielerMenu_Bool = true;
                }
            }
            else
            {
                WarteAufMitSpielerMenu_Bool = true;
            }

        }
        else
        {
            WarteAufMitSpielerMenu_Bool = true;
        }


        if (gameObject.name != "TLLicht")
        {
            if (Szenenname == "MainMenu" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenuAfterStart")
            {
                // Every panel listed must be assigned. Interaktionsmenu, VoiceMenuGB and
                // VoiceMenuExo are never looked up in this component.
                if (menu.activeSelf == false && PausenMenu.activeSelf == false && LVLAuswahl.activeSelf == false && KleidungKaufenMenu.activeSelf == false && JoinHUD.activeSelf == false && Buch.activeSelf == false && AutoMenu.activeSelf == false && KaufMenu.activeSelf == false && KaufMenuBunker.activeSelf == false && BillyLevelauswahl.activeSelf == false
                    && MausFreeze == false && Interaktionsmenu.activeSelf == false && VoiceMenuGB.activeSelf == false && VoiceMenuExo.activeSelf == false && WarteAufMitSpielerMenu_Bool == true
                    )
                {

                    if (SpielerInput_Tasten.isControllerUsed() == true)
                    {
                        // There is no Time.deltaTime factor, so the result is degrees per frame.
                        // Example: stick x 0.5, sensitivity 100, MausMultiplikator 0.01,
                        // ControllerMultiplikator 2 gives mouseX = 1.
                        mouseX = (SpielerInput_Tasten.IsMovedValue().x) * mouseSensitivity * MausMultiplikator * ControllerMultiplikator;
                        mouseY = (SpielerInput_Tasten.IsMovedValue().y) * mouseSensitivity * MausMultiplikator * ControllerMultiplikator;
                    }
                    else
                    {
                        mouseX = (SpielerInput_Tasten.IsMovedValue().x) * mouseSensitivity * MausMultiplikator;
                        mouseY = (SpielerInput_Tasten.IsMovedValue().y) * mouseSensitivity * MausMultiplikator;
                    }

                    if (InvertedY == true)
                    {
                        mouseY = -mouseY;
                    }

                    if (InvertedX == true)
                    {
                        mouseX = -mouseX;
                    }

                    if (NurKameraBewegen == false)
                    {

                        // Yaw goes to the body and pitch to this camera's local rotation, so the
                        // camera follows the body's heading.
                        playerbody.Rotate(Vector3.up * mouseX);

                        // Positive mouseY lowers xRotation, and a negative X Euler angle tilts the
                        // view up. Example: xRotation 70 with mouseY -10 becomes 80, then is
                        // clamped to 75.
                        xRotation -= mouseY;
                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);

                        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
                    }
                    else
                    {
                        // In this mode the yaw comes from yRotation: the localRotation assignment
                        // below replaces whatever this Rotate did.
                        transform.Rotate(Vector3.up * mouseX);
                        xRotation -= mouseY;
                        // Subtracting -mouseX adds it, so mouseX 2 raises yRotation by 2.
                        yRotation -= -mouseX;

                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);
                        transform.localRotation = Quaternion.Euler(xRotation, yRotation, 0f);
                    }
                }
            }
            else
            {
                // Outside the main-menu scenes, only Steuerrung.MenüOffen on Player gates input;
                // the panel list, MausFreeze and the waiting flag are not checked.
                if (Player.transform.GetComponent<Steuerrung>().MenüOffen == false)
                {
                    if (SpielerInput_Tasten.isControllerUsed() == true)
                    {
                        mouseX = (SpielerInput_Tasten.IsMovedValue().x) * mouseSensitivity * MausMultiplikator * ControllerMultiplikator;
                        mouseY = (SpielerInput_Tasten.IsMovedValue().y) * mouseSensitivity * MausMultiplikator * ControllerMultiplikator;
                    }
                    else
                    {
                        mouseX = (SpielerInput_Tasten.IsMovedValue().x) * mouseSensitivity * MausMultiplikator;
                        mouseY = (SpielerInput_Tasten.IsMovedValue().y) * mouseSensitivity * MausMultiplikator;
                    }

                    if (InvertedY == true)
                    {
                        mouseY = -mouseY;
                    }

                    if (InvertedX == true)
                    {
                        mouseX = -mouseX;
                    }

                    if (NurKameraBewegen == false)
                    {
                        playerbody.Rotate(Vector3.up * mouseX);

                        xRotation -= mouseY;
                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);

                        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
                    }
                    else
                    {
                        transform.Rotate(Vector3.up * mouseX);
                        xRotation -= mouseY;
                        yRotation -= -mouseX;

                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);
                        transform.localRotation = Quaternion.Euler(xRotation, yRotation, 0f);
                    }
                }
            }
        }
        else
        {
            // Runs only after TLLichtAktiveCam has copied the references. The gate here leaves out
            // Buch, Interaktionsmenu, the voice menus and MausFreeze.
            if (AktiveCamGefunden == true)
            {

                if (menu.activeSelf == false
                    && PausenMenu.activeSelf == false
                    && LVLAuswahl.activeSelf == false
                    && KleidungKaufenMenu.activeSelf == false
                    && JoinHUD.activeSelf == false
                    && KaufMenu.activeSelf == false
                    && AutoMenu.activeSelf == false
                    && KaufMenuBunker.activeSelf == false
                    && BillyLevelauswahl.activeSelf == false
                    && WarteAufMitSpielerMenu_Bool == true)
                {

                    // No controller multiplier is applied, and playerbody is never turned from
                    // this branch.
                    float lichtX = (SpielerInput_Tasten.IsMovedValue().x) * mouseSensitivity * MausMultiplikator;
                    float lichtY = (SpielerInput_Tasten.IsMovedValue().y) * mouseSensitivity * MausMultiplikator;

                    if (InvertedY == true)
                    {
                        lichtY = -lichtY;
                    }

                    if (InvertedX == true)
                    {
                        lichtX = -lichtX;
                    }
                    // Without NurKameraBewegen only the pitch changes; with it, yRotation adds yaw
                    // as well.
                    if (NurKameraBewegen == false)
                    {

                        xRotation -= lichtY;
                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);

                        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
                    }
                    else
                    {

                        xRotation -= lichtY;
                        yRotation -= -lichtX;

                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);

                        transform.localRotation = Quaternion.Euler(xRotation, yRotation, 0f);
                    }

                }
            }

        }
    }
}
