/*
 * Shows the first child and enables the optional BoxCollider only in the MainMenu, Loading and
 * MainMenuAfterStart scenes, and hides and disables them in every other scene, checking each
 * frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AusblendenImLevel : MonoBehaviour
{
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "Loading" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (transform.GetChild(0).gameObject.activeSelf == false)
            {
                transform.GetChild(0).gameObject.SetActive(true);
            }

            // The implicit bool conversion of the Unity object makes the BoxCollider optional, so
            // objects without one are skipped.
            if (transform.GetComponent<BoxCollider>() == true && transform.GetComponent<BoxCollider>().enabled == false)
            {
                transform.GetComponent<BoxCollider>().enabled = true;
            }
        }
        else
        {
            if (transform.GetChild(0).gameObject.activeSelf == true)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }

            if (transform.GetComponent<BoxCollider>() == true && transform.GetComponent<BoxCollider>().enabled == true)
            {
                transform.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}
