using UnityEngine;

public class VsyncTest : MonoBehaviour
{
    public int VSyncCount;

    // Update is called once per frame
    void Update()
    {
     // Copied every frame, so a vSyncCount change made elsewhere shows here within one frame.
     VSyncCount = QualitySettings.vSyncCount;
        
    }
}
