/*
 * Shows or hides a fixed set of child objects according to the Stufe and Kreatur_Aus_Seite values
 * that VerhaltenStufeLernen writes into it. It uses the same child indices and the same 10/20/30
 * thresholds, but switches objects on and off instead of tinting them. OnEnable fills the three
 * lists once. Update compares the current name with a buffered copy and redraws only on the frame
 * the name changes, so a new Stufe on its own does not take effect.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;


public class VerhaltenStufeOverlay : MonoBehaviour
{
    /// <summary>
    /// Written by VerhaltenStufeLernen.OnEnable; read only inside the name-change branch of Update.
    /// </summary>
    public int Stufe;

    public string Kreatur_Aus_Seite;
    /// <summary>
    /// Last name that Update acted on; copying the new name here makes every later frame see no
    /// change until the name is set to something else.
    /// </summary>
    public string Kreatur_Aus_Seite_Buffer;

    public List<GameObject> Stufe_1;
    public List<GameObject> Stufe_2;
    public List<GameObject> Stufe_3;

    void OnEnable()
    {

        // Same guarded fill as in VerhaltenStufeLernen: children 1, 2, 7 and 10, then 3, 5 and 9,
        // then 4, 6 and 8 of this object, so it also needs at least eleven children.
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

    }

    private void Update()
    {
        // Any name other than SeasonalCreature follows the thresholds; that name hides all three
        // lists regardless of Stufe.
        if (Kreatur_Aus_Seite != "SeasonalCreature")
        {
            if (Kreatur_Aus_Seite != Kreatur_Aus_Seite_Buffer)
            {
                Kreatur_Aus_Seite_Buffer = Kreatur_Aus_Seite;

                // Example: Stufe 22 activates Stufe_1 and Stufe_2 and deactivates Stufe_3; Stufe
                // 0, a negative value or 1 to 9 deactivates all of them.
                if (Stufe > 0)
                {
                    if (Stufe < 10)
                    {
                        foreach (GameObject I in Stufe_1)
                        {
                            I.gameObject.SetActive(false);
                        }
                        foreach (GameObject I in Stufe_2)
                        {
                            I.gameObject.SetActive(false);
                        }
                        foreach (GameObject I in Stufe_3)
                        {
                            I.gameObject.SetActive(false);
                        }
                    }

                    if ((Stufe >= 10) && (Stufe < 20))
                    {
                        foreach (GameObject I in Stufe_1)
                        {
                            I.gameObject.SetActive(true);
                        }
                        foreach (GameObject I in Stufe_2)
                        {
                            I.gameObject.SetActive(false);
                        }
                        foreach (GameObject I in Stufe_3)
                        {
                            I.gameObject.SetActive(false);
                        }
                    }
                    if ((Stufe >= 20) && (Stufe < 30))
                    {
                        foreach (GameObject I in Stufe_1)
                        {
                            I.gameObject.SetActive(true);
                        }
                        foreach (GameObject I in Stufe_2)
                        {
                            I.gameObject.SetActive(true);
                        }
                        foreach (GameObject I in Stufe_3)
                        {
                            I.gameObject.SetActive(false);
                        }
                    }
                    if (Stufe >= 30)
                    {
                        foreach (GameObject I in Stufe_1)
                        {
                            I.gameObject.SetActive(true);
                        }
                        foreach (GameObject I in Stufe_2)
                        {
                            I.gameObject.SetActive(true);
                        }
                        foreach (GameObject I in Stufe_3)
                        {
                            I.gameObject.SetActive(true);
                        }
                    }
                }
                else
                {
                    foreach (GameObject I in Stufe_1)
                    {
                        I.gameObject.SetActive(false);
                    }
                    foreach (GameObject I in Stufe_2)
                    {
                        I.gameObject.SetActive(false);
                    }
                    foreach (GameObject I in Stufe_3)
                    {
                        I.gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // Still gated on a name change, so switching to SeasonalCreature hides everything once
            // and later frames leave the objects alone.
            if (Kreatur_Aus_Seite != Kreatur_Aus_Seite_Buffer)
            {
                Kreatur_Aus_Seite_Buffer = Kreatur_Aus_Seite;
                foreach (GameObject I in Stufe_1)
                {
                    I.gameObject.SetActive(false);
                }
                foreach (GameObject I in Stufe_2)
                {
                    I.gameObject.SetActive(false);
                }
                foreach (GameObject I in Stufe_3)
                {
                    I.gameObject.SetActive(false);
                }
            }
        }
    }
}
