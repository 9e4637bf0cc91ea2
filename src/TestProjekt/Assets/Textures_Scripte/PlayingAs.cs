/*
 * Shows which creature type the player is playing as. It finds the object named "Buch", converts
 * Kreatur's Geist_Typ_Int into a name through BuchNotizen, and writes that name to KreaturText.
 * Update retries the lookup while the name is still "-", and the "LeertastePlayer" input toggles
 * between two child objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayingAs : MonoBehaviour
{
    public GameObject Buch;
    public GameObject Kreatur;
    public string KreaturName;
    public GameObject KreaturText;

    // Use this for initialization
    void Start()
    {
        Buch = GameObject.Find("Buch");
        KreaturName = Buch.transform.GetComponent<BuchNotizen>().KreaturIntToString(Kreatur.transform.GetComponent<Geist>().Geist_Typ_Int);
        KreaturText.transform.GetComponent<Text>().text = KreaturName;
    }

    // Update is called once per frame
    void Update()
    {
        // "-" is treated as not yet resolved, so the lookup repeats each frame until the converter
        // returns something else.
        if (KreaturName == "-")
        {
            if (Buch == null) //Wenn der Anzeiger über Photon gespawned kam, ist das Buch aktuell noch null
            {
                Buch = GameObject.Find("Buch");
            }
            else
            {
                KreaturName = Buch.transform.GetComponent<BuchNotizen>().KreaturIntToString(Kreatur.transform.GetComponent<Geist>().Geist_Typ_Int);
                KreaturText.transform.GetComponent<Text>().text = KreaturName;
            }
        }

        if (SpielerInput_Tasten.IsPressedDown("LeertastePlayer")) //Leertaste "Anzeige"
        {
            Sichtbar();
        }
    }


    /// <summary>
    /// Children 1 and 2 are shown alternately: if child 1 is visible it is hidden and child 2 is
    /// shown, otherwise the reverse. Other children are left untouched.
    /// </summary>
    public void Sichtbar() //Ein- und Ausblenden
    {
        if (this.transform.GetChild(1).gameObject.activeSelf == true)
        {
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            this.transform.GetChild(1).gameObject.SetActive(true);
            this.transform.GetChild(2).gameObject.SetActive(false);
        }
    }
}
