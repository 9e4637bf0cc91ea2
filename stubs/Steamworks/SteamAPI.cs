// Stand-in for the Steam client API of Steamworks.NET (SteamAPI, SteamUser, SteamFriends, SteamMatchmaking,
// SteamUtils, SteamUserStats). Steam is a sign-in and platform service and is not rebuilt: one local user
// (settings GAME_STEAM_ID, GAME_STEAM_NAME), friends from GAME_STEAM_FRIENDS, lobbies with their data kept
// in-process, results queued when a call is made and delivered by SteamAPI.RunCallbacks, achievements kept
// for the run, blank avatars. SteamStandIn is the stand-in's own API for the start and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Steamworks
{
    /// <summary>The in-process Steam: state shared by the API classes, and a small API for the start and tests.</summary>
    public static class SteamStandIn
    {
        /// <summary>The local user's id when GAME_STEAM_ID is not set: below Steam's range of user ids and in no allow-list of the game.</summary>
        public const ulong DefaultId = 76561190000000001;
        const ulong LobbyIdBase = 0x0186000000000000; // public universe, chat account, matchmaking-lobby instance
        internal const int AvatarHandle = 1, AvatarSize = 184;

        internal class Lobby
        {
            public ulong id, owner;
            public ELobbyType type;
            public bool joinable = true;
            public int limit;
            public readonly List<ulong> members = new List<ulong>();
            public readonly Dictionary<string, string> data = new Dictionary<string, string>();
            public readonly Dictionary<ulong, Dictionary<string, string>> memberData = new Dictionary<ulong, Dictionary<string, string>>();
        }

        internal static readonly Dictionary<ulong, Lobby> lobbies = new Dictionary<ulong, Lobby>();
        internal static readonly List<ulong> lastList = new List<ulong>();
        internal static readonly HashSet<ulong> usersInfoKnown = new HashSet<ulong>(), avatarsLoaded = new HashSet<ulong>();
        static readonly HashSet<ulong> addedFriends = new HashSet<ulong>();
        static readonly HashSet<string> achievements = new HashSet<string>();
        static readonly List<object> queue = new List<object>();
        static readonly List<IDispatch> handlers = new List<IDispatch>();
        static bool? running;
        static ulong nextLobby = 1, nextCall = 1;
        internal static bool initialized;

        static SteamStandIn() => Engine.Resetting += Reset;

        /// <summary>Whether Steam runs (SteamAPI.Init succeeds); setting GAME_STEAM=off turns it off. Settable for tests.</summary>
        public static bool Running { get => running ?? Settings.Get("GAME_STEAM", "on") != "off"; set => running = value; }
        public static CSteamID LocalUser => new CSteamID(ulong.TryParse(Settings.Get("GAME_STEAM_ID"), out var id) && id != 0 ? id : DefaultId);
        public static string LocalName => Settings.Get("GAME_STEAM_NAME", "Player");

        /// <summary>The local user's friends: GAME_STEAM_FRIENDS ("id:name,id:name") and those added with AddFriend.</summary>
        public static IEnumerable<ulong> Friends =>
            (Settings.Get("GAME_STEAM_FRIENDS", "")).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(e => ulong.TryParse(e.Split(':')[0], out var id) ? id : 0).Where(id => id != 0).Concat(addedFriends).Distinct();
        internal static bool IsFriend(CSteamID id) => id.IsValid() && Friends.Contains(id.m_SteamID);

        /// <summary>Makes another user a friend; Steam posts a PersonaStateChange_t for the change.</summary>
        public static void AddFriend(ulong id)
        {
            if (addedFriends.Add(id)) Post(new PersonaStateChange_t { m_ulSteamID = id });
        }

        /// <summary>A lobby made by another user (its owner and only member), with its data; returns its id.</summary>
        public static CSteamID AddLobby(ulong owner, ELobbyType type = ELobbyType.k_ELobbyTypePublic, int maxMembers = 6, IDictionary<string, string> data = null)
        {
            var l = NewLobby(owner, type, maxMembers);
            if (data != null) foreach (var kv in data) l.data[kv.Key] = kv.Value;
            return new CSteamID(l.id);
        }

        /// <summary>The achievements set in this run.</summary>
        public static IReadOnlyCollection<string> Achievements => achievements;

        /// <summary>Forgets lobbies, friends added, achievements, queued results and handlers (also on Engine.Reset).</summary>
        public static void Reset()
        {
            lobbies.Clear(); lastList.Clear(); usersInfoKnown.Clear(); avatarsLoaded.Clear(); addedFriends.Clear();
            achievements.Clear(); queue.Clear(); handlers.Clear();
            running = null; initialized = false; nextLobby = 1; nextCall = 1;
        }

        // ---- for the API classes ----

        internal static void Require()
        {
            if (!Running) throw new InvalidOperationException("Steamworks is not initialized.");
        }

        internal static SteamAPICall_t NewCall() => new SteamAPICall_t(nextCall++);
        internal static void Post(object result) => queue.Add(result);
        internal static void AddHandler(IDispatch h) { if (!handlers.Contains(h)) handlers.Add(h); }
        internal static void RemoveHandler(IDispatch h) => handlers.Remove(h);

        // Delivers what was queued before this call to every handler registered for its kind.
        internal static void Deliver()
        {
            var batch = queue.ToArray();
            queue.Clear();
            foreach (var result in batch)
                foreach (var h in handlers.Where(h => h.Takes(result)).ToArray())
                {
                    try { h.Run(result); }
                    catch (Exception e) { Debug.LogException(e); }
                }
        }

        internal static Lobby NewLobby(ulong owner, ELobbyType type, int limit)
        {
            var l = new Lobby { id = LobbyIdBase + nextLobby++, owner = owner, type = type, limit = limit };
            l.members.Add(owner);
            lobbies[l.id] = l;
            return l;
        }

        internal static Lobby Find(CSteamID id) => lobbies.TryGetValue(id.m_SteamID, out var l) ? l : null;
        internal static bool Member(Lobby l, ulong user) => l != null && l.members.Contains(user);
        internal static bool Owned(Lobby l) => l != null && l.owner == LocalUser.m_SteamID;

        internal static void Achieve(string name, bool on) { if (on) achievements.Add(name); else achievements.Remove(name); }
        internal static bool Achieved(string name) => achievements.Contains(name);
    }

    public static class SteamAPI
    {
        /// <summary>Signs the local user in; true while Steam runs. The first sign-in posts the friends' persona states.</summary>
        public static bool Init()
        {
            if (!SteamStandIn.Running) return false;
            if (!SteamStandIn.initialized)
            {
                SteamStandIn.initialized = true;
                foreach (var f in SteamStandIn.Friends) SteamStandIn.Post(new PersonaStateChange_t { m_ulSteamID = f });
            }
            return true;
        }
        public static void RunCallbacks() { if (SteamStandIn.Running) SteamStandIn.Deliver(); }
        public static void Shutdown() => SteamStandIn.initialized = false;
    }

    public static class SteamUser
    {
        public static CSteamID GetSteamID() { SteamStandIn.Require(); return SteamStandIn.LocalUser; }
    }

    public static class SteamFriends
    {
        public static string GetPersonaName() { SteamStandIn.Require(); return SteamStandIn.LocalName; }

        public static EFriendRelationship GetFriendRelationship(CSteamID id)
        {
            SteamStandIn.Require();
            return SteamStandIn.IsFriend(id) ? EFriendRelationship.k_EFriendRelationshipFriend : EFriendRelationship.k_EFriendRelationshipNone;
        }

        public static bool HasFriend(CSteamID id, EFriendFlags flags)
        {
            SteamStandIn.Require();
            return (flags & EFriendFlags.k_EFriendFlagImmediate) != 0 && SteamStandIn.IsFriend(id);
        }

        /// <summary>True if the user's data has to be fetched (a PersonaStateChange_t follows); false if it is known already.</summary>
        public static bool RequestUserInformation(CSteamID id, bool requireNameOnly)
        {
            SteamStandIn.Require();
            if (!id.IsValid() || id == SteamStandIn.LocalUser || SteamStandIn.IsFriend(id) || !SteamStandIn.usersInfoKnown.Add(id.m_SteamID)) return false;
            SteamStandIn.Post(new PersonaStateChange_t { m_ulSteamID = id.m_SteamID });
            return true;
        }

        /// <summary>An image handle (a blank 184x184 picture); 0 for no user; -1 while it still loads (an AvatarImageLoaded_t follows).</summary>
        public static int GetLargeFriendAvatar(CSteamID id)
        {
            SteamStandIn.Require();
            if (!id.IsValid()) return 0;
            if (id == SteamStandIn.LocalUser || SteamStandIn.IsFriend(id) || SteamStandIn.avatarsLoaded.Contains(id.m_SteamID)) return SteamStandIn.AvatarHandle;
            SteamStandIn.avatarsLoaded.Add(id.m_SteamID);
            SteamStandIn.Post(new AvatarImageLoaded_t { m_steamID = id, m_iImage = SteamStandIn.AvatarHandle, m_iWide = SteamStandIn.AvatarSize, m_iTall = SteamStandIn.AvatarSize });
            return -1;
        }
    }

    public static class SteamUtils
    {
        public static bool GetImageSize(int iImage, out uint pnWidth, out uint pnHeight)
        {
            SteamStandIn.Require();
            bool ok = iImage == SteamStandIn.AvatarHandle;
            pnWidth = pnHeight = ok ? (uint)SteamStandIn.AvatarSize : 0;
            return ok;
        }

        /// <summary>Fills the buffer with the blank (all zero) RGBA picture; false if the handle is unknown or the buffer too small.</summary>
        public static bool GetImageRGBA(int iImage, byte[] pubDest, int nDestBufferSize)
        {
            if (!GetImageSize(iImage, out var w, out var h) || pubDest == null || nDestBufferSize < w * h * 4 || pubDest.Length < w * h * 4) return false;
            Array.Clear(pubDest, 0, (int)(w * h * 4));
            return true;
        }
    }

    public static class SteamUserStats
    {
        public static bool SetAchievement(string pchName) { SteamStandIn.Require(); SteamStandIn.Achieve(pchName, true); return true; }
        public static bool StoreStats() { SteamStandIn.Require(); return true; }
    }

    public static class SteamMatchmaking
    {
        const uint Success = 1, DoesntExist = 2, NotAllowed = 3, Full = 4;
        static ulong Me => SteamStandIn.LocalUser.m_SteamID;

        /// <summary>Creates a lobby owned by the local user; LobbyCreated_t and LobbyEnter_t follow.</summary>
        public static SteamAPICall_t CreateLobby(ELobbyType eLobbyType, int cMaxMembers)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.NewLobby(Me, eLobbyType, cMaxMembers);
            SteamStandIn.Post(new LobbyCreated_t { m_eResult = EResult.k_EResultOK, m_ulSteamIDLobby = l.id });
            SteamStandIn.Post(new LobbyEnter_t { m_ulSteamIDLobby = l.id, m_EChatRoomEnterResponse = Success });
            return SteamStandIn.NewCall();
        }

        /// <summary>Searches the joinable public and invisible lobbies that have members; a LobbyMatchList_t follows.</summary>
        public static SteamAPICall_t RequestLobbyList()
        {
            SteamStandIn.Require();
            var found = SteamStandIn.lobbies.Values
                .Where(l => l.joinable && l.members.Count > 0 && (l.type == ELobbyType.k_ELobbyTypePublic || l.type == ELobbyType.k_ELobbyTypeInvisible))
                .OrderBy(l => l.id).Take(50).Select(l => l.id).ToList();
            SteamStandIn.lastList.Clear();
            SteamStandIn.lastList.AddRange(found);
            SteamStandIn.Post(new LobbyMatchList_t { m_nLobbiesMatching = (uint)found.Count });
            return SteamStandIn.NewCall();
        }

        public static CSteamID GetLobbyByIndex(int iLobby)
        {
            SteamStandIn.Require();
            return iLobby >= 0 && iLobby < SteamStandIn.lastList.Count ? new CSteamID(SteamStandIn.lastList[iLobby]) : CSteamID.Nil;
        }

        /// <summary>Joins a lobby; a LobbyEnter_t with the response follows.</summary>
        public static SteamAPICall_t JoinLobby(CSteamID steamIDLobby)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            uint response = l == null ? DoesntExist
                : SteamStandIn.Member(l, Me) ? Success
                : !l.joinable ? NotAllowed
                : l.limit > 0 && l.members.Count >= l.limit ? Full : Success;
            if (response == Success && !l.members.Contains(Me)) l.members.Add(Me);
            SteamStandIn.Post(new LobbyEnter_t { m_ulSteamIDLobby = steamIDLobby.m_SteamID, m_EChatRoomEnterResponse = response });
            return SteamStandIn.NewCall();
        }

        /// <summary>Leaves a lobby: the next member becomes owner; a lobby without members is gone.</summary>
        public static void LeaveLobby(CSteamID steamIDLobby)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            if (l == null || !l.members.Remove(Me)) return;
            l.memberData.Remove(Me);
            if (l.members.Count == 0) SteamStandIn.lobbies.Remove(l.id);
            else if (l.owner == Me) l.owner = l.members[0];
        }

        /// <summary>Asks for a lobby's data; a LobbyDataUpdate_t follows (m_bSuccess 0 if the lobby does not exist).</summary>
        public static bool RequestLobbyData(CSteamID steamIDLobby)
        {
            SteamStandIn.Require();
            if (!steamIDLobby.IsValid()) return false;
            byte ok = (byte)(SteamStandIn.Find(steamIDLobby) != null ? 1 : 0);
            SteamStandIn.Post(new LobbyDataUpdate_t { m_ulSteamIDLobby = steamIDLobby.m_SteamID, m_ulSteamIDMember = steamIDLobby.m_SteamID, m_bSuccess = ok });
            return true;
        }

        public static string GetLobbyData(CSteamID steamIDLobby, string pchKey)
        {
            SteamStandIn.Require();
            return SteamStandIn.Find(steamIDLobby) is { } l && l.data.TryGetValue(pchKey, out var v) ? v : "";
        }

        /// <summary>Only the owner sets lobby data; the members get a LobbyDataUpdate_t when it changes.</summary>
        public static bool SetLobbyData(CSteamID steamIDLobby, string pchKey, string pchValue)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            if (!SteamStandIn.Owned(l) || pchKey == null) return false;
            if (l.data.TryGetValue(pchKey, out var old) && old == pchValue) return true;
            l.data[pchKey] = pchValue ?? "";
            SteamStandIn.Post(new LobbyDataUpdate_t { m_ulSteamIDLobby = l.id, m_ulSteamIDMember = l.id, m_bSuccess = 1 });
            return true;
        }

        /// <summary>A member's data; null if the lobby is unknown or the user is not in it, "" if the key is not set.</summary>
        public static string GetLobbyMemberData(CSteamID steamIDLobby, CSteamID steamIDUser, string pchKey)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            if (!SteamStandIn.Member(l, steamIDUser.m_SteamID)) return null;
            return l.memberData.TryGetValue(steamIDUser.m_SteamID, out var d) && d.TryGetValue(pchKey, out var v) ? v : "";
        }

        public static void SetLobbyMemberData(CSteamID steamIDLobby, string pchKey, string pchValue)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            if (!SteamStandIn.Member(l, Me)) return;
            if (!l.memberData.TryGetValue(Me, out var d)) l.memberData[Me] = d = new Dictionary<string, string>();
            d[pchKey] = pchValue ?? "";
            SteamStandIn.Post(new LobbyDataUpdate_t { m_ulSteamIDLobby = l.id, m_ulSteamIDMember = Me, m_bSuccess = 1 });
        }

        public static bool SetLobbyType(CSteamID steamIDLobby, ELobbyType eLobbyType)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            if (!SteamStandIn.Owned(l)) return false;
            l.type = eLobbyType;
            return true;
        }

        /// <summary>A lobby that is not joinable takes no one and is left out of searches.</summary>
        public static bool SetLobbyJoinable(CSteamID steamIDLobby, bool bLobbyJoinable)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            if (!SteamStandIn.Owned(l)) return false;
            l.joinable = bLobbyJoinable;
            return true;
        }

        /// <summary>The owner, known to members only: Nil if the local user is not in the lobby.</summary>
        public static CSteamID GetLobbyOwner(CSteamID steamIDLobby)
        {
            SteamStandIn.Require();
            var l = SteamStandIn.Find(steamIDLobby);
            return SteamStandIn.Member(l, Me) ? new CSteamID(l.owner) : CSteamID.Nil;
        }

        public static int GetNumLobbyMembers(CSteamID steamIDLobby) { SteamStandIn.Require(); return SteamStandIn.Find(steamIDLobby)?.members.Count ?? 0; }
        public static int GetLobbyMemberLimit(CSteamID steamIDLobby) { SteamStandIn.Require(); return SteamStandIn.Find(steamIDLobby)?.limit ?? 0; }
    }
}
