using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

// Das Foto des Spielers auf der Statistikseite: zeigt den Skin, den der lokale Spieler gerade trägt
public class FotoVomSpieler : MonoBehaviour
{
    public List<Texture> Fotos; //ein Foto je Skin (0-23), 24 Andre, 25 Dennis

    public void FotoAnpassen()
    {
        foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
        {
            if (Spieler.transform.GetComponent<PhotonView>().IsMine)
            {
                int Skinauswahl = Spieler.transform.GetComponent<movementplayer>().Geschlecht;
                if (Skinauswahl == 666)
                {
                    Skinauswahl = 24;
                }
                if (Skinauswahl == 777)
                {
                    Skinauswahl = 25;
                }
                transform.GetComponent<RawImage>().texture = Fotos[Skinauswahl];
            }
        }
    }
}
