/*
 * Polls, in each frame's Update, for the frame in which Space is pressed.
 */
using UnityEngine;

public class ColorblindMode : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            
           

        }
    }
}
