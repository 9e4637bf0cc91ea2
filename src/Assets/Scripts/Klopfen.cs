/*
 * Plays one of several assigned sounds on every networked client through a Photon RPC. It also
 * keeps a Verfügbar flag that a 60-second cooldown clears and then restores. Start picks a display
 * label from the first clip's name. SpieleKlopfen chooses a clip index locally and broadcasts it,
 * so all clients play the same clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using TMPro;

public class Klopfen : MonoBehaviour
{
    public AudioSource Audio;
    public AudioClip[] Klopf_Sounds;
    public bool Verfügbar;
    public int ZufallSound;
    public string Bezeichnung;

    public void Start()
    {
        // Only the first clip's name decides the label, and any unmatched name falls back to
        // "Knock".
        if(Klopf_Sounds[0].name == "Telefon")
        {
            Bezeichnung = "Ring telephone";
        }
        else if(Klopf_Sounds[0].name == "ppiano_1")
        {
            Bezeichnung = "Play piano";
        }
        else if(Klopf_Sounds[0].name == "Klopfen_1")
        {
            Bezeichnung = "Knock on wall";
        }
        else
        {
            Bezeichnung = "Knock";
        }
        transform.GetComponent<AudioSource>().maxDistance = 15;
        Verfügbar = true;
    }
                    
    public void CoolDownStarten()
    {
        StartCoroutine(CoolDown());
    }

    /// <summary>
    /// Verfügbar stays false for 60 seconds of scaled game time and is then set back to true.
    /// </summary>
    public IEnumerator CoolDown()
    {
        Verfügbar = false;
        yield return new WaitForSeconds(60);
        Verfügbar = true;
    }
    
    public void SpieleKlopfen()
    {
        if(Audio.isPlaying == false)
        {
            ZufallSound = Random.Range(0, Klopf_Sounds.Length-1);
            // AllViaServer routes the call through the server to every client, the sender
            // included, so each one receives the same clip index.
            transform.GetComponent<PhotonView>().RPC("RPC_Klopfen",RpcTarget.AllViaServer, ZufallSound);
        }
    }

    [PunRPC]
    public void RPC_Klopfen(int RPC_INT)
    {
        // Each client checks its own AudioSource again, so a client that is still playing skips
        // this sound.
        if(Audio.isPlaying == false)
        {
            ZufallSound = RPC_INT;
            Audio.PlayOneShot(Klopf_Sounds[ZufallSound]);       
        }
    }
    
}
