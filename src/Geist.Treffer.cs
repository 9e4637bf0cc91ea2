/*
 * Handles how a ghost reacts to player weapons and to hunt changes in a Photon multiplayer
 * session. Each public entry point first does local work on the calling client, such as raising a
 * per-type expert counter through DataToSave. It then sends a PunRPC with RpcTarget.AllViaServer,
 * so every client, the caller included, applies the same damage, aggro and flag changes in server
 * order. For the Formwandler type, hunt start lets one authority (the view owner when
 * player-controlled, else the master client) pick the farthest player's outfit and broadcast it to
 * RPC_AussehenFormwandler, which swaps the visible model and the Animator held in Anim. Shared
 * fields such as HP, AggroLevel, JagdModus, ImPentaGefangen, BereitsTeleportiert and Jobs tie
 * these paths together; for example the hit RPCs clear Jobs, which WartenSekunden checks before
 * removing its marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.AI;
using Debug = UnityEngine.Debug;

public partial class Geist : MonoBehaviour
{
    /// <summary>
    /// Entry point for a shotgun hit on the local client. The RPC's log text names ammo 0 as salt,
    /// and ammo 1 takes the silver path. Only the client that calls this updates the expert
    /// counters.
    /// </summary>
    public void MitFlinteAngeschossen(int ArtDerMunition)
    {

        // angeschossen stays true from here until RPC_MitFlinteAngeschossen resets it, so a second
        // shot arriving before the RPC round trip is ignored.
        if(angeschossen == false)
        {
            angeschossen = true;

            if(ArtDerMunition == 1)
            {

                // Each expert counter grows by 3 per qualifying hit while it is below 30: a stored
                // 27 becomes 30 and gets no further gains, while a stored 29 would become 32. A
                // missing key loads as "0"; int.Parse throws FormatException if the stored text is
                // not an integer.
                if (Geist_Typ == "Formwandler" && ImPentaGefangen == true && int.Parse(DataToSave.Load("Experte_Formwandler", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Formwandler", "0"));
                    string Milestones = "Experte_Formwandler";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));
                }

                // Arachne counts only after it has teleported, not when it is trapped in a
                // pentagram.
                if (Geist_Typ == "Arachne" && BereitsTeleportiert == true && int.Parse(DataToSave.Load("Experte_Arachne", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Arachne", "0"));
                    string Milestones = "Experte_Arachne";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));
                }
                if (Geist_Typ == "Ghul" && ImPentaGefangen == true && int.Parse(DataToSave.Load("Experte_Ghul", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Ghul", "0"));
                    string Milestones = "Experte_Ghul";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));
                }
                if (Geist_Typ == "Werwolf" && ImPentaGefangen == true && int.Parse(DataToSave.Load("Experte_Werwolf", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Werwolf", "0"));
                    string Milestones = "Experte_Werwolf";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));
                }
            }
            else
            {
                // With any ammo other than 1, only a Gargoyle counts, and only when it is in a
                // pentagram and its Animator is frozen (speed 0), which matches the kill condition
                // in the RPC.
                if (Geist_Typ == "Gargoyle" && ImPentaGefangen == true && Anim.speed == 0 && int.Parse(DataToSave.Load("Experte_Gargoyle", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Gargoyle", "0"));
                    string Milestones = "Experte_Gargoyle";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));
                }
            }

            // AllViaServer routes the call through the server, so every client, the caller
            // included, runs the RPC in the same order as other RPCs on this view.
            transform.GetComponent<PhotonView>().RPC("RPC_MitFlinteAngeschossen", RpcTarget.AllViaServer, ArtDerMunition); 
        }

    }

    /// <summary>
    /// Applies a shotgun hit on every client. A ghost with TodBeiLichtAn can only be killed by ammo
    /// 0, and only while it is vulnerable, trapped and frozen. Other ghosts take graded damage or
    /// lose aggro depending on the ammo, the vulnerability flags, the teleport state and pentagram
    /// capture.
    /// </summary>
    [PunRPC]
    public void RPC_MitFlinteAngeschossen(int ArtDerMunition)
    {

        if(TodBeiLichtAn == true)
        {
            if(ArtDerMunition == 0)
            {
                if(MitFlinteVerletzbar == true)
                {
                    if(ImPentaGefangen == true)
                    {
                        // Anim.speed 0 is the frozen state; unfreezing first lets the Hit trigger
                        // play before HP 0 is applied. Clearing Jobs drops queued tasks, so a
                        // running WartenSekunden finds no marker to remove.
                        if(Anim.speed == 0)
                        {
                            Anim.speed = 1;
                            Anim.SetTrigger("Hit");
                            angeschossen = false;
                            HP = 0;
                            Debug.Log("NeueKreaturTest: HP wurde auf 0 gesetzt!");
                            Jobs.Clear();
                        }
                        else
                        {
                            angeschossen = false;
                            Debug.Log("NeueKreaturTest: Gargoyle ist nicht gelähmt!");
                        }
                    }
                    else
                    {
                        Debug.Log("NeueKreaturTest: Gargoyle ist nicht im Pentagramm!");
                        angeschossen = false;
                        // A failed kill attempt outside the pentagram still calms the ghost by 10
                        // aggro.
                        AggroLevel = AggroLevel - 10;
                    }
                }
                else
                {
                    angeschossen = false;
                    Debug.Log("NeueKreaturTest: Kreatur ist nicht mit Flinte verletzbar!");
                }
            }
            else
            {
                angeschossen = false;
                Debug.Log("NeueKreaturTest: Munition ist nicht 0 (Salz)!");
            }     
        }
        else
        {
            Debug.Log("NeueKreaturTest: TodBeiLichtAn ist false!");
            if (ArtDerMunition == 0)
            {
                if (MitFlinteVerletzbar == true)
                {

                    // Example: a vulnerable ghost at 80 aggro and 40 HP ends at 30 aggro and 35
                    // HP.
                    Anim.SetTrigger("Hit");
                    AggroLevel = AggroLevel - 50;
                    angeschossen = false;
                    HP = HP - 5;

                }
                else
                {
                    angeschossen = false;

                }
            }
            if (ArtDerMunition == 1)
            {
                // Silver ammo (1) needs MitFlinteVerletzbar_Silber. TodFlinteNachTeleport then
                // decides whether the teleport state or pentagram capture gates the damage.
                if (MitFlinteVerletzbar_Silber == true)
                {
                    if (TodFlinteNachTeleport == true)
                    {
                        Anim.SetTrigger("Hit");

                        if (BereitsTeleportiert == true)
                        {
                            angeschossen = false;
                            // With HP_Voll at 100, each hit after a teleport removes 50, so two
                            // hits take a full ghost to 0.
                            HP = HP - HP_Voll / 2;

                        }
                        else
                        {
                            angeschossen = false;
                            AggroLevel = AggroLevel - 10;
                        }
                    }
                    else
                    {
                        Anim.SetTrigger("Hit");

                        if (ImPentaGefangen == true)
                        {
                            angeschossen = false;
                            HP = HP - 50;
                            Jobs.Clear();
                        }
                        else
                        {
                            angeschossen = false;
                            AggroLevel = AggroLevel - 10;
                        }
                    }
                    // A silver hit while trapped uses up the pentagram. If the pentagram reference
                    // is missing, the capture flags are cleared locally so the ghost leaves the
                    // trapped state.
                    if (ImPentaGefangen == true)
                    {
                        if (PentaInDemGefangen != null)
                        {
                            PentaInDemGefangen.transform.GetComponent<Pentagram>().VerbrauchePenta();


                        }
                        else
                        {
                            ImPentaGefangen = false;
                            WarteAufAufgabe = false;
                        }

                    }
                }
                else
                {
                    angeschossen = false;

                }
            }
        }


    }
    /// <summary>
    /// Knife hit entry point. The expert counters for Dschinn (after a teleport), Domowoj, Drak and
    /// Sirene rise by 3 up to 30 only during a hunt, but the RPC is sent in every case, and damage
    /// itself is applied only by the RPC.
    /// </summary>
    public void MitMesserAbgestochen()
    {

        if (JagdModus == true)
        {
            if (Geist_Typ == "Dschinn" && BereitsTeleportiert == true)
            {
                if (int.Parse(DataToSave.Load("Experte_Dschinn", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Dschinn", "0"));
                    string Milestones = "Experte_Dschinn";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));

                }
            }
            if (Geist_Typ == "Domowoj" && JagdModus == true)
            {
                if (int.Parse(DataToSave.Load("Experte_Domowoj", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Domowoj", "0"));
                    string Milestones = "Experte_Domowoj";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));

                }
            }
            if (Geist_Typ == "Drak" && JagdModus == true)
            {
                if (int.Parse(DataToSave.Load("Experte_Drak", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Drak", "0"));
                    string Milestones = "Experte_Drak";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));

                }
            }
            if (Geist_Typ == "Sirene" && JagdModus == true)
            {
                if (int.Parse(DataToSave.Load("Experte_Sirene", "0")) < 30)
                {
                    int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Sirene", "0"));
                    string Milestones = "Experte_Sirene";
                    DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));

                }
            }
        }
        transform.GetComponent<PhotonView>().RPC("RPC_MitMesserAbgestochen", RpcTarget.AllViaServer);
    }

    /// <summary>
    /// Dschinn takes 100 HP and drops to 0 aggro only after it has teleported; before that, knife
    /// hits just clear AbgestochenMesser. Every other type loses 50 HP per hit during a hunt.
    /// Outside a hunt nothing changes, AbgestochenMesser included.
    /// </summary>
    [PunRPC]
    public void RPC_MitMesserAbgestochen()
    {

        if (JagdModus == true && Geist_Typ == "Dschinn")
        {
            if(BereitsTeleportiert == true)
            {
                Anim.SetTrigger("Hit");
                AbgestochenMesser = false;
                AggroLevel = 0;
                HP = HP - 100 ;
            }
            else
            {
                AbgestochenMesser = false;
            }
        }
        else
        {
            if (JagdModus == true)
            {
                Anim.SetTrigger("Hit");
                AbgestochenMesser = false;
                HP = HP - 50;
            }
        }

    }

    /// <summary>
    /// Katana hit: the Shojo and Yuki Onna counters rise whether or not a hunt is running, while
    /// the RPC deals damage only during a hunt. The "Yuki Onna" type string maps to the key written
    /// without a space.
    /// </summary>
    public void MitKatanaAbgestochen()
    {
        if (Geist_Typ == "Shojo" && int.Parse(DataToSave.Load("Experte_Shojo", "0")) < 30)
        {
            int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_Shojo", "0"));
            string Milestones = "Experte_Shojo";
            DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));

        }
        if (Geist_Typ == "Yuki Onna" && int.Parse(DataToSave.Load("Experte_YukiOnna", "0")) < 30)
        {
            int ErstellteDämonen = int.Parse(DataToSave.Load("Experte_YukiOnna", "0"));
            string Milestones = "Experte_YukiOnna";
            DataToSave.Save(Milestones, "" + (ErstellteDämonen + 3));

        }
        transform.GetComponent<PhotonView>().RPC("RPC_MitKatanaAbgestochen", RpcTarget.AllViaServer);

    }

    
    /// <summary>
    /// Broadcasts the AggroOver90 flag so that every client holds the same value.
    /// </summary>
    public void ChangeAggroOver90(bool BOOL)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_ChangeAggroOver90", RpcTarget.AllViaServer, BOOL);
    }

    [PunRPC]
    public void RPC_ChangeAggroOver90(bool BOOL)
    {
        AggroOver90 = BOOL;
    }

    /// <summary>
    /// Example: a hunting ghost with 120 HP is left at 70 after one katana hit.
    /// </summary>
    [PunRPC]
    public void RPC_MitKatanaAbgestochen()
    {

        if (JagdModus == true)
        {
            Anim.SetTrigger("Hit");
            AbgestochenKatana = false;
            HP = HP - 50;

        }
    }

    /// <summary>
    /// Only sends the splash to all clients; the whole effect happens in the RPC.
    /// </summary>
    public void MitWWBespritztFnkt()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_MitWWBespritztFnkt", RpcTarget.AllViaServer);

    }

    /// <summary>
    /// Has the same effect on every client: during a hunt it removes 50 aggro and 5 HP and clears
    /// MitWWBespritzt. Outside a hunt the flag stays set.
    /// </summary>
    [PunRPC]
    public void RPC_MitWWBespritztFnkt()
    {

        if (JagdModus == true)
        {
            Anim.SetTrigger("Hit");
            MitWWBespritzt = false;
            AggroLevel = AggroLevel - 50;
            HP = HP - 5;

        }
    }





    /// <summary>
    /// Starts (JaNein true) or ends a hunt on all clients with the given aggro level. Only the
    /// master client or the view owner runs the cooldown. Restarting it by name right after
    /// StopCoroutine keeps a single CoolDownJagd running, because StopCoroutine with a string stops
    /// coroutines started with that same string.
    /// </summary>
    public void JagdViaServer(float AggroL, bool JaNein)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_JagdViaServer", RpcTarget.AllViaServer, AggroL, JaNein);

        if (PhotonNetwork.IsMasterClient == true || transform.GetComponent<PhotonView>().IsMine == true)
        {
            if (JaNein == false)
            {
                StopCoroutine("CoolDownJagd");
                StartCoroutine("CoolDownJagd");
            }
        }
    }
    /// <summary>
    /// Shows the Formwandler model for an outfit number. Pool_Formwandler is indexed as six groups
    /// of four models. The outfit name picks group a and model b, the male or female scream list,
    /// and a random burn scream clip. Anim is rebound to the chosen model's Animator, so later hit
    /// triggers and speed checks act on that model.
    /// </summary>
    [PunRPC]
    public void RPC_AussehenFormwandler(int AussehenINT)
    {
        Pool_Formwandler.transform.GetChild(0).gameObject.SetActive(false);
        Pool_Formwandler.transform.GetChild(1).gameObject.SetActive(false);
        Pool_Formwandler.transform.GetChild(2).gameObject.SetActive(false);
        Pool_Formwandler.transform.GetChild(3).gameObject.SetActive(false);
        Pool_Formwandler.transform.GetChild(4).gameObject.SetActive(false);
        Pool_Formwandler.transform.GetChild(5).gameObject.SetActive(false);

        int a = 0;
        int b = 0;
        string Kleidung = "";

        // A non-empty name that matches none of the cases below leaves a and b at 0 and Schreie
        // unchanged, so group 0 model 0 is shown.
        Kleidung = StatsLogger.OutFitIntToString(AussehenINT);

        if (Kleidung != "")
        {

            // Example: "Bikerjacke" gives a 0 and b 2, selects the female scream list, and shows
            // child 2 of group 0.
            if (Kleidung == "Hemd(blau)")
            {
                a = 1;
                b = 0;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Hemd(gestreift)")
            {
                a = 1;
                b = 1;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Jacke")
            {
                a = 1;
                b = 2;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Anzug")
            {
                a = 1;
                b = 3;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Top(schwarz)")
            {
                a = 0;
                b = 0;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Party-Outfit")
            {
                a = 0;
                b = 1;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Bikerjacke")
            {
                a = 0;
                b = 2;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Top(pink)")
            {
                a = 0;
                b = 3;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Top(grün)")
            {
                a = 2;
                b = 0;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Abendkleid")
            {
                a = 2;
                b = 1;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Top(weiß)")
            {
                a = 2;
                b = 2;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Top(leo)")
            {
                a = 2;
                b = 3;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Hemd(blau) 2")
            {
                a = 3;
                b = 0;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Anzug 2")
            {
                a = 3;
                b = 1;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Shirt")
            {
                a = 3;
                b = 2;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Hemd(gestreift) 2")
            {
                a = 3;
                b = 3;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Top(asymmetrisch)")
            {
                a = 4;
                b = 0;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Kleid(lila)")
            {
                a = 4;
                b = 1;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Top(Schmetterling)")
            {
                a = 4;
                b = 2;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Kleid(schwarzrot)")
            {
                a = 4;
                b = 3;
                Schreie = Schreie_W;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_W.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
            }
            if (Kleidung == "Jeansjacke")
            {
                a = 5;
                b = 0;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Anzug 3")
            {
                a = 5;
                b = 1;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Hemd(blau) 3")
            {
                a = 5;
                b = 2;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }
            if (Kleidung == "Hemd(gestreift) 3")
            {
                a = 5;
                b = 3;
                Schreie = Schreie_M;
                int zufall = UnityEngine.Random.Range(0, Verbrennen_Schreie_M.Count - 1);
                VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
            }

            // All 24 models are hidden before one is enabled, so switching outfits never leaves
            // two models visible.
            Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(0).transform.GetChild(3).gameObject.SetActive(false);

            Pool_Formwandler.transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(1).transform.GetChild(2).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(1).transform.GetChild(3).gameObject.SetActive(false);

            Pool_Formwandler.transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(2).transform.GetChild(2).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(2).transform.GetChild(3).gameObject.SetActive(false);

            Pool_Formwandler.transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(3).transform.GetChild(1).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(3).transform.GetChild(2).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(3).transform.GetChild(3).gameObject.SetActive(false);

            Pool_Formwandler.transform.GetChild(4).transform.GetChild(0).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(4).transform.GetChild(1).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(4).transform.GetChild(2).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(4).transform.GetChild(3).gameObject.SetActive(false);

            Pool_Formwandler.transform.GetChild(5).transform.GetChild(0).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(5).transform.GetChild(1).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(5).transform.GetChild(2).gameObject.SetActive(false);
            Pool_Formwandler.transform.GetChild(5).transform.GetChild(3).gameObject.SetActive(false);

            // Both the group and the model must be active for the model to render, since an
            // inactive parent hides its children.
            Chosen_Aussehen = Pool_Formwandler.transform.GetChild(a).transform.GetChild(b).gameObject;
            Pool_Formwandler.transform.GetChild(a).gameObject.SetActive(true);
            Pool_Formwandler.transform.GetChild(a).transform.GetChild(b).gameObject.SetActive(true);
            Anim = Pool_Formwandler.transform.GetChild(a).transform.GetChild(b).transform.GetComponent<Animator>();
        }
        else
        {
            // An empty name makes the single authority (the owner if player-controlled, otherwise
            // the master client) broadcast outfit 0 again. Other clients wait for that RPC.
            if (GesteuertVonSpieler == true)
            {
                if (transform.GetComponent<PhotonView>().IsMine == true)
                {
                    transform.GetComponent<PhotonView>().RPC("RPC_AussehenFormwandler", RpcTarget.AllViaServer, 0);
                }
            }
            else
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    transform.GetComponent<PhotonView>().RPC("RPC_AussehenFormwandler", RpcTarget.AllViaServer, 0);
                }
            }

        }

    }
    /// <summary>
    /// Picks the player farthest from the ghost and broadcasts that player's outfit number,
    /// spreading the work over frames with WaitForEndOfFrame. MaxAbstand starts at 0 and the
    /// comparison is strict, so the first farthest player wins ties and a player at distance 0 is
    /// never chosen. ErwählterSpielerAussehen is not cleared first, so an earlier choice can
    /// remain.
    /// </summary>
    public IEnumerator HostAussehenFormwandlerCoroutine()
    {
        yield return new WaitForEndOfFrame();

        // Only the master client or the view owner runs the selection.
        if (PhotonNetwork.IsMasterClient == true || transform.GetComponent<PhotonView>().IsMine == true)
        {
            GameObject[] Spieler = GameObject.FindGameObjectsWithTag("Player");

            InFrageKommendeAussehen.Clear();

            foreach (GameObject Player in Spieler)
            {
                InFrageKommendeAussehen.Add(Player);
                yield return new WaitForEndOfFrame();
            }

            float MaxAbstand = 0;
            
            if(InFrageKommendeAussehen.Count > 0)
            {
                foreach (GameObject Spieler_Kandidat in InFrageKommendeAussehen)
                {
                    if (MaxAbstand < Vector3.Distance(Spieler_Kandidat.transform.position, transform.position))
                    {
                        MaxAbstand = Vector3.Distance(Spieler_Kandidat.transform.position, transform.position);
                        ErwählterSpielerAussehen = Spieler_Kandidat;
                    }

                    yield return new WaitForEndOfFrame();
                }

                yield return new WaitForEndOfFrame();

                if (ErwählterSpielerAussehen != null)
                {
                    // movementplayer.Geschlecht serves as the outfit number, both for the local
                    // name and for the RPC payload.
                    Formwandler_Aussehen_Kleidung = StatsLogger.OutFitIntToString(ErwählterSpielerAussehen.transform.GetComponent<movementplayer>().Geschlecht);

                    yield return new WaitForEndOfFrame();

                    transform.GetComponent<PhotonView>().RPC("RPC_AussehenFormwandler", RpcTarget.AllViaServer, ErwählterSpielerAussehen.transform.GetComponent<movementplayer>().Geschlecht);
                }

            }


            yield return new WaitForEndOfFrame();




        }


    }

    /// <summary>
    /// Setting the flag before starting the coroutine keeps RPC_JagdViaServer from starting a
    /// second selection if the hunt start arrives again before the hunt ends.
    /// </summary>
    public void HostAussehenFormwandler()
    {
        Formwandler_Aussehen_Angepasst = true;
        StartCoroutine(HostAussehenFormwandlerCoroutine());
    }



    /// <summary>
    /// Runs on all clients. Entering a hunt applies the aggro and sets JagdModus; the Formwandler
    /// appearance is then chosen once per hunt, by the owner of a player-controlled ghost or
    /// otherwise by the master client. Leaving a hunt resets HatSchonGeschlagen and re-arms the
    /// appearance choice on that same authority for the next hunt.
    /// </summary>
    [PunRPC]
    public void RPC_JagdViaServer(float AggroL, bool JaNein)
    {
        
        if (JaNein == true) //IN JAGD GEHEN
        {
            AggroLevel = AggroL;
            JagdModus = true;

            if(GesteuertVonSpieler == true)
            {
                if(transform.GetComponent<PhotonView>().IsMine == true && Geist_Typ == "Formwandler" && Formwandler_Aussehen_Angepasst == false)
                {
                    HostAussehenFormwandler();
                }
            }
            else
            {
                if (PhotonNetwork.IsMasterClient && Geist_Typ == "Formwandler" && Formwandler_Aussehen_Angepasst == false)
                {
                    HostAussehenFormwandler();
                }
            }

        }            
        else //AUS JAGD HERAUS KOMMEN
        {
            AggroLevel = AggroL;
            JagdModus = false;
            HatSchonGeschlagen = false;
            if (GesteuertVonSpieler == true)
            {
                if (transform.GetComponent<PhotonView>().IsMine == true && Geist_Typ == "Formwandler" && Formwandler_Aussehen_Angepasst == true)
                {
                    Formwandler_Aussehen_Angepasst = false;
                }
            }
            else
            {
                if (PhotonNetwork.IsMasterClient && Geist_Typ == "Formwandler" && Formwandler_Aussehen_Angepasst == true)
                {
                    Formwandler_Aussehen_Angepasst = false;
                }
            }

        }

    }

    [PunRPC]
    public void RPC_ZeigtBeweise(bool BOOL)
    {
        ZeigtBeweise = BOOL;
    }

    /// <summary>
    /// Waits a random time based on difficulty, then lowers aggro. Random.Range with ints excludes
    /// the upper bound, so difficulty 1 waits 30-59 s, 2 waits 30-119 s and 3 waits 60-119 s; any
    /// other value leaves Zeit at 0. Example: aggro 120 with a bonus of 30 ends at 90, and aggro
    /// below 100 is left unchanged.
    /// </summary>
    public IEnumerator JagdModusDauer()
    {
        int Zeit = 0;

        if (Schwierigkeitsgrad == 1f)
        {
            Zeit = UnityEngine.Random.Range(30, 60);
        }
        if (Schwierigkeitsgrad == 2f)
        {
            Zeit = UnityEngine.Random.Range(30, 120);
        }
        if (Schwierigkeitsgrad == 3f)
        {
            Zeit = UnityEngine.Random.Range(60, 120);
        }

        

        yield return new WaitForSeconds(Zeit);
        int Aggrobonus = UnityEngine.Random.Range(20, 50);

        if (AggroLevel >= 100f)
        {
            AggroLevel = AggroLevel - Aggrobonus;
        }
    }

    /// <summary>
    /// Returns the ghost and the teleported player to their stored positions, and also moves the
    /// death object when the victim's Spieler.Tot is set. BereitsTeleportiert is cleared on all
    /// clients. TeleportierterSpieler is nulled only after its last use, so it must be set before
    /// this call.
    /// </summary>
    public void TeleportBackTot()
    {
        Agent.Warp(PreTeleportPos_Geist);
        TeleportierterSpieler.transform.GetComponent<Teleport>().TeleportAusTraumland(PreTeleportPos_Spieler);

        if (Opfer != null && Opfer.transform.GetComponent<Spieler>().Tot != null)
        {
            TeleportierterSpieler.transform.GetComponent<Teleport>().TeleportTodObjekt(PreTeleportPos_Spieler);
        }

        transform.GetComponent<PhotonView>().RPC("RPC_BereitsTeleportiert_Bool_Sync", RpcTarget.AllViaServer, false);
        TeleportierterSpieler = null;

        if (ÄndertFormNachTeleport == true)
        {
            ÄndereFormNachTeleportFunktion(false);
        }
    }
    /// <summary>
    /// Ends the post-teleport wait. The return happens when a teleported ghost has Zerstört set or
    /// when the hunt is over; in either case a dead victim is handed to TeleportBackTot, which
    /// warps again and clears TeleportierterSpieler. The last check reverts the form through
    /// ÄndereFormNachTeleportFunktion(false) even when neither case matched.
    /// </summary>
    public void TeleportBack()
    {
        NachTeleportGewartet = false;
        WarteDerzeitNachTeleport = false;

        if (BereitsTeleportiert == true && Zerstört == true)
        {
            Agent.Warp(PreTeleportPos_Geist);
            TeleportierterSpieler.transform.GetComponent<Teleport>().TeleportAusTraumland(PreTeleportPos_Spieler);
            transform.GetComponent<PhotonView>().RPC("RPC_BereitsTeleportiert_Bool_Sync", RpcTarget.AllViaServer, false);

            // This case checks for death through Opfer, while the hunt-over case below checks
            // TeleportierterSpieler.
            if (Opfer.transform.GetComponent<Spieler>().Tot != null)
            {
                TeleportBackTot();
            }

            if (ÄndertFormNachTeleport == true)
            {
                ÄndereFormNachTeleportFunktion(false);
            }
        }

        else if (BereitsTeleportiert == true && JagdModus == false)
        {
            Agent.Warp(PreTeleportPos_Geist);
            TeleportierterSpieler.transform.GetComponent<Teleport>().TeleportAusTraumland(PreTeleportPos_Spieler);
            transform.GetComponent<PhotonView>().RPC("RPC_BereitsTeleportiert_Bool_Sync", RpcTarget.AllViaServer, false);

            if (TeleportierterSpieler.transform.GetComponent<Spieler>().Tot != null)
            {
                TeleportBackTot();
            }

            if (ÄndertFormNachTeleport == true)
            {
                ÄndereFormNachTeleportFunktion(false);
            }
        }
        if (ÄndertFormNachTeleport == true)
        {
            ÄndereFormNachTeleportFunktion(false);
        }
    }

    /// <summary>
    /// Marks the first queued job as a wait, then after Sekunden seconds removes it, but only if it
    /// still carries the marker. Jobs must hold at least one entry on start, or the index throws
    /// ArgumentOutOfRangeException. If Jobs is cleared or its head replaced meanwhile, for example
    /// by a hit RPC calling Jobs.Clear, nothing is removed.
    /// </summary>
    public IEnumerator WartenSekunden(int Sekunden)
    {
        Jobs[0] = "WartenImGange";

        yield return new WaitForSeconds(Sekunden);

        if (Jobs.Count > 0)
        {
            if (Jobs[0] == "WartenImGange")
            {
                if (Jobs[0] == "WartenImGange")
                {
                    Jobs.RemoveAt(0);

                }

            }

        }



    }

    /// <summary>
    /// Moves the outer model and every descendant, inactive ones included, to layer 14;
    /// Unsichtbarmachen below does the same with layer 15. GetComponentsInChildren also returns
    /// Außen's own Transform.
    /// </summary>
    public void SichtbarMachen()
    {
        Außen.gameObject.layer = 14;
        foreach (Transform item in Außen.transform.GetComponentsInChildren<Transform>(true))
        {
            item.gameObject.layer = 14;
        }
    }

    public void Unsichtbarmachen()
    {
        Außen.gameObject.layer = 15;
        foreach (Transform item in Außen.transform.GetComponentsInChildren<Transform>(true))
        {
            item.gameObject.layer = 15;
        }
    }

    /// <summary>
    /// Scales the random bonus by the caller's factor: AggroZufallBonus 3 with Bonus 4 sends 12.
    /// The RPC applies the value only on the master client or the view owner, so other clients'
    /// copies of AggroLevel and Macht do not change.
    /// </summary>
    public void GeistAggroSteigerungRadio(int Bonus)
    {
        int AggroSteigerung = 0;
        AggroSteigerung = AggroZufallBonus * Bonus;
        transform.GetComponent<PhotonView>().RPC("RPC_GeistAggroSteigerungRadio", RpcTarget.AllViaServer, AggroSteigerung);
    }

    [PunRPC]
    public void RPC_GeistAggroSteigerungRadio(int Wert)
    {
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            AggroLevel = AggroLevel + Wert;
            Macht = Macht + Wert;
        }
    }
}
