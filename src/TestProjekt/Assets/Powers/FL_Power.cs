/*
 * Holds a reference to a power-up object and has no behaviour.
 */
using UnityEngine;
using Photon.Pun;

public class PowerUpPos : MonoBehaviour
{
    public GameObject powerUP;
}
