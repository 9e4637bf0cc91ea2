using System.Collections.Generic;
using UnityEngine;

// Sitzt auf dem Außen-Inventar: schaltet die Aim-Constraints der Arme, damit die Arme mit dem Gegenstand in der Hand der Blickrichtung folgen
public class AimConstraintAdder : MonoBehaviour
{
    public List<GameObject> ArmeAim = new List<GameObject>(); //Aim-Constraints des rechten Arms (je Skin)
    public List<GameObject> ArmeAim_L = new List<GameObject>(); //Aim-Constraints des linken Arms (Taschenlampe links)

    public void AktiviereArmeAim(bool AnOderAus)
    {
        foreach (GameObject Aim in ArmeAim)
        {
            Aim.SetActive(AnOderAus);
        }
    }

    public void AktiviereArmeAim_L(bool AnOderAus)
    {
        foreach (GameObject Aim in ArmeAim_L)
        {
            Aim.SetActive(AnOderAus);
        }
    }
}
