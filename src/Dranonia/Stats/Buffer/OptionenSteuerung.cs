using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;

public class OptionenSteuerung : MonoBehaviour
{
    public List<GameObject> ControllerOption;
    public GameObject ControllerOption_Ersatz;
    public Text ErkannterController;

    private void OnEnable()
    {
    }
}
