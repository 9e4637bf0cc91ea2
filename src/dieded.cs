/*
 * Runs the death screen. Each frame, Enter goes back to MainMenu through Photon and leaves the
 * room and lobby, and Escape quits the application.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;


public class dieded : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Enter -> Restart
        if(Input.GetKeyDown(KeyCode.Return))
        {
            GameRestart();
        }

        // Escape Taste -> exit game
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            QuitGame();
        }

    }

    /// <summary>
    /// Starts loading MainMenu before the calls that leave the room and the lobby.
    /// </summary>
    public void GameRestart()
    {
        PhotonNetwork.LoadLevel("MainMenu");
        PhotonNetwork.AutomaticallySyncScene = true;
        PhotonNetwork.LeaveRoom(true);
        PhotonNetwork.LeaveLobby();
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    /// <summary>
    /// Runs the same cleanup as destroyall. It keeps only this object and objects holding a
    /// PhotonHandler.
    /// </summary>
    public void DeleteAll()
    {
        foreach(GameObject gOs in Object.FindObjectsOfType<GameObject>())
        {
            if(gOs != gameObject && gOs.GetComponent<PhotonHandler>() == null)
            {
                Destroy(gOs);
            }
        }
        
    }
}
