/*
 * Turns off collisions between objects that are both on layer 2 when this component wakes.
 */
using UnityEngine;

public class SetPhysicsLayersMatrix : MonoBehaviour
{
    void Awake()
    {
        Physics.IgnoreLayerCollision(2, 2, true);
    }
}
