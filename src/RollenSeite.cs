/*
 * Has the tracker recompute its points whenever this page is enabled.
 */
using UnityEngine;

public class RollenSeite : MonoBehaviour
{
    public GameObject Rollentracker;


    void OnEnable()
    {
        Rollentracker.transform.GetComponent<RollenTracker>().PunkteBerechnen();
    }
}
