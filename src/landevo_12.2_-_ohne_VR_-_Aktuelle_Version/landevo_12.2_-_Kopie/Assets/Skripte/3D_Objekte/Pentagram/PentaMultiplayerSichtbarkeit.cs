/*
 * Keeps a pentagram object on layer 3 or 6 depending on two flags: whether the object tagged Geist
 * has SiehtKreide set, and whether the parent Pentagram has TeppichDrauf set. With Teppich true it
 * instead forces every entry of AllePentas onto layer 6. Start and Update run the same decision,
 * so the layer follows those flags frame by frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class PentaMultiplayerSichtbarkeit : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject PentaParent;
    /// <summary>
    /// Selects the mode: when true, the Geist and the parent are ignored and only AllePentas is set
    /// to layer 6.
    /// </summary>
    public bool Teppich;
    public List<GameObject> AllePentas;
    void Start()
    {
        if (!Teppich)
        {
            // With no Geist-tagged object in the scene the layer is left unchanged.
            if (GameObject.FindGameObjectWithTag("Geist"))
            {
                if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().SiehtKreide)
                {
                    if (!PentaParent.transform.GetComponent<Pentagram>().TeppichDrauf)
                    {
                        // Layer 3 is chosen only when the Geist sees chalk and no carpet lies on
                        // the pentagram; every other case gives layer 6.
                        this.gameObject.layer = 3;
                    }
                    else
                    {
                        this.gameObject.layer = 6;
                    }
                }
                else
                {
                    this.gameObject.layer = 6;
                }
            }
        }
        else
        {
            foreach (GameObject P in AllePentas)
            {
                P.gameObject.layer = 6;
            }
        }
    }

    /// <summary>
    /// Repeats Start's decision every frame, including the tag search, so a change to SiehtKreide
    /// or TeppichDrauf shows on the next frame.
    /// </summary>
    private void Update()
    {
        if (!Teppich)
        {
            if (GameObject.FindGameObjectWithTag("Geist"))
            {

                if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().SiehtKreide)
                {
                    if (!PentaParent.transform.GetComponent<Pentagram>().TeppichDrauf)
                    {
                        this.gameObject.layer = 3;
                    }
                    else
                    {
                        this.gameObject.layer = 6;
                    }
                }
                else
                {
                    this.gameObject.layer = 6;
                }
            }
        }
        else
        {
            foreach (GameObject P in AllePentas)
            {
                P.gameObject.layer = 6;
            }
        }
    }


}
