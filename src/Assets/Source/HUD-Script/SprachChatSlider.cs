/*
 * Copies the value of the Slider on this object into one player's AudioSource volume, both when
 * enabled and when LautStärkeAnpassenSpieler is called. Nothing happens until Spieler and
 * SpielerAudioSource are assigned, and an equal volume is left as it is.
 */
using UnityEngine;

public class SprachChatSlider : MonoBehaviour
{
    public string Spielername;
    public GameObject Spieler;
    public AudioSource SpielerAudioSource;

    public UnityEngine.Audio.AudioMixerGroup PhotonVoiceMixer;
    public float FloatFürMixer;
    
    
    void OnEnable()
    {
        if (Spieler != null && SpielerAudioSource != null && SpielerAudioSource.volume != transform.GetComponent<UnityEngine.UI.Slider>().value)
        {
            SpielerAudioSource.volume = transform.GetComponent<UnityEngine.UI.Slider>().value;
        }
    }

    public void LautStärkeAnpassenSpieler()
    {
        if (Spieler != null && SpielerAudioSource != null && SpielerAudioSource.volume != transform.GetComponent<UnityEngine.UI.Slider>().value)
        {
            SpielerAudioSource.volume = transform.GetComponent<UnityEngine.UI.Slider>().value;
        }
    }
}
