/*
 * Shows or hides three child overlays on a journal page according to how far the player has
 * progressed with the creature that page belongs to. Each time the object is enabled, OnEnable
 * reads the creature name from the page object four levels up. It then loads that creature's saved
 * level as an integer and hides the overlays one by one as the level passes 10, 20 and 30. The
 * child references are filled in from child order when they are not assigned in the inspector.
 */
using UnityEngine;

public class Journal_Experte_Gesperrt_Overlay : MonoBehaviour
{
    /// <summary>
    /// Refreshed from the fourth ancestor's name on every enable, so an overlay that is moved under
    /// another page follows that page.
    /// </summary>
    public string KreaturAusSeite;
    /// <summary>
    /// Saved level of the matched creature. The 10/20/30 thresholds below pick which overlays stay
    /// visible. If no creature name matches, it keeps its value from the last enable or from the
    /// inspector.
    /// </summary>
    public int Stufe;
    /// <summary>
    /// Experte_10, Experte_20 and Experte_30 are hidden once Stufe reaches 10, 20 and 30
    /// respectively.
    /// </summary>
    public GameObject Experte_10;
    public GameObject Experte_20;
    public GameObject Experte_30;

    void OnEnable()
    {
        // The fallback relies on the children being in order: index 0, 1 and 2 map to the 10, 20
        // and 30 overlays.
        if (Experte_10 == null)
        {
            Experte_10 = this.gameObject.transform.GetChild(0).gameObject;
        }
        if (Experte_20 == null)
        {
            Experte_20 = this.gameObject.transform.GetChild(1).gameObject;
        }
        if (Experte_30 == null)
        {
            Experte_30 = this.gameObject.transform.GetChild(2).gameObject;
        }
        // Needs at least four ancestors above this object. A shallower hierarchy makes the parent
        // chain throw NullReferenceException.
        if (KreaturAusSeite != this.transform.parent.transform.parent.transform.parent.transform.parent.gameObject.name)
        {
            KreaturAusSeite = this.transform.parent.transform.parent.transform.parent.transform.parent.gameObject.name;
        }
        // Matching is exact and case-sensitive, and the names are distinct, so at most one branch
        // assigns Stufe. A missing save entry yields "0". Stored text that is not an integer makes
        // int.Parse throw FormatException.
        if (KreaturAusSeite == "Der Geist")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Geist", "0"));
        }
        if (KreaturAusSeite == "Der Dschinn")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Dschinn", "0"));
        }
        if (KreaturAusSeite == "Die Nonne")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Nonne", "0"));
        }
        if (KreaturAusSeite == "Der Dämon")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Demon", "0"));
        }
        if (KreaturAusSeite == "Der Nachtmahr")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Nachtmahr", "0"));
        }
        if (KreaturAusSeite == "Der Poltergeist")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
        }
        // Several names carry no article ("Wiedergänger", "Formwandler", "Arachne" …). The page
        // object must be named exactly so for its branch to fire.
        if (KreaturAusSeite == "Wiedergänger")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
        }
        if (KreaturAusSeite == "Der Buruburu")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
        }
        if (KreaturAusSeite == "Der Shojo")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Shojo", "0"));
        }
        if (KreaturAusSeite == "Die Yuki Onna")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_YukiOnna", "0"));
        }
        if (KreaturAusSeite == "Der Banshee")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Banshee", "0"));
        }
        if (KreaturAusSeite == "Der Domowoj")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Domowoj", "0"));
        }
        if (KreaturAusSeite == "Die Baba Yaga")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_BabaYaga", "0"));
        }
        if (KreaturAusSeite == "Der Drak")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Drak", "0"));
        }
        if (KreaturAusSeite == "Das Phantom")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
        }
        if (KreaturAusSeite == "Formwandler")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Formwandler", "0"));
        }
        if (KreaturAusSeite == "Arachne")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Arachne", "0"));
        }
        if (KreaturAusSeite == "Ghul")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Ghul", "0"));
        }
        if (KreaturAusSeite == "Sirene")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Sirene", "0"));
        }
        if (KreaturAusSeite == "Gargoyle")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Gargoyle", "0"));
        }
        if (KreaturAusSeite == "Wendigo")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
        }
        if (KreaturAusSeite == "Werwolf")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Werwolf", "0"));
        }

        // Levels 1–9 give the same result as 0: all three overlays stay visible.
        if (Stufe > 0)
        {
            if (Stufe < 10)
            {
                if (Experte_10.activeSelf == false)
                {
                    Experte_10.SetActive(true);
                }
                if (Experte_20.activeSelf == false)
                {
                    Experte_20.SetActive(true);
                }
                if (Experte_30.activeSelf == false)
                {
                    Experte_30.SetActive(true);
                }
            }
            // Example: Stufe 15 hides Experte_10 and keeps Experte_20 and Experte_30 shown.
            if (Stufe >= 10 && Stufe < 20)
            {
                if (Experte_10.activeSelf == true)
                {
                    Experte_10.SetActive(false);
                }
                if (Experte_20.activeSelf == false)
                {
                    Experte_20.SetActive(true);
                }
                if (Experte_30.activeSelf == false)
                {
                    Experte_30.SetActive(true);
                }
            }
            // Example: Stufe 25 leaves only Experte_30 visible.
            if (Stufe >= 20 && Stufe < 30)
            {
                if (Experte_10.activeSelf == true)
                {
                    Experte_10.SetActive(false);
                }
                if (Experte_20.activeSelf == true)
                {
                    Experte_20.SetActive(false);
                }
                if (Experte_30.activeSelf == false)
                {
                    Experte_30.SetActive(true);
                }
            }
            // There is no upper bound, so any level of 30 or more hides all three.
            if (Stufe >= 30)
            {
                if (Experte_10.activeSelf == true)
                {
                    Experte_10.SetActive(false);
                }
                if (Experte_20.activeSelf == true)
                {
                    Experte_20.SetActive(false);
                }
                if (Experte_30.activeSelf == true)
                {
                    Experte_30.SetActive(false);
                }
            }
        }
        else
        {
            // Zero or a negative saved level shows every overlay.
            if (Experte_10.activeSelf == false)
            {
                Experte_10.SetActive(true);
            }
            if (Experte_20.activeSelf == false)
            {
                Experte_20.SetActive(true);
            }
            if (Experte_30.activeSelf == false)
            {
                Experte_30.SetActive(true);
            }
        }
    }
}
