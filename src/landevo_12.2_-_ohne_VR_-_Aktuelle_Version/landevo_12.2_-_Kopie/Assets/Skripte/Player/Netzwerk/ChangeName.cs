/*
 * At Start, renames the GameObject to "ActorNumber" followed by its PhotonView owner's actor
 * number.
 */
using System;
using UnityEngine;
using Photon.Pun;

[RequireComponent(typeof(PhotonView))]
public class ChangeName : MonoBehaviour
{

    private void Start()
    {
        PhotonView photonView = GetComponent<PhotonView>();
        name = String.Format("ActorNumber {0}", photonView.OwnerActorNr);
    }



}
