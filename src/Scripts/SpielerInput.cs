using System;
using UnityEngine;
using UnityEngine.InputSystem;

// Die Eingabe-Aktionen des Spiels (sonst von Unitys Input System aus SpielerInput.inputactions erzeugt):
// die Maps "Intro", "Freeze" und "Spieler". Jede Taste hat zwei Bindings: 0 = Controller, 1 = Tastatur/Maus;
// SpielerInput_Tasten belegt Binding 1 neu und laedt die gespeicherte Belegung.
public class SpielerInput : IDisposable
{
    public InputActionAsset asset { get; }

    public SpielerInput()
    {
        asset = ScriptableObject.CreateInstance<InputActionAsset>();

        var intro = new InputActionMap("Intro");
        Taste(intro, "Leertaste", "<Gamepad>/buttonSouth", "<Keyboard>/space");
        intro.AddAction("NavigateIntro", InputActionType.Value, "<Gamepad>/dpad");
        intro.AddAction("NavigateIntro_Controller", InputActionType.Value, "<Gamepad>/leftStick");
        asset.AddActionMap(intro);

        asset.AddActionMap(new InputActionMap("Freeze"));

        var spieler = new InputActionMap("Spieler");
        Taste(spieler, "Laufen_Front", "<Gamepad>/leftStick/up", "<Keyboard>/w", mitUp: true);
        Taste(spieler, "Laufen_Back", "<Gamepad>/leftStick/down", "<Keyboard>/s", mitUp: true);
        Taste(spieler, "Laufen_Left", "<Gamepad>/leftStick/left", "<Keyboard>/a", mitUp: true);
        Taste(spieler, "Laufen_Right", "<Gamepad>/leftStick/right", "<Keyboard>/d", mitUp: true);
        Taste(spieler, "Sprint", "<Gamepad>/leftStickPress", "<Keyboard>/leftShift");
        Taste(spieler, "LeertastePlayer", "<Gamepad>/buttonSouth", "<Keyboard>/space");
        Taste(spieler, "Taschenlampe_links", "<Gamepad>/buttonNorth", "<Keyboard>/t");
        Taste(spieler, "drop_item", "<Gamepad>/buttonEast", "<Keyboard>/g");
        Taste(spieler, "drop_rollobject", "<Gamepad>/dpad/down", "<Keyboard>/h");
        Taste(spieler, "Open_journal", "<Gamepad>/select", "<Keyboard>/j");
        Taste(spieler, "use_item", "<Gamepad>/rightTrigger", "<Mouse>/rightButton");
        Taste(spieler, "interagieren", "<Gamepad>/buttonWest", "<Mouse>/leftButton", mitUp: true);
        Taste(spieler, "Tanzen", "<Gamepad>/dpad/up", "<Keyboard>/x");
        Taste(spieler, "Moneydrop", "<Gamepad>/dpad/left", "<Keyboard>/b");
        Taste(spieler, "Push_to_talk", "<Gamepad>/leftShoulder", "<Keyboard>/leftCtrl", mitUp: true);
        Taste(spieler, "rollenfähigkeit", "<Gamepad>/rightShoulder", "<Keyboard>/f", mitUp: true);
        Taste(spieler, "Ghostbox", "<Gamepad>/leftTrigger", "<Keyboard>/q");
        Taste(spieler, "Exo", "<Gamepad>/dpad/right", "<Keyboard>/e");
        Taste(spieler, "Pause", "<Gamepad>/start", "<Keyboard>/escape");
        Taste(spieler, "SkipTutorial", "<Gamepad>/rightStickPress", "<Keyboard>/k");
        Taste(spieler, "AcceptBillyJob", "<Gamepad>/buttonSouth", "<Keyboard>/enter");
        Taste(spieler, "Inventar_Up", "<Gamepad>/rightShoulder", "<Keyboard>/pageUp");
        Taste(spieler, "Inventar_Down", "<Gamepad>/leftShoulder", "<Keyboard>/pageDown");
        for (int i = 1; i <= 9; i++)
        {
            Taste(spieler, "ChangeInventar_" + i, "", "<Keyboard>/" + i);
        }
        spieler.AddAction("Inventar_Up&Down_Down", InputActionType.Value, "<Mouse>/scroll");
        spieler.AddAction("Navigate", InputActionType.Value, "<Gamepad>/dpad").AddBinding("<Mouse>/delta");
        spieler.AddAction("Navigate_Controller", InputActionType.Value, "<Gamepad>/leftStick");
        asset.AddActionMap(spieler);
    }

    // Eine Taste als Aktion "<Name>_Down" (beim Druecken) und, wo gebraucht, "<Name>_Up" (beim Loslassen)
    static void Taste(InputActionMap map, string name, string controller, string tastatur, bool mitUp = false)
    {
        var down = map.AddAction(name + "_Down", InputActionType.Button);
        down.AddBinding(controller);
        down.AddBinding(tastatur);
        if (mitUp)
        {
            var up = map.AddAction(name + "_Up", InputActionType.Button, interactions: "Press(behavior=1)");
            up.AddBinding(controller);
            up.AddBinding(tastatur);
        }
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(asset);
    }

    public void Enable()
    {
        asset.Enable();
    }

    public void Disable()
    {
        asset.Disable();
    }
}
