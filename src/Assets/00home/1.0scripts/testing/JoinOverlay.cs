/*
 * Shows queued names one at a time. Update starts JoinerEinblenden for the head of Warteliste
 * whenever no display is running, and the coroutine shows that name on the first child for five
 * seconds, then moves it from the queue to the shown list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class JoinOverlay : MonoBehaviour
{
    public string LokalName;
    public string AktuelleSzene;
    public string Szene_Buffer;
    public GameObject SprachObj;
    public string Sprache;
    public string SuchSprache;

    public bool StreamInDieserSpracheGefunden;
    public string[] GefundenerStreamer;

    public List<string> Warteliste = new List<string>();
    public Text EinzublendenderStreamerTXT;
    public List<string> BereitsEingeblendeteStreamer = new List<string>();
    public bool EinblendungAktiv;

    void Start()
    {

    }
    void Update()
    {
        if(!EinblendungAktiv && Warteliste.Count > 0)
        {
            StartCoroutine(JoinerEinblenden(Warteliste[0]));
        }
    }    
    public IEnumerator JoinerEinblenden(string Einblendung)
    {
        if (LokalName != Einblendung)
        {
            // This is set before the first yield, so the following frames' Update sees it and does
            // not start a second coroutine for the same queue head.
            EinblendungAktiv = true;
            yield return new WaitForEndOfFrame();
            EinzublendenderStreamerTXT.text = Einblendung;
            transform.GetChild(0).gameObject.SetActive(true);
            yield return new WaitForSeconds(5);
            transform.GetChild(0).gameObject.SetActive(false);
            BereitsEingeblendeteStreamer.Add(Einblendung);
            Warteliste.Remove(Einblendung);
            EinblendungAktiv = false;
        }
        else
        {
            // There is no yield before this point, so the entry leaves the queue within the same
            // Update call without needing the flag.
            BereitsEingeblendeteStreamer.Add(Einblendung);
            Warteliste.Remove(Einblendung);
        }
        yield return null;
    }    
}
