/*
 * Shows or hides a tip made of this object's first two children, based on values read through
 * DataToSave. JoinMenuTipp picks one of two tips. The join-menu tip shows until it is dismissed.
 * The mission-start tip shows only when it has not been dismissed and Tutorial_Abgeschlossen is no
 * longer "0". OnEnable decides this each time the object is enabled. TippAusblenden saves "1"
 * under the tip's key and hides both children, so later enables keep them hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LevelauswahlTippSkript : MonoBehaviour
{
    /// <summary>
    /// True selects the JoinMenuTippNichtMehrAnzeigen key; false selects
    /// MissionStartTippNichtMehrAnzeigen plus the tutorial check.
    /// </summary>
    public bool JoinMenuTipp;
    void OnEnable()
    {
        if(JoinMenuTipp == true){
            if(DataToSave.Load("JoinMenuTippNichtMehrAnzeigen", "0") == "0" ){//Tipp wurde noch nicht abgelesen
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(true);
            }else{
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }else{
            if(DataToSave.Load("MissionStartTippNichtMehrAnzeigen", "0") == "0" ){//Tipp wurde noch nicht abgelesen
                if(DataToSave.Load("Tutorial_Abgeschlossen", "0") == "0" ){//Tipp wurde noch nicht abgelesen, Tutorial ist aber noch nicht abgeschlossen. Tipp nicht anzeigen
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(false);
                }else{
                    transform.GetChild(0).gameObject.SetActive(true);
                    transform.GetChild(1).gameObject.SetActive(true);
                }
            }else{
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Called to dismiss the tip; it writes "1" under the key that OnEnable compares against "0".
    /// </summary>
    public void TippAusblenden()
    {
        if (JoinMenuTipp == true){
            DataToSave.Save("JoinMenuTippNichtMehrAnzeigen", "1");
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
        }else{
            DataToSave.Save("MissionStartTippNichtMehrAnzeigen", "1");
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
        }
    }
}
