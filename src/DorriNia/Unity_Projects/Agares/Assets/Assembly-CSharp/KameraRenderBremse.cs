/*
 * Caches its Camera on Start and disables it, so the camera renders nothing by itself.
 */
using UnityEngine;

public class KameraRenderBremse : MonoBehaviour
{
    private float elapsed;

    private Camera cam;

    public int fps = 20;

    void Start()
    {
        cam = GetComponent<Camera>();
        cam.enabled = false;
    }
    void Update()
    {

    }
}
