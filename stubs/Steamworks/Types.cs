// Stand-in for the types of Steamworks.NET that the game uses: CSteamID, SteamAPICall_t, the enums, the
// callback structs the game reads, and Callback<T> (a handler registered for one callback struct; results
// reach it when SteamAPI.RunCallbacks delivers the queue, see SteamStandIn).
using System;

namespace Steamworks
{
    [Serializable]
    public struct CSteamID : IEquatable<CSteamID>
    {
        public ulong m_SteamID;
        public static readonly CSteamID Nil = new CSteamID();
        public CSteamID(ulong id) { m_SteamID = id; }
        public bool IsValid() => m_SteamID != 0;
        public static explicit operator CSteamID(ulong id) => new CSteamID(id);
        public static explicit operator ulong(CSteamID id) => id.m_SteamID;
        public static bool operator ==(CSteamID a, CSteamID b) => a.m_SteamID == b.m_SteamID;
        public static bool operator !=(CSteamID a, CSteamID b) => a.m_SteamID != b.m_SteamID;
        public bool Equals(CSteamID other) => m_SteamID == other.m_SteamID;
        public override bool Equals(object other) => other is CSteamID o && Equals(o);
        public override int GetHashCode() => m_SteamID.GetHashCode();
        public override string ToString() => m_SteamID.ToString();
    }

    public struct SteamAPICall_t : IEquatable<SteamAPICall_t>
    {
        public ulong m_SteamAPICall;
        public static readonly SteamAPICall_t Invalid = new SteamAPICall_t(0);
        public SteamAPICall_t(ulong value) { m_SteamAPICall = value; }
        public bool Equals(SteamAPICall_t other) => m_SteamAPICall == other.m_SteamAPICall;
        public override bool Equals(object other) => other is SteamAPICall_t o && Equals(o);
        public override int GetHashCode() => m_SteamAPICall.GetHashCode();
        public override string ToString() => m_SteamAPICall.ToString();
    }

    public enum EResult { k_EResultNone = 0, k_EResultOK = 1, k_EResultFail = 2, k_EResultNoConnection = 3 }
    public enum ELobbyType { k_ELobbyTypePrivate = 0, k_ELobbyTypeFriendsOnly = 1, k_ELobbyTypePublic = 2, k_ELobbyTypeInvisible = 3 }
    public enum EFriendRelationship { k_EFriendRelationshipNone = 0, k_EFriendRelationshipFriend = 3 }
    [Flags] public enum EFriendFlags { k_EFriendFlagNone = 0, k_EFriendFlagImmediate = 4, k_EFriendFlagAll = 0xFFFF }

    // Callback structs (only the fields the game reads, and those the stand-in fills).
    public struct LobbyCreated_t { public EResult m_eResult; public ulong m_ulSteamIDLobby; }
    public struct LobbyMatchList_t { public uint m_nLobbiesMatching; }
    /// <summary>m_EChatRoomEnterResponse: 1 success, 2 lobby does not exist, 3 not allowed, 4 full.</summary>
    public struct LobbyEnter_t { public ulong m_ulSteamIDLobby; public uint m_EChatRoomEnterResponse; }
    public struct LobbyDataUpdate_t { public ulong m_ulSteamIDLobby; public ulong m_ulSteamIDMember; public byte m_bSuccess; }
    public struct PersonaStateChange_t { public ulong m_ulSteamID; }
    public struct AvatarImageLoaded_t { public CSteamID m_steamID; public int m_iImage; public int m_iWide; public int m_iTall; }

    interface IDispatch
    {
        bool Takes(object result);
        void Run(object result);
    }

    /// <summary>A handler for one kind of callback; registered until Unregister or Dispose.</summary>
    public sealed class Callback<T> : IDispatch, IDisposable where T : struct
    {
        public delegate void DispatchDelegate(T param);
        DispatchDelegate func;

        public static Callback<T> Create(DispatchDelegate func) => new Callback<T>(func);
        public Callback(DispatchDelegate func) { Register(func); }

        public void Register(DispatchDelegate func)
        {
            this.func = func ?? throw new Exception("Callback function must not be null.");
            SteamStandIn.AddHandler(this);
        }
        public void Unregister() => SteamStandIn.RemoveHandler(this);
        public void Dispose() => Unregister();

        bool IDispatch.Takes(object result) => result is T;
        void IDispatch.Run(object result) => func((T)result);
    }
}
