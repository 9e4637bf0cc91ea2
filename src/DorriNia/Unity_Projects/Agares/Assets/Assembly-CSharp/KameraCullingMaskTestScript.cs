/*
 * Key-driven helper that switches the assigned camera's layer mask. In Update, releasing number
 * keys 0–6 writes a fixed bitmask constant into Cam.cullingMask.
 */
using UnityEngine;

public class KameraCullingMaskTestScript : MonoBehaviour
{
    public Camera Cam;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The checks run in sequence, so if several keys are released in the same frame, the
        // highest number wins. Cam must be assigned before any key is used.
        if (Input.GetKeyUp(KeyCode.Alpha0))
        {
            Cam.cullingMask = -1032393;
        }
        if (Input.GetKeyUp(KeyCode.Alpha1))
        {
            Cam.cullingMask = 132122423;
        }
        if (Input.GetKeyUp(KeyCode.Alpha2))
        {
            Cam.cullingMask = 198182711;
        }
        if (Input.GetKeyUp(KeyCode.Alpha3))
        {
            Cam.cullingMask = 330303287;
        }
        if (Input.GetKeyUp(KeyCode.Alpha4))
        {
            Cam.cullingMask = 594544439;
        }
        if (Input.GetKeyUp(KeyCode.Alpha5))
        {
            Cam.cullingMask = 1123026743;
        }
        if (Input.GetKeyUp(KeyCode.Alpha6))
        {
            Cam.cullingMask = -2114975945;
        }
    }
}
