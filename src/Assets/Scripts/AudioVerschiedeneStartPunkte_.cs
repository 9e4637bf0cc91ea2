/*
 * When the object is enabled, waits 1 or 2 seconds (the integer Random.Range excludes 3), then
 * plays the Whisper clip on this object's AudioSource from a random point within the clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioVerschiedeneStartPunkte : MonoBehaviour
{
    public AudioClip Whisper;

    private void OnEnable()
    {
        StartCoroutine(WarteDannPlaySound());
    }

    public IEnumerator WarteDannPlaySound()
    {
        var zahl = Random.Range(1, 3);
        yield return new WaitForSeconds(zahl);

        // A random offset so that several copies of this sound do not play in step.
        var imAudioClipPosition = Random.Range(0.0f, Whisper.length);
        transform.transform.GetComponent<AudioSource>().clip = Whisper;

        transform.transform.GetComponent<AudioSource>().time = imAudioClipPosition;
        transform.transform.GetComponent<AudioSource>().Play();
    }
}
