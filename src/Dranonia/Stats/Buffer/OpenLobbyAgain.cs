/*
 * On every enable, finds the PhotonNetzwerk object if none is assigned, then calls
 * BackToLobbyAusMission on its PhotonLobby.
 */
using UnityEngine;

public class OpenLobbyAgain : MonoBehaviour
{
    public GameObject PhotonlobbyObj;
    private void OnEnable()
    {
        if(PhotonlobbyObj == null)
        {
            PhotonlobbyObj = GameObject.Find("PhotonNetzwerk");
        }
        PhotonlobbyObj.transform.GetComponent<PhotonLobby>().BackToLobbyAusMission();
    }

}
