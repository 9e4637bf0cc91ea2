/*
 * Manages a shrine with six picture slots that show dead players, kept in step over Photon. A
 * client calls AddDeadPlayerToGebetsecke, which sends RPC_AnHost_AddDeadPlayerToGebetsecke to
 * everyone through the server. Only the master client acts on it: it picks the first free slot in
 * a coroutine and broadcasts RPC_AddDeadPlayerToGebetsecke, which every client, the master
 * included, uses to fill that slot with the player's name and outfit. AddeGeradeSpieler makes the
 * master handle one add at a time and is released when the broadcast comes back. Enabling or
 * disabling the object empties all slots, and enabling also asks players already marked dead to
 * register again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using TMPro;

public class BunkerGebetsEcke : MonoBehaviour
{
    /// <summary>
    /// Picture slots 1 to 6. Each one needs a TextMeshPro on child 3 for the name and a
    /// MeshRenderer on child 0 for the outfit, because FotoAnpassen reads them there.
    /// </summary>
    public GameObject Bild1;
    public GameObject Bild2;
    public GameObject Bild3;
    public GameObject Bild4;
    public GameObject Bild5;
    public GameObject Bild6;

    /// <summary>
    /// Slot-taken flags. The master sets one as soon as it sends that slot out, every client sets
    /// it again when the broadcast arrives, and only OnEnable and OnDisable clear them.
    /// </summary>
    public bool Bild1_WirdBenutzt;
    public bool Bild2_WirdBenutzt;
    public bool Bild3_WirdBenutzt;
    public bool Bild4_WirdBenutzt;
    public bool Bild5_WirdBenutzt;
    public bool Bild6_WirdBenutzt;

    /// <summary>
    /// Names of the players this client already shows; the Contains checks against this list stop
    /// one name from taking a second slot.
    /// </summary>
    public List<string> AlleGestorbenenSpieler;

    /// <summary>
    /// Name shown in each slot, written by RPC_AddDeadPlayerToGebetsecke and set back to an empty
    /// string on reset.
    /// </summary>
    public string GestorbenerSpieler_1;
    public string GestorbenerSpieler_2;
    public string GestorbenerSpieler_3;
    public string GestorbenerSpieler_4;
    public string GestorbenerSpieler_5;
    public string GestorbenerSpieler_6;

    /// <summary>
    /// Lock used by the master's coroutine. It is true from the moment a slot is sent until
    /// RPC_AddDeadPlayerToGebetsecke runs on the master and sets it back to false.
    /// </summary>
    public bool AddeGeradeSpieler;

    public List<Texture> SpielerTexturen;
    /// <summary>
    /// Material sets for outfit numbers 1 to 24; FotoAnpassen assigns the whole array to a
    /// picture's renderer.
    /// </summary>
    public Material[] Spieler_Outfit_1;
    public Material[] Spieler_Outfit_2;
    public Material[] Spieler_Outfit_3;
    public Material[] Spieler_Outfit_4;
    public Material[] Spieler_Outfit_5;
    public Material[] Spieler_Outfit_6;
    public Material[] Spieler_Outfit_7;
    public Material[] Spieler_Outfit_8;
    public Material[] Spieler_Outfit_9;
    public Material[] Spieler_Outfit_10;
    public Material[] Spieler_Outfit_11;
    public Material[] Spieler_Outfit_12;
    public Material[] Spieler_Outfit_13;
    public Material[] Spieler_Outfit_14;
    public Material[] Spieler_Outfit_15;
    public Material[] Spieler_Outfit_16;
    public Material[] Spieler_Outfit_17;
    public Material[] Spieler_Outfit_18;
    public Material[] Spieler_Outfit_19;
    public Material[] Spieler_Outfit_20;
    public Material[] Spieler_Outfit_21;
    public Material[] Spieler_Outfit_22;
    public Material[] Spieler_Outfit_23;
    public Material[] Spieler_Outfit_24;


    /// <summary>
    /// Clears every slot so that a later activation starts empty; AddeGeradeSpieler is not changed
    /// here or in OnEnable.
    /// </summary>
    void OnDisable()
    {
        // Resetten der Gebetsecke

        AlleGestorbenenSpieler.Clear();

        Bild1_WirdBenutzt = false;
        Bild2_WirdBenutzt = false;
        Bild3_WirdBenutzt = false;
        Bild4_WirdBenutzt = false;
        Bild5_WirdBenutzt = false;
        Bild6_WirdBenutzt = false;

        GestorbenerSpieler_1 = "";
        GestorbenerSpieler_2 = "";
        GestorbenerSpieler_3 = "";
        GestorbenerSpieler_4 = "";
        GestorbenerSpieler_5 = "";
        GestorbenerSpieler_6 = "";

        Bild1.transform.gameObject.SetActive(false);
        Bild2.transform.gameObject.SetActive(false);
        Bild3.transform.gameObject.SetActive(false);
        Bild4.transform.gameObject.SetActive(false);
        Bild5.transform.gameObject.SetActive(false);
        Bild6.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Does the same reset as OnDisable, then rebuilds the shrine from players who are already
    /// dead.
    /// </summary>
    void OnEnable()
    {
        // Resetten der Gebetsecke

        AlleGestorbenenSpieler.Clear();

        Bild1_WirdBenutzt = false;
        Bild2_WirdBenutzt = false;
        Bild3_WirdBenutzt = false;
        Bild4_WirdBenutzt = false;
        Bild5_WirdBenutzt = false;
        Bild6_WirdBenutzt = false;

        GestorbenerSpieler_1 = "";
        GestorbenerSpieler_2 = "";
        GestorbenerSpieler_3 = "";
        GestorbenerSpieler_4 = "";
        GestorbenerSpieler_5 = "";
        GestorbenerSpieler_6 = "";

        Bild1.transform.gameObject.SetActive(false);
        Bild2.transform.gameObject.SetActive(false);
        Bild3.transform.gameObject.SetActive(false);
        Bild4.transform.gameObject.SetActive(false);
        Bild5.transform.gameObject.SetActive(false);
        Bild6.transform.gameObject.SetActive(false);



        // This runs after the reset, so any entries it causes start from six free, hidden slots.
        CheckBeiAllenSpielernObTot();
    }

    public void CheckBeiAllenSpielernObTot()
    {
        // Every object tagged Player must carry a Spieler component. Players whose
        // gestorbenGebetsEcke flag is set are asked to enter themselves again through
        // GebetsEckeEintragSchnell.
        GameObject[] AlleSpieler = GameObject.FindGameObjectsWithTag("Player");

        foreach(GameObject Player in AlleSpieler)
        {
            if (Player.transform.GetComponent<Spieler>().gestorbenGebetsEcke)
            {
                Player.transform.GetComponent<Spieler>().GebetsEckeEintragSchnell();
            }
        }
    }
    /// <summary>
    /// Entry point for any client. The local Contains check only filters names this client already
    /// shows; the RPC reaches all clients through the server, but only the master acts on it.
    /// </summary>
    public void AddDeadPlayerToGebetsecke(int SpielerTexturInt, string Spielername)
    {
        if (!AlleGestorbenenSpieler.Contains(Spielername)) 
        {
            transform.GetComponent<PhotonView>().RPC("RPC_AnHost_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, SpielerTexturInt, Spielername);
        }
    }

    /// <summary>
    /// Writes the name to child 3 and picks the outfit materials for child 0, then shows the
    /// picture. An outfit number outside 1 to 24 matches no branch and leaves the renderer's
    /// previous materials in place.
    /// </summary>
    public void FotoAnpassen(GameObject Bild, int OutfitNummer, string Spielername)
    {
        Bild.transform.GetChild(3).transform.GetComponent<TextMeshPro>().text = Spielername;

        #region OutfitNummern
        // Example: OutfitNummer 7 matches only the seventh test and assigns Spieler_Outfit_7,
        // while the other 23 tests fail.
        if (OutfitNummer == 1)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_1;
        }
        if (OutfitNummer == 2)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_2;
        }
        if (OutfitNummer == 3)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_3;
        }
        if (OutfitNummer == 4)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_4;
        }
        if (OutfitNummer == 5)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_5;
        }
        if (OutfitNummer == 6)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_6;
        }
        if (OutfitNummer == 7)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_7;
        }
        if (OutfitNummer == 8)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_8;
        }
        if (OutfitNummer == 9)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_9;
        }
        if (OutfitNummer == 10)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_10;
        }
        if (OutfitNummer == 11)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_11;
        }
        if (OutfitNummer == 12)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_12;
        }
        if (OutfitNummer == 13)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_13;
        }
        if (OutfitNummer == 14)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_14;
        }
        if (OutfitNummer == 15)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_15;
        }
        if (OutfitNummer == 16)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_16;
        }
        if (OutfitNummer == 17)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_17;
        }
        if (OutfitNummer == 18)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_18;
        }
        if (OutfitNummer == 19)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_19;
        }
        if (OutfitNummer == 20)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_20;
        }
        if (OutfitNummer == 21)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_21;
        }
        if (OutfitNummer == 22)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_22;
        }
        if (OutfitNummer == 23)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_23;
        }
        if (OutfitNummer == 24)
        {
            Bild.transform.GetChild(0).transform.GetComponent<MeshRenderer>().materials = Spieler_Outfit_24;
        }
        #endregion
        Bild.transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs only on the master. After the end-of-frame wait it checks the name again. It then
    /// either takes the lock and sends the first free slot, or, if another add still holds the
    /// lock, waits one second and starts a fresh copy of itself to try again.
    /// </summary>
    public IEnumerator Host_AddDeadPlayerToGebetsecke_MitWarteZeit(int SpielerTexturInt, string Spielername)
    {
        yield return new WaitForEndOfFrame();

        // The name is checked again here because it may have been added while this coroutine
        // waited, for example during a one-second retry.
        if (!AlleGestorbenenSpieler.Contains(Spielername))
        {

            if (!AddeGeradeSpieler)
            {
                AddeGeradeSpieler = true;
                // Slots are tried in order 1 to 6. Example: with slots 1 and 2 taken, the third
                // branch sends slot 3 and marks it taken on the master at once, before the
                // broadcast returns.
                if (!Bild1_WirdBenutzt)
                {
                    transform.GetComponent<PhotonView>().RPC("RPC_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, 1, SpielerTexturInt, Spielername);
                    // Setting the flag right after sending stops the next add from picking the
                    // same slot, even if this broadcast has not arrived yet.
                    Bild1_WirdBenutzt = true;
                }
                else
                {
                    if (!Bild2_WirdBenutzt)
                    {
                        transform.GetComponent<PhotonView>().RPC("RPC_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, 2, SpielerTexturInt, Spielername);
                        Bild2_WirdBenutzt = true;
                    }
                    else
                    {
                        if (!Bild3_WirdBenutzt)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, 3, SpielerTexturInt, Spielername);
                            Bild3_WirdBenutzt = true;
                        }
                        else
                        {
                            if (!Bild4_WirdBenutzt)
                            {
                                transform.GetComponent<PhotonView>().RPC("RPC_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, 4, SpielerTexturInt, Spielername);
                                Bild4_WirdBenutzt = true;
                            }
                            else
                            {
                                if (!Bild5_WirdBenutzt)
                                {
                                    transform.GetComponent<PhotonView>().RPC("RPC_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, 5, SpielerTexturInt, Spielername);
                                    Bild5_WirdBenutzt = true;
                                }
                                else
                                {
                                    if (!Bild6_WirdBenutzt)
                                    {
                                        transform.GetComponent<PhotonView>().RPC("RPC_AddDeadPlayerToGebetsecke", RpcTarget.AllViaServer, 6, SpielerTexturInt, Spielername);
                                        Bild6_WirdBenutzt = true;
                                    }
                                    else
                                    {
                                        // All six slots are in use, so nothing is sent for this
                                        // name.
                                        Debug.LogError("Es werden schon alle Bilder in der Gebetsecke verwendet!");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Example: two deaths are reported in the same frame. The first takes the lock and
                // slot 1, and the second waits here one second and restarts. If the first
                // broadcast has by then cleared the lock, the retry gets slot 2; if not, it waits
                // again.
                yield return new WaitForSeconds(1);
                // The retry is a new coroutine, and this one ends after starting it.
                StartCoroutine(Host_AddDeadPlayerToGebetsecke_MitWarteZeit(SpielerTexturInt, Spielername));
            }
        }
        yield return null;
    }

    [PunRPC]
    public void RPC_AnHost_AddDeadPlayerToGebetsecke(int SpielerTexturInt, string Spielername)
    {
        // Every client receives this call, but only the master client assigns slots, so slot
        // choice happens in one place.
        if (PhotonNetwork.IsMasterClient)
        {
            if (!AlleGestorbenenSpieler.Contains(Spielername))
            {
                StartCoroutine(Host_AddDeadPlayerToGebetsecke_MitWarteZeit(SpielerTexturInt, Spielername));
            }
        }
    }

    /// <summary>
    /// Runs on every client, the master included, because it is sent AllViaServer. SpielerID is the
    /// slot number 1 to 6; any other value still adds the name to the list but fills no slot.
    /// </summary>
    [PunRPC]
    public void RPC_AddDeadPlayerToGebetsecke(int SpielerID, int SpielerTexturInt, string Spielername)
    {
        // Adding the name first makes later Contains checks on this client skip this player.
        AlleGestorbenenSpieler.Add(Spielername);

        if (SpielerID == 1)
        {
            Bild1.transform.gameObject.SetActive(true);
            FotoAnpassen(Bild1, SpielerTexturInt, Spielername);
            GestorbenerSpieler_1 = Spielername;
            Bild1_WirdBenutzt = true;
        }
        if (SpielerID == 2)
        {
            Bild2.transform.gameObject.SetActive(true);
            FotoAnpassen(Bild2, SpielerTexturInt, Spielername);
            GestorbenerSpieler_2 = Spielername;
            Bild2_WirdBenutzt = true;
        }
        if (SpielerID == 3)
        {
            Bild3.transform.gameObject.SetActive(true);
            FotoAnpassen(Bild3, SpielerTexturInt, Spielername);
            GestorbenerSpieler_3 = Spielername;
            Bild3_WirdBenutzt = true;
        }
        if (SpielerID == 4)
        {
            Bild4.transform.gameObject.SetActive(true);
            FotoAnpassen(Bild4, SpielerTexturInt, Spielername);
            GestorbenerSpieler_4 = Spielername;
            Bild4_WirdBenutzt = true;
        }
        if (SpielerID == 5)
        {
            Bild5.transform.gameObject.SetActive(true);
            FotoAnpassen(Bild5, SpielerTexturInt, Spielername);
            GestorbenerSpieler_5 = Spielername;
            Bild5_WirdBenutzt = true;
        }
        if (SpielerID == 6)
        {
            Bild6.transform.gameObject.SetActive(true);
            FotoAnpassen(Bild6, SpielerTexturInt, Spielername);
            GestorbenerSpieler_6 = Spielername;
            Bild6_WirdBenutzt = true;
        }

        // On the master this releases the lock taken in
        // Host_AddDeadPlayerToGebetsecke_MitWarteZeit, which lets a waiting retry go ahead.
        AddeGeradeSpieler = false;
    }
}
