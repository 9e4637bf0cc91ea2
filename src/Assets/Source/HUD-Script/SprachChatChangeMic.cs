/*
 * Fills a dropdown with the names of the system's microphones and passes the chosen index to the
 * SprachChatOptionen component on the pause HUD, which switches the recorder's device. Each enable
 * rebuilds the list. Only the first enable restores the saved index, and geladen turns true one
 * second later. Until then ChangeVoiceChatMicLokal does nothing, so a change event raised by that
 * restore neither saves nor switches.
 */
using UnityEngine;
using UnityEngine.UI;

public class SprachChatChangeMic : MonoBehaviour
{
    public GameObject PhotonVoiceObj;
    public GameObject PauseHUDObj;
    public Dropdown dropdown;
    
    public bool geladen;

    void OnEnable()
    {
        Debug.Log("Onenable");
        
        if (PhotonVoiceObj == null)
        {
            PhotonVoiceObj = GameObject.Find("PhotonVoice");
        }

        UpdateVoiceChatMics();
        
        if (!geladen)
        {
            dropdown.value = int.Parse(DataToSave.Load("VoiceChatMic", "0"));

            StartCoroutine(WarteDannGeladenTrue());
        }
    }

    public System.Collections.IEnumerator WarteDannGeladenTrue()
    {
        yield return new WaitForSeconds(1.0f);
        geladen = true;
        yield return null;
    }

    public void UpdateVoiceChatMics()
    {
        if (PhotonVoiceObj == null)
        {
            PhotonVoiceObj = GameObject.Find("PhotonVoice");
        }

       
        // The list is cleared even when no PhotonVoice object is found, which leaves the dropdown
        // empty.
        dropdown.options.Clear();
        
        if (PhotonVoiceObj != null)
        {
            foreach (var device in Microphone.devices)
            {
                dropdown.options.Add(new Dropdown.OptionData()
                {
                    text = device
                });
            }
        }
    }

    public void ChangeVoiceChatMicLokal()
    {
        if (geladen)
        {
            PauseHUDObj.transform.GetComponent<SprachChatOptionen>().AusgeWähltesVoiceChatMic = dropdown.value;
            DataToSave.Save("VoiceChatMic", dropdown.value.ToString());
            
            PauseHUDObj.transform.GetComponent<SprachChatOptionen>().ChangeVoiceChatMic();
        }
    }
}
