/*
 * On start, destroys the lobby's host and join menus and every other object except itself and
 * objects holding a PhotonHandler. It then loads the dieded scene through Photon.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;

public class destroyall : MonoBehaviour
{
    public GameObject HostMenu;
    public GameObject JoinMenu;

    void Start()
    {
        // Both menus come from the PhotonLobby on the object named PhotonNetzwerk, so that object
        // must exist when this starts.
        HostMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().HostHUD;
        JoinMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        
        Destroy(HostMenu);
        Destroy(JoinMenu);

        foreach(GameObject gOs in Object.FindObjectsOfType<GameObject>())
        {
            // Skips itself and any object holding a PhotonHandler.
            if(gOs != gameObject && gOs.GetComponent<PhotonHandler>() == null)
            {
                Destroy(gOs);
            }
        }
        
        PhotonNetwork.LoadLevel("dieded");
        PhotonNetwork.AutomaticallySyncScene = true;
    }

    void Update()
    {   
        
    }
}
