using UnityEngine;

/// <summary>
/// Plays the entering collider's ambient sound and pauses it on exit. Every entering collider needs
/// a movementplayer component.
/// </summary>
public class SZ : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //Wenn Spieler Trigger Zone Betritt
    void OnTriggerEnter(Collider Zone)
    {
        Zone.gameObject.GetComponent<movementplayer>().Ambient.Play();
    }

    //Wenn Spieler Trigger Zone Verlässt
    void OnTriggerExit(Collider Zone)
    {
        Zone.gameObject.GetComponent<movementplayer>().Ambient.Pause();
    }
}
