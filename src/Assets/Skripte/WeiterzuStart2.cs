/*
 * Advances through intro scenes in build order. Start launches SzenenWechsel, which waits a delay
 * chosen by the active scene's name and then loads the next build index. In Start2 it only reveals
 * the PressKey prompt instead. Update lets the space key skip ahead: in most scenes through
 * SzenenWechselGo, guarded by WechselEingeleitet, and in Start2 through SzenenWechselSpace.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

public class WeiterzuStart2 : MonoBehaviour
{
    /// <summary>
    /// Set once a skip load has been triggered, so repeated presses before the scene unloads don't
    /// start further loads.
    /// </summary>
    public bool WechselEingeleitet;
    public GameObject PressKey;
    /// <summary>
    /// Delays are ChangeLog 4.5 s, LeerSchwarz 2 s, Start 11 s, and any other scene name (Warning
    /// included) 4.5 s, each followed by loading buildIndex + 1. Start2 waits 3 s and shows
    /// PressKey without loading anything.
    /// </summary>
    IEnumerator SzenenWechsel()
    {

        if (SceneManager.GetActiveScene().name == "ChangeLog")
        {
            yield return new WaitForSeconds(4.5f);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        else if (SceneManager.GetActiveScene().name == "LeerSchwarz")
        {
            yield return new WaitForSeconds(2.0f);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        else if (SceneManager.GetActiveScene().name == "Start")
        {
            yield return new WaitForSeconds(11);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        else if (SceneManager.GetActiveScene().name == "Start2")
        {
            yield return new WaitForSeconds(3);
            PressKey.SetActive(true);
        }
        else
        {
            yield return new WaitForSeconds(4.5f);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

    }

    public IEnumerator SzenenWechselGo()
    {
        StopCoroutine(SzenenWechsel());
        // The flag is checked again after this wait, so at most one load comes from this path even
        // if several of these coroutines are running.
        yield return new WaitForEndOfFrame();
        if (!WechselEingeleitet)
        {
            WechselEingeleitet = true;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        
        
    }

    /// <summary>
    /// Input System callback that only logs the name of the action that fired.
    /// </summary>
    public void ControllerInputTest(InputAction.CallbackContext Was)
    {        
        Debug.Log("DebugControllerTest: Taste erkannt: " + Was.action.name);
    }

    void Start()
    {
        StartCoroutine(SzenenWechsel());       
        
    }



    private void OnDestroy()
    {
    }
    private void OnDisable()
    {
    }

    private void OnEnable()
    {
    }

    IEnumerator SzenenWechselSpace()
    {          
            if (SceneManager.GetActiveScene().name == "Start2")
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            }
            yield return null;
        
    }
    // Update is called once per frame
    void Update()
    {
        // Start and Start2 are excluded here, and Warning is excluded in both branches, so Warning
        // advances only by its 4.5 s timer.
        if (SpielerInput_Tasten.IsPressedDown("Leertaste"))
        {
            if (SceneManager.GetActiveScene().name != "Start" && SceneManager.GetActiveScene().name != "Start2" &&
                SceneManager.GetActiveScene().name != "Warning" && !WechselEingeleitet)
            {
                StartCoroutine(SzenenWechselGo());
            }

        }
        if (SpielerInput_Tasten.IsPressedDown("Leertaste"))
        {
            // In Start2 a space press loads the next scene at once, whether or not PressKey has
            // appeared yet.
            if (SceneManager.GetActiveScene().name == "Start2" && SceneManager.GetActiveScene().name != "Warning")
            {
                StartCoroutine(SzenenWechselSpace());
            }
        }
    }
}
