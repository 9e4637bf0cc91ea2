/*
 * Keeps its object alive across scene loads, sets the global listener volume from a saved string
 * at start, and destroys the object once a main menu scene becomes active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class musik : MonoBehaviour
{
    public Scene Szene;
    public GameObject MusikPlayer;
    public float PlayZeit;

    // Start is called before the first frame update
    void Start()
    {
        if(FindObjectOfType<AudioListener>() != null)
        {
            AudioListener.volume = float.Parse(DataToSave.GetVolumeBeforeSetup());
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void ChangeMusikToCar()
    {        

        // Szene was refreshed by Update just before this call, so both tests read the current
        // scene.
        if (Szene.name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            Destroy(this.gameObject);            
        }
    }
    void Update()
    {
        Szene = SceneManager.GetActiveScene();
        ChangeMusikToCar();
    }
}
