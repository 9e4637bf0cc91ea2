/*
 * Plays a random stair sound when the Geist-tagged object moves, or any Player-tagged object
 * stands, within MaxDistanzSound of this object. Scans run about once a second: Update restarts
 * ScanForThings whenever ScanErfolgt is false, and each scan keeps it true for one second. Each
 * trigger blocks further sounds through Verfügbar for 30 seconds, whether a clip played or not.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Treppe : MonoBehaviour
{
    public AudioSource Audio;
    public List<AudioClip> Treppensounds;
    public int Schritt;
    public GameObject Geist;
    public GameObject[] Spieler;
    public bool ScanErfolgt;
    public Vector3 GeistAltePos;
    public Vector3 AlteSpielerPos;
    public float MaxDistanzSound;
    public float DistanzZuSpieler1;

    public bool Verfügbar;

    // Start is called before the first frame update
    void Start()
    {
        Audio = transform.GetComponent<AudioSource>();
        // Two units; the distance checks below use <=.
        MaxDistanzSound = 2;
        StartCoroutine(ScanForThings());
        Verfügbar = true;
    }

    // Update is called once per frame
    void Update()
    {
        #region Geist und Spieler suchen und finden
        if(Geist == null)
        {
            Geist = GameObject.FindGameObjectWithTag("Geist");
        }
        // The player array is filled only while it is empty, and the frame that fills it returns
        // early. Once filled, it is not refreshed.
        if (Spieler.Length == 0)
        {
            Spieler = GameObject.FindGameObjectsWithTag("Player");
            return;
        }
        else
        {
            // Distance to the first entry only, kept in a public field.
            DistanzZuSpieler1 = Vector3.Distance(Spieler[0].transform.position, this.transform.position);
        }
        if (!ScanErfolgt)
        {
            StartCoroutine(ScanForThings());
        }
        
        #endregion

    }
    
    void BerechnungDistanz()
    {
        #region Bool und Distanzberechnung
        //als erstes wird geprüft ob der Geist vorhanden ist (für später damit es auch in anderen Levels funktioniert)
        if (Geist != null)
        {
            if (Vector3.Distance(Geist.transform.position, this.transform.position) <= MaxDistanzSound)
            {
                // The ghost counts only while it moves. Its old position is stored only inside the
                // range, so a ghost standing still at 1.5 units triggers once at most.
                if (Geist.transform.position != GeistAltePos)
                {
                    if (!Audio.isPlaying && Verfügbar)
                    {
                        StartCoroutine(TreppenSound());
                    }

                    GeistAltePos = Geist.transform.position;
                }
            }
        }

        if (Spieler.Length != 0)
        {
            foreach (GameObject P1 in Spieler)
            {
                AlteSpielerPos = P1.transform.position;
                // Players trigger on every scan just by being in range, whether they move or not.
                if (Vector3.Distance(P1.transform.position, this.transform.position) <= MaxDistanzSound)
                {
                    AlteSpielerPos = P1.transform.position;
                    if (!Audio.isPlaying && Verfügbar)
                    {
                        StartCoroutine(TreppenSound());
                    }
                }
            }
        }
        #endregion
    }

    IEnumerator ScanForThings()
    {
        ScanErfolgt = true;
        BerechnungDistanz();
        yield return new WaitForSeconds(1f);
        ScanErfolgt = false;
        
        yield break;
    }

    IEnumerator TreppenSound()
    {
        // About half the triggers play a clip; the rest stay silent but still block sounds for 30
        // seconds.
        if (Random.value > 0.5f)
        {
            Schritt = UnityEngine.Random.Range(0, Treppensounds.Count);
            // If audio is already playing here, nothing happens and Verfügbar stays true.
            if (!Audio.isPlaying)
            {
                Verfügbar = false;
                Audio.clip = Treppensounds[Schritt];
                // Played with a volume scale of 5.
                Audio.PlayOneShot(Audio.clip, 5);
                yield return new WaitForSeconds(30);
                Verfügbar = true;
            }
        }
        else
        {
            Verfügbar = false;
            yield return new WaitForSeconds(30);
            Verfügbar = true;
        }

    }

    
}
