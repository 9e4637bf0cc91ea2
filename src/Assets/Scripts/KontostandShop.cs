/*
 * Every frame, copies a player's Kontostand into this object's Text with ".-" appended, for
 * example 700 becomes "700.-".
 */
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.UI;
using TMPro;

public class KontostandShop : MonoBehaviour
    {
        public GameObject Kaufen;
        public GameObject Benutzer;
        public int Kontostand;

        void Update()
        {
            // If Kaufen is set, the first matching component is used: Kaufen, then AutoFarbe, then
            // KleidungKaufen. If none is present, the previous Kontostand stays. Benutzer is used
            // only when Kaufen is null.
            if(Kaufen != null)
            {
                if(Kaufen.transform.GetComponent<Kaufen>())
                {
                    Kontostand = Kaufen.transform.GetComponent<Kaufen>().Spieler_Kontostand;
                }
                else if(Kaufen.transform.GetComponent<AutoFarbe>())
                {
                    Kontostand = Kaufen.transform.GetComponent<AutoFarbe>().Benutzer.transform.GetComponent<Spieler>().Kontostand;
                }
                else if(Kaufen.transform.GetComponent<KleidungKaufen>())
                {
                    Kontostand = Kaufen.transform.GetComponent<KleidungKaufen>().Benutzer.transform.GetComponent<Spieler>().Kontostand;
                }
            }
            else
            {
                if(Benutzer != null)
                {
                    Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;
                }
            }


            GetComponent<Text>().text = Kontostand.ToString()+".-";
            
        }
    }
