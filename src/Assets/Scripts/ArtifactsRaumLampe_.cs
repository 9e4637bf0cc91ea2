/*
 * Drives a flashing room lamp and the room's normal lights. The trigger callbacks keep a list of
 * objects tagged Player that are inside this collider. When that list goes from empty to occupied,
 * Update starts Blinken, which toggles BlinkenZulassen on and off once per second. Update then
 * swaps the lamp meshes' materials and switches the lamp light objects to match. Separately, Alarm
 * switches off the normal lights and their glowing material, and it keeps Blinken cycling even
 * when no player is in the room.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ArtifactsRaumLampe : MonoBehaviour
{
    /// <summary>
    /// Set true on the frame the player list becomes non-empty; that false-to-true change is the
    /// only place in this class where Blinken is started.
    /// </summary>
    public bool SpielerIstImRaum = false;
    /// <summary>
    /// Current flash phase, written by Blinken and read by Update: true means lit.
    /// </summary>
    public bool BlinkenZulassen = false;

    public bool Alarm = false;

    /// <summary>
    /// Players currently inside the trigger; OnTriggerEnter never adds the same object twice.
    /// </summary>
    public List<GameObject> AlleSpieler;

    /// <summary>
    /// Renderers whose sharedMaterials are swapped between LampeMat_Leuchtend and
    /// LampeMat_NichtLeuchtend; LampeLicht objects are activated only during the lit phase.
    /// </summary>
    public List<GameObject> LampenLODs;
    public List<GameObject> LampeLicht;
    public Material[] LampeMat_Leuchtend;
    public Material[] LampeMat_NichtLeuchtend;

    /// <summary>
    /// Each entry needs a Light component. Entries named LampeLichtSpotWandLampeBunker also switch
    /// the material of the MeshRenderer three transforms above them.
    /// </summary>
    public List<GameObject> LampenNormalLichtLODs;
    public List<GameObject> LampeNormalLichtLicht;
    public Material[] LampeNormalLicht_Leuchtend;
    public Material[] LampeNormalLicht_NichtLeuchtend;

    /// <summary>
    /// One cycle lasts two seconds, one lit and one dark, and then starts a fresh copy of itself
    /// that checks the condition again. So after the last player leaves with Alarm false, flashing
    /// stops within about two seconds.
    /// </summary>
    public IEnumerator Blinken()
    {
        Debug.Log("Bunker Blinklicht Coroutine gestartet");
        if (SpielerIstImRaum == true || Alarm == true)
        {
            BlinkenZulassen = true;
            Debug.Log("Bunker Blinklicht Licht an");
            yield return new WaitForSeconds(1.0f);
            BlinkenZulassen = false;
            yield return new WaitForSeconds(1.0f);
            Debug.Log("Bunker Blinklicht Licht aus");
            StartCoroutine(Blinken());
        }
        else
        {
            Debug.Log("Bunker Blinklicht Coroutine gestoppt");
            BlinkenZulassen = false;
            yield return null;
        }
    }

    private void Update()
    {
        if (Alarm == true)
        {
            //Licht aus
            if (LampenNormalLichtLODs[0].transform.GetComponent<Light>().enabled == true)
            {
                foreach (GameObject o in LampenNormalLichtLODs)
                {
                    o.transform.GetComponent<Light>().enabled = false;

                    if (o.name == "LampeLichtSpotWandLampeBunker")
                    {
                        if (o.transform.parent.transform.parent.transform.parent.GetComponent<MeshRenderer>().materials != LampeNormalLicht_NichtLeuchtend)
                        {
                            o.transform.parent.transform.parent.transform.parent.GetComponent<MeshRenderer>().materials = LampeNormalLicht_NichtLeuchtend;
                        }
                    }

                }
            }
        }
        else
        {
            //Licht an
            if (LampenNormalLichtLODs[0].transform.GetComponent<Light>().enabled == false)
            {
                foreach (GameObject o in LampenNormalLichtLODs)
                {
                    o.transform.GetComponent<Light>().enabled = true;

                    if (o.name == "LampeLichtSpotWandLampeBunker")
                    {
                        if (o.transform.parent.transform.parent.transform.parent.GetComponent<MeshRenderer>().materials != LampeNormalLicht_Leuchtend)
                        {
                            o.transform.parent.transform.parent.transform.parent.GetComponent<MeshRenderer>().materials = LampeNormalLicht_Leuchtend;
                        }
                    }
                }
            }
        }
        // Blinken is started only on the change from empty to occupied, so it is not restarted on
        // every frame while players stay inside.
        if (AlleSpieler.Count > 0)
        {
            if (SpielerIstImRaum == false)
            {
                SpielerIstImRaum = true;
                StartCoroutine(Blinken());
            }
        }
        else
        {
            if (SpielerIstImRaum == true)
            {
                // Clearing the flag ends the Blinken chain at its next check unless Alarm is set,
                // and lets a later entry start it again.
                SpielerIstImRaum = false;
            }
        }

        if (BlinkenZulassen == true)
        {
            // SequenceEqual compares element by element, so the materials and light objects are
            // changed only when the phase flips, twice per two-second cycle.
            if (!LampenLODs[0].transform.GetComponent<MeshRenderer>().sharedMaterials.SequenceEqual(LampeMat_Leuchtend))
            {
                foreach (GameObject o in LampenLODs)
                {
                    o.transform.GetComponent<MeshRenderer>().sharedMaterials = LampeMat_Leuchtend;
                }

                foreach (GameObject o in LampeLicht)
                {
                    o.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            if (!LampenLODs[0].transform.GetComponent<MeshRenderer>().sharedMaterials.SequenceEqual(LampeMat_NichtLeuchtend))
            {
                foreach (GameObject o in LampenLODs)
                {
                    o.transform.GetComponent<MeshRenderer>().sharedMaterials = LampeMat_NichtLeuchtend;
                }

                foreach (GameObject o in LampeLicht)
                {
                    o.gameObject.SetActive(false);
                }
            }

        }
    }




    /// <summary>
    /// Needs a trigger collider on this object; only objects tagged Player are recorded.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.gameObject.tag == "Player")
        {
            if (AlleSpieler.Contains(other.gameObject) == false)
            {
                AlleSpieler.Add(other.gameObject);
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.transform.gameObject.tag == "Player")
        {
            if (AlleSpieler.Contains(other.gameObject) == true)
            {
                AlleSpieler.Remove(other.gameObject);
            }
        }
    }
}
