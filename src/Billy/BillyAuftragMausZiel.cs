/*
 * Holds one public reference to the Billy GameObject and has no behaviour.
 */
using UnityEngine;
using Photon.Pun;

public class BillyAuftragMausZiel : MonoBehaviour
{
    public GameObject BillyObj;
}
