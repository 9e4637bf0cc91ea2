/*
 * Runs a shared waiting screen that lists up to six players in fixed rows and shows a continue
 * prompt once every shown row is marked ready. The master client collects every object tagged
 * "Player" into Obj_AlleSpieler and mirrors that list to the other clients through buffered
 * AddToList calls. It then sends the count and the names, so every client fills or hides its rows.
 * Readiness travels by name: SpielerReady broadcasts a name, each client looks it up in its own
 * list, and the master turns the match into a row index that it sends back as
 * RPC_Melde_PlayerReady. Hidden rows count as ready, so the all-six check in Update can pass with
 * fewer players, and the master rebuilds everything whenever the number of tagged players changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

public class WarteAufSpieler : MonoBehaviour {
    public List<GameObject> AlleSpieler;
    /// <summary>
    /// One flag per row, for rows 1 to 6. Update needs all six to be true, and rows hidden for a
    /// smaller player count are set true so that they never block it.
    /// </summary>
    public bool Ready_Spieler_1;
    public bool Ready_Spieler_2;
    public bool Ready_Spieler_3;
    public bool Ready_Spieler_4;
    public bool Ready_Spieler_5;
    public bool Ready_Spieler_6;
    /// <summary>
    /// Players in row order, so entry i fills row i+1. The master rebuilds this list from scratch,
    /// while other clients only append through AddToList and trim the list in
    /// RPC_InaktiveSpielerAusblenden.
    /// </summary>
    public List<GameObject> Obj_AlleSpieler;
    /// <summary>
    /// Count of Player-tagged objects that was last acted on; Update compares the live count
    /// against it to notice joins and leaves.
    /// </summary>
    public int Buffer;
    /// <summary>
    /// Row objects: each carries a Text for the player name, and its first child is switched on as
    /// the ready marker.
    /// </summary>
    public GameObject Obj_Spieler_1;
    public GameObject Obj_Spieler_2;
    public GameObject Obj_Spieler_3;
    public GameObject Obj_Spieler_4;
    public GameObject Obj_Spieler_5;
    public GameObject Obj_Spieler_6;
    public GameObject SkipText;

    void Awake()
    {
        // Taking the count here means Update sees no change on its first frame, so the master does
        // not repeat the rebuild it starts in Start.
        Buffer = GameObject.FindGameObjectsWithTag("Player").Length;
    }

    /// <summary>
    /// The master skips this because DateSpielerUp already appends the same object locally right
    /// after sending the call. Other clients resolve the view ID to its object and append it in the
    /// order the master sent the calls.
    /// </summary>
    [PunRPC]
    public void AddToList(int PVNummer)
    {
        if (!PhotonNetwork.IsMasterClient)
        {
            Obj_AlleSpieler.Add(PhotonNetwork.GetPhotonView(PVNummer).gameObject);
        }
    }

    /// <summary>
    /// Marks row PlayerC+1 as ready and switches on that row's first child; values outside 0 to 5
    /// match no branch and change nothing. Example: PlayerC 2 sets Ready_Spieler_3 and shows the
    /// marker of Obj_Spieler_3.
    /// </summary>
    [PunRPC]
    public void RPC_Melde_PlayerReady(int PlayerC)
    {
        if(PlayerC == 0)
        {
            Ready_Spieler_1 = true;
            Obj_Spieler_1.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (PlayerC == 1)
        {
            Ready_Spieler_2 = true;
            Obj_Spieler_2.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (PlayerC == 2)
        {
            Ready_Spieler_3 = true;
            Obj_Spieler_3.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (PlayerC == 3)
        {
            Ready_Spieler_4 = true;
            Obj_Spieler_4.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (PlayerC == 4)
        {
            Ready_Spieler_5 = true;
            Obj_Spieler_5.transform.GetChild(0).gameObject.SetActive(true);
        }

        if (PlayerC == 5)
        {
            Ready_Spieler_6 = true;
            Obj_Spieler_6.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows a row again after an earlier, smaller count hid it, and clears its ready flag, so a
    /// newly occupied row must report ready again. A row that was already visible keeps its flag.
    /// </summary>
    private void ZeileEinblenden(GameObject Obj_Spieler, ref bool Ready_Spieler)
    {
        if (!Obj_Spieler.activeSelf)
        {
            Obj_Spieler.SetActive(true);
            Ready_Spieler = false;
        }
    }

    /// <summary>
    /// Lays out the rows for PCount players: names fill rows 1 to PCount, and the remaining rows
    /// are hidden and counted as ready. Rows 2 to 6 are first reset through ZeileEinblenden, so
    /// that a grown count reopens rows hidden before. A count of 0 or above 6 matches no branch and
    /// leaves every row shown with its previous text.
    /// </summary>
    [PunRPC]
    public void RPC_InaktiveSpielerAusblenden(int PCount, string Name_Player_1, string Name_Player_2, string Name_Player_3, string Name_Player_4, string Name_Player_5, string Name_Player_6)
    {
        // Other clients never clear their list, so the AddToList calls from each rebuild pile up
        // behind older entries, and removing from the front keeps the newest PCount. Example: 3
        // old entries plus 3 new ones make 6, and PCount 3 removes the first 3.
        if (!PhotonNetwork.IsMasterClient && Obj_AlleSpieler.Count > PCount)
        {
            Obj_AlleSpieler.RemoveRange(0, Obj_AlleSpieler.Count - PCount);
        }

        ZeileEinblenden(Obj_Spieler_2, ref Ready_Spieler_2);
        ZeileEinblenden(Obj_Spieler_3, ref Ready_Spieler_3);
        ZeileEinblenden(Obj_Spieler_4, ref Ready_Spieler_4);
        ZeileEinblenden(Obj_Spieler_5, ref Ready_Spieler_5);
        ZeileEinblenden(Obj_Spieler_6, ref Ready_Spieler_6);

        // Example: with PCount 2, the PCount 2 branch writes two names, hides rows 3 to 6 and sets
        // their flags true, so only rows 1 and 2 still have to report ready.
        if (PCount == 1)
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = Name_Player_1;
            Obj_Spieler_2.SetActive(false);
            Obj_Spieler_3.SetActive(false);
            Obj_Spieler_4.SetActive(false);
            Obj_Spieler_5.SetActive(false);
            Obj_Spieler_6.SetActive(false);
            Ready_Spieler_2 = true;
            Ready_Spieler_3 = true;
            Ready_Spieler_4 = true;
            Ready_Spieler_5 = true;
            Ready_Spieler_6 = true;
        }

        if (PCount == 2)
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = Name_Player_1;
            Obj_Spieler_2.transform.GetComponent<Text>().text = Name_Player_2;
            Obj_Spieler_3.SetActive(false);
            Obj_Spieler_4.SetActive(false);
            Obj_Spieler_5.SetActive(false);
            Obj_Spieler_6.SetActive(false);
            Ready_Spieler_3 = true;
            Ready_Spieler_4 = true;
            Ready_Spieler_5 = true;
            Ready_Spieler_6 = true;
        }

        if (PCount == 3)
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = Name_Player_1;
            Obj_Spieler_2.transform.GetComponent<Text>().text = Name_Player_2;
            Obj_Spieler_3.transform.GetComponent<Text>().text = Name_Player_3;
            Obj_Spieler_4.SetActive(false);
            Obj_Spieler_5.SetActive(false);
            Obj_Spieler_6.SetActive(false);
            Ready_Spieler_4 = true;
            Ready_Spieler_5 = true;
            Ready_Spieler_6 = true;
        }

        if (PCount == 4)
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = Name_Player_1;
            Obj_Spieler_2.transform.GetComponent<Text>().text = Name_Player_2;
            Obj_Spieler_3.transform.GetComponent<Text>().text = Name_Player_3;
            Obj_Spieler_4.transform.GetComponent<Text>().text = Name_Player_4;
            Obj_Spieler_5.SetActive(false);
            Obj_Spieler_6.SetActive(false);
            Ready_Spieler_5 = true;
            Ready_Spieler_6 = true;
        }

        if (PCount == 5)
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = Name_Player_1;
            Obj_Spieler_2.transform.GetComponent<Text>().text = Name_Player_2;
            Obj_Spieler_3.transform.GetComponent<Text>().text = Name_Player_3;
            Obj_Spieler_4.transform.GetComponent<Text>().text = Name_Player_4;
            Obj_Spieler_5.transform.GetComponent<Text>().text = Name_Player_5;
            Obj_Spieler_6.SetActive(false);
            Ready_Spieler_6 = true;
        }

        if (PCount == 6)
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = Name_Player_1;
            Obj_Spieler_2.transform.GetComponent<Text>().text = Name_Player_2;
            Obj_Spieler_3.transform.GetComponent<Text>().text = Name_Player_3;
            Obj_Spieler_4.transform.GetComponent<Text>().text = Name_Player_4;
            Obj_Spieler_5.transform.GetComponent<Text>().text = Name_Player_5;
            Obj_Spieler_6.transform.GetComponent<Text>().text = Name_Player_6;
        }
    }

    /// <summary>
    /// Master-side rebuild: it gathers every Player-tagged object, sends each view ID to all
    /// clients, appends each one locally, and then broadcasts the count and up to six names. Update
    /// clears Obj_AlleSpieler before calling this, because the loop only appends.
    /// </summary>
    public void DateSpielerUp()
    {
        GameObject[] AllPlayers = GameObject.FindGameObjectsWithTag("Player");
        // Drops the calls this view buffered during earlier rebuilds, so that a client joining
        // later replays only the AddToList calls sent below and not every list built before.
        PhotonNetwork.RemoveRPCs(transform.GetComponent<PhotonView>());

        foreach (var item in AllPlayers)
        {
            int NId = item.transform.GetComponent<PhotonView>().ViewID;

            // Buffered so that clients joining later also receive the list; the AddToList handler
            // ignores this call on the master.
            transform.GetComponent<PhotonView>().RPC("AddToList", RpcTarget.AllBufferedViaServer, NId);
            Obj_AlleSpieler.Add(PhotonNetwork.GetPhotonView(NId).gameObject);
        }

        // Slots beyond the player count stay empty strings, because the layout RPC always takes
        // all six name arguments.
        string Name_Player_1 = "";
        string Name_Player_2 = "";
        string Name_Player_3 = "";
        string Name_Player_4 = "";
        string Name_Player_5 = "";
        string Name_Player_6 = "";

        // Only counts 1 to 6 fill any names; with more tagged players every name stays empty.
        // Example: a count of 3 reads entries 0, 1 and 2 into the first three names.
        if (Obj_AlleSpieler.Count == 1)
        {
            Name_Player_1 = Obj_AlleSpieler[0].transform.GetComponent<Spieler>().Spielername;
        }

        if (Obj_AlleSpieler.Count == 2)
        {
            Name_Player_1 = Obj_AlleSpieler[0].transform.GetComponent<Spieler>().Spielername;
            Name_Player_2 = Obj_AlleSpieler[1].transform.GetComponent<Spieler>().Spielername;
        }

        if (Obj_AlleSpieler.Count == 3)
        {
            Name_Player_1 = Obj_AlleSpieler[0].transform.GetComponent<Spieler>().Spielername;
            Name_Player_2 = Obj_AlleSpieler[1].transform.GetComponent<Spieler>().Spielername;
            Name_Player_3 = Obj_AlleSpieler[2].transform.GetComponent<Spieler>().Spielername;
        }

        if (Obj_AlleSpieler.Count == 4)
        {
            Name_Player_1 = Obj_AlleSpieler[0].transform.GetComponent<Spieler>().Spielername;
            Name_Player_2 = Obj_AlleSpieler[1].transform.GetComponent<Spieler>().Spielername;
            Name_Player_3 = Obj_AlleSpieler[2].transform.GetComponent<Spieler>().Spielername;
            Name_Player_4 = Obj_AlleSpieler[3].transform.GetComponent<Spieler>().Spielername;
        }

        if (Obj_AlleSpieler.Count == 5)
        {
            Name_Player_1 = Obj_AlleSpieler[0].transform.GetComponent<Spieler>().Spielername;
            Name_Player_2 = Obj_AlleSpieler[1].transform.GetComponent<Spieler>().Spielername;
            Name_Player_3 = Obj_AlleSpieler[2].transform.GetComponent<Spieler>().Spielername;
            Name_Player_4 = Obj_AlleSpieler[3].transform.GetComponent<Spieler>().Spielername;
            Name_Player_5 = Obj_AlleSpieler[4].transform.GetComponent<Spieler>().Spielername;
        }

        if (Obj_AlleSpieler.Count == 6)
        {
            Name_Player_1 = Obj_AlleSpieler[0].transform.GetComponent<Spieler>().Spielername;
            Name_Player_2 = Obj_AlleSpieler[1].transform.GetComponent<Spieler>().Spielername;
            Name_Player_3 = Obj_AlleSpieler[2].transform.GetComponent<Spieler>().Spielername;
            Name_Player_4 = Obj_AlleSpieler[3].transform.GetComponent<Spieler>().Spielername;
            Name_Player_5 = Obj_AlleSpieler[4].transform.GetComponent<Spieler>().Spielername;
            Name_Player_6 = Obj_AlleSpieler[5].transform.GetComponent<Spieler>().Spielername;
        }

        // Sent after all the AddToList calls, so that clients hold the new entries before they
        // trim their list to the count passed here.
        transform.GetComponent<PhotonView>().RPC("RPC_InaktiveSpielerAusblenden", RpcTarget.AllViaServer, Obj_AlleSpieler.Count, Name_Player_1, Name_Player_2, Name_Player_3, Name_Player_4, Name_Player_5, Name_Player_6);
    }
   
    void Start()
    {
        // Only the master builds the list. Other clients show a placeholder in the first row until
        // the master's layout RPC writes the names over it.
        if (PhotonNetwork.IsMasterClient)
        {
            DateSpielerUp();
        }

        else
        {
            Obj_Spieler_1.transform.GetComponent<Text>().text = "Awaiting host...";
        }
    }

    public void SpielerReady(string SpielerName)
    {
        // Sends the name instead of a row index, because each client maps names to rows through
        // its own list.
        transform.GetComponent<PhotonView>().RPC("RPC_SpielerReady", RpcTarget.AllViaServer, SpielerName);
    }

    void Update()
    {
        // On the master, the tagged-player count is checked every frame, and any change triggers a
        // full rebuild with a cleared list.
        if (PhotonNetwork.IsMasterClient)
        {
            if (Buffer != GameObject.FindGameObjectsWithTag("Player").Length)
            {
                Buffer = GameObject.FindGameObjectsWithTag("Player").Length;
                Obj_AlleSpieler.Clear();
                DateSpielerUp();
            }
        }

        // Since hidden rows were set true, this condition reduces to every shown player being
        // ready.
        if (Ready_Spieler_1 && Ready_Spieler_2 && Ready_Spieler_3 && Ready_Spieler_4 && Ready_Spieler_5 && Ready_Spieler_6)
        {
            if (!SkipText.transform.gameObject.activeSelf)
            {
                SkipText.SetActive(true);
            }

            if (SpielerInput_Tasten.IsPressedDown("LeertastePlayer"))
            {
                // Disabling this object stops later Update calls, but the rest of this call still
                // runs in the current frame.
                transform.GetChild(0).gameObject.SetActive(false);
                gameObject.SetActive(false);

                // This needs a Geist with a controlling player and an object named GeistCreator.
                // Only the client that owns the controlling player's view asks GeistCreator to
                // deactivate that player by its view ID, so a single client issues the call.
                if (GameObject.FindGameObjectWithTag("Geist"))
                {
                    if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler != null)
                    {
                        if (GameObject.Find("GeistCreator"))
                        {
                            if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().IsMine)
                            {
                                GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().DeaktiviereSpieler(GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().ViewID);
                            }
                        }
                    }
                }
            }
        }

        else
        {
            // Any flag going back to false hides the prompt again, for example when
            // ZeileEinblenden reopens a row for a new player.
            if (SkipText.transform.gameObject.activeSelf)
            {
                SkipText.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs on every client, which looks the name up in its own list. On the client owning a
    /// matched player, a nonzero role value is logged, and every non-matching entry owned locally
    /// logs the name instead. If two entries share a name, each of them is treated as a match.
    /// </summary>
    [PunRPC]
    public void RPC_SpielerReady(string SpielerName)
    {
        if (Obj_AlleSpieler.Count != 0)
        {
            foreach (var item in Obj_AlleSpieler)
            {
                if (item.transform.GetComponent<Spieler>().Spielername == SpielerName)
                {
                    // IndexOf returns the first equal entry, so this is the item's own position
                    // unless the same object appears in the list twice.
                    int C = Obj_AlleSpieler.IndexOf(item);
                    if (PhotonNetwork.IsMasterClient) //die Zeilen folgen der Liste des Masters
                    {
                        transform.GetComponent<PhotonView>().RPC("RPC_Melde_PlayerReady", RpcTarget.AllViaServer, C);
                    }

                    if (item.transform.GetComponent<PhotonView>().IsMine)
                    {
                        if (item.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT != 0)
                        {
                            StatsLogger.SaveStatsFrequent("StatNew_26", "-", item.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT.ToString());
                        }
                    }
                }

                else
                {
                    if (item.transform.GetComponent<PhotonView>().IsMine)
                    {
                        StatsLogger.SaveStatsFrequent("StatNew_11", "-", SpielerName);
                    }
                }
            }
        }
    }
}
