// Stand-in for SteamManager, the MonoBehaviour script that ships with Steamworks.NET (global namespace):
// one instance that lives across scenes (made on first use of Instance if the scene has none), signs in
// with SteamAPI.Init in Awake, delivers results with SteamAPI.RunCallbacks in Update, shuts down in OnDestroy.
using Steamworks;
using UnityEngine;

[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour
{
    static SteamManager s_instance;
    bool m_bInitialized;

    static SteamManager() => Engine.Resetting += () => s_instance = null;

    static SteamManager Instance => s_instance != null ? s_instance : new GameObject("SteamManager").AddComponent<SteamManager>();

    public static bool Initialized => Instance.m_bInitialized;

    void Awake()
    {
        if (s_instance != null) { Destroy(gameObject); return; }
        s_instance = this;
        DontDestroyOnLoad(gameObject);
        m_bInitialized = SteamAPI.Init();
        if (!m_bInitialized) Debug.LogError("[Steamworks.NET] SteamAPI_Init() failed. Is Steam running?", this);
    }

    void OnEnable()
    {
        if (s_instance == null) s_instance = this;
    }

    void OnDestroy()
    {
        if (s_instance != this) return;
        s_instance = null;
        if (m_bInitialized) SteamAPI.Shutdown();
    }

    void Update()
    {
        if (m_bInitialized) SteamAPI.RunCallbacks();
    }
}
