/*
 * Shows one of three state objects for a lobby visibility button, chosen by AnAus, and renames the
 * description object after the mode and state. In OffenButton mode only states 0 and 1 exist and
 * show Aus or An. Otherwise 0, 1 and 2 show Aus, OnlyFriends and An, so each state value activates
 * exactly one object.
 */
using UnityEngine;
using Steamworks;
using TMPro;

public class SteamStichtbarButton : MonoBehaviour
{
    public GameObject Aus;
    public GameObject An;
    public GameObject OnlyFriends;
    public GameObject SichtbarBeschreibung;
    public int AnAus;

    public GameObject PhotonNetworkObj;
    public CSteamID lobbyID;


    public bool OffenButton;


    private void Start()
    {
        PhotonNetworkObj = GameObject.Find("PhotonNetzwerk");
    }

    public void ButtonAnpassen()
    {
        // The return keeps the open-mode names and objects from being overwritten by the
        // three-state branch below.
        if (OffenButton == true)
        {
            if (AnAus == 0)
            {
                Aus.SetActive(true);
                OnlyFriends.SetActive(false);
                An.SetActive(false);
                SichtbarBeschreibung.name = "OffenBeschreibung_0";
            }
            else if (AnAus == 1)
            {
                Aus.SetActive(false);
                OnlyFriends.SetActive(false);
                An.SetActive(true);
                SichtbarBeschreibung.name = "OffenBeschreibung_1";
            }
            return;
        }


        // An AnAus value outside 0 to 2 changes neither the objects nor the description name.
        if (AnAus == 0)
        {
            Aus.SetActive(true);
            OnlyFriends.SetActive(false);
            An.SetActive(false);
            SichtbarBeschreibung.name = "SichtbarBeschreibung_0";
        }
        else if (AnAus == 1)
        {
            Aus.SetActive(false);
            OnlyFriends.SetActive(true);
            An.SetActive(false);
            SichtbarBeschreibung.name = "SichtbarBeschreibung_1";
        }
        else if (AnAus == 2)
        {

            Aus.SetActive(false);
            OnlyFriends.SetActive(false);
            An.SetActive(true);
            SichtbarBeschreibung.name = "SichtbarBeschreibung_2";
        }


    }



    public void SichtbarkeitEinstellen()
    {
    }
}
