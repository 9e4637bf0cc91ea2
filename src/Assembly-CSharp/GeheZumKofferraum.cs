/*
 * Completes tutorial steps when the player walks into a trigger zone. The object's own name picks
 * the step: "GeheZumKofferraum" 1, "GeheZurFahrertür" 15, "BetreteDasHaus" 19,
 * "BetreteDenFriedhof" 20. A step completes only when an object named "Tutorial" exists, its
 * Tutorial_An is set and its current task matches that number. If no such object is found, the
 * trigger destroys itself on the first contact with any collider.
 */
using System;
using UnityEngine;

public class GeheZumKofferraum : MonoBehaviour
{
    public GameObject Tutorial;

    void  OnTriggerEnter(Collider other)
    {
        if (GameObject.Find("Tutorial"))
        {
            Tutorial = GameObject.Find("Tutorial");
        
            // Only acts while tasks remain: with 20 entries and AktuelleAufgabe at 21, nothing
            // happens.
            if (Tutorial.transform.GetComponent<Tutorial>().AktuelleAufgabe <= Tutorial.transform.GetComponent<Tutorial>().AufgabenDic.Count)
            {
                // Renaming the object in the scene leaves it matching no branch, so it completes
                // nothing.
                if (gameObject.name == "GeheZumKofferraum")
                {
                    if (other.gameObject.tag == "Player")
                    {
                        if (Tutorial.transform.GetComponent<Tutorial>().Tutorial_An)
                        {
                            // The player entering during step 1 completes step 1; during step 2
                            // the zone does nothing.
                            if (Tutorial.transform.GetComponent<Tutorial>().AktuelleAufgabe == 1)
                            {
                                Tutorial.transform.GetComponent<Tutorial>().AufgabeErledigt(1);
                            }
                        }
                    }
                }

                if (gameObject.name == "GeheZurFahrertür")
                {
                    if (other.gameObject.tag == "Player")
                    {
                        if (Tutorial.transform.GetComponent<Tutorial>().Tutorial_An)
                        {
                            if (Tutorial.transform.GetComponent<Tutorial>().AktuelleAufgabe == 15)
                            {
                                Tutorial.transform.GetComponent<Tutorial>().AufgabeErledigt(15);
                            }
                        }
                    }
                }

                if (gameObject.name == "BetreteDasHaus")
                {
                    if (other.gameObject.tag == "Player")
                    {
                        if (Tutorial.transform.GetComponent<Tutorial>().Tutorial_An)
                        {
                            if (Tutorial.transform.GetComponent<Tutorial>().AktuelleAufgabe == 19)
                            {
                                Tutorial.transform.GetComponent<Tutorial>().AufgabeErledigt(19);
                            }
                        }
                    }
                }

                if (gameObject.name == "BetreteDenFriedhof")
                {
                    if (other.gameObject.tag == "Player")
                    {
                        if (Tutorial.transform.GetComponent<Tutorial>().Tutorial_An)
                        {
                            if (Tutorial.transform.GetComponent<Tutorial>().AktuelleAufgabe == 20)
                            {
                                Tutorial.transform.GetComponent<Tutorial>().AufgabeErledigt(20);
                            }
                        }
                    }
                }
            }
        } else
        {
            // Reached for any collider, not only the player, whenever the tutorial object is
            // absent.
            Destroy(gameObject);
        }
    }
}
