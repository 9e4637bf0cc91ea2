/*
 * Runs a timed alarm. AlarmStarten starts a coroutine that plays AlarmSound once on every speaker,
 * sets the lamp's Alarm flag and starts its blink coroutine. After 16 seconds it stops all
 * speakers and clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BunkerAlarm : MonoBehaviour
{
    public AudioClip AlarmSound;
    public List<GameObject> Lautsprecher;

    public GameObject LichtObj;

    public IEnumerator AlarmCoroutine()
    {
        Debug.Log("Alarm BunkerAlarm AlarmStarten Coroutine");

        foreach (GameObject Lautsprecher in Lautsprecher)
        {
            // Each speaker object needs an AudioSource, and LichtObj needs an ArtifactsRaumLampe.
            // The lamp flag and Blinken are set inside this loop, so three speakers start Blinken
            // three times, and an empty speaker list never touches the lamp.
            if(Lautsprecher.transform.GetComponent<AudioSource>().clip != AlarmSound)
            {
                Lautsprecher.transform.GetComponent<AudioSource>().clip = AlarmSound;
            }
            Lautsprecher.transform.GetComponent<AudioSource>().loop = false;
            LichtObj.transform.GetComponent<ArtifactsRaumLampe>().Alarm = true;
            // Blinken runs as a coroutine owned by this component, so it stops if this object is
            // disabled.
            StartCoroutine(LichtObj.transform.GetComponent<ArtifactsRaumLampe>().Blinken());
            Lautsprecher.transform.GetComponent<AudioSource>().Play();
        }
        
        yield return new WaitForSeconds(16);

        foreach (GameObject Lautsprecher in Lautsprecher)
        {
            Lautsprecher.transform.GetComponent<AudioSource>().loop = false;
            Lautsprecher.transform.GetComponent<AudioSource>().Stop();
            LichtObj.transform.GetComponent<ArtifactsRaumLampe>().Alarm = false;
        }

        yield return null;
    }

    public void AlarmStarten()
    {
        Debug.Log("Alarm BunkerAlarm AlarmStarten");
        StartCoroutine(AlarmCoroutine());
    }
}
