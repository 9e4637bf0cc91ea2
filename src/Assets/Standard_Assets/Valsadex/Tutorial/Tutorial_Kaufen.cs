/*
 * Each instance plays one role in the tutorial shopping list, chosen by the Einzukaufen string. An
 * item entry watches a purchase count on Shop's Kaufen component, the "Nüscht" entry counts
 * finished items, and the "Tut" entry moves the tutorial on. A finished item strikes through its
 * text, hides its first child and adds one to gekauft on the Tutorial_Kaufen two levels up. At 5,
 * that container swaps the shown objects and moves Stufe from 2 to 3; the "Tut" entry then moves
 * Stufe from 3 to 4.
 */
using TMPro;
using UnityEngine;

public class Tutorial_Kaufen : MonoBehaviour
{
    public bool TutorialImGange;
    public GameObject Shop;
    public bool Eingekauft;
    public string Einzukaufen;
    public TMP_Text TM;
    public int gekauft;
    public GameObject Einzublenden;
    public GameObject Auszublenden;
    public GameObject Tut;
    /// <summary>
    /// Set once this instance has moved Stufe, so it changes Stufe at most once.
    /// </summary>
    public bool EinkaufenTutAbgeschlossen;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Without a Tut reference the whole object removes itself, so everything below runs only
        // while the tutorial exists.
        if (!Tut)
        {
            TutorialImGange = false;
            Destroy(this.gameObject);
        }
        else
        {
            TutorialImGange = true;
        }
        if (TutorialImGange)
        {
            if (Einzukaufen == "Tut")
            {
                if (!EinkaufenTutAbgeschlossen)
                {
                    if (Tut.transform.GetComponent<Tutorial>().Stufe == 3)
                    {
                        Tut.transform.GetComponent<Tutorial>().Stufe = 4;
                        EinkaufenTutAbgeschlossen = true;
                    }
                }
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    
                }
            }

            if (Einzukaufen == "Nüscht")
            {
                // Five item kinds are handled below, matching this threshold of 5.
                if (gekauft >= 5)
                {
                    if (!Einzublenden.activeSelf)
                    {
                        Einzublenden.SetActive(true);
                    }

                    if (Auszublenden.activeSelf)
                    {
                        Auszublenden.SetActive(false);
                    }

                    if (!EinkaufenTutAbgeschlossen)
                    {
                        if (Tut.transform.GetComponent<Tutorial>().Stufe == 2)
                        {
                            Tut.transform.GetComponent<Tutorial>().Stufe = 3;
                            EinkaufenTutAbgeschlossen = true;
                        }
                    }
                }
            }

            if (Einzukaufen == "Taschenlampe")
            {
                if (Shop.transform.GetComponent<Kaufen>().Anzahl_TL >= 1)
                {
                    if (!Eingekauft)
                    {
                        // Eingekauft stays true once set, even if the count later drops.
                        Eingekauft = true;
                    }
                }

            }
            if (Einzukaufen == "EMF")
            {
                if (Shop.transform.GetComponent<Kaufen>().Anzahl_EMF >= 1)
                {
                    if (!Eingekauft)
                    {
                        Eingekauft = true;
                    }
                }
            }
            if (Einzukaufen == "Thermo")
            {
                if (Shop.transform.GetComponent<Kaufen>().Anzahl_Thermo >= 1)
                {
                    if (!Eingekauft)
                    {
                        Eingekauft = true;
                    }
                }
            }
            if (Einzukaufen == "Benzin")
            {
                if (Shop.transform.GetComponent<Kaufen>().Anzahl_Benzin >= 1)
                {
                    if (!Eingekauft)
                    {
                        Eingekauft = true;
                    }
                }
            }
            if (Einzukaufen == "Feuerzeug")
            {
                if (Shop.transform.GetComponent<Kaufen>().Anzahl_FZ >= 1)
                {
                    if (!Eingekauft)
                    {
                        Eingekauft = true;
                    }
                }
            }

            if (Eingekauft)
            {
                // The font style doubles as a done marker, so the container's count rises once per
                // item, not once per frame.
                if (TM.fontStyle != FontStyles.Strikethrough)
                {
                    TM.fontStyle = FontStyles.Strikethrough;
                    base.transform.GetChild(0).gameObject.SetActive(false);
                    // The container is the Tutorial_Kaufen on the grandparent transform.
                    base.transform.parent.transform.parent.transform.GetComponent<Tutorial_Kaufen>().gekauft = base.transform.parent.transform.parent.transform.GetComponent<Tutorial_Kaufen>().gekauft + 1;
                }
            }
        }
    }



    
}
