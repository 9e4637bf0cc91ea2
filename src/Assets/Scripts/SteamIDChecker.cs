/*
 * Shows a set of objects only to players whose Steam ID is on an allowed list, and optionally only
 * when a web address also answers "1". Start hides the objects first, then reads the local Steam
 * ID and sends it through a Photon RPC. The receiving handler acts only on the client whose own ID
 * matches. When the web gate is on, the first check starts a request whose result is cached in two
 * flags, and the request then runs the ID check again so that the cached branch decides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using UnityEngine.Networking;
using Steamworks;

public class SteamIDChecker : MonoBehaviour
{
    /// <summary>
    /// All objects are shown or hidden together; the ID list is not matched to them index by index.
    /// </summary>
    public List<GameObject> Objekte;
    public List<string> ErlaubteIDsFür_Objekte;
    public string SteamID;

    public string URL;
    
    public bool DurchWebseiteErlaubt;
    public bool WebseiteGecheckt;
    public bool GesteuertDuchWebseite;



    // Start is called before the first frame update
    void Start()
    {

        ObjekteAusblenden();


        if (SteamAPI.Init())
        {
            SteamID = SteamUser.GetSteamID().m_SteamID.ToString();
            CheckIDs(SteamID);
        }

    }




    public void CheckIDs(string SteamIDLokal)
    {
        SteamID = SteamIDLokal;
        // Sending via the server reaches every client, including the sender, and needs a
        // PhotonView on this GameObject.
        GetComponent<PhotonView>().RPC("RPC_CheckIDs", RpcTarget.AllViaServer, SteamIDLokal);
    }



    [PunRPC]
    public void RPC_CheckIDs(string SteamIDLokal)
    {
        // Other clients receive the same call, but their stored ID differs, so they return here
        // and keep their objects hidden.
        if (string.IsNullOrEmpty(SteamID) || SteamIDLokal != SteamID)
        {
            return;
        }

        if (GesteuertDuchWebseite)
        {
            if (WebseiteGecheckt == true)
            {
                if (DurchWebseiteErlaubt == true && ErlaubteIDsFür_Objekte.Contains(SteamIDLokal) == true)
                {
                    ObjekteEinblenden();
                }
            }
            else
            { 
                // Until the web check finishes nothing is shown, and GetRequest calls CheckIDs
                // again when it is done.
                StartCoroutine(GetRequest(URL));
            }


        }
        else
        {
            if (ErlaubteIDsFür_Objekte.Contains(SteamIDLokal) == true)
            {
                ObjekteEinblenden();
            }

        }
    }



    public void ObjekteAusblenden()
    {
        foreach (GameObject einObjekt in Objekte)
        {
            einObjekt.gameObject.SetActive(false);
        }
    }


    public void ObjekteEinblenden()
    {
        foreach (GameObject einObjekt in Objekte)
        {
            einObjekt.gameObject.SetActive(true);
        }
    }


    IEnumerator GetRequest(string uri)
    {
        // Both flags are cleared first, so a failed or unexpected reply leaves access denied.
        DurchWebseiteErlaubt = false;
        WebseiteGecheckt = false;
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri)  )
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                    break;
                case UnityWebRequest.Result.DataProcessingError:
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    break;
                case UnityWebRequest.Result.Success:
                    if (webRequest.downloadHandler.text != "")
                    {

                        string RückgabeWert = webRequest.downloadHandler.text;

                        // Only an exact "1" grants access; "0" or any other text keeps it false.
                        if (RückgabeWert == "0")
                        {
                            DurchWebseiteErlaubt = false;
                               
                        }
                        if (RückgabeWert == "1")
                        {
                            DurchWebseiteErlaubt = true;
                        }
                    }



                    break;
            }


        }
        // The check is marked done even on failure, so the following CheckIDs takes the cached
        // branch and does not request again.
        WebseiteGecheckt = true;
        if (SteamAPI.Init())
        {
            SteamID = SteamUser.GetSteamID().m_SteamID.ToString();
            CheckIDs(SteamID);
        }
    }
}
