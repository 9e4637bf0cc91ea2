/*
 * Manages one seat in an interview corner. A player who sits is snapped to a seat anchor, switched
 * to camera-only mouse look and given a sitting animation, and the occupant's view ID, name and
 * role go to the shared InterviewEckeScript on InterviewEckeParent. While the owning client's
 * player sits, Space stands them up. If the seat is flagged Interviewer, keys C and 1–3 switch
 * this seat's own cameras, and B, N and M act as hold-to-speak for Sitz1, Sitz2 and this seat.
 * Each frame, on every client, the shared camera at KameraNr is kept on while SprichtGerade is
 * true and turned off otherwise or when the seat is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using UnityEngine.UI;

public class Hinsetzen : MonoBehaviour
{
    /// <summary>
    /// Anchor whose position and rotation PosAnpassen copies onto the occupant.
    /// </summary>
    public GameObject Position;
    /// <summary>
    /// Current occupant, or null when the seat is empty; this choice selects which branch of Update
    /// runs.
    /// </summary>
    public GameObject Hinsetzender;
    public bool Interviewer;
    /// <summary>
    /// Only read in this class, never assigned here, so its value comes from outside code.
    /// </summary>
    public bool SprichtGerade;

    /// <summary>
    /// This seat's own switchable cameras; NextKamera reads indices 0 to 2.
    /// </summary>
    public List<GameObject> Kameras;
    /// <summary>
    /// Set to 666 when these cameras are all turned off, otherwise an index into Kameras.
    /// </summary>
    public int AktiveInterviewKamera;

    public bool debugPos;
    public GameObject InterviewEckeParent;

    /// <summary>
    /// Index of this seat's speaker camera in InterviewEckeScript.AlleKameras.
    /// </summary>
    public int KameraNr;
    public string NameHinsetzender;
    public string RolleHinsetzender;
    public Text NameObj;
    public Text RolleObj;

    public GameObject Sitz1;
    public GameObject Sitz2;

    /// <summary>
    /// The role text is picked by comparing the player's name against two fixed names. The sync is
    /// sent with the sitting flag true before the occupant is stored. The body is snapped to
    /// Position both before and after the sit animation is enabled.
    /// </summary>
    public void Setzen(GameObject HinsetzenderS)
    {
        NameHinsetzender = HinsetzenderS.transform.GetComponent<Spieler>().Spielername;
        if(NameHinsetzender == "Alex" || NameHinsetzender == "Robin")
        {
            RolleHinsetzender = "Developer, Example Studio";
        }
        else
        {
            RolleHinsetzender = "Interviewer, twitch.tv/samplestream";
        }
        InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().SyncHinsetzenden(KameraNr, HinsetzenderS.transform.GetComponent<PhotonView>().ViewID, true, NameHinsetzender, RolleHinsetzender);
        Hinsetzender = HinsetzenderS;
        Hinsetzender.transform.GetComponent<Steuerrung>().AktiveKamera.transform.transform.GetComponent<Mausblick>().NurKameraBewegen = true;
        Hinsetzender.transform.GetComponent<Steuerrung>().AktiveKamera.transform.transform.GetComponent<Mausblick>().KameraSetBack();
        PosAnpassen();
        Hinsetzender.transform.GetComponent<Spieler>().Anim.SetBool("sit", true);
        PosAnpassen();
    }
    /// <summary>
    /// Reverses Setzen. The animation and camera resets act on the stored Hinsetzender, while the
    /// sync uses the argument's ViewID with empty name and role. Hinsetzender is cleared last
    /// because the earlier lines dereference it.
    /// </summary>
    public void Aufstehen(GameObject HinsetzenderS)
    {
        Hinsetzender.transform.GetComponent<Spieler>().Anim.SetBool("sit", false);
        Hinsetzender.transform.GetComponent<Steuerrung>().AktiveKamera.transform.transform.GetComponent<Mausblick>().NurKameraBewegen = false;
        Hinsetzender.transform.GetComponent<Steuerrung>().AktiveKamera.transform.transform.GetComponent<Mausblick>().KameraSetBack();

        InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().SyncHinsetzenden(KameraNr, HinsetzenderS.transform.GetComponent<PhotonView>().ViewID, false, "", "");

        Hinsetzender = null;
    }


    private void Start()
    {
        // Runs only if the seat has its own cameras; it starts with all of them off and the index
        // set to 666.
        if(Kameras.Count > 0)
        {
            AktiveInterviewKamera = 666;
            AlleKamerasDeaktivieren();
        }
    }
    public void AlleKamerasDeaktivieren()
    {
        foreach (GameObject item in Kameras)
        {
            item.SetActive(false);
        }
        // Also tells InterviewEckeScript with 666 and false, whichever camera was active before.
        InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(666, false);
    }
    /// <summary>
    /// 666 turns everything off; 1, 2 and 3 map to indices 0, 1 and 2. For example, WelcheKam 2
    /// sets the index to 1, turns all off, then activates only Kameras[1]. Any other value leaves
    /// the index unchanged.
    /// </summary>
    public void NextKamera(int WelcheKam)
    {
        if(WelcheKam == 666)
        {
            AktiveInterviewKamera = 666;
            AlleKamerasDeaktivieren();
        }

        if (WelcheKam == 1)
        {
            AktiveInterviewKamera = 0;
            AlleKamerasDeaktivieren();
            foreach (GameObject kam in Kameras)
            {
                if(kam == Kameras[AktiveInterviewKamera])
                {
                    kam.SetActive(true);
                }
                else
                {
                    kam.SetActive(false);
                }
            }
        }
        if (WelcheKam == 2)
        {
            AktiveInterviewKamera = 1;
            AlleKamerasDeaktivieren();
            foreach (GameObject kam in Kameras)
            {
                if (kam == Kameras[AktiveInterviewKamera])
                {
                    kam.SetActive(true);
                }
                else
                {
                    kam.SetActive(false);
                }
            }
        }
        if (WelcheKam == 3)
        {
            AktiveInterviewKamera = 2;
            AlleKamerasDeaktivieren();
            foreach (GameObject kam in Kameras)
            {
                if (kam == Kameras[AktiveInterviewKamera])
                {
                    kam.SetActive(true);
                }
                else
                {
                    kam.SetActive(false);
                }
            }
        }
        // Runs for every input, so with 666 this repeats the call already made in
        // AlleKamerasDeaktivieren.
        InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(AktiveInterviewKamera, false);
    }
    public void PosAnpassen()
    {
        if(Hinsetzender != null)
        {
            Hinsetzender.transform.position = Position.transform.position;
            Hinsetzender.transform.rotation = Position.transform.rotation;
        }
    }

    void Update()
    {
        if (Hinsetzender != null)
        {
            // Keys are read only on the client that owns the occupant's PhotonView, so other
            // clients never trigger these actions.
            if (Hinsetzender.transform.GetComponent<PhotonView>().IsMine)
            {
                if (Input.GetKeyDown(KeyCode.Space))
                {
                    Aufstehen(Hinsetzender);
                    // After standing up, this seat's own interview cameras are switched off as
                    // well.
                    AlleKamerasDeaktivieren();
                }

                if(Interviewer == true)
                {
                    if (Input.GetKeyDown(KeyCode.C))
                    {
                        NextKamera(666);
                    }
                    if (Input.GetKeyDown(KeyCode.Alpha1))
                    {
                        NextKamera(1);
                    }
                    if (Input.GetKeyDown(KeyCode.Alpha2))
                    {
                        NextKamera(2);
                    }
                    if (Input.GetKeyDown(KeyCode.Alpha3))
                    {
                        NextKamera(3);
                    }


                    // GetKey is true on every frame the key is held. The guard sends the
                    // activation only while Sitz1 is not speaking and JemandSpricht is false, so a
                    // held key does not resend it. On release, the false call is sent only if
                    // Sitz1 is speaking.
                    if (Input.GetKey(KeyCode.B))
                    {
                        if(!Sitz1.transform.GetComponent<Hinsetzen>().SprichtGerade && !InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().JemandSpricht)
                        {
                            InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(Sitz1.transform.GetComponent<Hinsetzen>().KameraNr, true);
                        }
                    }
                    else
                    {
                        if (Sitz1.transform.GetComponent<Hinsetzen>().SprichtGerade == true)
                        {
                            InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(Sitz1.transform.GetComponent<Hinsetzen>().KameraNr, false);
                        }
                    }
                    // Same hold-to-speak pattern as B, applied to Sitz2.
                    if (Input.GetKey(KeyCode.N))
                    {
                        if (!Sitz2.transform.GetComponent<Hinsetzen>().SprichtGerade && !InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().JemandSpricht)
                        {
                            InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(Sitz2.transform.GetComponent<Hinsetzen>().KameraNr, true);
                        }
                    }
                    else
                    {
                        if (Sitz2.transform.GetComponent<Hinsetzen>().SprichtGerade == true)
                        {
                            InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(Sitz2.transform.GetComponent<Hinsetzen>().KameraNr, false);
                        }
                    }
                    // Same pattern for this seat's own KameraNr.
                    if (Input.GetKey(KeyCode.M))
                    {
                        if (!SprichtGerade && !InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().JemandSpricht)
                        {
                            InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(KameraNr, true);
                        }
                    }
                    else
                    {
                        if (SprichtGerade == true)
                        {
                            InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(KameraNr, false);
                        }
                    }
                }
            }
            // Outside the ownership check, so every client mirrors SprichtGerade onto the shared
            // camera's active state, touching it only when it differs.
            if(SprichtGerade == true)
            {
                if(InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().AlleKameras[KameraNr].activeSelf == false)
                {
                    InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().AlleKameras[KameraNr].SetActive(true);
                }
            }
            else
            {
                if (InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().AlleKameras[KameraNr].activeSelf == true)
                {
                    InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().AlleKameras[KameraNr].SetActive(false);
                }
            }
            // Re-snapped every frame, which keeps the occupant on the anchor even if other code
            // moves them.
            PosAnpassen();
        }
        else
        {
            // With the seat empty, any speaking state is released through KameraAktivieren, and
            // the shared camera is forced off.
            if (SprichtGerade == true)
            {
                InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().KameraAktivieren(KameraNr, false);
            }
            if (InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().AlleKameras[KameraNr].activeSelf == true)
            {
                InterviewEckeParent.transform.GetComponent<InterviewEckeScript>().AlleKameras[KameraNr].SetActive(false);
            }
        }
    }
}
