using System.Collections.Generic;
using UnityEngine;

public class BillyTalkScript : MonoBehaviour
{
    //Lässt Billy einen seiner Sätze sprechen

    public void BillyTalk(string Satz, int Nummer)
    {
        //Das Geld für den Bunker fehlt: das sagt der Billy vom Bunkerangebot, sonst spricht der Billy mit den Jobs
        GameObject Sprecher = GameObject.Find("Billy");
        if (Satz == "NichtGenugGeld" && GameObject.Find("BillyBunkerK") != null)
        { Sprecher = GameObject.Find("BillyBunkerK"); }

        List<AudioClip> Sätze = null;
        if (Satz == "Start_Job")
        { Sätze = Sprecher.transform.GetComponent<BillyScript>().Start_Job; }
        if (Satz == "NichtGenugGeld")
        { Sätze = Sprecher.transform.GetComponent<BillyScript>().NichtGenugGeld; }

        AudioSource Stimme = Sprecher.transform.GetComponent<AudioSource>();
        Stimme.clip = Sätze[Nummer];
        Stimme.Play();
    }
}
