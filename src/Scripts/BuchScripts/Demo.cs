using System.Collections.Generic;
using UnityEngine;

public class Demo : MonoBehaviour
{
    public GameObject[] pages;
    public int currentPage;

    public List<GameObject> Pfeile;

    // Objekt des lokalen Spielers mit den BuchSounds (setzt Steuerrung)
    public GameObject Lokaler_Spieler_Einblednung;

    public void NextPage()
    {
        if (currentPage < pages.Length - 1)
        {
            currentPage++;
            SeiteZeigen();
        }
    }

    public void PreviousPage()
    {
        if (currentPage > 0)
        {
            currentPage--;
            SeiteZeigen();
        }
    }

    // nur die aktuelle Seite ist sichtbar
    void SeiteZeigen()
    {
        for (int i = 0; i < pages.Length; i++)
        {
            pages[i].SetActive(i == currentPage);
        }
    }

    // 0 = eine Seite umblättern, 1 = mehrere Seiten umblättern
    public void BuchSoundTrigger(int Art)
    {
        if (Art == 1)
        {
            Lokaler_Spieler_Einblednung.transform.GetComponent<BuchSounds>().SeitenSoundTriggerLange();
        }
        else
        {
            Lokaler_Spieler_Einblednung.transform.GetComponent<BuchSounds>().SeitenSoundTrigger();
        }
    }

    public void PfeileAussehenAnpassenParent()
    {
        foreach (GameObject Pfeil in Pfeile)
        {
            Pfeil.transform.GetComponent<BuchPfeile>().AussehenAnpassenPfeile();
        }
    }
}
