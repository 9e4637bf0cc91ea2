// Stand-in for Unity's audio module (UnityEngine.AudioModule): AudioSource, AudioListener, AudioReverbZone,
// Microphone, and AudioMixer/AudioMixerGroup (UnityEngine.Audio). No sound is made: an AudioSource keeps its
// values and plays in simulated time (isPlaying from Play until Stop, or until the clip's length has passed,
// or for ever when looping; one-shots count too), and plays on enable when playOnAwake, as Unity does.
// Microphone.devices come from the setting GAME_MICROPHONES (comma-separated names; default one, "Microphone").
// No sound reaches a microphone: Microphone.Hear(level) (not Unity's API) sets the amplitude every recording's samples carry from then on (0, silence, at the start).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    public class AudioSource : MonoBehaviour
    {
        AudioClip clipValue;
        bool playing, paused;
        float position, mark, oneShotsUntil;
        float volumeValue = 1f;

        public AudioClip clip { get => clipValue; set { if (!ReferenceEquals(clipValue, value)) { clipValue = value; playing = paused = false; position = 0; } } }
        public float volume { get => volumeValue; set => volumeValue = Mathf.Clamp01(value); }
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }

        float Rate => Math.Max(Math.Abs(pitch), 1e-3f);
        float Length => clipValue != null ? clipValue.length : 0f;

        // Ends a play that has run past the clip's end.
        void Advance()
        {
            if (!playing || paused || loop) return;
            if (position + (Time.time - mark) * Rate >= Length) { playing = false; position = 0; }
        }

        public bool isPlaying { get { Advance(); return playing && !paused || Time.time < oneShotsUntil; } }

        /// <summary>The play position in seconds; set it before Play to start there.</summary>
        public float time
        {
            get
            {
                Advance();
                float t = playing && !paused ? position + (Time.time - mark) * Rate : position;
                return loop && Length > 0 ? t % Length : t;
            }
            set { position = Math.Max(0, value); mark = Time.time; }
        }

        bool CanPlay()
        {
            if (isActiveAndEnabled) return true;
            Debug.LogWarning("Can not play a disabled audio source");
            return false;
        }

        public void Play()
        {
            if (clipValue == null || !CanPlay()) return;
            if (position >= Length) position = 0;
            playing = true; paused = false; mark = Time.time;
        }
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null) { Debug.LogError("PlayOneShot was called with a null AudioClip."); return; }
            if (!CanPlay()) return;
            oneShotsUntil = Math.Max(oneShotsUntil, Time.time + clip.length / Rate);
        }
        public void Stop() { playing = false; paused = false; position = 0; oneShotsUntil = 0; }
        public void Pause() { if (playing && !paused) { position = time; paused = true; } }
        public void UnPause() { if (paused) { paused = false; mark = Time.time; } }

        void OnEnable() { if (playOnAwake && clipValue != null) Play(); }
        void OnDisable() => Stop();
    }

    public class AudioListener : Behaviour
    {
        static float volumeValue = 1f;
        static AudioListener() => Engine.Resetting += () => { volumeValue = 1f; pause = false; };
        public static float volume { get => volumeValue; set => volumeValue = Mathf.Clamp01(value); }
        public static bool pause { get; set; }
    }

    public class AudioReverbZone : Behaviour
    {
        public float minDistance { get; set; } = 10f;
        public float maxDistance { get; set; } = 15f;
    }

    public static class Microphone
    {
        static readonly Dictionary<string, (AudioClip clip, float since, bool loop)> recording = new Dictionary<string, (AudioClip, float, bool)>();
        static float heard;
        static Microphone() => Engine.Resetting += () => { recording.Clear(); heard = 0; };

        /// <summary>Not Unity's API: what the microphones hear from now on, the amplitude (-1…1) of every recorded sample.</summary>
        public static void Hear(float level) => heard = Mathf.Clamp(level, -1f, 1f);
        /// <summary>The sample a clip carries: what is heard for a recording's clip, silence for any other.</summary>
        internal static float Sample(AudioClip clip) => recording.Values.Any(r => ReferenceEquals(r.clip, clip)) ? heard : 0f;

        /// <summary>The names in the setting GAME_MICROPHONES (comma-separated); one, "Microphone", by default.</summary>
        public static string[] devices => Settings.Get("GAME_MICROPHONES", "Microphone").Split(',').Select(s => s.Trim()).Where(s => s != "").ToArray();

        // null or "" means the first device, as in Unity
        static string Device(string name) => string.IsNullOrEmpty(name) ? devices.FirstOrDefault() : devices.Contains(name) ? name : null;

        /// <summary>Starts "recording" from a device into a blank clip of lengthSec seconds.</summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            var d = Device(deviceName);
            if (d == null) { Debug.LogError($"Microphone.Start: no microphone '{deviceName}' found"); return null; }
            var clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            recording[d] = (clip, Time.time, loop);
            return clip;
        }
        public static void End(string deviceName) { var d = Device(deviceName); if (d != null) recording.Remove(d); }
        public static bool IsRecording(string deviceName) { var d = Device(deviceName); return d != null && recording.ContainsKey(d); }
        /// <summary>The sample the recording has reached (wrapping when it loops).</summary>
        public static int GetPosition(string deviceName)
        {
            var d = Device(deviceName);
            if (d == null || !recording.TryGetValue(d, out var r)) return 0;
            int n = (int)((Time.time - r.since) * r.clip.frequency);
            return r.loop ? n % Math.Max(1, r.clip.samples) : Math.Min(n, r.clip.samples);
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }

    public class AudioMixerGroup : Object
    {
        AudioMixer mixer;
        public AudioMixer audioMixer { get => mixer ??= new AudioMixer(); set => mixer = value; }
    }
}
