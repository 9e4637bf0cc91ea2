/*
 * Holds only an Inspector reference, ActivateObject, and has no behaviour of its own.
 */
using UnityEngine;

public class CloseOnButtonInput : MonoBehaviour
{
    public GameObject ActivateObject;
}
