/*
 * Plays page-turn sounds for a book on this object's AudioSource. Enabling stops any current sound
 * and queues a short clip, and disabling plays a short clip. The public triggers pick a random
 * clip, and they switch to the BillyJobs_Sounds list whenever the BillyLevelauswahl object is
 * active in the hierarchy. The AudioSource is looked up again wherever it may still be null,
 * because Unity runs OnEnable before Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuchSounds : MonoBehaviour
{
    public GameObject SpielerLokal;
    public AudioSource BuchSoundsQuelle;

    public List<AudioClip> Buch_Sound_Kurz;
    public List<AudioClip> Buch_Sound_Lang;

    public List<AudioClip> BillyJobs_Sounds;
    public GameObject BillyLevelauswahl;

    private void Start()
    {
        BuchSoundsQuelle = transform.GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        if(BuchSoundsQuelle == null) { BuchSoundsQuelle = transform.GetComponent<AudioSource>(); }

        BuchSoundsQuelle.Stop();

        if(BillyLevelauswahl == null)
        {
            // Looks up the object named BillyLevelauswahl and keeps its first child, so an object
            // with that name must exist in the scene when this component is enabled.
            BillyLevelauswahl = GameObject.Find("BillyLevelauswahl").transform.GetChild(0).gameObject;
        }

        SeitenSoundTrigger();
    }

    private void OnDisable()
    {
        if(BuchSoundsQuelle == null) { BuchSoundsQuelle = transform.GetComponent<AudioSource>(); }

        // Random.Range with ints excludes the upper bound, so with three clips SoundNummer is 0, 1
        // or 2; each clip list must hold at least one clip.
        int SoundNummer = Random.Range(0, Buch_Sound_Kurz.Count);
        BuchSoundsQuelle.PlayOneShot(Buch_Sound_Kurz[SoundNummer]);
    }

    // Update is called once per frame
    void Update()
    {
        if(BuchSoundsQuelle == null) { BuchSoundsQuelle = transform.GetComponent<AudioSource>(); }
    }





    public IEnumerator SpieleSound_Kurz()
    {
        // Waiting until the end of the frame lets the check below see activation changes made
        // earlier in the same frame.
        yield return new WaitForEndOfFrame();
        if (BillyLevelauswahl.activeInHierarchy)
        {
            int SoundNummer = Random.Range(0, BillyJobs_Sounds.Count);
            BuchSoundsQuelle.PlayOneShot(BillyJobs_Sounds[SoundNummer]);
        }
        else
        {
            int SoundNummer = Random.Range(0, Buch_Sound_Kurz.Count);
            BuchSoundsQuelle.PlayOneShot(Buch_Sound_Kurz[SoundNummer]);
        }
    }

    public void SeitenSoundTrigger()
    {
        if(BuchSoundsQuelle == null) { BuchSoundsQuelle = transform.GetComponent<AudioSource>(); }

        StartCoroutine(SpieleSound_Kurz());
    }

    /// <summary>
    /// Makes the same choice as SpieleSound_Kurz but plays at once, without the end-of-frame wait,
    /// and uses the long clips when BillyLevelauswahl is inactive.
    /// </summary>
    public void SeitenSoundTriggerLange()
    {
        if (BuchSoundsQuelle == null) { BuchSoundsQuelle = transform.GetComponent<AudioSource>(); }
        if (BillyLevelauswahl.activeInHierarchy)
        {
            int SoundNummer = Random.Range(0, BillyJobs_Sounds.Count);
            BuchSoundsQuelle.PlayOneShot(BillyJobs_Sounds[SoundNummer]);
        }
        else
        {
            int SoundNummer = Random.Range(0, Buch_Sound_Lang.Count);
            BuchSoundsQuelle.PlayOneShot(Buch_Sound_Lang[SoundNummer]);
        }
    }
}
