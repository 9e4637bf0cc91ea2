// Stand-in for Photon Realtime (the matchmaking layer under PUN 2), in-process, no cloud: players, rooms
// and room infos as the in-process server (PunServer.cs) keeps them, room options, disconnect causes,
// the app settings and the in-room callback interface.
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Photon.Pun;

namespace Photon.Realtime
{
    public enum DisconnectCause
    {
        None, ExceptionOnConnect, Exception, ServerTimeout, ClientTimeout, DisconnectByServerLogic,
        InvalidRegion, MaxCcuReached, DisconnectByClientLogic
    }

    public class AppSettings
    {
        /// <summary>The region to connect to; empty: the best region (the stand-in's PHOTON_REGION setting).</summary>
        public string FixedRegion = UnityEngine.Settings.Get("PHOTON_FIXED_REGION", "");
    }

    public interface IInRoomCallbacks
    {
        void OnPlayerEnteredRoom(Player newPlayer);
        void OnPlayerLeftRoom(Player otherPlayer);
        void OnRoomPropertiesUpdate(Hashtable propertiesThatChanged);
        void OnPlayerPropertiesUpdate(Player targetPlayer, Hashtable changedProps);
        void OnMasterClientSwitched(Player newMasterClient);
    }

    public class Player
    {
        internal Room room;
        internal Player(int actorNumber, string nickName, bool isLocal, string userId)
        {
            ActorNumber = actorNumber; NickName = nickName ?? ""; IsLocal = isLocal; UserId = userId;
        }

        public int ActorNumber { get; internal set; }
        public string NickName { get; set; }
        public string UserId { get; internal set; }
        public bool IsLocal { get; }
        public bool IsMasterClient => room != null ? room.MasterClientId == ActorNumber : IsLocal && PhotonNetwork.OfflineMode;
        public Hashtable CustomProperties { get; } = new Hashtable();

        /// <summary>Merges the string-keyed entries (null removes a key); in a room, OnPlayerPropertiesUpdate follows.</summary>
        public bool SetCustomProperties(Hashtable propertiesToSet)
        {
            var changed = PunServer.Merge(CustomProperties, propertiesToSet);
            if (changed == null) return false;
            if (room != null) PunServer.RoomEvent(room, t => (t as IInRoomCallbacks)?.OnPlayerPropertiesUpdate(this, changed));
            return true;
        }

        public override string ToString() => $"#{ActorNumber:00} '{NickName}'";
    }

    public class RoomInfo
    {
        protected string name;
        protected int maxPlayers, playerCount;
        protected bool isOpen = true, isVisible = true;

        internal RoomInfo() { }
        internal RoomInfo(RoomInfo r, bool removed)
        {
            name = r.name; maxPlayers = r.maxPlayers; playerCount = r.PlayerCount; isOpen = r.isOpen; isVisible = r.isVisible;
            foreach (var p in r.CustomProperties) CustomProperties[p.Key] = p.Value;
            RemovedFromList = removed;
        }

        /// <summary>In a room list update: the room is no longer listed (gone, closed, hidden or full).</summary>
        public bool RemovedFromList { get; internal set; }
        public string Name => name;
        public virtual int PlayerCount => playerCount;
        /// <summary>0: no limit.</summary>
        public int MaxPlayers => maxPlayers;
        public bool IsOpen => isOpen;
        public bool IsVisible => isVisible;
        public Hashtable CustomProperties { get; } = new Hashtable();

        public override string ToString() => $"Room: '{name}' {(isVisible ? "visible" : "hidden")},{(isOpen ? "open" : "closed")} {PlayerCount}/{maxPlayers} players.";
    }

    public class Room : RoomInfo
    {
        internal bool isOffline;
        internal int nextActor = 1;
        internal readonly List<PunServer.BufferedRpc> buffer = new List<PunServer.BufferedRpc>();

        internal Room(string name, RoomOptions options, bool offline)
        {
            this.name = name; isOffline = offline;
            options ??= new RoomOptions();
            maxPlayers = options.MaxPlayers; isOpen = options.IsOpen; isVisible = options.IsVisible;
            if (options.CustomRoomProperties != null) PunServer.Merge(CustomProperties, options.CustomRoomProperties);
        }

        public Dictionary<int, Player> Players { get; } = new Dictionary<int, Player>();
        public override int PlayerCount => Players.Count;
        public int MasterClientId { get; internal set; }
        public Player GetPlayer(int id) => Players.TryGetValue(id, out var p) ? p : null;

        public new int MaxPlayers { get => maxPlayers; set { maxPlayers = value; PunServer.RoomChanged(this); } }
        public new bool IsOpen { get => isOpen; set { isOpen = value; PunServer.RoomChanged(this); } }
        public new bool IsVisible { get => isVisible; set { isVisible = value; PunServer.RoomChanged(this); } }

        /// <summary>Merges the string-keyed entries (null removes a key); OnRoomPropertiesUpdate follows.</summary>
        public bool SetCustomProperties(Hashtable propertiesToSet)
        {
            var changed = PunServer.Merge(CustomProperties, propertiesToSet);
            if (changed == null) return false;
            PunServer.RoomEvent(this, t => (t as IInRoomCallbacks)?.OnRoomPropertiesUpdate(changed));
            PunServer.RoomChanged(this);
            return true;
        }

        internal bool Listed => !isOffline && isVisible && isOpen && (maxPlayers <= 0 || Players.Count < maxPlayers) && Players.Count > 0;
        internal Player[] SortedPlayers => Players.Values.OrderBy(p => p.ActorNumber).ToArray();
    }

    public class RoomOptions
    {
        /// <summary>0: no limit.</summary>
        public int MaxPlayers;
        public bool IsVisible = true;
        public bool IsOpen = true;
        public Hashtable CustomRoomProperties;
    }
}
