/*
 * Shows the first child while this object's AudioSource is playing and hides it otherwise;
 * DebugRunning forces the shown state.
 */
using UnityEngine;

public class Medium_Sound : MonoBehaviour
{
    public bool Running;
    public bool DebugRunning;


    // Update is called once per frame
    void Update()
    {
        if (transform.GetComponent<AudioSource>().isPlaying)
        {
            Running = true;
        }
        else
        {
            if(!DebugRunning)
            {
                Running = false;

            }
        }

        // With DebugRunning set, Running stays true after playback stops, so the child remains
        // shown.
        if(DebugRunning && !Running)
        {
            Running = true;
        }

        if (Running)
        {
            if (transform.GetChild(0).gameObject.activeSelf == false)
            {
                transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        else
        {
            if (transform.GetChild(0).gameObject.activeSelf == true)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }
}
