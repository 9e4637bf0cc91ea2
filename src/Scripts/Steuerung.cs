/*
 * Holds the player's key bindings on one persistent object: Awake reads a saved name for each
 * action from DataToSave and parses it into a KeyCode. The static GM field points to the first
 * instance so the bindings can be reached without a scene reference.
 */
using UnityEngine;

public class Steuerung : MonoBehaviour
{
    /// <summary>
    /// Stays null until the first instance runs Awake.
    /// </summary>
    public static Steuerung GM;
    /// <summary>
    /// The setters are public, so a binding can be changed at runtime; nothing in this class writes
    /// the new value back through DataToSave.
    /// </summary>
    public KeyCode Forward { get; set; }
    public KeyCode Backward { get; set; }

    public KeyCode Left { get; set; }

    public KeyCode Right { get; set; }

    public KeyCode Run { get; set; }

    public KeyCode Flashlight { get; set; }

    public KeyCode DropObject { get; set; }

    public KeyCode JournalOpen { get; set; }

    public KeyCode UseObject { get; set; }

    public KeyCode Dance { get; set; }
    public KeyCode DropCash { get; set; }
    public KeyCode PushToTalk { get; set; }
    public KeyCode RollenFunktion { get; set; }

    public KeyCode VoiceGB { get; set; }
    public KeyCode VoiceExo { get; set; }
    public KeyCode RollenObjektDrop { get; set; }

    // Start is called before the first frame update
    void Start()
    {
    }

    private void Awake()
    {
        // The first instance becomes GM and survives scene loads; any later copy destroys its own
        // GameObject, so only one set of bindings remains.
        if (GM == null)
        {
            DontDestroyOnLoad(gameObject);
            GM = this;
        }
        else if (GM != this)
        {
            Destroy(gameObject);
        }

        // Enum.Parse is case-sensitive here and throws on any name that is not a KeyCode member,
        // which stops Awake and leaves the later bindings at KeyCode.None.
        Forward = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("forwardKey", "W"));
        Backward = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("backwardKey", "S"));
        Left = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("leftKey", "A"));
        Right = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("rightKey", "D"));
        Run = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("runKey", "LeftShift"));
        Flashlight = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("flashKey", "T"));
        DropObject = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("dropKey", "G"));
        JournalOpen = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("journalKey", "J"));
        // Mouse1 is a KeyCode member too, so a mouse button is bound the same way as a key.
        UseObject = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("rightClick", "Mouse1"));
        Dance = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("danceKey", "X"));
        DropCash = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("CashDrop", "B"));
        PushToTalk = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("PushToTalkKey", "LeftControl"));
        RollenFunktion = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("RollenFunktionKey", "F"));
        VoiceGB = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("VoiceGB", "Q"));
        VoiceExo = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("VoiceExo", "E"));
        RollenObjektDrop = (KeyCode)System.Enum.Parse(typeof(KeyCode), DataToSave.Load("RollenObjektDrop", "H"));
    }

    
}
