/*
 * Keeps chair occupancy and the active speaker camera in step across a Photon room. Each public
 * sync method sends its arguments through the server to every client, the caller included, and
 * each client runs the matching RPC. The RPCs write into the Hinsetzen component on the first
 * child of each camera's parent. AktiveKamera holds the camera number, with 666 meaning no active
 * camera, and Update derives JemandSpricht from it every frame.
 */
using System.Collections.Generic;
using Photon.Pun;
using TMPro;
using UnityEngine;

public class InterviewEckeScript : MonoBehaviour
{
    public List<GameObject> AlleKameras;

    public int AktiveKamera;

    public bool JemandSpricht;

    /// <summary>
    /// AllViaServer also delivers the call to the sender, so every client, the caller included,
    /// applies the change through the same RPC in the server's order.
    /// </summary>
    public void SyncHinsetzenden(int StuhlNr, int IDSpieler, bool BOOL, string NameH, string RolleH)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_Hinsetzenden", RpcTarget.AllViaServer, StuhlNr, IDSpieler, BOOL, NameH, RolleH);
    }
    [PunRPC]
    public void RPC_Hinsetzenden(int StuhlNr, int IDSpieler, bool BOOL, string NameH, string RolleH)
    {
        // Bad chair numbers or missing cameras are dropped without any change; for example,
        // StuhlNr 7 with five cameras returns here.
        if (AlleKameras == null || StuhlNr < 0 || StuhlNr >= AlleKameras.Count || AlleKameras[StuhlNr] == null)
        {
            return;
        }

        if(BOOL==true)
        {
            // The seated player's object is found from its view ID, and an ID this client does not
            // know ends the call with nothing written.
            PhotonView HinsetzenderView = PhotonNetwork.GetPhotonView(IDSpieler);
            if (HinsetzenderView == null)
            {
                return;
            }

            // The Hinsetzen component sits on the first child of the camera's parent, a sibling of
            // the camera, and each assignment looks it up again.
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().Hinsetzender = HinsetzenderView.gameObject;
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().NameHinsetzender = NameH;
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().RolleHinsetzender = RolleH;

            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().NameObj.text = NameH;
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().RolleObj.text = RolleH;
            // Only sitting down fires the "einblenden" trigger on the Animator of the camera's
            // first child; standing up just clears the stored values and texts.
            AlleKameras[StuhlNr].transform.GetChild(0).GetComponent<Animator>().SetTrigger("einblenden");
        }
        else
        {
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().Hinsetzender = null;
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().NameHinsetzender = "";
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().RolleHinsetzender = "";

            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().NameObj.text = "";
            AlleKameras[StuhlNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().RolleObj.text = "";
        }

    }











    public void KameraAktivieren(int KameraNr, bool Aktiv)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_KameraAktivieren", RpcTarget.AllViaServer, KameraNr, Aktiv);
    }

    [PunRPC]
    public void RPC_KameraAktivieren(int KameraNr, bool Aktiv)
    {
        Debug.Log("RPC_KameraAktivieren. KameraNr: " + KameraNr.ToString() + ", Aktiv: "+Aktiv.ToString());
        if(Aktiv==true)
        {
            // Cameras 3, 4 and 5 are the only ones whose seats carry a speaking flag, so the list
            // must hold at least six entries. Switching to one of them first clears all three,
            // which leaves only the new one flagged.
            if(KameraNr == 3 || KameraNr == 4 || KameraNr == 5)
            {
                AlleKameras[3].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().SprichtGerade = false;
                AlleKameras[4].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().SprichtGerade = false;
                AlleKameras[5].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().SprichtGerade = false;
            }
            AktiveKamera = 666;

            AktiveKamera = KameraNr;
            if(AktiveKamera == 3 || AktiveKamera == 4 || AktiveKamera == 5)
            {
                AlleKameras[AktiveKamera].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().SprichtGerade = true;
            }
        }
        else
        {
            // Turning a camera off clears only that camera's seat flag, but it always resets
            // AktiveKamera to 666. Turning off camera 4 while camera 3 is active therefore still
            // ends the active state.
            if (KameraNr == 3 || KameraNr == 4 || KameraNr == 5)
            {
                AlleKameras[KameraNr].transform.parent.transform.GetChild(0).transform.GetComponent<Hinsetzen>().SprichtGerade = false;
            }
            AktiveKamera = 666;
        }
    }

    void Update()
    {
        // JemandSpricht is true whenever any number other than 666 is stored, including camera
        // numbers outside 3–5 such as 0.
        if(AktiveKamera != 666)
        {
            JemandSpricht = true;
        }
        else
        {
            JemandSpricht = false;
        }
    }
}
