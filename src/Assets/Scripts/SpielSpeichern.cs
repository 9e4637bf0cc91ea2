/*
 * Saves once each time a scene other than "MainMenu" becomes active, by calling NurSpeichern on
 * the pause menu that PhotonLobby holds. The pause menu is looked up on the first frame in which
 * PauseObj is null, and any saving happens from the next frame on.
 */
using UnityEngine;

public class SpielSpeichern : MonoBehaviour
{
    public string SzeneGespeichert;
    public GameObject PauseObj;
    void Start()
    {
        
    }

    
    void Update()
    {
        if (PauseObj== null)
        {
            // This needs an active object named "PhotonNetzwerk" that has a PhotonLobby component.
            PauseObj = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.gameObject;
        }
        else if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "MainMenu")
        {
            // Storing the scene name means only the first frame in each new scene triggers a save.
            if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != SzeneGespeichert)
            {
                SzeneGespeichert = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;                
                PauseObj.transform.GetComponent<Pause>().NurSpeichern();
            }
        }        
    }
}
