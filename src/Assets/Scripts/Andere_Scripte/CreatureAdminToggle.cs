/*
 * Mirrors the DebugOptions flag of ZeitungLevelAuswahl in a UI toggle: OnEnable copies the flag
 * into the toggle, and DebugChange writes the toggle state back.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreatureAdminToggle : MonoBehaviour
{
    public Toggle toggle;
    public GameObject ZeitungLevelAuswahlObj;
    private void OnEnable()
    {
        toggle.isOn = ZeitungLevelAuswahlObj.transform.GetComponent<ZeitungLevelAuswahl>().DebugOptions;
    }
    public void DebugChange()
    {
        ZeitungLevelAuswahlObj.transform.GetComponent<ZeitungLevelAuswahl>().DebugOptions = toggle.isOn;
    }
}
