/*
 * Colours a fixed set of child icons on this object according to a saved number for the page it
 * sits under, and passes the same name and number on to a VerhaltenStufeOverlay. On each enable it
 * takes the name of the object three levels up and fills three lists from fixed child indices. It
 * then matches that name against a chain of string checks to load the number. Finally it writes
 * the name and the number into the overlay before tinting. The overlay reads both in its next
 * Update and reacts only when the name differs from the last one it handled.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class VerhaltenStufeLernen : MonoBehaviour
{
    /// <summary>
    /// Name of the great-grandparent object, refreshed on every enable; it is compared against
    /// fixed strings to choose the save key.
    /// </summary>
    public string KreaturAusSeite;
    public GameObject VerhaltenOverlay_obj;

    /// <summary>
    /// Number loaded for the matched name; at 10, 20 and 30 one, two and then all three lists
    /// switch from black to white.
    /// </summary>
    public int Stufe;

    /// <summary>
    /// Filled in OnEnable from children 1, 2, 7 and 10; Stufe_2 takes 3, 5 and 9, and Stufe_3 takes
    /// 4, 6 and 8. This object therefore needs at least eleven children, each with a RawImage on
    /// its own first child.
    /// </summary>
    public List<GameObject> Stufe_1;
    public List<GameObject> Stufe_2;
    public List<GameObject> Stufe_3;

    void OnEnable()
    {
        // Walks three parents up; if the hierarchy is shallower than that, transform.parent
        // becomes null and this line throws before anything else runs.
        KreaturAusSeite = transform.parent.transform.parent.transform.parent.gameObject.name;

        // The count checks keep repeated enables from appending the same children again; a list
        // that already holds a different number of entries gets more added rather than being
        // rebuilt.
        if (Stufe_1.Count != 4)
        {
            Stufe_1.Add(transform.GetChild(1).gameObject);
            Stufe_1.Add(transform.GetChild(2).gameObject);
            Stufe_1.Add(transform.GetChild(7).gameObject);
            Stufe_1.Add(transform.GetChild(10).gameObject);
        }

        if (Stufe_2.Count != 3)
        {
            Stufe_2.Add(transform.GetChild(3).gameObject);
            Stufe_2.Add(transform.GetChild(5).gameObject);
            Stufe_2.Add(transform.GetChild(9).gameObject);
        }

        if (Stufe_3.Count != 3)
        {
            Stufe_3.Add(transform.GetChild(4).gameObject);
            Stufe_3.Add(transform.GetChild(6).gameObject);
            Stufe_3.Add(transform.GetChild(8).gameObject);
        }

        // Each matching branch reads the saved string under its own key with "0" as the default
        // and parses it with int.Parse, which throws on text that is not a whole number. The names
        // are all distinct, so at most one branch runs. If none matches, Stufe keeps the value it
        // had from the last enable or the Inspector, and the overlay's name is left unchanged.
        if (KreaturAusSeite == "Der Geist")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Geist", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Geist";
        }

        if (KreaturAusSeite == "Der Dschinn")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Dschinn", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Dschinn";
        }

        if (KreaturAusSeite == "Die Nonne")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Nonne", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Die Nonne";
        }

        if (KreaturAusSeite == "Der Dämon")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Demon", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Dämon";
        }

        if (KreaturAusSeite == "Der Nachtmahr")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Nachtmahr", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Nachtmahr";
        }

        if (KreaturAusSeite == "Der Poltergeist")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Poltergeist";
        }

        if (KreaturAusSeite == "Wiedergänger")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Wiedergänger";
        }

        if (KreaturAusSeite == "Der Buruburu")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Buruburu";
        }

        if (KreaturAusSeite == "Der Shojo")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Shojo", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Shojo";
        }

        if (KreaturAusSeite == "Die Yuki Onna")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_YukiOnna", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Die Yuki Onna";
        }

        if (KreaturAusSeite == "Der Banshee")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Banshee", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Banshee";
        }

        if (KreaturAusSeite == "Der Domowoj")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Domowoj", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Domowoj";
        }

        if (KreaturAusSeite == "Die Baba Yaga")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_BabaYaga", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Die Baba Yaga";
        }

        if (KreaturAusSeite == "Der Drak")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Drak", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Der Drak";
        }

        if (KreaturAusSeite == "Das Phantom")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Das Phantom";
        }

        if (KreaturAusSeite == "Formwandler")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Formwandler", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Formwandler";
        }

        if (KreaturAusSeite == "Arachne")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Arachne", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Arachne";
        }

        if (KreaturAusSeite == "Ghul")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Ghul", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Ghul";
        }

        // This name skips the save lookup and forces 0, so all icons end up black; the overlay
        // also treats this name specially and hides everything.
        if (KreaturAusSeite == "SeasonalCreature")
        {
            Stufe = 0;
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "SeasonalCreature";
        }

        if (KreaturAusSeite == "Sirene")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Sirene", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Sirene";
        }

        if (KreaturAusSeite == "Gargoyle")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Gargoyle", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Gargoyle";
        }

        if (KreaturAusSeite == "Wendigo")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Wendigo";
        }

        if (KreaturAusSeite == "Werwolf")
        {
            Stufe = int.Parse(DataToSave.Load("Experte_Werwolf", "0"));
            VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Kreatur_Aus_Seite = "Werwolf";
        }


        // The overlay copies this number but only redraws when its Kreatur_Aus_Seite changes, so
        // enabling twice under the same name with a changed saved number does not refresh the
        // overlay.
        VerhaltenOverlay_obj.transform.GetComponent<VerhaltenStufeOverlay>().Stufe = Stufe;

        // Zero and negative values fall to the else branch and end the same as 1 to 9: everything
        // black. Color(r, g, b) sets alpha to 1, so both the black and the white here are fully
        // opaque.
        if (Stufe > 0)
        {
            if (Stufe < 10)
            {
                foreach (GameObject I in Stufe_1)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
                }
                foreach (GameObject I in Stufe_2)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
                }
                foreach (GameObject I in Stufe_3)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
                }
            }

            // Example: Stufe 15 tints Stufe_1 white and leaves the other two lists black; Stufe 25
            // adds Stufe_2, and from 30 on all three are white.
            if ((Stufe >= 10) && (Stufe < 20))
            {
                foreach (GameObject I in Stufe_1)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(1.0f, 1.0f, 1.0f);
                }
                foreach (GameObject I in Stufe_2)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
                }
                foreach (GameObject I in Stufe_3)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
                }
            }
            if ((Stufe >= 20) && (Stufe < 30))
            {
                foreach (GameObject I in Stufe_1)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(1.0f, 1.0f, 1.0f);
                }
                foreach (GameObject I in Stufe_2)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(1.0f, 1.0f, 1.0f);
                }
                foreach (GameObject I in Stufe_3)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
                }
            }
            // There is no upper bound, so any value of 30 or more gives the all-white state.
            if (Stufe >= 30)
            {
                foreach (GameObject I in Stufe_1)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(1.0f, 1.0f, 1.0f);
                }
                foreach (GameObject I in Stufe_2)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(1.0f, 1.0f, 1.0f);
                }
                foreach (GameObject I in Stufe_3)
                {
                    I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(1.0f, 1.0f, 1.0f);
                }
            }
        }
        else
        {
            foreach (GameObject I in Stufe_1)
            {
                I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
            }
            foreach (GameObject I in Stufe_2)
            {
                I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
            }
            foreach (GameObject I in Stufe_3)
            {
                I.transform.GetChild(0).transform.GetComponent<RawImage>().color = new Color(0.0f, 0.0f, 0.0f);
            }
        }



    }
}
