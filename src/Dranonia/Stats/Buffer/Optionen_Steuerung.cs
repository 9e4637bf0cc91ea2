/*
 * Keeps the mouse sensitivity option: it is reloaded from storage each time the object is enabled
 * (default 100), and each value passed to MausEmpfindlichkeitAnpassen is stored and saved.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;

public class Optionen_Steuerung : MonoBehaviour
{
    public float mouseSensitivity;
    public List<GameObject> ControllerOption;
    public GameObject ControllerOption_Ersatz;
    public Text ErkannterController;

    private void OnEnable()
    {
        mouseSensitivity = float.Parse(DataToSave.Load("MausEmpfindlichkeit", "100"));
    }

    public void MausEmpfindlichkeitAnpassen(float Wert)
    {
        mouseSensitivity = Wert;
        DataToSave.Save("MausEmpfindlichkeit", mouseSensitivity.ToString());
    }
}
