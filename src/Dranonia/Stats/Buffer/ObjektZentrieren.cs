/*
 * Each frame, moves this object to a screen point given as fractions of the screen size, converted
 * to world space by the main camera.
 */
using UnityEngine;

public class ObjektZentrieren : MonoBehaviour
{
    public float Z_Position;
    public float X_Offset;
    public float Y_Offset;
    public float X_Divisor;
    public float Y_Divisor;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With both divisors at 2 the object sits at screen centre; Z_Position is the distance in
        // world units in front of the camera.
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / X_Divisor, Screen.height / Y_Divisor, Z_Position));
        
    }
}
