/*
 * Links a UI toggle to the saved "UseController" setting and to the Controller flag of the
 * ControllerMouseCursor component. Start loads the saved value into the toggle. After that, each
 * call to UseToggleController saves the toggle state and forwards it to the cursor, finding the
 * cursor object lazily if it is still unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerOptionen : MonoBehaviour
{
    public GameObject ControllerCursor;
    public bool ControllerGeladen = false;
    public Toggle toggle;
    private void OnEnable()
    {
        if (ControllerCursor == null)
        {
            ControllerCursor = FindeControlerObj();
        }
    }

    /// <summary>
    /// Finds the object named ControllerMouseCursorParent and returns its first child, or null when
    /// no active object has that name.
    /// </summary>
    public static GameObject FindeControlerObj()
    {
        if (GameObject.Find("ControllerMouseCursorParent"))
        {
            return GameObject.Find("ControllerMouseCursorParent").transform.GetChild(0).gameObject;
        }
        else
        {
            return null;
        }
    }

    private void Start()
    {
        
        // The first call runs while ControllerGeladen is still false, so it loads instead of
        // saving. Setting the flag first would overwrite the stored choice with the toggle's
        // default state.
        UseToggleController();
        ControllerGeladen = true;
    }

    public void ChangeController()
    {
        if (ControllerCursor == null)
        {
            ControllerCursor = FindeControlerObj();
        }
        if (toggle.isOn)
        {          
            ControllerCursor.transform.GetComponent<ControllerMouseCursor>().Controller = true;
        }
        if (!toggle.isOn)
        {
            ControllerCursor.transform.GetComponent<ControllerMouseCursor>().Controller = false;
        }
    }

    public void UseToggleController()
    {
        if (ControllerGeladen)
        {
            if (toggle.isOn)
            {
                DataToSave.Save("UseController", "1");
            }
            if (!toggle.isOn)
            {
                DataToSave.Save("UseController", "0");
            }
            ChangeController();
        }
        else
        {
            // A saved value other than "1" or "0" leaves the toggle unchanged.
            if (DataToSave.Load("UseController", "0") == "1")
            {
                toggle.isOn = true;
            }
            else if (DataToSave.Load("UseController", "0") == "0")
            {
                toggle.isOn = false;
            }
        }
    }
}
