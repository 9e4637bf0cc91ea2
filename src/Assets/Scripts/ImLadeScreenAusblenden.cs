/*
 * Hides its own GameObject on any frame in which the active scene is named "Loading".
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class ImLadeScreenAusblenden : MonoBehaviour
{
    void Update()
    {
        if(SceneManager.GetActiveScene().name == "Loading")
        {
            transform.gameObject.SetActive(false);
        }
    }
}
