/*
 * A lobby list button that reads its room name from a text label and, on click, closes the join
 * menu and asks PhotonLobby on the "PhotonNetzwerk" object to join that room through Steam in the
 * stored region.
 */
using UnityEngine;
using TMPro;
using Steamworks;
using UnityEngine.UI;
using Photon.Pun;

public class SteamJoinButton : MonoBehaviour
{
    public string RaumNameButton;
    public Text RaumTextObj;
    public GameObject PhotonNetworkObj;
    public CSteamID lobbyID;


    public GameObject JoinMenu;



    public string region;
    public void Start()
    {
        PhotonNetworkObj = GameObject.Find("PhotonNetzwerk");

        RaumNameButton = RaumTextObj.text;
    }

    private void OnEnable()
    {
        if (JoinMenu == null)
        {
            JoinMenu = GameObject.Find("JoinMenu");
        }
    }

    public void FensterClose()
    {
        if (JoinMenu == null)
        {
            JoinMenu = GameObject.Find("JoinMenu");
        }
        if (JoinMenu != null)
        {
            JoinMenu.SetActive(false);
        }
    }

    void Update()
    {
        if (RaumNameButton == null || RaumNameButton == "")
        {
            // The name is copied again every frame while it is empty, so label text that is set
            // after Start is still used.
            RaumNameButton = RaumTextObj.text;
        }
        
    }

    public void GoViaSteam()
    {
        if (JoinMenu != null)
        {
            JoinMenu.SetActive(false);
        }
        FensterClose();
        // The button passes itself to BeitretenViaSteam along with the room name and region.
        PhotonNetworkObj.transform.GetComponent<PhotonLobby>().BeitretenViaSteam(RaumNameButton, gameObject, region);
    }
}
