using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays random clips back to back. AlleClips needs at least one entry, otherwise indexing throws.
/// </summary>
public class WendigoNPCSounds : MonoBehaviour
{
    public AudioSource audioS;
    public List<AudioClip> AlleClips;
    // Start is called before the first frame update
    void Start()
    {
        
        audioS = transform.GetComponent<AudioSource>();
        // The integer Random.Range excludes its upper bound, so the index stays within 0..Count-1.
        audioS.clip = AlleClips[Random.Range(0, AlleClips.Count)];
        audioS.Play();
    }

    // Update is called once per frame
    void Update()
    {
        if (!audioS.isPlaying)
        {
            audioS.clip = AlleClips[Random.Range(0, AlleClips.Count)];
            audioS.Play();
        }
    }
}
