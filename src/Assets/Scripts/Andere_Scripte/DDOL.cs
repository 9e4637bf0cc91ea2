using Photon.Pun;
using UnityEngine;

public class DDOL : MonoBehaviourPunCallbacks
{
    void Awake()
    {
        // Keeps this root object and its children across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
