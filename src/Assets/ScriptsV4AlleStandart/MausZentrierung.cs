/*
 * Locks the cursor while this component is enabled and unlocks it when it is disabled. With
 * Ausgangspunkt set, Update also locks the cursor again every frame and keeps it visible.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class MausZentrierung : MonoBehaviour
{
    public bool Ausgangspunkt;
    private void OnEnable()
    {
        if (Cursor.lockState != CursorLockMode.Locked)
        {
            Cursor.lockState = CursorLockMode.Locked;
        }
    }

    private void OnDisable()
    {
        if (Cursor.lockState != CursorLockMode.None)
        {
            Cursor.lockState = CursorLockMode.None;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Ausgangspunkt == true)
        {
            if (Cursor.lockState != CursorLockMode.Locked)
            {
                Cursor.lockState = CursorLockMode.Locked;
            }

            if (Cursor.visible == false)
            {
                Cursor.visible = true;
            }
        }
        
    }
}
