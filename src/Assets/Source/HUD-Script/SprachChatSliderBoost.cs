/*
 * Applies the stored voice boost to the mixer's "MakeUpGain" parameter and shows it on the slider
 * and label. The slider handler applies the new value in the same way and stores it, with a
 * default of 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SprachChatSliderBoost : MonoBehaviour
{
    public UnityEngine.Audio.AudioMixerGroup PhotonVoiceAudioMixer;
    public float FloatFürMixer;

    public Text Anzeige;
    
    void OnEnable()
    {
        FloatFürMixer = float.Parse(DataToSave.Load("PhotonVoiceBoost", "0"));
        PhotonVoiceAudioMixer.audioMixer.SetFloat("MakeUpGain", FloatFürMixer);
        transform.GetComponent<Slider>().value = FloatFürMixer;
        // Math.Round rounds halves to even, so 2.5 shows as "2" and 3.5 shows as "4".
        Anzeige.text = System.Math.Round(FloatFürMixer).ToString();
    }

    public void LautStärkeAnpassenBoost()
    {
        FloatFürMixer = transform.GetComponent<Slider>().value;
        PhotonVoiceAudioMixer.audioMixer.SetFloat("MakeUpGain", FloatFürMixer);
        DataToSave.Save("PhotonVoiceBoost", FloatFürMixer.ToString());
        Anzeige.text = System.Math.Round(FloatFürMixer).ToString();
    }
}
