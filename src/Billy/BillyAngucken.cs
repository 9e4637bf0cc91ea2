/*
 * Each frame moves BillyAugenZiel to the watched player's active camera if that player's Spieler
 * has one, otherwise to the player's own position. When no player is set, it moves to
 * Standard_Target_LookAt.
 */
using UnityEngine;

public class BillyAngucken : MonoBehaviour
{
    public GameObject BillyAugenZiel;
    public GameObject AngeguckterSpieler;
    public GameObject Standard_Target_LookAt;
    void Update()
    {
        if (AngeguckterSpieler != null)
        {
            if (AngeguckterSpieler.transform.GetComponent<Spieler>().AktiveKamera != null)
            {
                BillyAugenZiel.transform.position = AngeguckterSpieler.transform.GetComponent<Spieler>().AktiveKamera.transform.position;
            }
            else
            {
                BillyAugenZiel.transform.position = AngeguckterSpieler.transform.position;
            }
        }
        else
        {
            BillyAugenZiel.transform.position = Standard_Target_LookAt.transform.position;
        } 
    }
}
