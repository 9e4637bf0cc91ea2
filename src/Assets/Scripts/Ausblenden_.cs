/*
 * Fades the RawImage out as Time.time rises from 0 to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ausblenden : MonoBehaviour
{
    public RawImage image;

    void Start()
    {
        image = GetComponent<RawImage>();
    }

    void Update()
    {
        // Alpha is 1 minus time since startup; at 0.25 s it is 0.75.
        image.color = new Color(image.color.r, image.color.g, image.color.b, 1f - Time.time);
    }
}
