/*
 * Keeps a UI toggle and the saved OneClickDoors value, stored as "0" or "1", in step. Awake shows
 * the saved value on the toggle and then sets Geladen. ChangeOneClick flips the stored value only
 * after that; any stored value other than "0" or "1" is left alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneClickDoorsOptions : MonoBehaviour
{
    public bool Geladen;

    public Toggle toggle;
    private void Awake()
    {
        if (DataToSave.Load("OneClickDoors", "0") == "0")
        {
            Debug.Log("EasyOpenDoor: Geladen: False");
            toggle.isOn = false;
        }
        else if (DataToSave.Load("OneClickDoors", "0") == "1")
        {
            Debug.Log("EasyOpenDoor: Geladen: True");
            toggle.isOn = true;
        }
        // Set only after isOn is assigned, so a ChangeOneClick call made while Awake sets the
        // toggle leaves the stored value unchanged.
        Geladen = true;
    }
    public void ChangeOneClick()
    {
        if (Geladen == true)
        {
            if(DataToSave.Load("OneClickDoors", "0") == "0")
            {
                DataToSave.Save("OneClickDoors", "1");
            }
            else if(DataToSave.Load("OneClickDoors", "0") == "1")
            {
                DataToSave.Save("OneClickDoors", "0");
            }
        }
        else
        {
            Debug.Log("EasyOpenDoor: ChangeOneClick aber noch nicht geladen...");
        }

    }
}
