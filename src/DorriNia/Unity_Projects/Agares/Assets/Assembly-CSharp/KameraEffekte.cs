/*
 * Drives the damage flash on the camera and the heartbeat/breathing loop during a chase. TakeDMG
 * starts SchadenKamera, which activates the Schaden post-processing volume, sets the blend flags,
 * triggers the "hit" animation and plays a random hit sound. Update then ramps the volume weight
 * up and back down. Update also plays a gender-specific heartbeat clip on AudioL while the object
 * tagged "Geist" reports JagdModus. This happens only in gameplay scenes, indoors, and while the
 * player is alive; every other case stops the audio. Awake and Start set the player's
 * InventarAußenFollow flag from the saved HeadBobbing setting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;

public class KameraEffekte : MonoBehaviour
{

    /// <summary>
    /// Must carry a Volume component. Its weight is the flash strength, kept in 0..~1 by the ramp
    /// in Update.
    /// </summary>
    public GameObject Schaden;

    public GameObject KameraParent;

    /// <summary>
    /// Set for one second per accepted hit, so hits arriving within that second are ignored.
    /// </summary>
    public bool SchadenInProgress;

    /// <summary>
    /// True while the weight ramp runs. Update clears it once the weight falls back to 0 or below.
    /// </summary>
    public bool SchadenWeightBlenden;

    /// <summary>
    /// Ramp direction: true while rising, false while falling.
    /// </summary>
    public bool SchadenWeightBlendenZunahme;

    /// <summary>
    /// Used when Geschlecht_Wirklich is 1; Treffer_F is used when it is 0. The chosen list must not
    /// be empty, or indexing throws.
    /// </summary>
    public List<AudioClip> Treffer;

    public List<AudioClip> Treffer_F;

    public AudioClip HeartBeatANDHeavyBreathing;

    public AudioClip HeartBeatANDHeavyBreathing_F;

    /// <summary>
    /// Shared by the looping heartbeat clip and the hit one-shots. PlayOneShot does not replace
    /// AudioL.clip.
    /// </summary>
    public AudioSource AudioL;

    /// <summary>
    /// Looked up lazily by tag once gameplay is indoors.
    /// </summary>
    public GameObject Geist;

    public GameObject Spieler;

    void Awake()
    {
        // Enables the flag before Start, which then overrides it from the saved setting. Spieler's
        // child 1 must have InventarAußenFollow.
        Spieler.transform.GetChild(1).transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Starts the effect fully transparent and inactive on layer 0, so nothing shows until the
        // first hit.
        Schaden.gameObject.transform.GetComponent<Volume>().weight = 0;
        Schaden.SetActive(false);
        Schaden.gameObject.layer = 0;

        // Defaults to "1". A stored value other than "0" or "1" leaves the flag as Awake set it
        // (true).
        if(DataToSave.Load("HeadBobbing", "1") == "1")
        {
            Spieler.transform.GetChild(1).transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
        }
        if(DataToSave.Load("HeadBobbing", "1") == "0")
        {
            Spieler.transform.GetChild(1).transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = false;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Schaden == null)
        {
            Schaden = this.transform.GetChild(0).gameObject;
        }


        // The weight changes by 0.1 per frame without Time.deltaTime. A flash therefore takes
        // roughly ten frames up and ten down, and its duration depends on frame rate.
        if (SchadenWeightBlenden == true)
        {
            if (SchadenWeightBlendenZunahme == true && Schaden.gameObject.transform.GetComponent<Volume>().weight < 1)
            {
                Schaden.gameObject.transform.GetComponent<Volume>().weight = Schaden.gameObject.transform.GetComponent<Volume>().weight + 0.1f;
            }
            else
            {
                SchadenWeightBlendenZunahme = false;
                if (Schaden.gameObject.transform.GetComponent<Volume>().weight>0)
                {
                    Schaden.gameObject.transform.GetComponent<Volume>().weight = Schaden.gameObject.transform.GetComponent<Volume>().weight - 0.1f;
                }
                else
                {
                    SchadenWeightBlenden = false;
                }
                
            }
        }

        // The heartbeat may play only outside MainMenu, MainMenuAfterStart and Loading. Each
        // else-branch below just stops AudioL.
        if (SceneManager.GetActiveScene().name != "MainMenu")
        {
            if (SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                if (SceneManager.GetActiveScene().name != "Loading")
                {
                    // An empty room name or "Draußen" counts as not inside, and the audio is
                    // stopped.
                    if (Spieler.transform.GetComponent<Spieler>().Raum != "Draußen" && Spieler.transform.GetComponent<Spieler>().Raum != "")
                    {
                        // In the frame where the lookup runs, nothing plays. If no tagged object
                        // exists, the search repeats every frame.
                        if (Geist == null)
                        {
                            Geist = GameObject.FindGameObjectWithTag("Geist");
                        }
                        else
                        {
                            if (Geist.transform.GetComponent<Geist>().JagdModus == true)
                            {
                                // The first frame only swaps the clip; playback starts on the next
                                // frame. A Geschlecht_Wirklich other than 0 or 1 neither starts
                                // nor stops audio.
                                if(Spieler.transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 0)
                                {
                                    if (AudioL.clip != HeartBeatANDHeavyBreathing_F)
                                    {
                                        AudioL.clip = HeartBeatANDHeavyBreathing_F;
                                    }
                                    else
                                    {
                                        // Once the player is dead, the loop is stopped and not
                                        // restarted.
                                        if (Spieler.transform.GetComponent<Spieler>().gestorben == false)
                                        {
                                            if (AudioL.isPlaying == false)
                                            {
                                                AudioL.Play();
                                            }
                                        }
                                        else
                                        {
                                            if (AudioL.isPlaying == true)
                                            {
                                                AudioL.Stop();
                                            }
                                        }
                                    }
                                }
                                if(Spieler.transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 1)
                                {
                                    if (AudioL.clip != HeartBeatANDHeavyBreathing)
                                    {
                                        AudioL.clip = HeartBeatANDHeavyBreathing;
                                    }
                                    else
                                    {
                                        if (Spieler.transform.GetComponent<Spieler>().gestorben == false)
                                        {
                                            if (AudioL.isPlaying == false)
                                            {
                                                AudioL.Play();
                                            }
                                        }
                                        else
                                        {
                                            if (AudioL.isPlaying == true)
                                            {
                                                AudioL.Stop();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the chase ends, the loop stops at once.
                                if (AudioL.isPlaying == true)
                                {
                                    AudioL.Stop();
                                }
                            }

                        }
                    }
                    else
                    {
                        if (AudioL.isPlaying == true)
                        {
                            AudioL.Stop();
                        }
                    }
                }
                else
                {
                    if (AudioL.isPlaying == true)
                    {
                        AudioL.Stop();
                    }
                }
            }
            else
            {
                if (AudioL.isPlaying == true)
                {
                    AudioL.Stop();
                }
            }
        }
        else
        {
            if (AudioL.isPlaying == true)
            {
                AudioL.Stop();
            }
        }
    }
    /// <summary>
    /// Public entry for damage. StartCoroutine requires this object to be active.
    /// </summary>
    public void TakeDMG()
    {
        StartCoroutine(SchadenKamera());
    }


    /// <summary>
    /// Trace: a hit at t=0 runs the effect and clears the guard at t=1, while a hit at t=0.5 skips
    /// straight to the final wait. Hit sounds follow Geschlecht_Wirklich 0 or 1 as in Update.
    /// </summary>
    public IEnumerator SchadenKamera()
    {
        if (SchadenInProgress == false)
        {
            SchadenInProgress = true;
            Schaden.gameObject.SetActive(true);
            SchadenWeightBlenden = true;
            SchadenWeightBlendenZunahme = true;
            KameraParent.transform.GetComponent<Animator>().SetTrigger("hit");
            if(Spieler.transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 0)
            {
                int i = Random.Range(0, Treffer_F.Count);
                AudioL.PlayOneShot(Treffer_F[i]);
            }
            if (Spieler.transform.GetComponent<movementplayer>().Geschlecht_Wirklich == 1)
            {
                int i = Random.Range(0, Treffer.Count);
                AudioL.PlayOneShot(Treffer[i]);
            }
                
            yield return new WaitForSeconds(1);
            SchadenInProgress = false;
        }
        // Runs on both paths, so an accepted hit's coroutine ends about two seconds after it
        // starts.
        yield return new WaitForSeconds(1);
    }
}
