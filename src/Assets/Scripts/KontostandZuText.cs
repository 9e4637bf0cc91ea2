/*
 * Writes the saved "Geld" value, default "700", into this Text once at start.
 */
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.UI;
using TMPro;

public class KontostandZuText : MonoBehaviour
    {
        void Start()
        {
            transform.GetComponent<Text>().text = DataToSave.Load("Geld","700");
        }
    }
