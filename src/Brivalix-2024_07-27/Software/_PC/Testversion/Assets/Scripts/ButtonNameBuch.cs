using UnityEngine;
using UnityEngine.UI;

public class ButtonNameBuch : MonoBehaviour
{
    public int Anzahl;
    public GameObject ZahlText;
    public int GrabNummer;
    public bool Plus; // true = Plus-Button, false = Minus-Button
    public GameObject BuchParent;

    // Button geklickt: Zahl des Grabnamens ändern und an alle Spieler senden
    public void ButtonGedrückt()
    {
        Anzahl = int.Parse(ZahlText.transform.GetComponent<Text>().text);

        if (Plus)
        {
            Anzahl++;
        }
        else
        {
            Anzahl--;
        }

        BuchParent.transform.GetComponent<BuchNotizen>().NamenAnzahlSenden_ZumRPC(Anzahl, GrabNummer);
    }

    public void AnzahlAnpassenServerZuKlient(int AnzahlNr)
    {
        Anzahl = AnzahlNr;
        ZahlText.transform.GetComponent<Text>().text = Anzahl.ToString();
    }
}
