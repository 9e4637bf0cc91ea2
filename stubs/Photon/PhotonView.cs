// Stand-in for Photon PUN 2's views and script bases, in-process, no cloud: PhotonView (view id, owner,
// IsMine, ownership transfer, RPC by name to the [PunRPC] methods of its GameObject), MonoBehaviourPun,
// MonoBehaviourPunCallbacks (the callbacks the in-process server delivers), PunRPC, RpcTarget,
// OwnershipOption, PhotonTransformView (nothing to synchronise with one client) and PhotonHandler.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Photon.Realtime;
using UnityEngine;

namespace Photon.Pun
{
    [AttributeUsage(AttributeTargets.Method)]
    public class PunRPC : Attribute { }

    public enum RpcTarget { All, Others, MasterClient, AllBuffered, OthersBuffered, AllViaServer, AllBufferedViaServer }

    public enum OwnershipOption { Fixed, Takeover, Request }

    public class PhotonView : MonoBehaviour
    {
        int viewId;
        internal int ownerActorNr, instantiationId; // owner 0: a room (scene) object; instantiationId 0: not network-instantiated
        internal HashSet<int> done = new HashSet<int>(); // buffered RPCs this view has run

        /// <summary>Who may take the view over with TransferOwnership (Fixed: nobody).</summary>
        public OwnershipOption OwnershipTransfer = OwnershipOption.Fixed;

        /// <summary>The network id (scene views get theirs from the start's table; PhotonNetwork.Instantiate gives actor*1000+n).</summary>
        public int ViewID
        {
            get => viewId;
            set
            {
                int old = viewId;
                viewId = value;
                if (gameObject != null && !gameObject.isAsset) PunServer.Register(this, old, value);
            }
        }

        public bool IsMine => PunServer.IsMine(this);
        public bool AmOwner => ownerActorNr != 0 && ownerActorNr == PhotonNetwork.LocalPlayer.ActorNumber;
        public Player Owner => PhotonNetwork.CurrentRoom?.GetPlayer(ownerActorNr);
        public int OwnerActorNr => ownerActorNr;

        public void TransferOwnership(Player newOwner)
        {
            if (newOwner == null) { Debug.LogWarning("Attempted to TransferOwnership to a null Player."); return; }
            if (newOwner.ActorNumber == ownerActorNr) return;
            if (OwnershipTransfer == OwnershipOption.Takeover || OwnershipTransfer == OwnershipOption.Request && IsMine) ownerActorNr = newOwner.ActorNumber;
            else Debug.LogWarning($"Attempted ownership transfer of '{this}' to '{newOwner.ActorNumber}' is disallowed by PhotonView.OwnershipTransfer setting. Currently set to {OwnershipTransfer}.");
        }

        public void RPC(string methodName, RpcTarget target, params object[] parameters) => PunServer.Rpc(this, methodName, target, parameters);

        public static PhotonView Find(int viewID) => PunServer.Find(viewID);

        public override string ToString() => $"View {viewId} on {(gameObject != null ? gameObject.name : "GO==null")}{(instantiationId == 0 ? " (scene)" : "")}";
    }

    public class MonoBehaviourPun : MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }

    /// <summary>Registers itself for the server's callbacks while enabled; override the ones you need.</summary>
    public class MonoBehaviourPunCallbacks : MonoBehaviourPun, IInRoomCallbacks
    {
        public virtual void OnEnable() => PhotonNetwork.AddCallbackTarget(this);
        public virtual void OnDisable() => PhotonNetwork.RemoveCallbackTarget(this);

        public virtual void OnConnected() { }
        public virtual void OnConnectedToMaster() { }
        public virtual void OnDisconnected(DisconnectCause cause) { }
        public virtual void OnJoinedLobby() { }
        public virtual void OnLeftLobby() { }
        public virtual void OnRoomListUpdate(List<RoomInfo> roomList) { }
        public virtual void OnCreatedRoom() { }
        public virtual void OnCreateRoomFailed(short returnCode, string message) { }
        public virtual void OnJoinedRoom() { }
        public virtual void OnJoinRoomFailed(short returnCode, string message) { }
        public virtual void OnLeftRoom() { }
        public virtual void OnPlayerEnteredRoom(Player newPlayer) { }
        public virtual void OnPlayerLeftRoom(Player otherPlayer) { }
        public virtual void OnRoomPropertiesUpdate(Hashtable propertiesThatChanged) { }
        public virtual void OnPlayerPropertiesUpdate(Player targetPlayer, Hashtable changedProps) { }
        public virtual void OnMasterClientSwitched(Player newMasterClient) { }
    }

    /// <summary>Synchronises a transform over the network: with one local client there is nothing to send.</summary>
    public class PhotonTransformView : MonoBehaviourPun { }

    /// <summary>PUN's handler object; the in-process server needs none, so nothing creates it.</summary>
    public class PhotonHandler : MonoBehaviour { }
}
