/*
 * Wraps one generated SpielerInput action asset for the whole game and shares it through static
 * fields, so other code can query actions by name without holding a reference. Awake creates the
 * asset, enables it and switches to the "Intro" map, so it must run before any static helper is
 * called. ChangeActionMapTo keeps exactly one named map enabled, and both the rebinding and the
 * binding-load code pass through the "Freeze" map while they work. Rebinding writes to binding
 * index 1 and stores accepted results through DataToSave. Each frame, Update detects stick use and
 * either clamps the cursor, moves it with the stick, or pins it to the screen centre, depending on
 * the local player's menu state.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.UI;

public class SpielerInput_Tasten : MonoBehaviour
{
    /// <summary>
    /// Cached cursor position that Update checks against the screen bounds; Update refreshes it
    /// only right after it warps the cursor or moves it with the stick.
    /// </summary>
    public Vector2 MausPos;
    public SpielerInput spielerInput;
    /// <summary>
    /// Static copy of the asset set in Awake; every static helper reads it, so they all fail before
    /// Awake has run.
    /// </summary>
    public static SpielerInput spielerInputStatic;
    public GameObject PausenMenu;
    /// <summary>
    /// Rewritten every frame by Update; GiveStringOfKey uses it to choose binding index 0 (true) or
    /// 1 (false).
    /// </summary>
    public bool ControllerWirdBenutzt;
    /// <summary>
    /// Pixels per frame that the cursor moves at full stick deflection; a stick value of (0.5, 0)
    /// moves it 10 px right at the value 20 set in OnEnable.
    /// </summary>
    public float StickEmpfindlichkeit;
    /// <summary>
    /// When null, Update uses the menu/intro cursor rules; when set, its Steuerrung component
    /// decides how the cursor behaves.
    /// </summary>
    public GameObject LokalerSpieler;
    public static SpielerInput_Tasten SpielerInput_Tasten_Verweis;
    public Color TasteWirdNeuAssigned;
    public Color TasteWirdNichtAssigned;
    /// <summary>
    /// Copies of the inspector colours, filled in Start so that static code such as StaticColor can
    /// reach them; until then they hold the all-zero default colour.
    /// </summary>
    public static Color TasteWirdNeuAssignedStatic;
    public static Color TasteWirdNichtAssignedStatic;
    /// <summary>
    /// If several objects tagged "PlayerInput" exist when this runs, this one destroys itself, so
    /// the asset and statics of the first instance survive. If this is the single tagged object, or
    /// no tagged object exists, it creates and enables the asset. If another single object holds
    /// the tag, nothing is created.
    /// </summary>
    void Awake()
    {
        if (GameObject.FindGameObjectWithTag("PlayerInput") != null)
        {
            if (GameObject.FindGameObjectsWithTag("PlayerInput").Length > 1)
            {
                foreach (GameObject spieler in GameObject.FindGameObjectsWithTag("PlayerInput"))
                {
                    if (spieler == this.gameObject)
                    {
                        Destroy(gameObject);
                    }
                }
            }
            else
            if (GameObject.FindGameObjectWithTag("PlayerInput") == this.gameObject)
            {
                spielerInput = new SpielerInput();
                spielerInputStatic = spielerInput;
                SpielerInput_Tasten_Verweis = this;
                spielerInput.Enable();
                ChangeActionMapTo("Intro");
            }
        }
        else
        {
            spielerInput = new SpielerInput();
            spielerInputStatic = spielerInput;
            SpielerInput_Tasten_Verweis = this;
            spielerInput.Enable();
            ChangeActionMapTo("Intro");
        }


    }
    private void OnEnable()
    {
        // Runs on every enable and overrides whatever value was set in the inspector.
        StickEmpfindlichkeit = 20;
    }
    private void OnDisable()
    {
    }
    /// <summary>
    /// Maps exactly the two known names to their static colours; any other string, including an
    /// empty one, yields white.
    /// </summary>
    public static Color StaticColor(string WelcheFarbe)
    {
        if (WelcheFarbe != "")
        {
            if (WelcheFarbe == "TasteWirdNeuAssigned")
                return TasteWirdNeuAssignedStatic;
            else if (WelcheFarbe == "TasteWirdNichtAssigned")
                return TasteWirdNichtAssignedStatic;
            else
                return Color.white;
        }
        else
        {
            return Color.white;
        }
    }
    void Start()
    {
        TasteWirdNeuAssignedStatic = TasteWirdNeuAssigned;
        TasteWirdNichtAssignedStatic = TasteWirdNichtAssigned;
    }
    /// <summary>
    /// Disables every map whose name differs and enables the one that matches, so a name that
    /// matches no map leaves all maps disabled.
    /// </summary>
    public static void ChangeActionMapTo(string NameActionMap)
    {
        foreach (InputActionMap action in spielerInputHolenStaticFunktion().asset.actionMaps)
        {
            if (action.name != NameActionMap)
            {
                action.Disable();
            }
            else
            {
                string name = action.name; ;
                action.Enable();
            }

        }
    }

    public static SpielerInput spielerInputHolenStaticFunktion()
    {
        return spielerInputStatic;
    }
    /// <summary>
    /// Uses binding 0 while a controller is in use and binding 1 otherwise. The action must exist,
    /// because FindAction returns null for an unknown name and the call on it would then throw.
    /// </summary>
    public static string GiveStringOfKey(string Was)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (GameObject.FindGameObjectWithTag("PlayerInput").transform.GetComponent<SpielerInput_Tasten>().ControllerWirdBenutzt)
        {
            return spielerInput.asset.FindAction(Was).GetBindingDisplayString(0, InputBinding.DisplayStringOptions.DontIncludeInteractions);

        }
        else
        {
            return spielerInput.asset.FindAction(Was).GetBindingDisplayString(1, InputBinding.DisplayStringOptions.DontIncludeInteractions);

        }
    }
    /// <summary>
    /// Looks up "&lt;name&gt;_Down" (for example "X" becomes "X_Down") and is true only in the
    /// frame that action triggered; a missing action gives false.
    /// </summary>
    public static bool IsPressedDown(string Was)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (spielerInput.asset.FindAction(Was + "_Down") != null)
        {
            if (spielerInput.asset.FindAction(Was + "_Down").triggered)
            {
                return true;
            }
            else
                return false;
        }
        else
            return false;
    }
    /// <summary>
    /// Same as IsPressedDown, but for the "&lt;name&gt;_Up" action.
    /// </summary>
    public static bool IsPressedUp(string Was)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (spielerInput.asset.FindAction(Was + "_Up") != null)
        {
            if (spielerInput.asset.FindAction(Was + "_Up").triggered)
            {
                return true;
            }
            else return
                false;
        }
        else
            return false;

    }
    /// <summary>
    /// The while loop returns on its first pass, so it works as an if. Partial values such as 0.5
    /// give false. There is no null check here, so the "_Down" action must exist.
    /// </summary>
    public static bool IsPressedHold(string Was)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        while (spielerInput.asset.FindAction(Was + "_Down").ReadValue<float>() == 1)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the raw float of "&lt;name&gt;_Down", or 0 when that action is absent.
    /// </summary>
    public static float IsPressedValue(string Was)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (spielerInput.asset.FindAction(Was + "_Down") != null)
        {
            return spielerInput.asset.FindAction(Was + "_Down").ReadValue<float>();
        }
        else
            return 0;

    }
    public static Vector2 IsMovedValue()
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (spielerInput.asset.FindAction("Navigate") != null)
        {
            return spielerInput.asset.FindAction("Navigate").ReadValue<Vector2>();
        }
        else
            return new Vector2(0, 0);

    }
    public static Vector2 IsMovedController(string Was)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (spielerInput.asset.FindAction(Was) != null)
        {
            return spielerInput.asset.FindAction(Was).ReadValue<Vector2>();
        }
        else
            return new Vector2(0, 0);

    }
    public static Vector2 IsMovedValueIntro()
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        if (spielerInput.asset.FindAction("NavigateIntro") != null)
        {
            return spielerInput.asset.FindAction("NavigateIntro").ReadValue<Vector2>();
        }
        else
            return new Vector2(0, 0);

    }
    /// <summary>
    /// Returns the Vector2 of "Inventar_Up&amp;Down_Down" whether it is zero or not, and the zero
    /// vector only when the action is absent.
    /// </summary>
    public static Vector2 IsScrolled()
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();

        if (spielerInput.asset.FindAction("Inventar_Up&Down_Down") != null)
        {
            if (spielerInput.asset.FindAction("Inventar_Up&Down_Down").ReadValue<Vector2>() != new Vector2(0, 0))
            {
                return spielerInput.asset.FindAction("Inventar_Up&Down_Down").ReadValue<Vector2>();
            }
            else
                return spielerInput.asset.FindAction("Inventar_Up&Down_Down").ReadValue<Vector2>();
        }
        else
        {
            return new Vector2(0, 0);
        }
    }
    public static Vector3 MousePosition()
    {

        // The cursor position is read once per axis and z is fixed at 0, so the result can be used
        // directly as a screen-space Vector3.
        return new Vector3(Mouse.current.position.ReadValue().x, Mouse.current.position.ReadValue().y, 0);
    }
    public static bool isControllerUsed()
    {
        return spielerInput_Tasten_VerweisFunktion().ControllerWirdBenutzt;
    }
    public static SpielerInput_Tasten spielerInput_Tasten_VerweisFunktion()
    {
        return SpielerInput_Tasten_Verweis;
    }

    /// <summary>
    /// Starts a separate interactive rebinding for each of "&lt;name&gt;_Down", "&lt;name&gt;_Up"
    /// and "&lt;name&gt;" that exists, all of them driving the same button. The new InputAction
    /// placeholders are replaced whenever a lookup succeeds.
    /// </summary>
    public static void RemapButtonClickedStart(string actionToRebind, Button button)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        InputAction actionDown = new InputAction();
        InputAction actionUp = new InputAction();
        InputAction action = new InputAction();

        if (spielerInput.asset.FindAction(actionToRebind + "_Down") != null)
        {
            actionDown = spielerInput.asset.FindAction(actionToRebind + "_Down");
            RemapButtonClicked(actionDown, button);
        }
        if (spielerInput.asset.FindAction(actionToRebind + "_Up") != null)
        {
            actionUp = spielerInput.asset.FindAction(actionToRebind + "_Up");
            RemapButtonClicked(actionUp, button);
        }
        if (spielerInput.asset.FindAction(actionToRebind) != null)
        {
            action = spielerInput.asset.FindAction(actionToRebind);
            RemapButtonClicked(action, button);

        }
    }

    /// <summary>
    /// Applies a stored control path to each of the three name variants that exists, using the same
    /// lookup as RemapButtonClickedStart.
    /// </summary>
    public static void LadeBindingStart(string actionToRebind, string GeladeneTaste)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        InputAction actionDown = new InputAction();
        InputAction actionUp = new InputAction();
        InputAction action = new InputAction();

        if (spielerInput.asset.FindAction(actionToRebind + "_Down") != null)
        {
            actionDown = spielerInput.asset.FindAction(actionToRebind + "_Down");
            LadeBinding(actionDown, GeladeneTaste);
        }
        if (spielerInput.asset.FindAction(actionToRebind + "_Up") != null)
        {
            actionUp = spielerInput.asset.FindAction(actionToRebind + "_Up");
            LadeBinding(actionUp, GeladeneTaste);
        }
        if (spielerInput.asset.FindAction(actionToRebind) != null)
        {
            action = spielerInput.asset.FindAction(actionToRebind);
            LadeBinding(action, GeladeneTaste);

        }
    }
    /// <summary>
    /// Freezes input while binding 1 is overridden, then always ends on the "Intro" map, whichever
    /// map was enabled before.
    /// </summary>
    public static void LadeBinding(InputAction actionToRebind, string GeladeneTaste)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        ChangeActionMapTo("Freeze");

        spielerInput.asset.FindAction(actionToRebind.name).ApplyBindingOverride(1, GeladeneTaste);

        ChangeActionMapTo("Intro");

    }

    /// <summary>
    /// Always shows binding 1, ignoring ControllerWirdBenutzt, unlike GiveStringOfKey.
    /// </summary>
    public static string StringOfButton(string Action)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();

        return spielerInput.asset.FindAction(Action).GetBindingDisplayString(1, InputBinding.DisplayStringOptions.DontIncludeInteractions);
    }
    /// <summary>
    /// Switches to "Freeze" so the key being captured triggers no game action, tints the button,
    /// and sets WaitForKeyNewInput on the button's first child. It then listens for a new control
    /// on binding index 1.
    /// </summary>
    public static void RemapButtonClicked(InputAction actionToRebind, Button button)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        ChangeActionMapTo("Freeze");
        button.transform.GetComponent<Image>().color = StaticColor("TasteWirdNeuAssigned");
        button.transform.GetChild(0).transform.GetComponent<TastenBelegungUI>().WaitForKeyNewInput = true;
        // Declared before it is assigned so that the OnComplete and OnCancel lambdas can capture
        // the operation they belong to.
        InputActionRebindingExtensions.RebindingOperation rebindingOperation = null;
        // Escape, Start, left mouse and the gamepad south button cancel the capture, while gamepad
        // and mouse controls are excluded from being bound. After a match it waits 0.1 s in case a
        // better-matching control arrives.
        rebindingOperation = spielerInput.asset.FindAction(actionToRebind.name).PerformInteractiveRebinding(1)
         .WithCancelingThrough("<Keyboard>/escape")
         .WithCancelingThrough("<Gamepad>/start")
           .WithCancelingThrough("<Mouse>/leftButton")
            .WithCancelingThrough("<Gamepad>/buttonSouth")
        .WithControlsExcluding("<Gamepad>")
        .WithControlsExcluding("<Mouse>")
                 .OnMatchWaitForAnother(0.1f)
         .OnComplete(operation => RebindFertig(rebindingOperation, button))
         .OnCancel(operation =>
         {
             // On cancel the operation is disposed, input returns to the "Spieler" map, and the
             // button's colour and waiting flag are reset.
             rebindingOperation.Dispose();
             ChangeActionMapTo("Spieler");
             button.transform.GetComponent<Image>().color = StaticColor("TasteWirdNichtAssigned");
             button.transform.GetChild(0).transform.GetComponent<TastenBelegungUI>().WaitForKeyNewInput = false;
         })
         .Start();

    }
    /// <summary>
    /// Receives the finished rebinding, which has already written an override path to binding 1.
    /// </summary>
    static void RebindFertig(InputActionRebindingExtensions.RebindingOperation rebindingOperation, Button button)
    {
        SpielerInput spielerInput = spielerInputHolenStaticFunktion();
        // A new path that is none of these five reserved controls is saved under the action's
        // name.
        if (
      rebindingOperation.action.bindings[1].overridePath != "<Gamepad>/select" &&
       rebindingOperation.action.bindings[1].overridePath != "<Gamepad>/start" &&
        rebindingOperation.action.bindings[1].overridePath != "<Mouse>/leftButton" &&
         rebindingOperation.action.bindings[1].overridePath != "<Gamepad>/buttonSouth" &&
          rebindingOperation.action.bindings[1].overridePath != "<Keyboard>/escape"
      )
        {
            DataToSave.Save(rebindingOperation.action.name, rebindingOperation.action.bindings[1].overridePath);
        }
        else
        {
            // A reserved control is replaced by the path loaded from DataToSave for this action,
            // with the binding's default path passed along to the load call.
            rebindingOperation.action.ApplyBindingOverride(1, new InputBinding
            { overridePath = DataToSave.Load(rebindingOperation.action.name, rebindingOperation.action.bindings[1].path) });
        }
        // Disposing releases the operation; after completion, input always returns to "Spieler",
        // not to the map that was active before.
        rebindingOperation.Dispose();



        ChangeActionMapTo("Spieler");
        button.transform.GetComponent<Image>().color = StaticColor("TasteWirdNichtAssigned");
        button.transform.GetChild(0).transform.GetComponent<TastenBelegungUI>().WaitForKeyNewInput = false;
    }
    /// <summary>
    /// A duplicate destroyed in Awake never assigned spielerInput, so only the instance that owns
    /// the shared asset disables and disposes it.
    /// </summary>
    void OnDestroy()
    {
        if (spielerInput != null)
        {
            spielerInput.Disable();
            spielerInput.Dispose();
        }
    }
    void Update()
    {
        // True only while either controller stick action is deflected; the flag drops back to
        // false as soon as both sticks rest at zero.
        if (
       IsMovedController("Navigate_Controller").x != 0 ||
       IsMovedController("Navigate_Controller").y != 0 ||
       IsMovedController("NavigateIntro_Controller").x != 0 ||
       IsMovedController("NavigateIntro_Controller").y != 0
       )
        {
            ControllerWirdBenutzt = true;
        }

        else
        {

            ControllerWirdBenutzt = false;

        }

        // Without a local player, the cursor is kept inside the screen and the stick can move it.
        if (LokalerSpieler == null)
        {
            if (MausPos.y > Screen.height)
            {
                SpielerInput_Tasten.ResetMousePos(new Vector2(MausPos.x, Screen.height));
                MausPos = Mouse.current.position.ReadUnprocessedValue();
            }
            if (MausPos.y < 0)
            {
                SpielerInput_Tasten.ResetMousePos(new Vector2(MausPos.x, 0));
                MausPos = Mouse.current.position.ReadUnprocessedValue();
            }

            if (MausPos.x > Screen.width)
            {
                // The right edge is clamped to width minus 5, so at a width of 1920 the cursor
                // goes back to x = 1915, not 1920.
                SpielerInput_Tasten.ResetMousePos(new Vector2(Screen.width - 5, MausPos.y));
                MausPos = Mouse.current.position.ReadUnprocessedValue();
            }
            if (MausPos.x < 0)
            {
                SpielerInput_Tasten.ResetMousePos(new Vector2(0, MausPos.y));
                MausPos = Mouse.current.position.ReadUnprocessedValue();
            }
            // The new position is the current one plus the stick vector times
            // StickEmpfindlichkeit. WarpCursorPosition moves the system cursor, and
            // InputState.Change writes the same value into the mouse state so that reads in this
            // frame already see it.
            if (ControllerWirdBenutzt)
            {


                if (IsMovedValue().x != 0 || IsMovedValue().y != 0)
                {
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                    Vector2 NeuerMausPos = MausPos + ((IsMovedValue()) * StickEmpfindlichkeit);
                    Mouse.current.WarpCursorPosition(NeuerMausPos);
                    InputState.Change(Mouse.current.position, NeuerMausPos);

                }
                if (IsMovedValueIntro().x != 0 || IsMovedValueIntro().y != 0)
                {
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                    Vector2 NeuerMausPos = MausPos + ((IsMovedValueIntro()) * StickEmpfindlichkeit);
                    Mouse.current.WarpCursorPosition(NeuerMausPos);
                    InputState.Change(Mouse.current.position, NeuerMausPos);


                }

            }
        }
        else
        {
            // With the radial menu open, the cursor is kept within ±10 px of the centre. Integer
            // division applies here: at 1920×1080 the allowed range is x 950–970 and y 530–550.
            if (LokalerSpieler.transform.GetComponent<Steuerrung>().RadialOffen)
            {
                if (MausPos.y > Screen.height / 2 + 10)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(MausPos.x, Screen.height / 2 + 10));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }
                if (MausPos.y < (Screen.height / 2) - 10)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(MausPos.x, (Screen.height / 2) - 10));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }

                if (MausPos.x > Screen.width / 2 + 10)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(Screen.width / 2 + 10, MausPos.y));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }
                if (MausPos.x < (Screen.width / 2) - 10)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2((Screen.width / 2) - 10, MausPos.y));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }
            }
            else
            {
                if (MausPos.y > Screen.height)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(MausPos.x, Screen.height));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }
                if (MausPos.y < 0)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(MausPos.x, 0));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }

                if (MausPos.x > Screen.width)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(Screen.width - 5, MausPos.y));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }
                if (MausPos.x < 0)
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2(0, MausPos.y));
                    MausPos = Mouse.current.position.ReadUnprocessedValue();
                }
            }
            // Found lazily on the "PhotonNetzwerk" object; in the frame of that lookup, the menu
            // and centring logic below is skipped.
            if (PausenMenu == null)
            {
                PausenMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
            }
            else
            if (LokalerSpieler.transform.GetComponent<Steuerrung>().MenüOffen || PausenMenu.activeSelf)
            {
                if (ControllerWirdBenutzt)
                {


                    if (IsMovedValue().x != 0 || IsMovedValue().y != 0)
                    {
                        MausPos = Mouse.current.position.ReadUnprocessedValue();
                        Vector2 NeuerMausPos = MausPos + ((IsMovedValue()) * StickEmpfindlichkeit);
                        Mouse.current.WarpCursorPosition(NeuerMausPos);
                        InputState.Change(Mouse.current.position, NeuerMausPos);

                    }
                    if (IsMovedValueIntro().x != 0 || IsMovedValueIntro().y != 0)
                    {
                        MausPos = Mouse.current.position.ReadUnprocessedValue();
                        Vector2 NeuerMausPos = MausPos + ((IsMovedValueIntro()) * StickEmpfindlichkeit);
                        Mouse.current.WarpCursorPosition(NeuerMausPos);
                        InputState.Change(Mouse.current.position, NeuerMausPos);


                    }

                }
            }
            else
            {
                // During play the cursor is pinned to the screen centre; either check warps both
                // axes to the same point.
                if (Mouse.current.position.ReadUnprocessedValue().y != (Screen.height / 2))
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2((Screen.width / 2), (Screen.height / 2)));
                }
                if (Mouse.current.position.ReadUnprocessedValue().x != (Screen.width / 2))
                {
                    SpielerInput_Tasten.ResetMousePos(new Vector2((Screen.width / 2), (Screen.height / 2)));
                }


            }
        }


    }
    /// <summary>
    /// Moves the system cursor and overwrites the mouse position state, so later reads of
    /// Mouse.current.position return the new value.
    /// </summary>
    public static void ResetMousePos(Vector2 vector2)
    {
        Mouse.current.WarpCursorPosition(vector2);
        InputState.Change(Mouse.current.position, vector2);
    }
}
