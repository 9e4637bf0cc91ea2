// Stand-in for Photon PUN 2's PhotonNetwork, in-process, no cloud: connect (or offline mode), lobby and
// room list, create/join/leave rooms, master client, LoadLevel, Instantiate with view ids and ownership,
// Destroy, the RPC buffer, all against the in-process server of PunServer.cs. Settings: PHOTON_REGION (the
// "best" region ConnectUsingSettings picks, default eu), PHOTON_FIXED_REGION (AppSettings.FixedRegion, default
// empty), PHOTON_USER_ID (the user id the server gives, default a GUID made from a counter).
// PhotonNetwork.StandIn (not part of PUN) lets the start and the tests play the other clients.
using System.Collections.Generic;
using System.Linq;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Photon.Pun
{
    public class ServerSettings : ScriptableObject
    {
        public AppSettings AppSettings = new AppSettings();
    }

    public static class PhotonNetwork
    {
        public static string GameVersion { get => PunServer.gameVersion; set => PunServer.gameVersion = value; }
        public static bool AutomaticallySyncScene { get => PunServer.syncScene; set => PunServer.syncScene = value; }
        public static int SendRate { get => PunServer.sendRate; set => PunServer.sendRate = value; }
        public static ServerSettings PhotonServerSettings => PunServer.settings;

        public static bool OfflineMode { get => PunServer.offline; set => PunServer.SetOffline(value); }
        public static bool IsConnected => PunServer.offline || PunServer.connected;
        public static bool IsConnectedAndReady => IsConnected;
        public static bool InLobby => PunServer.inLobby;
        public static bool InRoom => PunServer.room != null;
        public static Room CurrentRoom => PunServer.room;
        public static Player LocalPlayer => PunServer.local;
        public static string NickName { get => LocalPlayer.NickName; set => LocalPlayer.NickName = value ?? ""; }
        public static bool IsMasterClient => PunServer.offline || PunServer.room != null && PunServer.room.MasterClientId == LocalPlayer.ActorNumber;
        public static Player MasterClient => PunServer.offline ? LocalPlayer : CurrentRoom?.GetPlayer(CurrentRoom.MasterClientId);
        public static Player[] PlayerList => CurrentRoom?.SortedPlayers ?? new Player[0];
        public static Player[] PlayerListOthers => PlayerList.Where(p => !p.IsLocal).ToArray();
        /// <summary>The region connected to; null when offline or not connected.</summary>
        public static string CloudRegion => PunServer.connected ? PunServer.region : null;
        public static int GetPing() => PunServer.ping;

        public static bool ConnectUsingSettings()
        {
            var fixedRegion = PhotonServerSettings.AppSettings.FixedRegion;
            return PunServer.Connect("ConnectUsingSettings", string.IsNullOrEmpty(fixedRegion) ? Settings.Get("PHOTON_REGION", "eu") : fixedRegion);
        }
        public static bool ConnectToRegion(string region) => !string.IsNullOrEmpty(region) && PunServer.Connect("ConnectToRegion", region);
        public static void Disconnect() => PunServer.Disconnect();

        public static bool JoinLobby() => PunServer.JoinLobby();
        public static bool LeaveLobby() => PunServer.LeaveLobby();
        public static bool CreateRoom(string roomName, RoomOptions roomOptions = null) => PunServer.CreateRoom(roomName, roomOptions);
        public static bool JoinRoom(string roomName) => PunServer.JoinRoom(roomName);
        public static bool LeaveRoom(bool becomeInactive = true) => PunServer.LeaveRoom();

        public static void LoadLevel(string levelName) => PunServer.LoadLevel(levelName);
        public static void LoadLevel(int levelNumber) => PunServer.LoadLevel(SceneManager.BuildOrder[levelNumber]);

        public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group = 0, object[] data = null) =>
            PunServer.Instantiate(prefabName, position, rotation);
        public static void Destroy(GameObject targetGo) => PunServer.Destroy(targetGo);
        public static void Destroy(PhotonView targetView)
        {
            if (targetView != null) PunServer.Destroy(targetView.gameObject);
            else Debug.LogError("Destroy(targetPhotonView) failed, cause targetPhotonView is null.");
        }
        public static PhotonView GetPhotonView(int viewID) => PunServer.Find(viewID);
        /// <summary>Removes the buffered RPCs this client sent to the view.</summary>
        public static void CleanRpcBufferIfMine(PhotonView view) => PunServer.CleanRpcBuffer(view);
        public static void RemoveRPCs(PhotonView targetPhotonView) => PunServer.CleanRpcBuffer(targetPhotonView);

        public static void AddCallbackTarget(object target) => PunServer.AddTarget(target);
        public static void RemoveCallbackTarget(object target) => PunServer.RemoveTarget(target);

        /// <summary>Not part of PUN: the other clients of the in-process server, for the start and the tests.</summary>
        public static class StandIn
        {
            /// <summary>The rooms on the server (not the offline room).</summary>
            public static IReadOnlyList<Room> Rooms => PunServer.rooms.AsReadOnly();

            /// <summary>A room another client created, with that client (actor 1) as its master; the lobby hears of it.</summary>
            public static Room AddRoom(string name, string hostNickName, int maxPlayers = 0) => PunServer.AddRoom(name, hostNickName, maxPlayers);

            /// <summary>Another client joins the current room (or the named one): an entry without objects; OnPlayerEnteredRoom follows.
            /// Null (and a log line) if the room is closed or full.</summary>
            public static Player AddRemotePlayer(string nickName, string roomName = null) => PunServer.AddRemotePlayer(nickName, roomName);

            /// <summary>Another client leaves its room: OnMasterClientSwitched if it was master, then OnPlayerLeftRoom.</summary>
            public static void RemovePlayer(Player player) => PunServer.RemovePlayer(player);

            /// <summary>Makes a player of a room its master client: OnMasterClientSwitched follows.</summary>
            public static void SetMasterClient(Player player) => PunServer.SwitchMaster(player?.room, player);

            /// <summary>Another client calls an RPC on a view id: it reaches the local client (next frame) if the target
            /// includes it; buffered targets are kept in that client's room for views that appear later.</summary>
            public static void RemoteRpc(Player sender, int viewId, string methodName, RpcTarget target, params object[] args) =>
                PunServer.RemoteRpc(sender, viewId, methodName, target, args);

            /// <summary>Another client's PhotonNetwork.Instantiate reaching this client: the copy carries that client's view ids
            /// (its actor number * 1000 + n) and ownership; it is destroyed when that client leaves.</summary>
            public static GameObject Instantiate(Player owner, string prefabName, Vector3 position, Quaternion rotation) =>
                PunServer.RemoteInstantiate(owner, prefabName, position, rotation);

            /// <summary>The RPCs this client sent that went to other clients (view id, method, target, arguments), oldest first.</summary>
            public static IReadOnlyList<(int viewId, string method, RpcTarget target, object[] args)> SentRpcs => PunServer.sent.AsReadOnly();

            /// <summary>The server drops the connection: the client leaves its room and gets OnDisconnected(cause).</summary>
            public static void DropConnection(DisconnectCause cause) => PunServer.Drop(cause);

            /// <summary>What GetPing answers (ms); 0 by default, the server being in-process.</summary>
            public static int Ping { get => PunServer.ping; set => PunServer.ping = value; }
        }
    }
}
