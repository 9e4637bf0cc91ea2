/*
 * Turns this object's Camera off while the "Loading" scene is active and back on once afterwards.
 * Counter acts as a small state: 0 after a main menu, 1 after it was switched off during loading,
 * 2 after it was restored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KameraDeaktivierenLadebildschirm : MonoBehaviour
{
    public int Counter;
    public string SzeneBuffer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu"|| SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            Counter = 0;
        }
        if(SceneManager.GetActiveScene().name == "Loading")
        {
            // Counter becomes 1 only when this component itself disabled the camera, so a camera
            // already off during loading is not re-enabled later.
            if (transform.gameObject.transform.GetComponent<Camera>().enabled == true)
            {
                transform.gameObject.transform.GetComponent<Camera>().enabled = false;
                Counter = 1;
            }
            
        }
        else if (Counter == 1&&transform.gameObject.transform.GetComponent<Camera>().enabled == false)
        {
            // Reaching 2 stops further toggling. Only a main menu scene resets Counter to 0 for
            // the next loading screen.
            transform.gameObject.transform.GetComponent<Camera>().enabled = true;
            Counter = 2;
        }
    }
}
