/*
 * Every frame, reads the saved "Geld" value (default "700"), parses it into Kontostand and writes
 * it to a Text on this object.
 */
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.UI;
using TMPro;

public class KontostandAnzeigeNeu : MonoBehaviour
    {

        public Text textObj;
        public int Kontostand;


        void Update()
        {
            // int.Parse throws if the stored value is not an integer.
            Kontostand = int.Parse(DataToSave.Load("Geld", "700"));

            // On the first frame the Text is fetched, cached and written directly; later frames
            // use the cache.
            if(textObj == null)
            {
                textObj = transform.GetComponent<Text>();
                transform.GetComponent<Text>().text = Kontostand.ToString();
            }
            else
            {
                textObj.text = Kontostand.ToString();
            }
            
        }
    

    }
