/*
 * Holds a reference to a light group object and defines no behaviour.
 */
using Photon.Pun;
using UnityEngine;

public class WeitereSkinSachen : MonoBehaviour
{
    public GameObject AlleLichter;

}
