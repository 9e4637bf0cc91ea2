/*
 * Keeps the voice chat settings (on or off, push-to-talk, chosen microphone) in step with the
 * Photon Voice Recorder on the "PhotonVoice" object, and stores them through DataToSave. Start
 * loads the saved values, sets the toggles and then applies the microphone. From then on, Update
 * decides each frame whether the recorder transmits, using SprachchatAnAus, PTT, LokalerSpielerTot
 * and the push-to-talk input. The toggle handlers only change the flags and the stored values, and
 * they take effect once geladen is true.
 */
using System.Collections;
using System.Collections.Generic;
using Photon.Voice.Unity;
using UnityEngine;
using UnityEngine.UI;

public class SprachChatOptionen : MonoBehaviour
{
    public GameObject PhotonNetworkObj;
    public bool SprachchatAnAus;
    public int SprachchatAnAusInt;
    
    public bool PTT;
    public int PTTInt;
    
    public Toggle SprachChatToggle;
    public Toggle PTTToggle;

    public bool geladen;

    public bool LokalerSpielerTot;

    public int AusgeWähltesVoiceChatMic;
    public string AusgeWähltesVoiceChatMicString;

    void Start()
    {
        // A stored "1" means on. Any other number means off, so voice chat defaults to on and
        // push-to-talk defaults to off.
        SprachchatAnAusInt = int.Parse(DataToSave.Load("SprachchatAnAusInt", "1"));
        AusgeWähltesVoiceChatMic = int.Parse(DataToSave.Load("VoiceChatMic", "0"));

        if (SprachchatAnAusInt == 1)
        {
            SprachchatAnAus = true;
        }
        else
        {
            SprachchatAnAus = false;
        }

        PTTInt = int.Parse(DataToSave.Load("PTTInt", "0"));

        if (PTTInt == 1)
        {
            PTT = true;
        }
        else
        {
            PTT = false;
        }

        PhotonNetworkObj = GameObject.Find("PhotonVoice");
        PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = SprachchatAnAus;

        UpdateButtons();

        // The microphone is applied only after MikroEinrichten has switched the recorder to
        // Unity's microphone type and waited one frame.
        StartCoroutine(MikroEinrichten());
    }

    public void SprachchatTot(bool TOTBool)
    {
        LokalerSpielerTot = TOTBool;
    }

    public void ChangeVoiceChatMic()
    {
        // The index comes from the dropdown or from storage, and it can be out of range if devices
        // were unplugged. For example, with two devices only 0 and 1 pass, and a stored 2 returns
        // with no change.
        if (AusgeWähltesVoiceChatMic < 0 || AusgeWähltesVoiceChatMic >= Microphone.devices.Length)
        {
            return;
        }

        PhotonNetworkObj.transform.GetComponent<Recorder>().UnityMicrophoneDevice = Microphone.devices[AusgeWähltesVoiceChatMic];
        PhotonNetworkObj.transform.GetComponent<Recorder>().RestartRecording(false);

        Debug.Log("ChangeVoiceChatMic Änderung Voice Mic: Mikrofon " + AusgeWähltesVoiceChatMic + " wurde aktiviert. Name des Mikros: " + Microphone.devices[AusgeWähltesVoiceChatMic]);

        // Recording is restarted here and once more at the end of the frame by RestartRecorder.
        StartCoroutine(RestartRecorder());
    }
    
    //fixt ein Problem beim Restart des Recorders wo der Sprachchat für andere Spieler sich nicht änderte
    public System.Collections.IEnumerator RestartRecorder()
    {
        yield return new WaitForEndOfFrame();
        PhotonNetworkObj.transform.GetComponent<Recorder>().RestartRecording(false);
    }

    //FRAGT DAS MIKRO BEIM SPIELSTART AB WELCHEN TYP ES BRAUCHT -------------------
    public System.Collections.IEnumerator MikroEinrichten()
    {
        // Every call re-selects the Unity microphone type, then applies the stored device one
        // frame later.
        PhotonNetworkObj.transform.GetComponent<Recorder>().MicrophoneType = Recorder.MicType.Unity;
        yield return new WaitForEndOfFrame();
        ChangeVoiceChatMic();
    }

    public void SprachChatFunktion()
    {
        // UpdateButtons sets the toggles while geladen is still false, so change events caused by
        // that are ignored here.
        if (geladen)
        {
            if (SprachChatToggle.isOn)
            {
                SprachchatAnAus = true;
                StartCoroutine(MikroEinrichten());
            }
            else
            {
                // Turning voice chat off does not touch the recorder here. Update sets
                // TransmitEnabled to false on every frame while SprachchatAnAus is false.
                SprachchatAnAus = false;
            }

            if (SprachchatAnAus)
            {
                DataToSave.Save("SprachchatAnAusInt", "1");
            }
            else
            {
                DataToSave.Save("SprachchatAnAusInt", "0");
            }
        }
    }

    public void PushToTalkFunktion()
    {
        PhotonNetworkObj = GameObject.Find("PhotonVoice");
        if (geladen)
        {
            if (PTTToggle.isOn)
            {
                PTT = true;
                // Transmission stops at once when push-to-talk is enabled. After that, Update
                // turns it on only while the key is held.
                if (PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled)
                {
                    PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = false;
                }
            }
            else
            {
                PTT = false;
            }

            if (PTT)
            {
                DataToSave.Save("PTTInt", "1");
            }
            else
            {
                DataToSave.Save("PTTInt", "0");
            }
        }
    }

    public void UpdateButtons()
    {
        if (!geladen)
        {
            // geladen is set only after both toggles are assigned. That order keeps the toggle
            // handlers from saving during this restore.
            SprachChatToggle.isOn = SprachchatAnAus;
            PTTToggle.isOn = PTT;
            geladen = true;
        }
    }

    void Update()
    {
        // While the object is missing, the frame ends after the lookup, and the transmit logic
        // runs once it is found.
        if (PhotonNetworkObj == null)
        {
            PhotonNetworkObj = GameObject.Find("PhotonVoice");
            return;
        }

        // Transmission is on only when voice chat is enabled, the local player is not dead and,
        // with push-to-talk on, the key is down. For example, with PTT on and a dead player,
        // holding the key keeps transmission off.
        if (SprachchatAnAus)
        {
            if (!PTT)
            {
                if (!LokalerSpielerTot)
                {
                    if (!PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled)
                    {
                        PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = true;
                    }
                }
                else
                {
                    if (PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled)
                    {
                        PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = false;
                    }
                }
            }
            else
            {
                if (SpielerInput_Tasten.IsPressedDown("Push_to_talk") || ControllerMouseCursor.ControllerInput("PushToTalk"))
                {
                    if (!LokalerSpielerTot)
                    {
                        if (!PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled)
                        {
                            PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = true;
                        }
                    }
                    else
                    {
                        if (PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled)
                        {
                            PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = false;
                        }
                    }
                }

                // The key release turns transmission off. The controller release is read directly
                // as joystick button 9.
                if (SpielerInput_Tasten.IsPressedUp("Push_to_talk") || Input.GetKeyUp(KeyCode.Joystick1Button9))
                {
                    if (PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled)
                    {
                        PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = false;
                    }
                }
            }
        }
        else
        {
            PhotonNetworkObj.transform.GetComponent<Recorder>().TransmitEnabled = false;
        }
    }
}
