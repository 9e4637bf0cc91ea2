/*
 * Keeps the host and lobby Steam IDs handed in by the caller, along with the lobby's "SichtBar"
 * metadata value.
 */
using UnityEngine;
using Steamworks;
using TMPro;
using UnityEngine.UI;
using Photon.Pun;



public class SteamGUI_Aussehen_Anpassen : MonoBehaviour
{
    public CSteamID Host_ID;
    public CSteamID Lobby_ID;
    public string Ergebnis;

    public Texture KeinBildSteam;

    private void Start()
    {

    }

    public void CheckIfFriend(CSteamID Host_IDFkt, CSteamID Lobby_IDFkt, string VersionsNummer)
    {
        Host_ID = Host_IDFkt;
        Lobby_ID = Lobby_IDFkt;
        // The lobby metadata value is stored in Ergebnis, so it can be read later without querying
        // Steam again.
        Ergebnis = SteamMatchmaking.GetLobbyData(Lobby_IDFkt, "SichtBar");
    }


    void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
        }
    }
}
