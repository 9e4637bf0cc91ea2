/*
 * Networked light switch whose state is Lichtan. Each LateUpdate forces the light off when the
 * fuse is off or Broken is set, and a secondary switch copies its main switch. On a change against
 * Lichtan_Buffer, LateUpdate applies the lamp objects and each room's LichtImZimmerAn. Player use
 * enters through LichtBenutzen: a secondary switch forwards to HauptSchalter. A main switch
 * toggles the state and sends RPC_Licht to all clients via the server, which keeps the fuse's
 * LichterAn list current. It also sends RPC_SchalterObenUnten for the lever graphic and sound.
 * Setting LichtSollFlackern starts a flicker that toggles the light randomly for 7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;

public class Lichtschalter : MonoBehaviour
{
    public bool Lichtan;
    /// <summary>
    /// The last Lichtan already applied by LateUpdate; a difference triggers LichtUpdate and the
    /// room updates.
    /// </summary>
    public bool Lichtan_Buffer;
    /// <summary>
    /// When set, this switch mirrors HauptSchalter's Lichtan and forwards use to it.
    /// </summary>
    public bool SekundärSchalter;
    public bool Broken;
    /// <summary>
    /// Blocks a second toggle until the end of the frame in which LichtBenutzenVerzögerung ran.
    /// </summary>
    public bool InUse;
    /// <summary>
    /// False for the 60 seconds of CoolDown.
    /// </summary>
    public bool Verfügbar;
    public GameObject Sicherung;
    public GameObject HauptSchalter;
    public GameObject GanzesLevel;
	public PhotonView PV;
    public GameObject Beleuchtung;
    public GameObject LampeAn;
    public GameObject LampeAus;
    public GameObject SchalterOben;
    public GameObject SchalterUnten;
    public AudioSource AudioS;
    public AudioSource Broken_Sound_Obj;
    public AudioClip Broken_Sound;
    public AudioClip SchalterSound;
    public bool LichtSollFlackern;
    public bool LichtFlackert;
    public bool LichtStatusZuvor;
    // Start is called before the first frame update
    void Start()
    {
        Sicherung = GameObject.Find("Sicherung_Fuse");
        // Depends on the hierarchy: the parent's sixth child holds the PhotonView and the
        // grandparent's second child is the lamp-off object.
        PV = transform.parent.GetChild(5).transform.GetComponent<PhotonView>();
        LampeAus = transform.parent.transform.parent.GetChild(1).transform.gameObject;
        Lichtan = false;
        // Only an object named "Cube2" starts lit.
        if (this.gameObject.name == "Cube2"){
            Lichtan = true;
        }
        Verfügbar = true;
        Broken_Sound_Obj = transform.parent.gameObject.AddComponent<AudioSource>();
        Broken_Sound_Obj.spatialBlend = 100;

        // Applies the initial state at once, so the lamp objects match Lichtan from the first
        // frame.
        StartCoroutine(LichtUpdateVerzögert());


        // The lever always starts in its down graphic, whatever Lichtan is.
        if (SchalterOben.activeSelf == true){//LICHTSCHALTER Grafik
            SchalterOben.SetActive(false);
        }
        if (SchalterUnten.activeSelf == false){
            SchalterUnten.SetActive(true);
        }
        if (transform.GetComponent<AudioSource>() != null){
            AudioS = transform.GetComponent<AudioSource>();
            // Switch sound fades linearly to silence at 20 units.
            AudioS.maxDistance = 20;
            AudioS.rolloffMode = AudioRolloffMode.Linear;
        }
    }

    public void CoolDownStarten(){
        StartCoroutine(CoolDown());
    }
    public IEnumerator CoolDown(){
        Verfügbar = false;
        yield return new WaitForSeconds(60.0f);
        Verfügbar = true;   
    }
    /// <summary>
    /// LichtUpdate runs immediately; the wait comes after it and does not delay it.
    /// </summary>
    public IEnumerator LichtUpdateVerzögert(){
        LichtUpdate();
        yield return new WaitForSeconds(2); 
    }

    /// <summary>
    /// Each pass while LichtSollFlackern holds toggles the light and starts a new pass after 0.3 to
    /// 2 seconds. Once the flag is false, the next pass restores the state saved in
    /// LichtStatusZuvor and clears LichtFlackert.
    /// </summary>
    public IEnumerator LichtFlackernAction(){
        if (LichtSollFlackern == true){
                Lichtan = !Lichtan;
                yield return new WaitForSeconds(Random.Range(0.3f, 2));
                StartCoroutine(LichtFlackernAction());
        }else{
            Lichtan = LichtStatusZuvor;
            LichtFlackert = false;
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Ends a flicker 7 seconds after it starts.
    /// </summary>
    public IEnumerator LichtFlackernAus(){
        yield return new WaitForSeconds(7f);
        LichtSollFlackern = false;
    }

    /// <summary>
    /// Broken lights never flicker. The state is saved before toggling so it can be restored
    /// afterwards.
    /// </summary>
    public void LichtFlackern(){
        if (Broken == false){
            LichtFlackert = true;
            LichtStatusZuvor = Lichtan;
            StartCoroutine(LichtFlackernAction());
            StartCoroutine(LichtFlackernAus());
        }
    }

    /// <summary>
    /// Beleuchtung follows Lichtan and LampeAus shows the opposite; a broken light is treated as
    /// off. When switching on, the object named "SchalterGeistTV" leaves LampeAus as it is.
    /// </summary>
    public void LichtUpdate(){
        if (Broken == false){//Wenn es nicht kaputt ist
            if (Lichtan == true){
                if (Beleuchtung.activeSelf == false){
                    Beleuchtung.SetActive(true);
                }
                if (this.gameObject.name != "SchalterGeistTV"){
                    if (LampeAus != null){
                        if(LampeAus.activeSelf == true){
                            LampeAus.SetActive(false);
                        }
                    }
                }
            }else{
                if (Beleuchtung.activeSelf == true){
                    Beleuchtung.SetActive(false);
                }
                if (LampeAus != null){
                    if(LampeAus.activeSelf == false){
                        LampeAus.SetActive(true);
                    }
                }
            }          
        }else{
            if (Beleuchtung.activeSelf == true){
                Beleuchtung.SetActive(false);
            }
            if (LampeAus != null){
                if(LampeAus.activeSelf == false){
                    LampeAus.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Sends the opposite of the lever graphic this client currently shows, so all clients take the
    /// sender's view.
    /// </summary>
    public void SchalterObenUnten(){
        if (SchalterOben.activeSelf == true){
            transform.GetComponent<PhotonView>().RPC("RPC_SchalterObenUnten", RpcTarget.AllViaServer, false);
        }else{
            transform.GetComponent<PhotonView>().RPC("RPC_SchalterObenUnten", RpcTarget.AllViaServer, true);
        }
    }
    [PunRPC]
    public void RPC_SchalterObenUnten(bool Oben){
        // Looks the AudioSource up again if Start did not find one.
        if (AudioS != null){
            AudioS.PlayOneShot(SchalterSound);
        }else{
            AudioS = transform.GetComponent<AudioSource>();
            AudioS.PlayOneShot(SchalterSound);
        }
        if (Oben == true){
            if (SchalterOben.activeSelf == false){//LICHTSCHALTER Grafik
                SchalterOben.SetActive(true);
            }
            if (SchalterUnten.activeSelf == true){
                SchalterUnten.SetActive(false);
            }
        }else{//unten an
            if (SchalterOben.activeSelf == true){//LICHTSCHALTER Grafik
                SchalterOben.SetActive(false);
            }
            if (SchalterUnten.activeSelf == false){
                SchalterUnten.SetActive(true);
            }
        }
    }

    void Update()
    {
        if(LichtSollFlackern == true){
            // LichtFlackert keeps Update from starting a second flicker while one runs.
            if(LichtFlackert == false){
                LichtFlackern();
            }
        }


    }

    void LateUpdate()
    {
        // LateUpdate runs after every Update of the frame, so these overrides win over a toggle
        // made earlier in the same frame.
        if (Sicherung.transform.GetComponent<Sicherung>().SicherungAn == false ){//Sicherung ist AUS
            if (Lichtan == true){
                Lichtan = false;
            }
        }
        if (Broken == true ){//Licht ist kaputt
            if (Lichtan == true){
                Lichtan = false;
            }
        }


        if ( SekundärSchalter == true ){
            if (Lichtan != HauptSchalter.transform.GetComponent<Lichtschalter>().Lichtan){
                Lichtan = HauptSchalter.transform.GetComponent<Lichtschalter>().Lichtan;
            }
        }

        // Runs once per change: e.g. false to true calls LichtUpdate, sets every room in
        // AlleZimmerObj lit, then stores the new state.
        if (Lichtan != Lichtan_Buffer){
            StartCoroutine(LichtUpdateVerzögert());
            if (Lichtan == true){
                if (AlleZimmerObj.Count > 0){
                    foreach (GameObject ZimmerObj in AlleZimmerObj){
                        ZimmerObj.transform.GetComponent<Zimmer>().LichtImZimmerAn = true;
                    }
                }     
            }else{
                if (AlleZimmerObj.Count > 0){
                    foreach (GameObject ZimmerObj in AlleZimmerObj){
                        ZimmerObj.transform.GetComponent<Zimmer>().LichtImZimmerAn = false;
                    }
                }  
            }
            Lichtan_Buffer = Lichtan;
        }  
    }

    /// <summary>
    /// Toggles Lichtan directly and sets the fuse LED (grandparent's third child) and the lever
    /// graphics (parent's fourth and fifth children) to match.
    /// </summary>
    IEnumerator LichtschalterUse(){
        if (Lichtan == true){
            this.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(2).gameObject.SetActive(true);//led sicherung
            this.gameObject.transform.parent.transform.GetChild(3).gameObject.SetActive(false);//Schalter Grafik
            this.gameObject.transform.parent.transform.GetChild(4).gameObject.SetActive(true);//Schalter Grafik
            Lichtan = false;
        }else{
            this.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.GetChild(2).gameObject.SetActive(false);//led sicherung
            this.gameObject.transform.parent.transform.GetChild(3).gameObject.SetActive(true);//Schalter Grafik
            this.gameObject.transform.parent.transform.GetChild(4).gameObject.SetActive(false);//Schalter Grafik
            Lichtan = true;
        }
        yield return new WaitForSeconds(1);

    }
    /// <summary>
    /// Toggles locally, then broadcasts the new value. RPC_Licht sets the same value on every
    /// client, the sender included. PV is used when Start found it; otherwise this object's
    /// PhotonView is used.
    /// </summary>
    public IEnumerator LichtBenutzenVerzögerung(){
        if (InUse == false){
            InUse = true;
            Lichtan = !Lichtan;//Lichtan aktualisieren
            if (PV != null){
                PV.RPC("RPC_Licht", RpcTarget.AllViaServer, Lichtan);
            }else{
                GetComponent<PhotonView>().RPC("RPC_Licht", RpcTarget.AllViaServer, Lichtan);
            }
        }
        yield return new WaitForEndOfFrame();
        InUse = false;

    }

    /// <summary>
    /// A main switch toggles only when it is not broken and the fuse is on, but the lever graphic
    /// flips either way.
    /// </summary>
    public void LichtBenutzen(){
        if(SekundärSchalter == false){
            if(Broken == false){
                if(GameObject.Find("Sicherung_Fuse").transform.GetComponent<Sicherung>().SicherungAn == true){//HauptSchalter nur Signal, Nebenschalter übernimmt Rest.
                    StartCoroutine(LichtBenutzenVerzögerung());   
                }             
            }
            SchalterObenUnten();   
        }else{//sein "Hauptschalter" wird aktualisiert
            HauptSchalter.transform.GetComponent<Lichtschalter>().LichtBenutzen();
        }
    }
    [PunRPC]
    void RPC_Licht(bool RPCLichtan){
        if(Broken == false){
            Lichtan = RPCLichtan;
            if (Lichtan == true){
                Sicherung.transform.GetComponent<Sicherung>().LichterAn.Add(this.gameObject);//Licht wird überwacht
            }else{
                Sicherung.transform.GetComponent<Sicherung>().LichterAn.Remove(this.gameObject);//Licht wird überwacht
            }
        }else{
            Lichtan = false; 
            Sicherung.transform.GetComponent<Sicherung>().LichterAn.Remove(this.gameObject);//Licht wird überwacht            
        }
    }
    /// <summary>
    /// Marks the light broken on all clients, then switches it off there, which also removes it
    /// from LichterAn.
    /// </summary>
    public void Break_Light(){
        transform.GetComponent<PhotonView>().RPC("RPC_Break_Light", RpcTarget.AllViaServer);
        transform.GetComponent<PhotonView>().RPC("RPC_Licht", RpcTarget.AllViaServer, false);
    }
    [PunRPC]
    public void RPC_Break_Light(){
        // Broken is set to true here and nowhere in this class is it set back to false.
        Broken = true;
        Broken_Sound_Obj.PlayOneShot(Broken_Sound);
    }
    /// <summary>
    /// Rooms whose LichtImZimmerAn follows this switch whenever LateUpdate sees Lichtan change.
    /// </summary>
    public List<GameObject> AlleZimmerObj;//Ausleuchtet. Hier sind dann auch die Zimmer drin, in denen LichtObj da ist.

}
