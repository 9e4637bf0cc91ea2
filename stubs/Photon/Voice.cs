// Stand-in for Photon Voice 2 (Recorder, PhotonVoiceView), in-process, no cloud and no audio: the
// components keep the values the game sets.
using UnityEngine;
using Photon.Pun;

namespace Photon.Voice.Unity
{
    /// <summary>Records the microphone and transmits it: here it keeps its settings; nothing is recorded.</summary>
    public class Recorder : MonoBehaviour
    {
        public enum MicType { Unity, Photon }

        public bool TransmitEnabled { get; set; } = true;
        public string UnityMicrophoneDevice { get; set; }
        public MicType MicrophoneType { get; set; } = MicType.Unity;
        public bool IsRecording { get; private set; }

        /// <summary>Stops and starts recording again (with the device now set).</summary>
        public void RestartRecording(bool force = false) => IsRecording = true;
    }
}

namespace Photon.Voice.PUN
{
    /// <summary>Links a player's PhotonView to its voice: nothing is heard, so the flags stay as set (the setters are the stand-in's).</summary>
    [RequireComponent(typeof(PhotonView))]
    public class PhotonVoiceView : MonoBehaviour
    {
        public bool IsRecording { get; set; }
        public bool IsSpeaking { get; set; }
    }
}
