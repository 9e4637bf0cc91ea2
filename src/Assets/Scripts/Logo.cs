/*
 * Slides, and can also turn, this logo from the Unten marker's pose to the Oben marker's pose in
 * LateUpdate. In MainMenu and MainMenuAfterStart this starts only once PhotonNetwork.CloudRegion
 * is set, and runs at a third of Velocity. In Start and Start2 it runs at once, at full Velocity.
 * Setting Fest stops the slide and Rot turns on the rotation; other scenes leave the transform
 * alone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

public class Logo : MonoBehaviour
{
    
    public GameObject Oben;
    public GameObject Unten;
    public float Velocity;
    public float NormalWert;
    public float HellerAlsNormal;
    public bool Fest;
    public bool Rot;
    public bool Flackert;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
    private void LateUpdate()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenu" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (Photon.Pun.PhotonNetwork.CloudRegion != null)
            {
                if (Fest == false)
                {
                    if (transform.position != Oben.transform.position)
                    {
                        // The blend factor is Velocity / 3 times the seconds since the game
                        // started, not since this scene loaded, and Lerp clamps it to 1. With
                        // Velocity 1.5 the factor is 0.5 × Time.time, so the logo rests on Oben
                        // from two seconds of play onward.
                        transform.position = Vector3.Lerp(Unten.transform.position, Oben.transform.position, Velocity / 3 * Time.time);
                    }
                }
                if (Rot == true)
                {
                    if (transform.rotation != Oben.transform.rotation)
                    {
                        transform.rotation = Quaternion.Lerp(Unten.transform.rotation, Oben.transform.rotation, Velocity / 3 * Time.time);
                    }
                }
            }

        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Start" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Start2")
        {
            if (Fest == false)
            {
                if (transform.position != Oben.transform.position)
                {
                    transform.position = Vector3.Lerp(Unten.transform.position, Oben.transform.position, Velocity * Time.time);
                }
            }
            if (Rot == true)
            {
                if (transform.rotation != Oben.transform.rotation)
                {
                    // Rotation keeps the one-third rate here, while position above uses full
                    // Velocity.
                    transform.rotation = Quaternion.Lerp(Unten.transform.rotation, Oben.transform.rotation, Velocity / 3 * Time.time);
                }
            }
        }
    }
    IEnumerator qa()
    {
        gameObject.GetComponent<Renderer>().material.SetFloat("_EmissiveExposureWeight", 1);
        yield return new WaitForEndOfFrame();
    }
}
