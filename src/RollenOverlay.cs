/*
 * Sets the six role book backgrounds and toggles the overlay objects, using the unlock flags and
 * point count read from the RollenTracker each time the panel is enabled. With points above zero,
 * the overlays are shown and locked books get Verfuegbar. With none, the overlays are hidden and
 * locked books get Gesperrt. Unlocked books always end up Freigeschaltet because that pass runs
 * last.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RollenOverlay : MonoBehaviour
{
    public GameObject Rollentracker;
    /// <summary>
    /// True when Verfügbare_Punkte is above zero; zero or a negative count counts as no points.
    /// </summary>
    public bool genugPunkte;
    public Color Verfuegbar;
    public Color Freigeschaltet;
    public Color Gesperrt;
    /// <summary>
    /// Copies of the tracker's flags, overwritten on every UpdateSymbole call, so values set in the
    /// inspector don't last.
    /// </summary>
    public bool Freigeschaltet_Arzt;
    public bool Freigeschaltet_Medium;
    public bool Freigeschaltet_Jaeger;
    public bool Freigeschaltet_Prepper;
    public bool Freigeschaltet_Priester;
    public bool Freigeschaltet_Psychologe;

    /// <summary>
    /// Every entry is switched on or off together with genugPunkte.
    /// </summary>
    public List<GameObject> AlleOverlays;

    public GameObject BG_Buch_Arzt;
    public GameObject BG_Buch_Medium;
    public GameObject BG_Buch_Jaeger;
    public GameObject BG_Buch_Prepper;
    public GameObject BG_Buch_Priester;
    public GameObject BG_Buch_Psychologe;
    /// <summary>
    /// Refreshes whenever the panel is shown, so changes made on the tracker while it was hidden
    /// appear on the next opening.
    /// </summary>
    void OnEnable()
    {
        UpdateSymbole();
    }
    public void UpdateSymbole()
    {
        // Reading the tracker on each call lets UpdateSymbole also be called directly after a
        // change, not only from OnEnable.
        Freigeschaltet_Arzt = Rollentracker.transform.GetComponent<RollenTracker>().Freigeschaltet_Arzt;
        Freigeschaltet_Medium = Rollentracker.transform.GetComponent<RollenTracker>().Freigeschaltet_Medium;
        Freigeschaltet_Jaeger = Rollentracker.transform.GetComponent<RollenTracker>().Freigeschaltet_Jaeger;
        Freigeschaltet_Prepper = Rollentracker.transform.GetComponent<RollenTracker>().Freigeschaltet_Prepper;
        Freigeschaltet_Priester = Rollentracker.transform.GetComponent<RollenTracker>().Freigeschaltet_Priester;
        Freigeschaltet_Psychologe = Rollentracker.transform.GetComponent<RollenTracker>().Freigeschaltet_Psychologe;
        if (Rollentracker.transform.GetComponent<RollenTracker>().Verfügbare_Punkte > 0)
        {
            genugPunkte = true;
        }
        else
        {
            genugPunkte = false;
        }

        if (genugPunkte == true)
        {
            foreach (GameObject item in AlleOverlays)
            {
                item.SetActive(true);
            }
            // Only locked books are set here; unlocked ones are left for the final pass.
            if (Freigeschaltet_Arzt == false)
            {
                BG_Buch_Arzt.transform.GetComponent<RawImage>().color = Verfuegbar;
            }
            if (Freigeschaltet_Medium == false)
            {
                BG_Buch_Medium.transform.GetComponent<RawImage>().color = Verfuegbar;
            }
            if (Freigeschaltet_Jaeger == false)
            {
                BG_Buch_Jaeger.transform.GetComponent<RawImage>().color = Verfuegbar;
            }
            if (Freigeschaltet_Prepper == false)
            {
                BG_Buch_Prepper.transform.GetComponent<RawImage>().color = Verfuegbar;
            }
            if (Freigeschaltet_Priester == false)
            {
                BG_Buch_Priester.transform.GetComponent<RawImage>().color = Verfuegbar;
            }
            if (Freigeschaltet_Psychologe == false)
            {
                BG_Buch_Psychologe.transform.GetComponent<RawImage>().color = Verfuegbar;
            }
        }
        else
        {
            foreach (GameObject item in AlleOverlays)
            {
                item.SetActive(false);
            }
            if (Freigeschaltet_Arzt == false)
            {
                BG_Buch_Arzt.transform.GetComponent<RawImage>().color = Gesperrt;
            }
            if (Freigeschaltet_Medium == false)
            {
                BG_Buch_Medium.transform.GetComponent<RawImage>().color = Gesperrt;
            }
            if (Freigeschaltet_Jaeger == false)
            {
                BG_Buch_Jaeger.transform.GetComponent<RawImage>().color = Gesperrt;
            }
            if (Freigeschaltet_Prepper == false)
            {
                BG_Buch_Prepper.transform.GetComponent<RawImage>().color = Gesperrt;
            }
            if (Freigeschaltet_Priester == false)
            {
                BG_Buch_Priester.transform.GetComponent<RawImage>().color = Gesperrt;
            }
            if (Freigeschaltet_Psychologe == false)
            {
                BG_Buch_Psychologe.transform.GetComponent<RawImage>().color = Gesperrt;
            }
        }
        // Runs after both branches, so an unlocked book ends as Freigeschaltet whatever the point
        // count. Example: with 0 points and only Arzt unlocked, every overlay is hidden, Arzt is
        // Freigeschaltet and the other five are Gesperrt.
        if (Freigeschaltet_Arzt == true)
        {
            BG_Buch_Arzt.transform.GetComponent<RawImage>().color = Freigeschaltet;
        }
        if (Freigeschaltet_Medium == true)
        {
            BG_Buch_Medium.transform.GetComponent<RawImage>().color = Freigeschaltet;
        }
        if (Freigeschaltet_Jaeger == true)
        {
            BG_Buch_Jaeger.transform.GetComponent<RawImage>().color = Freigeschaltet;
        }
        if (Freigeschaltet_Prepper == true)
        {
            BG_Buch_Prepper.transform.GetComponent<RawImage>().color = Freigeschaltet;
        }
        if (Freigeschaltet_Priester == true)
        {
            BG_Buch_Priester.transform.GetComponent<RawImage>().color = Freigeschaltet;
        }
        if (Freigeschaltet_Psychologe == true)
        {
            BG_Buch_Psychologe.transform.GetComponent<RawImage>().color = Freigeschaltet;
        }
    }
}
