/*
 * Shows a sock for each of six rooms once that room has a name, and puts the name on the sock's
 * label. OnEnable hides all six socks. After that, Update polls every frame. For each room it
 * compares the room's TextMeshPro text with the matching sock label and copies it over when the
 * room text is non-empty and different. Fields are paired by number: Raum1_Obj feeds SockenName_1
 * and Socke_1, and so on up to 6.
 */
using UnityEngine;
using TMPro;

public class WeihnachtenSpielerSocken : MonoBehaviour
{
    /// <summary>
    /// Sources of the names; each must carry a TextMeshPro component, which Update reads every
    /// frame.
    /// </summary>
    public GameObject Raum1_Obj;
    public GameObject Raum2_Obj;
    public GameObject Raum3_Obj;
    public GameObject Raum4_Obj;
    public GameObject Raum5_Obj;
    public GameObject Raum6_Obj;

    /// <summary>
    /// Sock objects switched on once their room gets a name; in this class only OnEnable switches
    /// them off.
    /// </summary>
    public GameObject Socke_1;
    public GameObject Socke_2;
    public GameObject Socke_3;
    public GameObject Socke_4;
    public GameObject Socke_5;
    public GameObject Socke_6;
    /// <summary>
    /// Labels whose TextMeshPro text mirrors the room name. Comparing against them makes the copy,
    /// and the activation, happen only when the name changes.
    /// </summary>
    public GameObject SockenName_1;
    public GameObject SockenName_2;
    public GameObject SockenName_3;
    public GameObject SockenName_4;
    public GameObject SockenName_5;
    public GameObject SockenName_6;

    /// <summary>
    /// Runs every time the component is enabled. Labels keep their old text, so a sock whose label
    /// already matches its room stays hidden until that room's text changes.
    /// </summary>
    void OnEnable()
    {
        Socke_1.SetActive(false);
        Socke_2.SetActive(false);
        Socke_3.SetActive(false);
        Socke_4.SetActive(false);
        Socke_5.SetActive(false);
        Socke_6.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // An empty room text never clears a label or hides a sock: if room 1 goes from a name back
        // to empty, label and sock keep the last name. A different non-empty name overwrites the
        // label and activates the sock again.
        if (Raum1_Obj.transform.GetComponent<TextMeshPro>().text != "" 
            && SockenName_1.transform.GetComponent<TextMeshPro>().text != Raum1_Obj.transform.GetComponent<TextMeshPro>().text)
        {
            SockenName_1.transform.GetComponent<TextMeshPro>().text = Raum1_Obj.transform.GetComponent<TextMeshPro>().text;
            Socke_1.SetActive(true);
        }
        if (Raum2_Obj.transform.GetComponent<TextMeshPro>().text != ""
            && SockenName_2.transform.GetComponent<TextMeshPro>().text != Raum2_Obj.transform.GetComponent<TextMeshPro>().text)
        {
            SockenName_2.transform.GetComponent<TextMeshPro>().text = Raum2_Obj.transform.GetComponent<TextMeshPro>().text;
            Socke_2.SetActive(true);
        }
        if (Raum3_Obj.transform.GetComponent<TextMeshPro>().text != ""
            && SockenName_3.transform.GetComponent<TextMeshPro>().text != Raum3_Obj.transform.GetComponent<TextMeshPro>().text)
        {
            SockenName_3.transform.GetComponent<TextMeshPro>().text = Raum3_Obj.transform.GetComponent<TextMeshPro>().text;
            Socke_3.SetActive(true);
        }
        if (Raum4_Obj.transform.GetComponent<TextMeshPro>().text != ""
           && SockenName_4.transform.GetComponent<TextMeshPro>().text != Raum4_Obj.transform.GetComponent<TextMeshPro>().text)
        {
            SockenName_4.transform.GetComponent<TextMeshPro>().text = Raum4_Obj.transform.GetComponent<TextMeshPro>().text;
            Socke_4.SetActive(true);
        }
        if (Raum5_Obj.transform.GetComponent<TextMeshPro>().text != ""
           && SockenName_5.transform.GetComponent<TextMeshPro>().text != Raum5_Obj.transform.GetComponent<TextMeshPro>().text)
        {
            SockenName_5.transform.GetComponent<TextMeshPro>().text = Raum5_Obj.transform.GetComponent<TextMeshPro>().text;
            Socke_5.SetActive(true);
        }
        if (Raum6_Obj.transform.GetComponent<TextMeshPro>().text != ""
          && SockenName_6.transform.GetComponent<TextMeshPro>().text != Raum6_Obj.transform.GetComponent<TextMeshPro>().text)
        {
            SockenName_6.transform.GetComponent<TextMeshPro>().text = Raum6_Obj.transform.GetComponent<TextMeshPro>().text;
            Socke_6.SetActive(true);
        }
    }
}
