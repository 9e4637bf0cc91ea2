/*
 * Hides its own overlay object once the Steam API initializes at Start.
 */
using UnityEngine;
using Steamworks;

public class SteamConnectionTestOverlay : MonoBehaviour
{
    void Start()
    {
        if (Steamworks.SteamAPI.Init())
        {
            
            this.gameObject.SetActive(false);
            
        }
    }
}
