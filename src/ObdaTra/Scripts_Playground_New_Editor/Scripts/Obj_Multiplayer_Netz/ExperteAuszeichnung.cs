using Photon.Pun;
using TMPro;
using UnityEngine;

public class ExperteAuszeichnung : MonoBehaviour
{
    public GameObject Auszeichnung; //Das Abzeichen am Spieler
    public TextMeshPro AuszeichnungText; //Steht auf dem Abzeichen: in wievielen Bereichen der Spieler Experte ist
    public int AnzahlExperte;

    //Ab 30 Punkten ist man Experte für eine Kreatur
    string[] Kreaturen = { "Demon", "Geist", "Dschinn", "Nonne", "Nachtmahr", "Poltergeist", "Wiedergaenger", "Shojo", "YukiOnna", "Banshee", "Buruburu", "Domowoj", "BabaYaga", "Drak", "Phantom", "Formwandler", "Arachne", "Ghul", "Sirene", "Gargoyle", "Wendigo", "Werwolf" };

    public void ExpertenBerechnungAuszeichnung()
    {
        int Anzahl = 0;

        foreach (string Kreatur in Kreaturen)
        {
            if (int.Parse(DataToSave.Load("Experte_" + Kreatur, "0")) >= 30)
            {
                Anzahl++;
            }
        }

        transform.GetComponent<PhotonView>().RPC("RPC_ExpertenAuszeichnung", RpcTarget.AllBufferedViaServer, Anzahl);
    }

    [PunRPC]
    public void RPC_ExpertenAuszeichnung(int Anzahl)
    {
        AnzahlExperte = Anzahl;
        Auszeichnung.SetActive(Anzahl > 0);
        AuszeichnungText.text = Anzahl.ToString();
    }
}
