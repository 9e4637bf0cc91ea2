/*
 * Empty component with no fields and no behaviour of its own.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

public class RAM_Steuerung : MonoBehaviour
{
    
}
