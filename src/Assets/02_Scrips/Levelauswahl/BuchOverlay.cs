using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the listed objects only while the Demo book is on Zielseite. SetActive is called on every
/// object every frame.
/// </summary>
public class BuchOverlay : MonoBehaviour
{
    public GameObject BuchDemo;
    public int Zielseite;
    public List<GameObject> Auszublenden;

    // Update is called once per frame
    void Update()
    {
        // wenn das Buch gerade nicht auf der Zielseite ist, dann blende alle Objekte aus
        if (BuchDemo.transform.GetComponent<Demo>().currentPage != Zielseite)
        {
            for (int i = 0; i < Auszublenden.Count; i++)
            {
                Auszublenden[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < Auszublenden.Count; i++)
            {
                Auszublenden[i].SetActive(true);
            }
        }
    }
}
