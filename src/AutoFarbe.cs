/*
 * Runs a shop of twenty car paint colours. It tints the colour swatches, reads each colour's price
 * from its price label, charges the player's balance when a colour is bought, and stores
 * ownership, money and the chosen colour through DataToSave. Every repaint goes through the Photon
 * RPC RPC_FarbeAnpassen_Mat, sent buffered via the server, so each client, late joiners included,
 * looks up the same material index in MatChangeTest.Alle_Mats and applies it. Colour indices are
 * zero-based (0 to 19), while the numbered fields, save keys and Mat_ fields start at 1, so colour
 * N uses index N-1. OnEnable refreshes ownership and prices, Update applies the saved colour once
 * after the client is in a room, and the Anwenden_Farbe_N methods buy and apply a colour in one
 * step.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

/// <summary>
/// Needs a PhotonView on the same GameObject, because every RPC here is sent through
/// GetComponent&lt;PhotonView&gt;().
/// </summary>
public class AutoFarbe : MonoBehaviour
{
    /// <summary>
    /// Car object. Its MeshRenderer materials are checked for the current colour, and its
    /// MatChangeTest component supplies the Mat_N fields, the Alle_Mats list and the FarbeZu
    /// repaint.
    /// </summary>
    public GameObject AutoOBJ;
    /// <summary>
    /// Object carrying the Spieler component whose Kontostand is compared against prices and
    /// reduced on purchase.
    /// </summary>
    public GameObject Benutzer;
    public GameObject AutoFarbeUI;
    /// <summary>
    /// Holds the Pause component. On the master client, its AutoFarbe field receives each applied
    /// material index.
    /// </summary>
    public GameObject PausenMenu;
    public Material AutoMaterial;
    /// <summary>
    /// Index last applied by RPC_FarbeAnpassen_Mat on this client. It is set on every client that
    /// receives the RPC, not only on the sender.
    /// </summary>
    public int BenutzteFarbe;


    /// <summary>
    /// Swatch colours that Start copies onto the RawImage of the matching Farbe_N_GO. Colour N
    /// corresponds to material index N-1.
    /// </summary>
    public Color Farbe_1;
    public Color Farbe_2;
    public Color Farbe_3;
    public Color Farbe_4;
    public Color Farbe_5;
    public Color Farbe_6;
    public Color Farbe_7;
    public Color Farbe_8;
    public Color Farbe_9;
    public Color Farbe_10;
    public Color Farbe_11;
    public Color Farbe_12;
    public Color Farbe_13;
    public Color Farbe_14;
    public Color Farbe_15;
    public Color Farbe_16;
    public Color Farbe_17;
    public Color Farbe_18;
    public Color Farbe_19;
    public Color Farbe_20;

    /// <summary>
    /// Swatch objects. Each must carry a RawImage, or the colour assignment in Start fails on the
    /// null component.
    /// </summary>
    public GameObject Farbe_1_GO;
    public GameObject Farbe_2_GO;
    public GameObject Farbe_3_GO;
    public GameObject Farbe_4_GO;
    public GameObject Farbe_5_GO;
    public GameObject Farbe_6_GO;
    public GameObject Farbe_7_GO;
    public GameObject Farbe_8_GO;
    public GameObject Farbe_9_GO;
    public GameObject Farbe_10_GO;
    public GameObject Farbe_11_GO;
    public GameObject Farbe_12_GO;
    public GameObject Farbe_13_GO;
    public GameObject Farbe_14_GO;
    public GameObject Farbe_15_GO;
    public GameObject Farbe_16_GO;
    public GameObject Farbe_17_GO;
    public GameObject Farbe_18_GO;
    public GameObject Farbe_19_GO;
    public GameObject Farbe_20_GO;

    /// <summary>
    /// These are not taken from data directly. BesitzAutoFarben overwrites each one by parsing the
    /// text of the matching Farbe_N_GO_Preis label, so that label is where the price really comes
    /// from.
    /// </summary>
    public int Farbe_1_Preis;
    public int Farbe_2_Preis;
    public int Farbe_3_Preis;
    public int Farbe_4_Preis;
    public int Farbe_5_Preis;
    public int Farbe_6_Preis;
    public int Farbe_7_Preis;
    public int Farbe_8_Preis;
    public int Farbe_9_Preis;
    public int Farbe_10_Preis;
    public int Farbe_11_Preis;
    public int Farbe_12_Preis;
    public int Farbe_13_Preis;
    public int Farbe_14_Preis;
    public int Farbe_15_Preis;
    public int Farbe_16_Preis;
    public int Farbe_17_Preis;
    public int Farbe_18_Preis;
    public int Farbe_19_Preis;
    public int Farbe_20_Preis;

    /// <summary>
    /// Saved colour index that Update reads once in a room and passes to FarbeAnpassen.
    /// </summary>
    public int AngewandteFarbe;

    /// <summary>
    /// Ownership flags loaded from the save keys Autofarbe_Gekauft_N. Exactly 1 means owned; any
    /// other number counts as not owned.
    /// </summary>
    public int Besitz_1;
    public int Besitz_2;
    public int Besitz_3;
    public int Besitz_4;
    public int Besitz_5;
    public int Besitz_6;
    public int Besitz_7;
    public int Besitz_8;
    public int Besitz_9;
    public int Besitz_10;
    public int Besitz_11;
    public int Besitz_12;
    public int Besitz_13;
    public int Besitz_14;
    public int Besitz_15;
    public int Besitz_16;
    public int Besitz_17;
    public int Besitz_18;
    public int Besitz_19;
    public int Besitz_20;

    /// <summary>
    /// Price labels. Their Text must hold a plain integer, since int.Parse throws on anything else
    /// and stops BesitzAutoFarben at that colour, leaving later prices unchanged.
    /// </summary>
    public GameObject Farbe_1_GO_Preis;
    public GameObject Farbe_2_GO_Preis;
    public GameObject Farbe_3_GO_Preis;
    public GameObject Farbe_4_GO_Preis;
    public GameObject Farbe_5_GO_Preis;
    public GameObject Farbe_6_GO_Preis;
    public GameObject Farbe_7_GO_Preis;
    public GameObject Farbe_8_GO_Preis;
    public GameObject Farbe_9_GO_Preis;
    public GameObject Farbe_10_GO_Preis;
    public GameObject Farbe_11_GO_Preis;
    public GameObject Farbe_12_GO_Preis;
    public GameObject Farbe_13_GO_Preis;
    public GameObject Farbe_14_GO_Preis;
    public GameObject Farbe_15_GO_Preis;
    public GameObject Farbe_16_GO_Preis;
    public GameObject Farbe_17_GO_Preis;
    public GameObject Farbe_18_GO_Preis;
    public GameObject Farbe_19_GO_Preis;
    public GameObject Farbe_20_GO_Preis;

    /// <summary>
    /// Makes Update apply the saved colour only once. It stays false until the client is in a room
    /// and the load succeeds.
    /// </summary>
    public bool FarbeGeladen;

    /// <summary>
    /// Tints the twenty swatches a single time. Later changes to the Color fields are not copied to
    /// the swatches.
    /// </summary>
    void Start()
    {
        Farbe_1_GO.transform.GetComponent<RawImage>().color = Farbe_1;
        Farbe_2_GO.transform.GetComponent<RawImage>().color = Farbe_2;
        Farbe_3_GO.transform.GetComponent<RawImage>().color = Farbe_3;
        Farbe_4_GO.transform.GetComponent<RawImage>().color = Farbe_4;
        Farbe_5_GO.transform.GetComponent<RawImage>().color = Farbe_5;
        Farbe_6_GO.transform.GetComponent<RawImage>().color = Farbe_6;
        Farbe_7_GO.transform.GetComponent<RawImage>().color = Farbe_7;
        Farbe_8_GO.transform.GetComponent<RawImage>().color = Farbe_8;
        Farbe_9_GO.transform.GetComponent<RawImage>().color = Farbe_9;
        Farbe_10_GO.transform.GetComponent<RawImage>().color = Farbe_10;
        Farbe_11_GO.transform.GetComponent<RawImage>().color = Farbe_11;
        Farbe_12_GO.transform.GetComponent<RawImage>().color = Farbe_12;
        Farbe_13_GO.transform.GetComponent<RawImage>().color = Farbe_13;
        Farbe_14_GO.transform.GetComponent<RawImage>().color = Farbe_14;
        Farbe_15_GO.transform.GetComponent<RawImage>().color = Farbe_15;
        Farbe_16_GO.transform.GetComponent<RawImage>().color = Farbe_16;
        Farbe_17_GO.transform.GetComponent<RawImage>().color = Farbe_17;
        Farbe_18_GO.transform.GetComponent<RawImage>().color = Farbe_18;
        Farbe_19_GO.transform.GetComponent<RawImage>().color = Farbe_19;
        Farbe_20_GO.transform.GetComponent<RawImage>().color = Farbe_20;
    }

    // Update is called once per frame
    void Update()
    {
        // Checks each frame until the first frame in which PhotonNetwork.InRoom is true. The
        // buffered RPC sent by FarbeAnpassen can only be sent while in a room.
        if(!FarbeGeladen)
        {
            if (PhotonNetwork.InRoom)
            {
                // Uses 0, which is colour 1, when nothing is stored. A non-numeric saved value
                // makes int.Parse throw before the flag is set, so the attempt repeats on the next
                // frame.
                AngewandteFarbe = int.Parse(DataToSave.Load("Autofarbe_Benutzt", "0"));
                FarbeAnpassen(AngewandteFarbe);
                // Set once FarbeAnpassen returns, even when it sent no RPC because the colour was
                // already equipped.
                FarbeGeladen = true;
            }
        }
    }

    /// <summary>
    /// Reloads the twenty ownership flags and sets each owned colour's price to 0 by writing "0"
    /// into its label and parsing it back. Example: Autofarbe_Gekauft_3 holds "1" and the label
    /// reads "250"; the label becomes "0" and Farbe_3_Preis becomes 0, so Anwenden_Farbe_3 then
    /// passes its balance check at any non-negative balance and deducts 0. Unowned colours take
    /// whatever price their label shows.
    /// </summary>
    public void BesitzAutoFarben()
    {
        // Missing keys load as "0", so a colour never bought counts as not owned.
        Besitz_1 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_1", "0"));
        Besitz_2 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_2", "0"));
        Besitz_3 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_3", "0"));
        Besitz_4 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_4", "0"));
        Besitz_5 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_5", "0"));
        Besitz_6 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_6", "0"));
        Besitz_7 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_7", "0"));
        Besitz_8 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_8", "0"));
        Besitz_9 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_9", "0"));
        Besitz_10 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_10", "0"));
        Besitz_11 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_11", "0"));
        Besitz_12 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_12", "0"));
        Besitz_13 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_13", "0"));
        Besitz_14 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_14", "0"));
        Besitz_15 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_15", "0"));
        Besitz_16 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_16", "0"));
        Besitz_17 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_17", "0"));
        Besitz_18 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_18", "0"));
        Besitz_19 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_19", "0"));
        Besitz_20 = int.Parse(DataToSave.Load("Autofarbe_Gekauft_20", "0"));

        // For an owned colour the label is written first, so the shown price and the stored price
        // are both 0. This method never writes a price back into a label, so a label once set to
        // "0" keeps reading 0 here.
        if (Besitz_1 == 1)
        {
            Farbe_1_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_1_Preis = int.Parse(Farbe_1_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            // Not owned: the price is the integer the label currently shows.
            Farbe_1_Preis = int.Parse(Farbe_1_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_2 == 1)
        {
            Farbe_2_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_2_Preis = int.Parse(Farbe_2_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_2_Preis = int.Parse(Farbe_2_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_3 == 1)
        {
            Farbe_3_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_3_Preis = int.Parse(Farbe_3_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_3_Preis = int.Parse(Farbe_3_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_4 == 1)
        {
            Farbe_4_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_4_Preis = int.Parse(Farbe_4_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_4_Preis = int.Parse(Farbe_4_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_5 == 1)
        {
            Farbe_5_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_5_Preis = int.Parse(Farbe_5_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_5_Preis = int.Parse(Farbe_5_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_6 == 1)
        {
            Farbe_6_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_6_Preis = int.Parse(Farbe_6_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_6_Preis = int.Parse(Farbe_6_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_7 == 1)
        {
            Farbe_7_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_7_Preis = int.Parse(Farbe_7_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_7_Preis = int.Parse(Farbe_7_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_8 == 1)
        {
            Farbe_8_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_8_Preis = int.Parse(Farbe_8_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_8_Preis = int.Parse(Farbe_8_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_9 == 1)
        {
            Farbe_9_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_9_Preis = int.Parse(Farbe_9_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_9_Preis = int.Parse(Farbe_9_GO_Preis.transform.GetComponent<Text>().text);
        }

        // The same owned-or-not pattern repeats for each colour, each reading only its own flag
        // and label.
        if (Besitz_10 == 1)
        {
            Farbe_10_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_10_Preis = int.Parse(Farbe_10_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_10_Preis = int.Parse(Farbe_10_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_11 == 1)
        {
            Farbe_11_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_11_Preis = int.Parse(Farbe_11_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_11_Preis = int.Parse(Farbe_11_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_12 == 1)
        {
            Farbe_12_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_12_Preis = int.Parse(Farbe_12_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_12_Preis = int.Parse(Farbe_12_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_13 == 1)
        {
            Farbe_13_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_13_Preis = int.Parse(Farbe_13_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_13_Preis = int.Parse(Farbe_13_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_14 == 1)
        {
            Farbe_14_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_14_Preis = int.Parse(Farbe_14_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_14_Preis = int.Parse(Farbe_14_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_15 == 1)
        {
            Farbe_15_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_15_Preis = int.Parse(Farbe_15_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_15_Preis = int.Parse(Farbe_15_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_16 == 1)
        {
            Farbe_16_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_16_Preis = int.Parse(Farbe_16_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_16_Preis = int.Parse(Farbe_16_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_17 == 1)
        {
            Farbe_17_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_17_Preis = int.Parse(Farbe_17_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_17_Preis = int.Parse(Farbe_17_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_18 == 1)
        {
            Farbe_18_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_18_Preis = int.Parse(Farbe_18_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_18_Preis = int.Parse(Farbe_18_GO_Preis.transform.GetComponent<Text>().text);
        }

        if (Besitz_19 == 1)
        {
            Farbe_19_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_19_Preis = int.Parse(Farbe_19_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_19_Preis = int.Parse(Farbe_19_GO_Preis.transform.GetComponent<Text>().text);
        }

        // Colour 20 is the last slot. There is no loop, so another colour would need its own
        // fields, save key, label, branch here and purchase method.
        if (Besitz_20 == 1)
        {
            Farbe_20_GO_Preis.transform.GetComponent<Text>().text = "0";
            Farbe_20_Preis = int.Parse(Farbe_20_GO_Preis.transform.GetComponent<Text>().text);
        }
        else
        {
            Farbe_20_Preis = int.Parse(Farbe_20_GO_Preis.transform.GetComponent<Text>().text);
        }
    }

    /// <summary>
    /// Runs whenever this component is enabled, including the first time, which comes before Start.
    /// Ownership and prices are therefore re-read each time it is re-enabled.
    /// </summary>
    private void OnEnable()
    {
        BesitzAutoFarben();
    }

    /// <summary>
    /// Re-broadcasts this client's saved colour to all clients. Unlike FarbeAnpassen, it writes
    /// nothing to the save and does not check what is already equipped.
    /// </summary>
    public void GeladeneFarbeAnwenden()
    {
        int Farbe = int.Parse(DataToSave.Load("Autofarbe_Benutzt", "0"));
        // AllBufferedViaServer sends the call through the server to every client, this one
        // included, and keeps it in the room buffer so players who join later also receive it.
        GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, Farbe);
    }

    /// <summary>
    /// Asks every client to run RPC_HostFarbeAnwenden. Only the master client acts on the request.
    /// </summary>
    public void HostFarbeAnwenden()
    {
        // Not buffered, so clients that join afterwards do not replay the request itself. They get
        // the buffered RPC that the master sends in reply.
        GetComponent<PhotonView>().RPC("RPC_HostFarbeAnwenden", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Runs on each client that receives the request. The IsMasterClient check means only one
    /// client, the master, answers with a buffered repaint.
    /// </summary>
    [PunRPC]
    public void RPC_HostFarbeAnwenden()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            // Reads the master's own save, not the requester's, so the colour applied is the one
            // last stored on the master client's machine.
            int Farbe = int.Parse(DataToSave.Load("Autofarbe_Benutzt", "0"));
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, Farbe);
        }
    }

    public void AnwendenGeladeneFarbe()
    {
        
    }

    /// <summary>
    /// Applies material index Mat_Index on this client. All repaints here arrive through this RPC.
    /// The index goes straight into Alle_Mats with no range check here.
    /// </summary>
    [PunRPC]
    public void RPC_FarbeAnpassen_Mat(int Mat_Index)
    {
        // Recorded before the lookup, so BenutzteFarbe is already updated even if the lookup below
        // fails.
        BenutzteFarbe = Mat_Index;
        // Each client looks up the index in its own MatChangeTest on its own copy of AutoOBJ, so
        // only the number travels over the network, not the material.
        Material Mat_MeineFarbe = AutoOBJ.transform.GetComponent<MatChangeTest>().Alle_Mats[Mat_Index];
        AutoOBJ.transform.GetComponent<MatChangeTest>().FarbeZu(Mat_MeineFarbe);
        // Only the master client stores the index in Pause.AutoFarbe; other clients just repaint.
        if(PhotonNetwork.IsMasterClient)
        {
            PausenMenu.transform.GetComponent<Pause>().AutoFarbe = Mat_Index;
        }
    }

    /// <summary>
    /// Saves the index first, then sends the repaint RPC only if the matching material is not
    /// already among the car's renderer materials. Index 0 to 19 maps to Mat_1 to Mat_20; any other
    /// value is saved but sends nothing. Example: Farbe 4 checks Mat_5 and, if it is absent,
    /// broadcasts index 4. No ownership or price check is made here.
    /// </summary>
    public void FarbeAnpassen(int Farbe)
    {
        // Saving happens even when no RPC follows, so the stored index can change without a
        // repaint.
        DataToSave.Save("Autofarbe_Benutzt", Farbe.ToString());
        // Copies the renderer's current materials into a list so Contains can test whether the
        // target material is assigned.
        List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
        // At most one branch can match, since each tests a different value of Farbe.
        if (Farbe == 0 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_1))
        {
            // Buffered via the server, so late joiners also see this client's colour.
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 0);
        }
        if (Farbe == 1 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_2))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 1);
        }
        if (Farbe == 2 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_3))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 2);
        }
        if (Farbe == 3 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_4))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 3);
        }
        if (Farbe == 4 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_5))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 4);
        }
        if (Farbe == 5 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_6))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 5);
        }
        if (Farbe == 6 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_7))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 6);
        }
        if (Farbe == 7 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_8))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 7);
        }
        if (Farbe == 8 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_9))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 8);
        }
        if (Farbe == 9 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_10))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 9);
        }
        if (Farbe == 10 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_11))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, Farbe);
        }
        if (Farbe == 11 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_12))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 11);
        }
        if (Farbe == 12 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_13))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 12);
        }
        if (Farbe == 13 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_14))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 13);
        }
        if (Farbe == 14 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_15))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 14);
        }
        if (Farbe == 15 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_16))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 15);
        }
        if (Farbe == 16 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_17))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 16);
        }
        if (Farbe == 17 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_18))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 17);
        }
        if (Farbe == 18 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_19))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 18);
        }
        // Last branch: index 19 is checked against Mat_20, the highest index this method handles.
        if (Farbe == 19 && !Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_20))
        {
            GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 19);
        }
    }

    /// <summary>
    /// Buys and applies colour 1 (index 0) when the balance covers Farbe_1_Preis and Mat_1 is not
    /// already on the car; otherwise nothing changes. Example: a balance of 500 and a price of 200
    /// send the RPC, leave 300 and save "300" under Geld. Once owned, the price reads 0, so
    /// choosing it again costs nothing. Choosing the colour already shown neither charges nor
    /// saves.
    /// </summary>
    public void Anwenden_Farbe_1()
    {
        // The >= check lets a balance exactly equal to the price buy the colour, leaving 0.
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_1_Preis)
        {
            // Snapshot of the equipped materials, used only to skip a purchase of what is already
            // shown.
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_1))
            {
                // The repaint is sent before the balance changes. Because the RPC goes via the
                // server, the local car changes only when the RPC comes back, while the money
                // below changes at once.
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 0);
                // Subtracts the price held in Farbe_1_Preis, which is 0 for an owned colour after
                // BesitzAutoFarben.
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_1_Preis;
                // Stores the new balance under Geld straight away, so the charge is kept even if
                // nothing else is saved afterwards.
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                // Marks colour 1 as owned; the next BesitzAutoFarben reads this and sets its price
                // to 0.
                DataToSave.Save("Autofarbe_Gekauft_1", "1");
                // Stores index 0 as the chosen colour directly rather than through FarbeAnpassen,
                // so Update and GeladeneFarbeAnwenden pick it up later.
                DataToSave.Save("Autofarbe_Benutzt", "0");
                // Must run after the saves above. It re-reads the flags and sets this colour's
                // label and price to 0.
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Same purchase flow for colour 2: checks Mat_2, broadcasts index 1, and saves
    /// Autofarbe_Gekauft_2 and index 1 as the chosen colour.
    /// </summary>
    public void Anwenden_Farbe_2()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_2_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_2))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 1);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_2_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_2", "1");
                // The saved index is one less than the colour number in the key name.
                DataToSave.Save("Autofarbe_Benutzt", "1");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 3: checks Mat_3, broadcasts index 2, and marks Autofarbe_Gekauft_3 as owned.
    /// </summary>
    public void Anwenden_Farbe_3()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_3_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_3))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 2);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_3_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_3", "1");
                DataToSave.Save("Autofarbe_Benutzt", "2");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 4: checks Mat_4 and broadcasts index 3.
    /// </summary>
    public void Anwenden_Farbe_4()
    {
        // Uses the price BesitzAutoFarben last parsed from the label. If the label text changed
        // since then, this check still uses the older number.
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_4_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_4))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 3);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_4_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_4", "1");
                DataToSave.Save("Autofarbe_Benutzt", "3");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 5: checks Mat_5, broadcasts index 4, and saves index 4.
    /// </summary>
    public void Anwenden_Farbe_5()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_5_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_5))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 4);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_5_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_5", "1");
                DataToSave.Save("Autofarbe_Benutzt", "4");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 6: checks Mat_6 and broadcasts index 5. When Mat_6 is already equipped, even an
    /// affordable purchase does nothing.
    /// </summary>
    public void Anwenden_Farbe_6()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_6_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_6))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 5);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_6_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_6", "1");
                DataToSave.Save("Autofarbe_Benutzt", "5");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 7: checks Mat_7, broadcasts index 6, and marks Autofarbe_Gekauft_7 as owned.
    /// </summary>
    public void Anwenden_Farbe_7()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_7_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_7))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 6);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_7_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_7", "1");
                DataToSave.Save("Autofarbe_Benutzt", "6");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 8: checks Mat_8 and broadcasts index 7.
    /// </summary>
    public void Anwenden_Farbe_8()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_8_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_8))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 7);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_8_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_8", "1");
                DataToSave.Save("Autofarbe_Benutzt", "7");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 9: checks Mat_9, broadcasts index 8, and saves index 8.
    /// </summary>
    public void Anwenden_Farbe_9()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_9_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_9))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 8);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_9_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_9", "1");
                DataToSave.Save("Autofarbe_Benutzt", "8");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 10: checks Mat_10 and broadcasts index 9, the last single-digit index.
    /// </summary>
    public void Anwenden_Farbe_10()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_10_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_10))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 9);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_10_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_10", "1");
                DataToSave.Save("Autofarbe_Benutzt", "9");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 11: checks Mat_11 and broadcasts index 10, the same index FarbeAnpassen sends for a
    /// saved value of 10.
    /// </summary>
    public void Anwenden_Farbe_11()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_11_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_11))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 10);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_11_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_11", "1");
                DataToSave.Save("Autofarbe_Benutzt", "10");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 12: checks Mat_12, broadcasts index 11, and saves index 11.
    /// </summary>
    public void Anwenden_Farbe_12()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_12_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_12))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 11);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_12_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_12", "1");
                DataToSave.Save("Autofarbe_Benutzt", "11");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 13: checks Mat_13 and broadcasts index 12.
    /// </summary>
    public void Anwenden_Farbe_13()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_13_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_13))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 12);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_13_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_13", "1");
                DataToSave.Save("Autofarbe_Benutzt", "12");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 14: checks Mat_14, broadcasts index 13, and marks Autofarbe_Gekauft_14 as owned.
    /// </summary>
    public void Anwenden_Farbe_14()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_14_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_14))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 13);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_14_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_14", "1");
                DataToSave.Save("Autofarbe_Benutzt", "13");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 15: checks Mat_15 and broadcasts index 14.
    /// </summary>
    public void Anwenden_Farbe_15()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_15_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_15))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 14);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_15_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_15", "1");
                DataToSave.Save("Autofarbe_Benutzt", "14");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 16: checks Mat_16, broadcasts index 15, and saves index 15.
    /// </summary>
    public void Anwenden_Farbe_16()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_16_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_16))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 15);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_16_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_16", "1");
                DataToSave.Save("Autofarbe_Benutzt", "15");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 17: checks Mat_17 and broadcasts index 16.
    /// </summary>
    public void Anwenden_Farbe_17()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_17_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_17))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 16);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_17_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_17", "1");
                DataToSave.Save("Autofarbe_Benutzt", "16");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 18: checks Mat_18, broadcasts index 17, and marks Autofarbe_Gekauft_18 as owned.
    /// </summary>
    public void Anwenden_Farbe_18()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_18_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_18))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 17);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_18_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_18", "1");
                DataToSave.Save("Autofarbe_Benutzt", "17");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 19: checks Mat_19 and broadcasts index 18.
    /// </summary>
    public void Anwenden_Farbe_19()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_19_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_19))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 18);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_19_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_19", "1");
                DataToSave.Save("Autofarbe_Benutzt", "18");
                BesitzAutoFarben();
            }
        }
    }

    /// <summary>
    /// Colour 20, the highest slot: checks Mat_20, broadcasts index 19 and saves index 19, the
    /// largest value FarbeAnpassen acts on.
    /// </summary>
    public void Anwenden_Farbe_20()
    {
        if (Benutzer.transform.GetComponent<Spieler>().Kontostand >= Farbe_20_Preis)
        {
            List<Material> Ausgestattet = new List<Material>(AutoOBJ.transform.GetComponent<MeshRenderer>().materials);
            if (!Ausgestattet.Contains(AutoOBJ.transform.GetComponent<MatChangeTest>().Mat_20))
            {
                GetComponent<PhotonView>().RPC("RPC_FarbeAnpassen_Mat", RpcTarget.AllBufferedViaServer, 19);
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Farbe_20_Preis;
                DataToSave.Save("Geld", Benutzer.transform.GetComponent<Spieler>().Kontostand.ToString());
                DataToSave.Save("Autofarbe_Gekauft_20", "1");
                DataToSave.Save("Autofarbe_Benutzt", "19");
                // The refresh sets colour 20's label to "0", so a later purchase of it deducts
                // nothing.
                BesitzAutoFarben();
            }
        }
    }
}
