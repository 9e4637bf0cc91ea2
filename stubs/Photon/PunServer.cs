// Stand-in for the Photon cloud under PUN 2, in-process, no cloud (not part of PUN's API): a plain server
// with one local client. It keeps the rooms, the client's connection, lobby and room state, the view ids and
// the buffered RPCs. Operations take effect at once (only a Disconnect stays "Disconnecting", refusing connects, until
// its callback); the callbacks they cause are queued and delivered at the
// start of the next frame (Engine.FrameStarted) to the callback targets (MonoBehaviourPunCallbacks register
// themselves in OnEnable, others through PhotonNetwork.AddCallbackTarget); so are the RPCs that come from the server
// (other clients' RPCs, and the client's own AllViaServer/AllBufferedViaServer ones, which offline run at once).
// Cleared on Engine.Reset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Photon.Pun
{
    internal static class PunServer
    {
        internal class BufferedRpc { public int seq, viewId, sender; public string method; public object[] args; }

        // the server
        internal static readonly List<Room> rooms = new List<Room>();
        // the local client
        internal static Player local;
        internal static bool offline, connected, inLobby, loadingLevel, disconnecting; // disconnecting: until OnDisconnected is delivered
        internal static Room room;
        internal static string region;
        internal static int ping, sendRate;
        internal static string gameVersion;
        internal static bool syncScene;
        internal static ServerSettings settings;
        static readonly HashSet<string> listed = new HashSet<string>(); // rooms the lobby client has been shown
        static readonly List<Action> inbox = new List<Action>();
        static readonly List<object> targets = new List<object>();
        static readonly Dictionary<int, PhotonView> views = new Dictionary<int, PhotonView>();
        static readonly List<GameObject> instantiated = new List<GameObject>();
        internal static readonly List<(int viewId, string method, RpcTarget target, object[] args)> sent = new List<(int, string, RpcTarget, object[])>(); // RPCs that went to other clients
        static readonly Dictionary<Type, MethodInfo[]> rpcMethods = new Dictionary<Type, MethodInfo[]>();
        static int seq, lastSubId, guidCounter;

        static PunServer()
        {
            Engine.FrameStarted += Deliver;
            Engine.Resetting += Reset;
            Reset();
        }

        static void Reset()
        {
            rooms.Clear(); listed.Clear(); inbox.Clear(); targets.Clear(); views.Clear(); instantiated.Clear(); sent.Clear();
            local = new Player(-1, "", true, null);
            offline = connected = inLobby = loadingLevel = disconnecting = false;
            room = null; region = null; ping = 0; seq = lastSubId = guidCounter = 0;
            gameVersion = null; syncScene = false; sendRate = 30;
            settings = new ServerSettings();
        }

        internal static string State => disconnecting ? "Disconnecting" : !offline && !connected ? "Disconnected" : room != null ? "Joined" : inLobby ? "JoinedLobby" : "ConnectedToMasterServer";

        // ---- callbacks ----

        internal static void AddTarget(object t) { if (t != null && !targets.Contains(t)) targets.Add(t); }
        internal static void RemoveTarget(object t) => targets.Remove(t);

        static void Broadcast(Action<object> call) => inbox.Add(() =>
        {
            foreach (var t in targets.ToArray())
            {
                if (t is UnityEngine.Object o && o == null) { targets.Remove(t); continue; }
                if (!targets.Contains(t)) continue;
                try { call(t); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        });

        static void Callback(Action<MonoBehaviourPunCallbacks> call) => Broadcast(t => { if (t is MonoBehaviourPunCallbacks m) call(m); });

        /// <summary>An event in a room: reaches the local client's targets if it is in that room.</summary>
        internal static void RoomEvent(Room r, Action<object> call) { if (r != null && r == room) Broadcast(call); }

        // Delivers what was queued before this frame; a LoadLevel pauses delivery until its scene is loaded, as PUN does.
        static void Deliver()
        {
            var batch = inbox.ToArray();
            inbox.Clear();
            for (int i = 0; i < batch.Length; i++)
            {
                if (loadingLevel && Engine.pendingScene != null) { inbox.InsertRange(0, batch.Skip(i)); return; }
                loadingLevel = false;
                try { batch[i](); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        }

        // ---- connection ----

        internal static bool Connect(string op, string toRegion)
        {
            if (connected || disconnecting) { Debug.LogWarning($"{op}() failed. Can only connect while in state 'Disconnected'. Current state: {State}"); return false; }
            if (offline) { SetOffline(false); Debug.LogWarning($"{op}() disabled the offline mode. No longer offline."); }
            connected = true;
            region = toRegion;
            local.UserId ??= Settings.Get("PHOTON_USER_ID") ?? new Guid(++guidCounter, 0, 0, new byte[8]).ToString();
            Callback(m => m.OnConnected());
            Callback(m => m.OnConnectedToMaster());
            return true;
        }

        internal static void SetOffline(bool value)
        {
            if (value == offline) return;
            if (value && connected) { Debug.LogError("Can't start OFFLINE mode while connected!"); return; }
            offline = value;
            if (value) Callback(m => m.OnConnectedToMaster());
            else if (room != null) LeaveRoomNow(true);
        }

        internal static void Disconnect()
        {
            if (offline)
            {
                SetOffline(false);
                Callback(m => m.OnDisconnected(DisconnectCause.DisconnectByClientLogic));
            }
            else if (connected)
            {
                disconnecting = true;
                inbox.Add(() => disconnecting = false);
                Drop(DisconnectCause.DisconnectByClientLogic);
            }
        }

        internal static void Drop(DisconnectCause cause)
        {
            if (!connected) return;
            if (room != null) LeaveRoomNow(false);
            connected = inLobby = false;
            listed.Clear();
            region = null;
            Callback(m => m.OnDisconnected(cause));
        }

        // ---- lobby ----

        internal static bool JoinLobby()
        {
            if (offline || !connected || room != null) return false;
            inLobby = true;
            listed.Clear();
            var list = rooms.Where(r => r.Listed).Select(r => { listed.Add(r.Name); return new RoomInfo(r, false); }).ToList();
            Callback(m => m.OnJoinedLobby());
            Callback(m => m.OnRoomListUpdate(list));
            return true;
        }

        internal static bool LeaveLobby()
        {
            if (!inLobby) return false;
            inLobby = false;
            listed.Clear();
            Callback(m => m.OnLeftLobby());
            return true;
        }

        /// <summary>Tells the lobby client about a room that changed (listed, or no longer listed).</summary>
        internal static void RoomChanged(Room r)
        {
            if (r.isOffline || !inLobby) return;
            RoomInfo info = null;
            if (r.Listed && rooms.Contains(r)) { listed.Add(r.Name); info = new RoomInfo(r, false); }
            else if (listed.Remove(r.Name)) info = new RoomInfo(r, true);
            if (info != null) { var list = new List<RoomInfo> { info }; Callback(m => m.OnRoomListUpdate(list)); }
        }

        // ---- rooms ----

        static bool CanMatchmake(string op)
        {
            if (!connected) { Debug.LogError($"{op} failed. Client is not on Master Server or not yet ready to call operations. Wait for callback: OnJoinedLobby or OnConnectedToMaster."); return false; }
            if (room != null) { Debug.LogError($"{op} failed. Client is on GameServer (must be Master Server for matchmaking) and ready. Wait for callback: OnJoinedLobby or OnConnectedToMaster."); return false; }
            return true;
        }

        internal static bool CreateRoom(string name, RoomOptions options)
        {
            if (offline)
            {
                if (room != null) { Debug.LogError("CreateRoom failed. In offline mode you still have to leave a room to enter another."); return false; }
                EnterRoom(new Room(name ?? "offline room", options, true), true);
                return true;
            }
            if (!CanMatchmake("CreateRoom")) return false;
            if (name != null && rooms.Any(r => r.Name == name))
            {
                Callback(m => m.OnCreateRoomFailed(ErrorGameIdAlreadyExists, "A game with the specified id already exist."));
                return true;
            }
            var created = new Room(name ?? new Guid(++guidCounter, 1, 0, new byte[8]).ToString(), options, false);
            rooms.Add(created);
            EnterRoom(created, true);
            return true;
        }

        internal const short ErrorGameDoesNotExist = 32758, ErrorGameClosed = 32764, ErrorGameFull = 32765, ErrorGameIdAlreadyExists = 32766;

        internal static bool JoinRoom(string name)
        {
            if (offline)
            {
                if (room != null) { Debug.LogError("JoinRoom failed. In offline mode you still have to leave a room to enter another."); return false; }
                EnterRoom(new Room(name, null, true), true);
                return true;
            }
            if (!CanMatchmake("JoinRoom")) return false;
            if (string.IsNullOrEmpty(name)) { Debug.LogError("JoinRoom failed. A roomname is required. If you don't know one, how will you join?"); return false; }
            var r = rooms.FirstOrDefault(x => x.Name == name);
            if (r == null) Callback(m => m.OnJoinRoomFailed(ErrorGameDoesNotExist, "Game does not exist"));
            else if (!r.IsOpen) Callback(m => m.OnJoinRoomFailed(ErrorGameClosed, "Game closed"));
            else if (r.MaxPlayers > 0 && r.PlayerCount >= r.MaxPlayers) Callback(m => m.OnJoinRoomFailed(ErrorGameFull, "Game full"));
            else EnterRoom(r, false);
            return true;
        }

        static void EnterRoom(Room r, bool created)
        {
            inLobby = false;
            listed.Clear();
            room = r;
            local.room = r;
            local.ActorNumber = r.nextActor++;
            r.Players[local.ActorNumber] = local;
            if (created || r.Players.Count == 1) r.MasterClientId = local.ActorNumber;
            lastSubId = 0;
            RoomChanged(r);
            foreach (var v in views.Values.ToArray())
                if (v != null && r.buffer.Any(b => b.viewId == v.ViewID)) ScheduleReplay(v);
            if (created) Callback(m => m.OnCreatedRoom());
            Callback(m => m.OnJoinedRoom());
        }

        internal static bool LeaveRoom()
        {
            if (room == null) { Debug.LogWarning($"PhotonNetwork.CurrentRoom is null. You don't have to call LeaveRoom() when you're not in one. State: {State}"); return false; }
            LeaveRoomNow(true);
            return true;
        }

        // The local client leaves its room: its networked objects are destroyed, scene views go back to the room,
        // its buffered RPCs are removed, and the room passes to the next master (or closes when empty).
        static void LeaveRoomNow(bool callback)
        {
            var r = room;
            room = null;
            foreach (var go in instantiated.ToArray()) if (go != null) { Unregister(go); UnityEngine.Object.Destroy(go); }
            instantiated.Clear();
            foreach (var v in views.Values) if (v != null) v.ownerActorNr = 0;
            lastSubId = 0;
            r.Players.Remove(local.ActorNumber);
            r.buffer.RemoveAll(b => b.sender == local.ActorNumber);
            if (!r.isOffline)
            {
                if (r.Players.Count == 0) rooms.Remove(r);
                else if (r.MasterClientId == local.ActorNumber) r.MasterClientId = r.SortedPlayers[0].ActorNumber;
            }
            local.room = null;
            local.ActorNumber = -1;
            if (!callback) return;
            Callback(m => m.OnLeftRoom());
            if (connected) Callback(m => m.OnConnectedToMaster()); // back on the master server, as PUN is after leaving
        }

        // ---- other clients (the stand-in API) ----

        internal static Room AddRoom(string name, string host, int maxPlayers)
        {
            if (string.IsNullOrEmpty(name) || rooms.Any(r => r.Name == name)) { Debug.LogError($"StandIn.AddRoom: a room named '{name}' exists already or the name is empty."); return null; }
            var r = new Room(name, new RoomOptions { MaxPlayers = maxPlayers }, false);
            rooms.Add(r);
            var p = new Player(r.nextActor++, host, false, null) { room = r };
            r.Players[p.ActorNumber] = p;
            r.MasterClientId = p.ActorNumber;
            RoomChanged(r);
            return r;
        }

        internal static Player AddRemotePlayer(string nickName, string roomName)
        {
            var r = roomName == null ? room : rooms.FirstOrDefault(x => x.Name == roomName);
            if (r == null) { Debug.LogError($"StandIn.AddRemotePlayer: no room '{roomName ?? "(current)"}' on the server."); return null; }
            if (r.isOffline) { Debug.LogError("StandIn.AddRemotePlayer: an offline room has no other clients."); return null; }
            if (!r.IsOpen || r.MaxPlayers > 0 && r.PlayerCount >= r.MaxPlayers) { Debug.LogWarning($"StandIn.AddRemotePlayer: '{nickName}' cannot join {r}"); return null; }
            var p = new Player(r.nextActor++, nickName, false, null) { room = r };
            r.Players[p.ActorNumber] = p;
            if (r.Players.Count == 1) r.MasterClientId = p.ActorNumber;
            RoomEvent(r, t => (t as IInRoomCallbacks)?.OnPlayerEnteredRoom(p));
            RoomChanged(r);
            return p;
        }

        internal static void RemovePlayer(Player p)
        {
            if (p == null || p.room == null) return;
            if (p.IsLocal) { Debug.LogError("StandIn.RemovePlayer: the local player leaves through PhotonNetwork.LeaveRoom."); return; }
            var r = p.room;
            r.Players.Remove(p.ActorNumber);
            p.room = null;
            r.buffer.RemoveAll(b => b.sender == p.ActorNumber);
            if (r == room) // as PUN: the objects the leaving client instantiated are destroyed
                foreach (var go in instantiated.ToArray())
                    if (go != null && go.GetComponentsInChildren<PhotonView>(true).FirstOrDefault() is { } v && v.instantiationId / 1000 == p.ActorNumber)
                    { Unregister(go); instantiated.Remove(go); UnityEngine.Object.Destroy(go); }
            if (r.Players.Count == 0) rooms.Remove(r);
            else if (r.MasterClientId == p.ActorNumber) SwitchMaster(r, r.SortedPlayers[0]);
            RoomEvent(r, t => (t as IInRoomCallbacks)?.OnPlayerLeftRoom(p));
            RoomChanged(r);
        }

        internal static void SwitchMaster(Room r, Player p)
        {
            if (p == null || p.room != r) { Debug.LogError("StandIn.SetMasterClient: the player is not in that room."); return; }
            r.MasterClientId = p.ActorNumber;
            RoomEvent(r, t => (t as IInRoomCallbacks)?.OnMasterClientSwitched(p));
        }

        internal static Hashtable Merge(Hashtable into, Hashtable set)
        {
            if (set == null || set.Count == 0) return null;
            var changed = new Hashtable();
            foreach (var p in set)
            {
                if (p.Key is not string) continue;
                if (p.Value == null) into.Remove(p.Key); else into[p.Key] = p.Value;
                changed[p.Key] = p.Value;
            }
            return changed;
        }

        // ---- views ----

        internal static PhotonView Find(int id)
        {
            if (!views.TryGetValue(id, out var v)) return null;
            if (v == null) { views.Remove(id); return null; }
            return v;
        }

        internal static void Register(PhotonView v, int oldId, int newId)
        {
            if (oldId != 0 && oldId != newId && views.TryGetValue(oldId, out var was) && ReferenceEquals(was, v)) views.Remove(oldId);
            if (newId == 0) return;
            views.TryGetValue(newId, out var cur);
            if (ReferenceEquals(cur, v)) return;
            if (cur != null)
                Debug.LogError($"PhotonView ID duplicate found: {newId}. New: {v} old: {cur}. Maybe one wasn't destroyed on scene load?! Check for 'DontDestroyOnLoad'. Destroying old entry, adding new.");
            views[newId] = v;
            if (oldId != newId) v.done = new HashSet<int>(); // a view taking its own id back has run what it ran
            if (room != null && room.buffer.Any(b => b.viewId == newId)) ScheduleReplay(v);
        }

        static void Unregister(GameObject go)
        {
            foreach (var v in go.GetComponentsInChildren<PhotonView>(true))
                if (views.TryGetValue(v.ViewID, out var x) && ReferenceEquals(x, v)) views.Remove(v.ViewID);
        }

        // The buffered RPCs of the room reach a view that appears in it (next frame, once the object stands).
        static void ScheduleReplay(PhotonView v)
        {
            var r = room;
            int id = v.ViewID, upTo = seq;
            inbox.Add(() =>
            {
                if (room != r || v == null || v.ViewID != id || Find(id) != v) return;
                foreach (var b in r.buffer.Where(b => b.viewId == id && b.seq <= upTo).ToArray())
                    if (v.done.Add(b.seq)) Execute(v, b.method, b.args);
            });
        }

        internal static bool IsMine(PhotonView v)
        {
            if (offline) return true;
            if (room == null) return false;
            if (v.ownerActorNr != 0 && v.ownerActorNr == local.ActorNumber) return true;
            return room.MasterClientId == local.ActorNumber && (v.ownerActorNr == 0 || !room.Players.ContainsKey(v.ownerActorNr));
        }

        internal static GameObject Instantiate(string path, Vector3 pos, Quaternion rot) => Instantiate(path, pos, rot, local);

        // Another client's PhotonNetwork.Instantiate reaching this client: its ids and ownership are that client's.
        internal static GameObject RemoteInstantiate(Player owner, string path, Vector3 pos, Quaternion rot)
        {
            if (owner == null || owner.IsLocal || owner.room == null || owner.room != room) { Debug.LogError("StandIn.Instantiate: the owner must be another client's player in the local client's room."); return null; }
            return Instantiate(path, pos, rot, owner);
        }

        static GameObject Instantiate(string path, Vector3 pos, Quaternion rot, Player owner)
        {
            if (room == null) { Debug.LogError($"Failed to Instantiate prefab: {path}. Client should be in a room. Current connectionStateDetailed: {State}"); return null; }
            var prefab = Engine.Prefab(path);
            if (prefab == null) { Debug.LogError($"DefaultPool failed to load \"{path}\". Make sure it's in a \"Resources\" folder. Or use a custom IPunPrefabPool."); return null; }
            if (prefab.GetComponentsInChildren<PhotonView>(true).Length == 0) { Debug.LogError($"PhotonNetwork.Instantiate() can only instantiate objects with a PhotonView component. This prefab does not have one: {path}"); return null; }
            // As PUN: the copy is made inactive, gets its view ids and owner, then is activated (Awake sees IsMine).
            bool wasActive = prefab.activeSelf;
            prefab.SetActive(false);
            GameObject go;
            try { go = UnityEngine.Object.Instantiate(prefab, pos, rot); }
            finally { prefab.SetActive(wasActive); }
            int first = 0;
            foreach (var v in go.GetComponentsInChildren<PhotonView>(true))
            {
                int id = owner.IsLocal ? AllocateViewId() : FirstFreeViewId(owner.ActorNumber);
                if (first == 0) first = id;
                v.ownerActorNr = owner.ActorNumber;
                v.instantiationId = first;
                v.ViewID = id;
            }
            instantiated.Add(go);
            if (wasActive) go.SetActive(true);
            return go;
        }

        static int FirstFreeViewId(int actor)
        {
            for (int n = 1; n < 1000; n++) if (Find(actor * 1000 + n) == null) return actor * 1000 + n;
            throw new Exception($"AllocateViewID() failed. The player #{actor} has no view ids left.");
        }

        static int AllocateViewId()
        {
            for (int i = 0; i < 999; i++)
            {
                lastSubId = lastSubId % 999 + 1;
                int id = local.ActorNumber * 1000 + lastSubId;
                if (Find(id) == null) return id;
            }
            throw new Exception($"AllocateViewID() failed. The player {local} has no view ids left.");
        }

        internal static void Destroy(GameObject go)
        {
            if (go == null) { Debug.LogError("Failed to 'network-remove' GameObject because it's null."); return; }
            var vs = go.GetComponentsInChildren<PhotonView>(true);
            if (vs.Length == 0) { Debug.LogError($"Failed to 'network-remove' GameObject because has no PhotonView components: {go}"); return; }
            if (room != null && !vs[0].IsMine) { Debug.LogError($"Failed to 'network-remove' GameObject. Client is neither owner nor MasterClient taking over for owner who left: {vs[0]}"); return; }
            if (vs[0].instantiationId <= 0) { Debug.LogError($"Failed to 'network-remove' GameObject because it is missing a valid InstantiationId on view: {vs[0]}. Not Destroying GameObject or PhotonViews!"); return; }
            room?.buffer.RemoveAll(b => vs.Any(v => v.ViewID == b.viewId));
            Unregister(go);
            instantiated.Remove(go);
            UnityEngine.Object.Destroy(go);
        }

        internal static void CleanRpcBuffer(PhotonView v)
        {
            if (v.OwnerActorNr != local.ActorNumber && !PhotonNetwork.IsMasterClient) { Debug.LogError($"Cannot remove cached RPCs on a PhotonView thats not ours! {v.Owner} scene: {v.instantiationId == 0}"); return; }
            room?.buffer.RemoveAll(b => b.viewId == v.ViewID && b.sender == local.ActorNumber);
        }

        internal static void LoadLevel(string scene)
        {
            loadingLevel = true;
            SceneManager.LoadScene(scene);
        }

        // ---- RPC ----

        static bool Buffered(RpcTarget t) => t == RpcTarget.AllBuffered || t == RpcTarget.OthersBuffered || t == RpcTarget.AllBufferedViaServer;

        internal static void Rpc(PhotonView view, string method, RpcTarget target, object[] args)
        {
            if (string.IsNullOrEmpty(method)) { Debug.LogError("RPC method name cannot be null or empty."); return; }
            if (!offline && !connected) { Debug.LogError("Cannot send messages when not connected. Either connect to Photon OR use offline mode!"); return; }
            if (room == null) { Debug.LogWarning($"RPCs can only be sent in rooms. Call of \"{method}\" gets executed locally only, if at all."); return; }
            if (view.ViewID == 0) { Debug.LogError($"Illegal view ID:0 method: {method} GO:{view.name}"); return; }
            BufferedRpc b = null;
            if (Buffered(target) && !room.isOffline) // offline mode has no server, so no buffer
                room.buffer.Add(b = new BufferedRpc { seq = ++seq, viewId = view.ViewID, sender = local.ActorNumber, method = method, args = (object[])args?.Clone() });
            if (!room.isOffline && room.Players.Count > 1 && (target != RpcTarget.MasterClient || !PhotonNetwork.IsMasterClient))
                sent.Add((view.ViewID, method, target, (object[])args?.Clone()));
            bool toLocal = target != RpcTarget.Others && target != RpcTarget.OthersBuffered && (target != RpcTarget.MasterClient || PhotonNetwork.IsMasterClient);
            if (!toLocal) return;
            // as PUN: via the server, the sender gets its own RPC back with the incoming messages (the next frame), offline at once
            if ((target == RpcTarget.AllViaServer || target == RpcTarget.AllBufferedViaServer) && !room.isOffline) { Incoming(room, b, view.ViewID, method, args); return; }
            var v = Find(view.ViewID);
            if (v == null) { Debug.LogWarning($"Received RPC \"{method}\" for viewID {view.ViewID} but this PhotonView does not exist!"); return; }
            if (b != null) v.done.Add(b.seq);
            Execute(v, method, args);
        }

        internal static void RemoteRpc(Player sender, int viewId, string method, RpcTarget target, object[] args)
        {
            if (sender == null || sender.IsLocal || sender.room == null) { Debug.LogError("StandIn.RemoteRpc: the sender must be another client's player in a room."); return; }
            var r = sender.room;
            BufferedRpc b = null;
            if (Buffered(target)) r.buffer.Add(b = new BufferedRpc { seq = ++seq, viewId = viewId, sender = sender.ActorNumber, method = method, args = (object[])args?.Clone() });
            if (r != room || target == RpcTarget.MasterClient && !local.IsMasterClient) return;
            Incoming(r, b, viewId, method, args);
        }

        static void Incoming(Room r, BufferedRpc b, int viewId, string method, object[] args) => inbox.Add(() =>
        {
            if (room != r) return;
            var v = Find(viewId);
            if (v == null) { Debug.LogWarning($"Received RPC \"{method}\" for viewID {viewId} but this PhotonView does not exist!"); return; }
            if (b == null || v.done.Add(b.seq)) Execute(v, method, args);
        });

        static MethodInfo[] RpcMethods(Type t)
        {
            if (!rpcMethods.TryGetValue(t, out var ms))
                rpcMethods[t] = ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.IsDefined(typeof(PunRPC), true)).ToArray();
            return ms;
        }

        // As PUN: every [PunRPC] method of that name on the view's GameObject whose parameters take the
        // arguments' types (no conversions) is called; none or several is an error.
        static void Execute(PhotonView view, string method, object[] args)
        {
            int found = 0, called = 0;
            int count = args?.Length ?? 0;
            foreach (var mb in view.GetComponents<MonoBehaviour>())
                foreach (var m in RpcMethods(mb.GetType()))
                {
                    if (m.Name != method) continue;
                    found++;
                    var ps = m.GetParameters();
                    if (ps.Length != count) continue;
                    bool fits = true;
                    for (int i = 0; i < count && fits; i++)
                        fits = args[i] == null || ps[i].ParameterType.IsAssignableFrom(args[i].GetType());
                    if (!fits) continue;
                    called++;
                    try
                    {
                        var r = m.Invoke(mb, count == 0 ? null : args);
                        if (r is System.Collections.IEnumerator e) mb.StartCoroutine(e);
                    }
                    catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
                }
            if (called == 1) return;
            string types = args == null ? "null" : string.Join(", ", args.Select(a => a?.GetType().Name ?? "null"));
            if (called > 1) Debug.LogError($"PhotonView with ID {view.ViewID} has {called} methods \"{method}\" that takes {count} argument(s): {types}. Should be just one?");
            else if (found == 0) Debug.LogError($"PhotonView with ID {view.ViewID} has no (non-static) method \"{method}\" marked with the [PunRPC](C#) or @PunRPC(JS) property! Args: {types}");
            else Debug.LogError($"PhotonView with ID {view.ViewID} has no (non-static) method \"{method}\" that takes {count} argument(s): {types}");
        }
    }
}
