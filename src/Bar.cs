/*
 * Holds a bar's vote count; StimmenanzahlAnpassen shows it in the Text at child 2, child 0.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class Bar : MonoBehaviour
{
    public RawImage BarImage;
    public int Wert;

    public void StimmenanzahlAnpassen()
    {
        transform.GetChild(2).transform.GetChild(0).transform.GetComponent<Text>().text = Wert.ToString();
    }

  
}
