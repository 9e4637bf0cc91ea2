/*
 * Runs one grave in a Photon multiplayer scene. The master client's headstone number and names are
 * replicated to every client through RPCs, along with the dig stage, petrol flag and salt flag,
 * and each client redraws the grave locally. Start draws the dig stage and has the master
 * broadcast the headstone number. Four seconds later it labels the headstone on all clients. Each
 * frame, Update makes non-master clients ask the host for names until the label matches, and
 * applies the wet materials and salt visibility. Digging, pouring petrol and salting each compare
 * this grave's full name with the tagged ghost's name and, on a match, raise a persistent per-type
 * counter that stops at 30.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.UI;
using TMPro;
using ExitGames.Client.Photon;
using UnityEngine.Rendering;

public class Grab : MonoBehaviour
{
    /// <summary>
    /// Five headstone variants. RPC_GrabDisplay activates exactly one of them for ZufallsNummerGrab
    /// values 1 to 5; any other value leaves all five as they were.
    /// </summary>
    public GameObject GrabsteinA;
    public GameObject GrabsteinB;
    public GameObject GrabsteinC;
    public GameObject GrabsteinD;
    public GameObject GrabsteinE;

    public bool GeistEingebettet;

    /// <summary>
    /// GrabBeschriftungImGange is true while RPC_GrabDisplay relabels the stone; GrabDisplay and
    /// Update check it before sending name requests or rewriting the label.
    /// </summary>
    public bool GrabBeschriftet;
    public bool GrabBeschriftungImGange;
    public string Geschlecht;
    public List<string> GeschlechtAuswahl;
    /// <summary>
    /// Read as 1 to 5 by RPC_GrabDisplay; the master's value overwrites every client's through
    /// RPC_SyncGrabNummer.
    /// </summary>
    public int ZufallsNummerGrab;

    public string Vorname;
    public string Nachname;

    public GameObject NameTextObj;
    public bool GrabsteinGewählt;

    public List<string> Sammlung_Vorname_M;
    public List<string> Sammlung_Vorname_W;
    public List<string> Sammlung_Nachname;

    /// <summary>
    /// Dig stage, raised by StufeSteigern up to 3. DisplayGrabFortschritt draws only 0, 1 and 2, so
    /// at 3 the layout of stage 2 stays visible.
    /// </summary>
    public int Stufe;
    public bool BenzinDrauf;
    public bool SalzDrauf;
    /// <summary>
    /// While true, Update does not hide the Salz object even when SalzDrauf is false.
    /// </summary>
    public bool SalzVorschau_aktiv;

    public GameObject SargOffen;
    public GameObject SargZu;
    public GameObject Grabdeckel;
    public GameObject Haufen;
    public GameObject Skelett;
    public GameObject SkelettOBJ;

    public Material Skelett_Standard;
    public Material Skelett_Nass;

    public Material Grab_Standard;
    public Material Grab_Nass;

    public GameObject Salz;
    public Material Salz_Normal;
    public Material Salz_Vorschau;

    public GameObject Geist;

    public AudioClip FeuerSound;
    public AudioClip AnzündenSound;

    public GameObject ZettelMaster;
    
    public IEnumerator AuswahlName()
    {
        yield return new WaitForSeconds(0.9f);
    }
    /// <summary>
    /// Only the master broadcasts; RpcTarget.All includes the sender, so the master also runs
    /// RPC_SyncGrabNummer with its own value.
    /// </summary>
    public void AuswahlGrab()
    {
            if (PhotonNetwork.IsMasterClient)
            {
                GetComponent<PhotonView>().RPC("RPC_SyncGrabNummer", RpcTarget.All, ZufallsNummerGrab);
            }
    }
    /// <summary>
    /// Every client runs this from its own Start and sends to All, so each client receives
    /// RPC_GrabDisplay once per client whose check passed after the 4-second wait.
    /// </summary>
    public IEnumerator GrabDisplay()
    {
        yield return new WaitForSeconds(4f);
        if (GrabBeschriftungImGange == false)
        {
            GetComponent<PhotonView>().RPC("RPC_GrabDisplay", RpcTarget.All);
        }
    }
    /// <summary>
    /// The stage is capped at 3 (for example 2 becomes 3, and 3 stays 3), but it is broadcast even
    /// when unchanged, so all clients redraw anyway.
    /// </summary>
    public void StufeSteigern()
    {
        if (Stufe < 3)
        {
            Stufe += 1;
        }

        GetComponent<PhotonView>().RPC("RPC_SynchStufe", RpcTarget.All, Stufe);


        // Requires an object tagged "Geist" that carries a Geist component.
        Geist = GameObject.FindGameObjectWithTag("Geist").gameObject;

        string LeichenName = Vorname + " " + Nachname;
        string GeistName = Geist.transform.GetComponent<Geist>().Vorname + " " + Geist.transform.GetComponent<Geist>().Nachname;

        // Only the grave whose "Vorname Nachname" string equals the ghost's counts toward the
        // expert counters.
        if (LeichenName == GeistName)
        {

            // Each counter is stored as a string per ghost type and incremented only while below
            // 30. For example, "29" is saved as "30", and "30" stays unchanged. The type
            // "Wiedergänger" uses the key spelled "Experte_Wiedergaenger".
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Geist" && int.Parse(DataToSave.Load("Experte_Geist", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Geist", "0"));
                DataToSave.Save("Experte_Geist", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Poltergeist" && int.Parse(DataToSave.Load("Experte_Poltergeist", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
                DataToSave.Save("Experte_Poltergeist", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wiedergänger" && int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
                DataToSave.Save("Experte_Wiedergaenger", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Buruburu" && int.Parse(DataToSave.Load("Experte_Buruburu", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
                DataToSave.Save("Experte_Buruburu", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Phantom" && int.Parse(DataToSave.Load("Experte_Phantom", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
                DataToSave.Save("Experte_Phantom", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wendigo" && int.Parse(DataToSave.Load("Experte_Wendigo", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
                DataToSave.Save("Experte_Wendigo", (einsberechnen + 1).ToString());
            }

        }
    }

    /// <summary>
    /// Sets and broadcasts the petrol flag, then applies the same name match and counter update as
    /// StufeSteigern, covering the same six ghost types.
    /// </summary>
    public void BenzinRaufDa()
    {
        BenzinDrauf = true;
        GetComponent<PhotonView>().RPC("RPC_SynchBenzinRauf", RpcTarget.All, BenzinDrauf);

        Geist = GameObject.FindGameObjectWithTag("Geist").gameObject;

        string LeichenName = Vorname + " " + Nachname;
        string GeistName = Geist.transform.GetComponent<Geist>().Vorname + " " + Geist.transform.GetComponent<Geist>().Nachname;

        if (LeichenName == GeistName)
        {

            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Geist" && int.Parse(DataToSave.Load("Experte_Geist", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Geist", "0"));
                DataToSave.Save("Experte_Geist", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Poltergeist" && int.Parse(DataToSave.Load("Experte_Poltergeist", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
                DataToSave.Save("Experte_Poltergeist", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wiedergänger" && int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
                DataToSave.Save("Experte_Wiedergaenger", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Buruburu" && int.Parse(DataToSave.Load("Experte_Buruburu", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
                DataToSave.Save("Experte_Buruburu", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Phantom" && int.Parse(DataToSave.Load("Experte_Phantom", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Phantom", "0"));
                DataToSave.Save("Experte_Phantom", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wendigo" && int.Parse(DataToSave.Load("Experte_Wendigo", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Wendigo", "0"));
                DataToSave.Save("Experte_Wendigo", (einsberechnen + 1).ToString());
            }

        }
    }
    /// <summary>
    /// Sets and broadcasts the salt flag. The name match here updates counters only for Geist,
    /// Poltergeist, Wiedergänger and Buruburu; Phantom and Wendigo are not counted.
    /// </summary>
    public void SalzRaufDa()
    {
        SalzDrauf = true;
        GetComponent<PhotonView>().RPC("RPC_SynchSalzRauf", RpcTarget.All, SalzDrauf);

        Geist = GameObject.FindGameObjectWithTag("Geist").gameObject;

        string LeichenName = Vorname + " " + Nachname;
        string GeistName = Geist.transform.GetComponent<Geist>().Vorname + " " + Geist.transform.GetComponent<Geist>().Nachname;

        if (LeichenName == GeistName)
        {

            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Geist" && int.Parse(DataToSave.Load("Experte_Geist", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Geist", "0"));
                DataToSave.Save("Experte_Geist", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Poltergeist" && int.Parse(DataToSave.Load("Experte_Poltergeist", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Poltergeist", "0"));
                DataToSave.Save("Experte_Poltergeist", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Wiedergänger" && int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Wiedergaenger", "0"));
                DataToSave.Save("Experte_Wiedergaenger", (einsberechnen + 1).ToString());
            }
            if (Geist.transform.GetComponent<Geist>().Geist_Typ == "Buruburu" && int.Parse(DataToSave.Load("Experte_Buruburu", "0")) < 30)
            {

                int einsberechnen = int.Parse(DataToSave.Load("Experte_Buruburu", "0"));
                DataToSave.Save("Experte_Buruburu", (einsberechnen + 1).ToString());
            }

        }
    }
    /// <summary>
    /// Stage 0 shows the lid over the closed coffin, stage 1 removes the lid and shows the dirt
    /// heap, and stage 2 opens the coffin with the skeleton visible. Other values change nothing.
    /// Called from Start and RPC_SynchStufe.
    /// </summary>
    public void DisplayGrabFortschritt()
    {

            if (Stufe == 0)
            {
                SargOffen.SetActive(false);
                SargZu.SetActive(true);
                Skelett.SetActive(false);
                Grabdeckel.SetActive(true);
                Haufen.SetActive(false);
            }
            if (Stufe == 1)
            {
                SargOffen.SetActive(false);
                SargZu.SetActive(true);
                Skelett.SetActive(false);
                Grabdeckel.SetActive(false);
                Haufen.SetActive(true);

            }
            if (Stufe == 2)
            {
                SargOffen.SetActive(true);
                SargZu.SetActive(false);
                Skelett.SetActive(true);
                Grabdeckel.SetActive(false);
                Haufen.SetActive(true);
            }
        
    }
    /// <summary>
    /// Waits 0.3 seconds, then sets GeistEingebettet.
    /// </summary>
    public IEnumerator GeistNameÜbernehmen()
    {
        yield return new WaitForSeconds(0.3f);
        GeistEingebettet = true;
    }
    /// <summary>
    /// After a 2-second wait, this grave's name becomes the fake name only if none is set yet and
    /// both its first and last name differ from ZettelMaster's. A matching surname alone blocks it.
    /// Only the master sends the fake names, but every client marks FakeGesetzt so later graves
    /// skip.
    /// </summary>
    public IEnumerator Zettel()
    {
        if (ZettelMaster == null)
        {
            ZettelMaster = GameObject.Find("AlleZettel");
        }
        yield return new WaitForSeconds(2f);
        // Requires an object named "AlleZettel" with a ZettelMaster component to exist by now.
        if (ZettelMaster.transform.GetComponent<ZettelMaster>().FakeGesetzt == false && Vorname != ZettelMaster.transform.GetComponent<ZettelMaster>().Vorname && Nachname != ZettelMaster.transform.GetComponent<ZettelMaster>().Nachname)
        {
            ZettelMaster.transform.GetComponent<ZettelMaster>().Fake_Vorname = Vorname;
            ZettelMaster.transform.GetComponent<ZettelMaster>().Fake_Nachname = Nachname;
            if (PhotonNetwork.IsMasterClient)
            {
                ZettelMaster.transform.GetComponent<ZettelMaster>().SendeFakeNamen();
            }
            ZettelMaster.transform.GetComponent<ZettelMaster>().FakeGesetzt = true;
        }
    }
    /// <summary>
    /// Order matters here: the stage is drawn first, the master's number is broadcast next, and the
    /// 4-second label coroutine starts last so the number can arrive before it.
    /// </summary>
    private void Start()
    {
        DisplayGrabFortschritt();
        AuswahlGrab();
        StartCoroutine(GrabDisplay());
    }
    private void Update()
    {
        // Lookups repeat every frame while the reference is null.
        if (Geist == null)
        {
            Geist = GameObject.FindGameObjectWithTag("Geist");
        }
        if (ZettelMaster == null)
        {
            ZettelMaster = GameObject.Find("AlleZettel");
        }
        // Only non-master clients with a label run this; the host's label keeps the three-line
        // text from RPC_GrabDisplay.
        if (PhotonNetwork.IsMasterClient == false && NameTextObj != null)
        {
            // While either name is empty, a request is sent every frame the label is unchanged or
            // mismatched; only the master answers it.
            if (Vorname == "" || Nachname=="" )
            {
                if (NameTextObj.transform.GetComponent<TextMeshPro>().text == "Name Nachname" && GrabBeschriftungImGange == false)
                {

                    GetComponent<PhotonView>().RPC("RPC_FrageNachNamenBeimHost",RpcTarget.All);

                }
                else if ((NameTextObj.transform.GetComponent<TextMeshPro>().text != Vorname + " " + Nachname) && GrabBeschriftungImGange == false)
                {

                    GetComponent<PhotonView>().RPC("RPC_FrageNachNamenBeimHost", RpcTarget.All);
                }
            }
            else
            {
                // Once both names are known, the label is replaced by the single line "Vorname
                // Nachname".
                if ((NameTextObj.transform.GetComponent<TextMeshPro>().text != Vorname + " " + Nachname) && GrabBeschriftungImGange == false)
                {
                    NameTextObj.transform.GetComponent<TextMeshPro>().text = Vorname + " " + Nachname;
                } 
            }
        }
        if (BenzinDrauf == true)
        {
            // The coffin's wet material is checked and set through sharedMaterial, while the
            // skeleton's is set through material.
            if (SargOffen.transform.GetComponent<MeshRenderer>().sharedMaterial != Grab_Nass)
            {
                SargOffen.transform.GetComponent<MeshRenderer>().sharedMaterial = Grab_Nass;
                SkelettOBJ.transform.GetComponent<SkinnedMeshRenderer>().material = Skelett_Nass;
            }
        }
        // When the flag is cleared, the coffin and skeleton are each reverted to their standard
        // material separately.
        if (BenzinDrauf == false)
        {
            if (SargOffen.transform.GetComponent<MeshRenderer>().material == Grab_Nass)
            {
                SargOffen.transform.GetComponent<MeshRenderer>().material = Grab_Standard;
            }
        }
        if (BenzinDrauf == false)
        {
            if (SkelettOBJ.transform.GetComponent<SkinnedMeshRenderer>().material == Skelett_Nass)
            {
                SkelettOBJ.transform.GetComponent<SkinnedMeshRenderer>().material = Skelett_Standard;
            }
        }


        // Salt is shown while SalzDrauf is set, and hidden only when it is cleared and no preview
        // is active.
        if (SalzDrauf == true && Salz.gameObject.activeSelf == false)
        {
            Salz.gameObject.SetActive(true);
        }
        if (SalzDrauf == false && Salz.gameObject.activeSelf == true && SalzVorschau_aktiv == false)
        {
            Salz.gameObject.SetActive(false);
        }

        if (SalzDrauf == true && SalzVorschau_aktiv == false)
        {
            SalzVorschau_aktiv = false;
        }
    }

    #region PunRPC
    /// <summary>
    /// Child 0 of the chosen stone is the name text and child 1 is a second text. Word wrap on the
    /// second text is enabled only for variant E.
    /// </summary>
    [PunRPC]
    private void RPC_GrabDisplay()
    {
        GrabBeschriftungImGange = true;
        if (ZufallsNummerGrab == 1)
        {
            GrabsteinA.SetActive(true);
            GrabsteinB.SetActive(false);
            GrabsteinC.SetActive(false);
            GrabsteinD.SetActive(false);
            GrabsteinE.SetActive(false);
            NameTextObj = GrabsteinA.transform.GetChild(0).gameObject;
            NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().enableWordWrapping = false;
        }
        if (ZufallsNummerGrab == 2)
        {
            GrabsteinA.SetActive(false);
            GrabsteinB.SetActive(true);
            GrabsteinC.SetActive(false);
            GrabsteinD.SetActive(false);
            GrabsteinE.SetActive(false);
            NameTextObj = GrabsteinB.transform.GetChild(0).gameObject;
            NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().enableWordWrapping = false;
        }
        if (ZufallsNummerGrab == 3)
        {
            GrabsteinA.SetActive(false);
            GrabsteinB.SetActive(false);
            GrabsteinC.SetActive(true);
            GrabsteinD.SetActive(false);
            GrabsteinE.SetActive(false);
            NameTextObj = GrabsteinC.transform.GetChild(0).gameObject;
            NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().enableWordWrapping = false;
        }
        if (ZufallsNummerGrab == 4)
        {
            GrabsteinA.SetActive(false);
            GrabsteinB.SetActive(false);
            GrabsteinC.SetActive(false);
            GrabsteinD.SetActive(true);
            GrabsteinE.SetActive(false);
            NameTextObj = GrabsteinD.transform.GetChild(0).gameObject;
            NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().enableWordWrapping = false;
        }
        if (ZufallsNummerGrab == 5)
        {
            GrabsteinA.SetActive(false);
            GrabsteinB.SetActive(false);
            GrabsteinC.SetActive(false);
            GrabsteinD.SetActive(false);
            GrabsteinE.SetActive(true);
            NameTextObj = GrabsteinE.transform.GetChild(0).gameObject;
            NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().enableWordWrapping = true;
        }

        GrabsteinGewählt = true;
        // Applies to whichever stone was chosen: a 15 by 15 box with auto-sizing and a three-line
        // "R.I.P." label. The second text gets the Latin font from the "Spracheinstellungen"
        // object, turns black, reads "Here rests", and is then hidden.
        NameTextObj.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(15f, 15f);
        NameTextObj.transform.GetComponent<TextMeshPro>().enableAutoSizing = true;
        NameTextObj.transform.GetComponent<TextMeshPro>().text = "R.I.P.\n" + Vorname + "\n" + Nachname;
        NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().font = GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Grab_FontAsset_Latin;
        NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().color = Color.black;
        NameTextObj.transform.parent.transform.GetChild(1).transform.GetComponent<TextMeshPro>().text = "Here rests";
        NameTextObj.transform.parent.transform.GetChild(1).gameObject.SetActive(false);

        // The flag is set and cleared within this one call.
        GrabBeschriftungImGange = false;
    }

    /// <summary>
    /// Every client receives the request, but only the master replies, broadcasting the last name
    /// and then the first name to all.
    /// </summary>
    [PunRPC]
    private void RPC_FrageNachNamenBeimHost()
    {
        if (PhotonNetwork.IsMasterClient == true)
        {
            GetComponent<PhotonView>().RPC("RPC_SyncNachname", RpcTarget.All, Nachname);
            GetComponent<PhotonView>().RPC("RPC_SyncVorname", RpcTarget.All, Vorname);
        }
    }

    [PunRPC]
    private void RPC_SyncGrabNummer(int RPCint)
    {
        ZufallsNummerGrab = RPCint;
    }
    [PunRPC]
    private void RPC_SyncNachname(string RPCstring)
    {
        Nachname = RPCstring;
    }

    [PunRPC]
    private void RPC_SyncVorname(string RPCstring)
    {
        Vorname = RPCstring;
    }
    /// <summary>
    /// Besides storing the stage, this redraws the grave so remote clients see the dig progress.
    /// </summary>
    [PunRPC]
    private void RPC_SynchStufe(int RPCint)
    {
        Stufe = RPCint;
        DisplayGrabFortschritt();
    }

    [PunRPC]
    private void RPC_SynchBenzinRauf(bool RPCbool)
    {
        BenzinDrauf = RPCbool;
    }

    [PunRPC]
    private void RPC_SynchSalzRauf(bool RPCbool)
    {
        SalzDrauf = RPCbool;
    }
    #endregion
}
