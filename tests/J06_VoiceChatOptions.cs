using System;
using Photon.Voice.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J06_VoiceChatOptions
    {
        [Fact]
        public void J6_voice_chat_toggles_microphone_and_boost_set_the_recorder_and_are_saved()
        {
            Environment.SetEnvironmentVariable("GAME_MICROPHONES", "Headset,Webcam");
            try
            {
                Game.Boot("MainMenu");
                var seite = J04_GraphicsAndAudioOptions.Optionen("ReiterSprachchat").Find("Sprachchat");
                var recorder = GameObject.Find("PhotonVoice").GetComponent<Recorder>();
                Engine.Frames(5);
                Assert.True(recorder.IsRecording);
                Assert.Equal("Headset", recorder.UnityMicrophoneDevice);
                Assert.True(recorder.TransmitEnabled);

                // each change saves the whole save file, which is read back two frames later: the player's clicks are frames apart
                seite.Find("SprachChat").GetComponent<Toggle>().isOn = false;
                Engine.Frames(2);
                Assert.False(recorder.TransmitEnabled);
                Assert.Equal("0", DataToSave.Load("SprachchatAnAusInt", null));
                seite.Find("SprachChat").GetComponent<Toggle>().isOn = true;
                Engine.Frames(2);
                seite.Find("PushToTalk").GetComponent<Toggle>().isOn = true;
                Engine.Frames(2);
                Assert.False(recorder.TransmitEnabled);
                Assert.Equal("1", DataToSave.Load("PTTInt", null));
                // push-to-talk rebound to V on the controls page: V sends, LeftControl no longer
                var taste = seite.parent.Find("Steuerung/Taste_Push_to_talk");
                taste.GetComponent<Button>().onClick.Invoke();
                Input.Tap(KeyCode.V);
                Game.Until(() => !taste.GetChild(0).GetComponent<TastenBelegungUI>().WaitForKeyNewInput, 20, "the next key pressed is taken");
                Engine.Frames(2);
                Assert.Equal("<Keyboard>/v", DataToSave.Load("Push_to_talk_Down", null));
                foreach (var (key, sendet) in new[] { (KeyCode.LeftControl, false), (KeyCode.V, true) })
                {
                    Input.Press(key);
                    Engine.Frame();
                    Assert.Equal(sendet, recorder.TransmitEnabled);
                    Input.Release(key);
                    Engine.Frame();
                    Assert.False(recorder.TransmitEnabled);
                }
                Input.Press(KeyCode.Joystick1Button9); // the controller's push-to-talk button, held
                Engine.Frames(2);
                Assert.True(recorder.TransmitEnabled, "the controller's button sends while held");
                Input.Release(KeyCode.Joystick1Button9);
                Engine.Frame();
                Assert.False(recorder.TransmitEnabled);

                var mikro = seite.Find("Mikrofon").GetComponent<Dropdown>();
                Assert.Equal(new[] { "Headset", "Webcam" }, mikro.options.ConvertAll(o => o.text));
                Game.Until(() => mikro.GetComponent<SprachChatChangeMic>().geladen, 60, "the dropdown takes choices after a second");
                mikro.value = 1;
                Assert.Equal("Webcam", recorder.UnityMicrophoneDevice);
                Engine.Frames(2);
                Assert.Equal("1", DataToSave.Load("VoiceChatMic", null));

                var boost = seite.Find("Boost");
                boost.GetComponent<Slider>().value = 6;
                boost.GetComponent<SprachChatSliderBoost>().PhotonVoiceAudioMixer.audioMixer.GetFloat("MakeUpGain", out float gain);
                Assert.Equal(6f, gain);
                Engine.Frames(2);
                Assert.Equal("6", DataToSave.Load("PhotonVoiceBoost", null));
                Assert.Equal("1", DataToSave.Load("PTTInt", null));
            }
            finally { Environment.SetEnvironmentVariable("GAME_MICROPHONES", null); }
        }
    }
}
