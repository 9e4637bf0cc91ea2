/*
 * Animates menu background images according to the GameObject's name. BGRauschen swaps its
 * RawImage texture for a random entry of Rahmen after short random waits, endlessly. BG and BG2
 * scroll their texture horizontally in opposite directions by Wert each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OptionenGifStyle : MonoBehaviour
{
    public List<Texture> Rahmen;

    public float Wert;
    void OnEnable()
    {
        if (this.gameObject.name == "BGRauschen")
        {
            StartCoroutine(Wechsel());
        }
    }

    public IEnumerator Wechsel()
    {
        // Integer Random.Range excludes the upper bound, so Wartezeit is 1 or 2 and the wait is
        // 0.2 or 0.4 seconds.
        int Wartezeit = Random.Range(1, 3);
        
        yield return new WaitForSeconds(Wartezeit / 5f);
        int RandomInt = Random.Range(0, Rahmen.Count);
        transform.GetComponent<RawImage>().texture = Rahmen[RandomInt];
        StartCoroutine(Wechsel());
    }
    // Update is called once per frame
    void Update()
    {
        if (this.gameObject.name == "BG")
        {
            transform.GetComponent<RawImage>().uvRect = new Rect(transform.GetComponent<RawImage>().uvRect.x + Wert, 0, 1f, 1f);
        }
        if (this.gameObject.name == "BG2")
        {
            transform.GetComponent<RawImage>().uvRect = new Rect(transform.GetComponent<RawImage>().uvRect.x - Wert, 0, 1f, 1f);
        }
    }

}
