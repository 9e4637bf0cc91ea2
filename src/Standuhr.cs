/*
 * Plays a looping ticking clip on the object's AudioSource and, after a random wait, a single
 * chime. It then returns to ticking and starts a new wait, repeating for as long as the object is
 * active. Klicken and Läuten hold the current phase: UhrLäuft flips them after the wait, and
 * Update switches clips to match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Standuhr : MonoBehaviour
{
    public AudioClip Uhr_Laufen;
    public AudioClip Uhr_Klingeln;

    public bool Klicken;
    public bool Läuten;
    // Start is called before the first frame update
    void Start()
    {
        Klicken = true;
        StartCoroutine(UhrLäuft());
    }

    public IEnumerator UhrLäuft() {
        // Random.Range with int arguments excludes the upper bound, so the wait is a whole number
        // of seconds from 15 to 119.
        int zufZeit = Random.Range(15, 120);
        yield return new WaitForSeconds(zufZeit);
        Läuten = true;
        Klicken = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Klicken == true && this.GetComponent<AudioSource>().clip != Uhr_Laufen) {
            this.GetComponent<AudioSource>().loop = true;
            this.GetComponent<AudioSource>().clip = Uhr_Laufen;
            this.GetComponent<AudioSource>().Play();
        }

        if (Läuten == true) {
            if (this.GetComponent<AudioSource>().clip != Uhr_Klingeln) {
                this.GetComponent<AudioSource>().loop = false;
                this.GetComponent<AudioSource>().clip = Uhr_Klingeln;
                this.GetComponent<AudioSource>().Play();
            }

            if(this.GetComponent<AudioSource>().isPlaying == false) {
                Läuten = false;
                Klicken = true;
                StartCoroutine(UhrLäuft());
            }
        }
    }
}
