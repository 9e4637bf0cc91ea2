/*
 * Runs one repeated update step for the ghost and keeps its look, its networked state and its game
 * state in step. Some parts run on every client: the name-search flags, the cached entrance doors,
 * the orb, the burning effect once destroyed, the visibility switch and the choice of movement
 * animator. The large middle block runs only where the controlling player's PhotonView is local.
 * There it drives the camera volumes, power-ups, the light freeze, aggro and Macht growth, hunt
 * start and end, evidence and EMF rolls, and target choice from the sensor, and it pushes shared
 * changes to all clients through Photon RPCs sent via the server. Most steps compare before they
 * write, so a state change or RPC happens only on a transition even though the step repeats;
 * LeereGeistInteraktionen empties the interaction data just before the sensor section refills it.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using System;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using ExitGames.Client.Photon;

public partial class Geist : MonoBehaviour
{
    //------Allgemeine Optung ohne spezifische Kategorie 
    void UpdateNachXFramesSpieler()
    {
        // Once both name parts are filled in, the search is marked as finished; each flag is only
        // written when it differs, so calls after the first change nothing.
        if (Vorname != "" && Nachname != "")
        {
            if (SucheNamenImGange) { SucheNamenImGange = false; }
            if(!SucheNamenAbgeschlossen) { SucheNamenAbgeschlossen = true; }
        }
       
        // The tag lookup runs only while the cached array is empty, so later calls reuse it; if
        // the scene has no object with that tag, the search is repeated on every call.
        if (Eingangstüren.Length == 0)
        {
            Eingangstüren = GameObject.FindGameObjectsWithTag("EingangsTür");
        }





        //--------------MAGISCHE MUST HAVE--------------

        if (HatOrb)
        {
            // While the ghost has the orb and isn't destroyed, OrbFunktion is started whenever
            // Orb_aktiviert is false, and the orb's layer is forced back to 16 on every call in
            // case it was changed elsewhere.
            if (!Zerstört)
            {
                if (!Orb_aktiviert)
                {
                    StartCoroutine(OrbFunktion());
                }
                if (Orb.layer != 16) { Orb.layer = 16; }
            }
            else
            {
                // For a destroyed ghost the orb is hidden; the activeSelf check limits this to the
                // first call after destruction.
                if (Orb.activeSelf)
                {
                    Orb.SetActive(false);
                    StopCoroutine(OrbFunktion());
                }
            }
        }
        else
        {
            // Without the orb ability the orb object is kept hidden.
            if (Orb.activeSelf)
            {
                Orb.SetActive(false);
            }
        }
        //--------------MAGISCHE MUST HAVE >>>>ENDE<<<<=--------------



        #region zerstörter Geist



        if (Zerstört)
        {
            try
            {
                //---- einmalige Feuer
                if (!Anim.GetBool("tot"))
                {
                    // The "tot" animator bool works as a one-shot latch: it is set first, so the
                    // material swap below runs only on the first call after destruction.
                    Anim.GetComponent<Animator>().SetBool("tot", true);


                    // ---- Fein eingestelltes ändern der Geist BodyTextur ----

                    OptikAlles = Chosen_Aussehen.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
                    OptikAllesAndere = Chosen_Aussehen.transform.GetComponentsInChildren<MeshRenderer>();


                    foreach (SkinnedMeshRenderer algo in OptikAlles)
                    {
                        algo.materials = Feuer_Mat_Array;
                    }


                    if (OptikAllesAndere.Length != 0)
                    {
                        foreach (MeshRenderer algo in OptikAllesAndere)
                        {
                            algo.materials = Feuer_Mat_Array;
                        }
                    }

                }



                //---- FeuerEffekt starten

                if (!Feuer_obj.gameObject.activeSelf)
                {
                    // The fire effect starts once, gated by the inactive fire object and by
                    // Gebrannt. The agent is halted and its path cleared, AggroLevel drops to
                    // -100, far below the 85 and 100 checks further down, and then
                    // WarteDannGebrannt runs as a coroutine.
                    if (!Gebrannt)
                    {
                        Feuer_obj.gameObject.SetActive(true);

                        Agent.isStopped = true;
                        Agent.ResetPath();
                        AggroLevel = -100;
                        StartCoroutine(WarteDannGebrannt());
                    }
                }
            }
            catch (Exception) { throw; }

        }
        else
        {
            // When the ghost is no longer destroyed, the fire object is switched off again.
            if (Feuer_obj.gameObject.activeSelf)
            {
                Feuer_obj.gameObject.SetActive(false);
            }
        }






        #endregion







        #region Spieler Is Mine




        // This block only runs on the client that owns the controlling player's PhotonView, so one
        // machine decides the ghost's behaviour and shares the results by RPC; with no controlling
        // player the whole block is skipped.
        if (GesteuertVonSpieler_Spieler != null && GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().IsMine)
        {


            // ----- Geist Gesteuert von Spieler -----

            if (!GeistKamera.activeSelf)
            {
                // Turning the ghost camera on also creates the starting power-ups, so
                // CreatrePowerUps runs each time the camera goes from off to on.
                GeistKamera.SetActive(true);
                CreatrePowerUps();
            }




            if (Zerstört)
            {
                if (!ZerstörtEinblendung.activeSelf)
                {
                    ZerstörtEinblendung.SetActive(true);
                }
            }
            else
            {
                //-------------Power Up--------

                if (AllePowerUps.Count < 3)
                {
                    // Power-ups are bought in steps of 100 points, at most one per call and only
                    // while fewer than three are held. For example, 250 points with one power-up
                    // held gives the second now with 150 left, then the third on the next call
                    // with 50 left.
                    if (PowerUpPoints >= 100)
                    {
                        PowerUpPoints -= 100;
                        CreateOnePowerUp();
                    }
                }
            }


            // Two post-processing volumes are switched by weight. At AggroLevel 100 or more the
            // hunt volume is active at weight 1 and the other is at 0; below 100 it is the
            // reverse, and the hunt volume's object is also disabled.
            if (AggroLevel >= 100)
            {
                if (!GeistKameraEffektBeiJagd.activeSelf)
                {
                    GeistKameraEffektBeiJagd.SetActive(true);
                }
                if(GeistKameraEffektBeiJagd.transform.GetComponent<Volume>().weight != 1)
                {
                    GeistKameraEffektBeiJagd.transform.GetComponent<Volume>().weight = 1;
                }

                if (GeistKameraEffektOhneJagd.transform.GetComponent<Volume>().weight != 0)
                {
                    GeistKameraEffektOhneJagd.transform.GetComponent<Volume>().weight = 0;
                }
            }
            else
            {
                if (GeistKameraEffektBeiJagd.transform.GetComponent<Volume>().weight != 0)
                {
                    GeistKameraEffektBeiJagd.transform.GetComponent<Volume>().weight = 0;
                }
                if (GeistKameraEffektBeiJagd.activeSelf)
                {
                    GeistKameraEffektBeiJagd.SetActive(false);
                }

                if (GeistKameraEffektOhneJagd.transform.GetComponent<Volume>().weight != 1)
                {
                    GeistKameraEffektOhneJagd.transform.GetComponent<Volume>().weight = 1;
                }
            }

            //------------Update nach 10 Frames für StopBool bei Licht

            if (FreezeBeimLicht)
            {
                // With FreezeBeimLicht, any switched-on switch in LichtschalterImZimmer freezes
                // the ghost: the animator and agent speeds go to 0 and attacks are blocked. When
                // all switches are off, the animator speed goes back to 1, the agent speed back to
                // Speed, and attacks are allowed again.
                if (LichtschalterImZimmer.Count > 0)
                {
                    bool LichtAn = false;

                    // One lit switch is enough to freeze; the loop does not stop early, so every
                    // switch is still read.
                    foreach (GameObject Schalter in LichtschalterImZimmer)
                    {
                        if (Schalter.transform.GetComponent<Lichtschalter>().Lichtan)
                        {
                            LichtAn = true;
                        }
                    }


                    if (LichtAn)
                    {
                        if (Anim.speed != 0)
                        {
                            Anim.speed = 0;
                            // The RPC labelled "Gargoyle" is sent only when the animator speed
                            // changes to 0, because it sits inside that check; its numeric
                            // arguments are passed as zeros.
                            gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Gargoyle", true, 0, (float)0, (float)0, (float)0);
                        }
                        if (Agent.speed != 0)
                        {
                            Agent.speed = 0;
                        }

                        if (AngriffMöglich)
                        {
                            AngriffMöglich = false;
                        }
                    }
                    else
                    {
                        if (Anim.speed != 1)
                        {
                            Anim.speed = 1;
                            // The matching RPC with false is sent only when the animator speed
                            // goes back to 1.
                            gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Gargoyle", false, 0, (float)0, (float)0, (float)0);
                        }

                        if (Agent.speed != Speed)
                        {
                            Agent.speed = Speed;
                        }

                        if (!AngriffMöglich)
                        {
                            AngriffMöglich = true;
                        }
                    }
                }
                else
                {
                    // With no switches listed the ghost is always unfrozen, but AngriffMöglich is
                    // left as it is on this path.
                    if (Anim.speed != 1)
                    {
                        Anim.speed = 1;
                        gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Gargoyle", false, 0, (float)0, (float)0, (float)0);
                    }
                    if (Agent.speed != Speed)
                    {
                        Agent.speed = Speed;
                    }
                }

            }


            //------------Extra Sicherung

            if (BereitsTeleportiert && Zerstört) { TeleportBack(); }
            // A teleport is undone once the hunt is over; together with the previous line, this
            // also covers a destroyed ghost.
            if (BereitsTeleportiert && !JagdModus) { TeleportBack(); }


            // The agent's velocity is copied on every call, whether or not the ghost is destroyed.
            Geschwindigkeit = Agent.velocity;







            // ----- lebendiger Geist -----
            if (!Zerstört)
            {


                //------------Update nach 10 Frames für Anim und Sounds

                if (Anim)
                {
                    // Walk is written on every call from Bewegung, while GefangenPenta is only
                    // written when it changes.
                    Anim.GetComponent<Animator>().SetBool("Walk", Bewegung);
                    if (ImPentaGefangen)
                    {
                        if (!Anim.GetBool("GefangenPenta")) { Anim.GetComponent<Animator>().SetBool("GefangenPenta", true); }
                    }
                    else
                    {
                        if (Anim.GetBool("GefangenPenta")) { Anim.GetComponent<Animator>().SetBool("GefangenPenta", false); }
                    }
                }

                // During a hunt, with the ghost moving and nothing playing, the footstep clip is
                // assigned locally and the start RPC goes to all clients. The stop RPC is sent
                // only while the footstep clip itself is playing, so other sounds on the same
                // AudioSource are not cut off.
                if (Bewegung && JagdModus)
                {
                    if (!GetComponent<AudioSource>().isPlaying)
                    {
                        GetComponent<AudioSource>().clip = SchritteGeist;
                        gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SchritteSound", RpcTarget.AllViaServer, true);
                    }
                }
                else
                {
                    if (GetComponent<AudioSource>().isPlaying && GetComponent<AudioSource>().clip == SchritteGeist)
                    {
                        gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SchritteSound", RpcTarget.AllViaServer, false);
                    }
                }



                //------------Extra Sicherung
                if (AggroLevel >= 85)
                {
                    // ChangeAggroOver90 is called only when AggroLevel crosses 85 in either
                    // direction, keeping AggroOver90 in line with that threshold.
                    if (!AggroOver90)
                    {
                        ChangeAggroOver90(true);
                    }
                }
                else
                {
                    if (AggroOver90)
                    {
                        ChangeAggroOver90(false);
                    }
                }



                // ----Sichtbaren Machen, wenn Aggro gewissen Level erreicht hat  ---- 
                #region Optikli

                if (AggroLevel >= AbWannSichtbar)
                {
                    // Once aggro reaches AbWannSichtbar, the ghost should be visible only while at
                    // least one player is inside; below that level it should be hidden. The RPC is
                    // sent only when Sichtbar differs from the wanted value.
                    if (SpielerImHausCount > 0)
                    {
                        if (!Sichtbar)
                        {
                            // Macht Geist Sichtbar
                            gameObject.transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, true);
                        }
                    }
                    else
                    {
                        if (Sichtbar)
                        {
                            // Macht Geist Unsichtbar
                            gameObject.transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, false);
                        }
                    }
                }
                else
                {
                    if (Sichtbar)
                    {
                        // Macht Geist Unsichtbar
                        gameObject.transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, false);
                    }
                }
                #endregion

                //------------Schaut nach der Anzahl der Spieler im Haus ------------

                #region Abfrage nach dem Haus

                if (SpielerImHausNachgucken)
                {
                    // The head count runs only when SpielerImHausNachgucken is set, and the flag
                    // is cleared afterwards, so each request triggers one recount.
                    AlleSpieler = GameObject.FindGameObjectsWithTag("Player");

                    Scene aktuelleSzene = SceneManager.GetActiveScene();


                    //---Nach Trainingsraum in Haus 10
                    if (aktuelleSzene.name == "Haus10") //Da in dem Training der Geist bereits existiert und dabei nie in eine Raum wechselt
                    {

                        // In Haus10, every living player counts as inside whatever their room, and
                        // the count starts at 1 rather than 0. Two living players give 3, and with
                        // no players at all the count stays 1, so SpielerImHaus is true.
                        SpielerImHausCount = 1;

                        foreach (GameObject spieler in AlleSpieler)
                        {
                            if (!spieler.transform.GetComponent<Spieler>().gestorben)
                            {
                                spieler.transform.GetComponent<Spieler>().SpielerimHaus = 1;

                                if (!AlleSpielerImHaus.Contains(spieler.transform.GetComponent<PhotonView>().ViewID.ToString()))
                                {
                                    SpielerListe(true, spieler);
                                }

                                SpielerImHausCount += spieler.transform.GetComponent<Spieler>().SpielerimHaus;
                            }
                            // A dead player is marked as outside and removed from the list by the
                            // string form of their view ID; adding their 0 leaves the count
                            // unchanged.
                            if (spieler.transform.GetComponent<Spieler>().gestorben)
                            {
                                spieler.transform.GetComponent<Spieler>().SpielerimHaus = 0;

                                if (AlleSpielerImHaus.Contains(spieler.transform.GetComponent<PhotonView>().ViewID.ToString()))
                                {
                                    SpielerListe(false, spieler);
                                }

                                SpielerImHausCount += spieler.transform.GetComponent<Spieler>().SpielerimHaus;
                            }
                        }
                    }

                    //---Normal überall anders
                    else
                    {

                        SpielerImHausCount = 0;

                        foreach (GameObject spieler in AlleSpieler)
                        {
                            if (!spieler.transform.GetComponent<Spieler>().gestorben)
                            {
                                // Everywhere else, a living player counts as inside when their
                                // Raum is set and isn't "Draußen"; they are added to the list only
                                // if their view ID isn't in it yet.
                                if (spieler.transform.GetComponent<Spieler>().Raum != "" && spieler.transform.GetComponent<Spieler>().Raum != "Draußen")
                                {
                                    spieler.transform.GetComponent<Spieler>().SpielerimHaus = 1;

                                    if (!AlleSpielerImHaus.Contains(spieler.transform.GetComponent<PhotonView>().ViewID.ToString()))
                                    {
                                        SpielerListe(true, spieler);
                                    }

                                    SpielerImHausCount += spieler.transform.GetComponent<Spieler>().SpielerimHaus;
                                }
                            }

                            // This condition is the exact complement of the one above, so each
                            // player lands in exactly one branch on each recount.
                            if (spieler.transform.GetComponent<Spieler>().gestorben || spieler.transform.GetComponent<Spieler>().Raum == "" || spieler.transform.GetComponent<Spieler>().Raum == "Draußen")
                            {
                                spieler.transform.GetComponent<Spieler>().SpielerimHaus = 0;

                                if (AlleSpielerImHaus.Contains(spieler.transform.GetComponent<PhotonView>().ViewID.ToString()))
                                {
                                    SpielerListe(false, spieler);
                                }

                                SpielerImHausCount += spieler.transform.GetComponent<Spieler>().SpielerimHaus;
                            }
                        }
                    }

                    SpielerImHausNachgucken = false;



                    // SpielerImHaus simply reflects whether the recount found anyone.
                    if (SpielerImHausCount != 0) { SpielerImHaus = true; } else { SpielerImHaus = false; }
                }
                #endregion



                #region SpielerIMHaus
                if (SpielerImHaus && !Zerstört)
                {
                    // While players are inside, aggro grows on every call. For example, boost 8,
                    // difficulty 2, ForceAggroLevel 1 and AggroZufallBonus 100 give
                    // (8+2)/10*1*100/50/2 = 1 per call.
                    AggroLevel += ((AggroBoostBeiSicht + Schwierigkeitsgrad) / 10) * ForceAggroLevel * AggroZufallBonus / 50 / 2;
                    // BeweiseLevel is computed before Macht grows on this call. With AggroLevel 40
                    // and Macht 10, difficulty 1 gives (40+10)*1.2 = 60, difficulty 2 gives
                    // (20+10)*1.1 = 33, and difficulty 3 gives about 23; any other difficulty
                    // leaves it unchanged.
                    if (Schwierigkeitsgrad == 1) { BeweiseLevel = (AggroLevel + Macht) * 1.2f; }
                    if (Schwierigkeitsgrad == 2) { BeweiseLevel = (AggroLevel / 2 + Macht) * 1.1f; }
                    if (Schwierigkeitsgrad == 3) { BeweiseLevel = AggroLevel / 3 + Macht;}
                    Macht += ((AggroBoostBeiSicht + Schwierigkeitsgrad) / 10) * ForceAggroLevel * AggroZufallBonus / 50 * (Artefakte_aktiv + 1) / 2;
                }

                if (!Zerstört)
                {
                    // Macht is held between 0 and 100 while the ghost is alive. AggroLevel never
                    // stays below 0, and it is forced to 0 once the ghost is destroyed, which also
                    // undoes the -100 set when burning starts.
                    if (Macht > 100) { Macht = 100; } // schuetzt
                    if (Macht < 0) { Macht = 0; }
                }
                if (AggroLevel < 0) { AggroLevel = 0; } // schuetzt

                if (Zerstört)
                {
                    AggroLevel = 0; // schuetzt
                }
                // At full aggro, BeweiseLevel is pinned to AggroLevel and evidence is switched on;
                // below that, evidence follows the comparison with BeweiseTrigger. The RPC is sent
                // only when ZeigtBeweise would change.
                if (AggroLevel >= 100)
                {
                    BeweiseLevel = AggroLevel;
                    // zeige Beweise
                    if (!ZeigtBeweise)
                    {
                        gameObject.transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, true);
                    }
                }
                else
                {
                    // Example: with BeweiseTrigger 50, the level of 60 above switches evidence on,
                    // while 33 switches it off again if it was showing.
                    if (BeweiseLevel >= BeweiseTrigger)
                    {
                        if (!ZeigtBeweise)
                        {
                            // zeige Beweise
                            gameObject.transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, true);
                        }
                    }
                    else
                    {
                        if (ZeigtBeweise)
                        {
                            // zeige keine Beweise
                            gameObject.transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, false);
                        }
                    }
                }
                // Angezündet is called on every call for as long as HP stays at or below 0.
                if (HP <= 0) // wenn angezündet wird
                {
                    Angezündet();
                }
                #endregion



                //Wenn der Geist direkt sieht

                #region Sieht Spieler
                if (SofortAggroBeiSicht)
                {
                    // Instant aggro on sight sets AggroLevel to 100 on every call and raises the
                    // sight boost start to 500; otherwise the start value is restored from
                    // AggroZwischenSpeicher. The start value takes effect only when the sensor
                    // sees a player.
                    AggroBoostBeiSichtStart = 500;
                    AggroLevel = 100;
                }
                else
                {
                    AggroBoostBeiSichtStart = AggroZwischenSpeicher;
                }


                #endregion



                #region Hautjagd







                // jagd Code


                if (AggroLevel >= 100)
                {
                    // Aggro is capped at 100. Outside a pentagram with no cooldown, TryHunt is
                    // tried when players are inside and no hunt is running. With a cooldown and no
                    // hunt, aggro drops by 2, which takes it below 100 until it grows back. Inside
                    // a pentagram the cooldown is cleared and TryHunt is tried right away.
                    if (AggroLevel > 100) { AggroLevel = 100; }
                    if (!ImPentaGefangen)
                    {
                        if (!JagdCoolDown)
                        {
                            if (SpielerImHaus && !JagdModus)
                            {
                                TryHunt();
                            }
                        }
                        else{if (!JagdModus){AggroLevel -= 2;}}
                    }
                    else { if (JagdCoolDown) { JagdCoolDown = false; } if (SpielerImHaus && !JagdModus) { TryHunt(); } }


                    // A hunt ends as soon as nobody is inside. JagdViaServer gets aggro lowered by
                    // 2, the local flag is cleared, and SetzeOpfer is called with 0 in place of a
                    // view ID.
                    if (JagdModus && !SpielerImHaus) // Jagd vorbei
                    {
                        JagdViaServer(AggroLevel - 2, false);
                        JagdModus = false;
                        SetzeOpfer(0);
                    }
                }
                else
                {
                    if (JagdModus) // Jagd vorbei
                    {

                        JagdViaServer(AggroLevel, false);
                        JagdModus = false;

                        // At the end of a hunt, the "Arachne" RPC goes out only if webs exist, and
                        // the "Sirene" RPC only if AlkhöreGesang is set.
                        if (Arachne_Spinnennetze.Count > 0) { gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", false, 0, (float)0, (float)0, (float)0); }
                        if (AlkhöreGesang) { gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Sirene", false, 0, (float)0, (float)0, (float)0); }

                        SetzeOpfer(0);
                    }
                }
                #endregion


                #region Kurz vor Gefangennahme

                //Sicherung hat der Penta erledigt damit der Geist nicht wegläuft
                if (ImPentaGefangen)
                {
                    // While the ghost is held in a pentagram, its agent is pointed at the
                    // pentagram and stopped, and its transform is moved there.
                    if (!PentaPosAngepasst)
                    {
                        if (PentaInDemGefangen != null)
                        {
                            // The move happens only when the position differs, so once the ghost
                            // sits exactly on the pentagram nothing is rewritten.
                            if (transform.position != PentaInDemGefangen.transform.position)
                            {
                                Agent.SetDestination(PentaInDemGefangen.transform.position);
                                Agent.isStopped = true;
                                transform.position = PentaInDemGefangen.transform.position;
                            }
                        }
                        // PentaPosAngepasst is set and then cleared in the same call, so the
                        // position check above runs again on every call while the ghost is
                        // captured.
                        PentaPosAngepasst = true;
                    }
                    if (PentaPosAngepasst)
                    {
                        PentaPosAngepasst = false;
                    }
                }

                #endregion



                //------------Extra Sicherung
                if (Agent.hasPath) 
                {
                    // The distance left before the stopping distance can be negative near the
                    // goal; without a path, only positive values are reset to 0.
                    DistanzZuZiel = Agent.remainingDistance - Agent.stoppingDistance; 
                }
                else
                {
                    if(DistanzZuZiel > 0) { DistanzZuZiel = 0; }
                }


                #region Geist Speed nach Opfer

                // While hunting a target without the light freeze, the agent matches the victim's
                // speed plus 1, 2 or 3 by difficulty: a PlayerSpeed of 4 on difficulty 2 gives 6.
                // Outside a hunt or without a victim it uses Speed, and with FreezeBeimLicht the
                // speed is left to the light logic above.
                if (Opfer != null)
                {
                    if (JagdModus)
                    {
                        if (!FreezeBeimLicht)
                        {
                            if (!AlkhöreGesang)
                            {
                                if (Schwierigkeitsgrad == 1)
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 1f;
                                }
                                if (Schwierigkeitsgrad == 2)
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 2f;
                                }
                                if (Schwierigkeitsgrad == 3)
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 3f;
                                }
                            }
                            else
                            {
                                // Under AlkhöreGesang the bonus is always 3, but a victim standing
                                // still (PlayerSpeed 0) gives the base Speed instead.
                                if (Opfer.transform.GetComponent<Spieler>().PlayerSpeed == 0)
                                {
                                    Agent.speed = Speed;
                                }
                                else
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 3f;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!FreezeBeimLicht)
                        {
                            Agent.speed = Speed;
                        }
                    }
                }
                else
                {
                    if (!FreezeBeimLicht)
                    {
                        Agent.speed = Speed;
                    }
                }
                #endregion


                #region Macht und Beweise

              
                //Verwandlung Macht zu Macht_Verwendbar
                if (Macht - Macht_Ziel >= 0)
                {
                    // Once Macht reaches Macht_Ziel, all of it moves into Macht_Verwendbar and
                    // Macht starts again from 0. With Macht 60 and a target of 55,
                    // Macht_Verwendbar gains 60, not 5.
                    Macht_Verwendbar += Macht;
                    Macht = 0;
                    StopCoroutine(Macht_Neues_Ziel());
                    Macht_NeuesZielGesetzt = false;
                }
                // Clearing the flag above leads to Macht_Neues_Ziel being started again on the
                // same call; while the flag is set, it is not started twice.
                if (!Macht_NeuesZielGesetzt)
                {
                    Macht_NeuesZielGesetzt = true;
                    StartCoroutine(Macht_Neues_Ziel());
                }
                

                if (ZeigtBeweise)
                {
                    if (ReagiertAufEMF)
                    {
                        if (EMF_Verfügbar)
                        {
                            if (!ZeigtEMF) { 
                                // An EMF roll happens only when evidence is shown, the ghost
                                // reacts to EMF, EMF is available and no EMF is showing. The roll
                                // passes when Random.value exceeds 0.25, 0.35 or 0.5 by
                                // difficulty, so roughly 75, 65 or 50 percent of the time; any
                                // other difficulty keeps the value at 0, so the roll nearly always
                                // passes.
                                float Wahrscheinlichkeit = 0;
                                if(Schwierigkeitsgrad == 1)
                                {
                                    Wahrscheinlichkeit = 0.25f;
                                }
                                if(Schwierigkeitsgrad == 2)
                                {
                                    Wahrscheinlichkeit = 0.35f;
                                }
                                if(Schwierigkeitsgrad == 3)
                                {
                                    Wahrscheinlichkeit = 0.5f;
                                }


                                // Every outcome sets EMF_Verfügbar to false, so no new roll
                                // happens until something sets it true again.
                                if (UnityEngine.Random.value > Wahrscheinlichkeit)
                                {
                                    if (Macht_Verwendbar >= Macht_Preis_EMF)
                                    {
                                        EMF_Verfügbar = false;
                                        // The integer overload of Random.Range excludes the upper
                                        // bound, so the reading passed to ZeigeEMFJetzt lies
                                        // between 5 and 99; the price is paid only when enough
                                        // usable Macht is saved.
                                        int Zufall = UnityEngine.Random.Range(5, 100);
                                        ZeigeEMFJetzt(Zufall, false, this.transform.position.x, this.transform.position.y, this.transform.position.z);
                                        Macht_Verwendbar -= Macht_Preis_EMF;
                                    }
                                    else
                                    {
                                        EMF_Verfügbar = false;
                                        // A failed roll or too little Macht starts a cooldown
                                        // argument of 5 to 19 instead.
                                        int Zufall = UnityEngine.Random.Range(5, 20);
                                        StartCoroutine(NurEMFCoolDown(Zufall));
                                    }

                                }
                                else
                                {
                                    EMF_Verfügbar = false;
                                    int Zufall = UnityEngine.Random.Range(5, 20);
                                    StartCoroutine(NurEMFCoolDown(Zufall));
                                }
                            }

                        }

                        // During a hunt ZeigtEMF is forced on. Because the force flag is set
                        // further down, this takes effect one call after the hunt begins.
                        if (ForceEMFDuringHunt)
                        {
                            if (!ZeigtEMF)
                            {
                                ZeigtEMF = true; // Macht AnzeigeBool wahr
                            }
                        }


                        // During a hunt Macht is floored at 50. After the hunt, the force flag is
                        // cleared once and a cooldown starts before the next normal roll.
                        if (JagdModus)
                        {
                            if (!ForceEMFDuringHunt)
                            {
                                ForceEMFDuringHunt = true;
                            }
                            if (Macht < 50)
                            {
                                Macht = 50;
                            }
                        }
                        else
                        {
                            if (ForceEMFDuringHunt)
                            {
                                EMF_Verfügbar = false;
                                int Zufall = UnityEngine.Random.Range(5, 20);
                                StartCoroutine(NurEMFCoolDown(Zufall));
                                ForceEMFDuringHunt = false;
                            }
                        }
                    }
                }


                //Ausnahme
                else
                {
                    // Without evidence, any showing EMF is switched off.
                    if (ReagiertAufEMF) { if (ZeigtEMF) { ZeigtEMF = false; } }
                }
                #endregion


                #region Sensoren

                // The sensor branch runs whenever anything is detected and the ghost isn't
                // destroyed; player handling depends on the nearest object found by the "Player"
                // tag.
                if (sensor.GetNearest() != null && !Zerstört)
                {
                    Gefunden = sensor.GetNearest();
                    GesehenerSpielerSensor = sensor.GetNearestByTag("Player");
                    if (GesehenerSpielerSensor != null)
                    {
                        // The seen object must carry a Spieler component, since its gestorben
                        // field is read next.
                        if (GesehenerSpielerSensor.gameObject.tag == "Player" || GesehenerSpielerSensor.gameObject.name == "LautheitOBJ")
                        {
                            if (!GesehenerSpielerSensor.gameObject.transform.GetComponent<Spieler>().gestorben)
                            {
                                if (ZuletztGesehenerSpieler != GesehenerSpielerSensor.gameObject)
                                {
                                    ZuletztGesehenerSpieler = GesehenerSpielerSensor.gameObject;
                                }

                                // MerkePosSpieler is called only when no earlier call is still
                                // marked as in progress.
                                if (!MerkePosSpielerImGange)
                                {
                                    MerkePosSpieler(GesehenerSpielerSensor.gameObject);
                                }

                                if (!GeistSiehtSpieler)
                                {
                                    GeistSiehtSpieler = true;
                                }

                                // Sieht den Spieler direkt (Blickkontakt)
                                if (GesehenerSpieler != GesehenerSpielerSensor.gameObject)
                                {
                                    GesehenerSpieler = GesehenerSpielerSensor.gameObject;//Spieler aus Sensor wird zum gesehenen Spieler
                                }

                                // Seeing a living player copies the start boost into
                                // AggroBoostBeiSicht, so the 500 or the cached value feeds the
                                // aggro formula above on the next call.
                                AggroBoostBeiSicht = AggroBoostBeiSichtStart;

                                if (JagdModus)
                                {
                                    if (!GesehenerSpielerSensor.gameObject.transform.GetComponent<Spieler>().gestorben)
                                    {
                                        if (JagdModus && !SpielerImHaus)
                                        {
                                            // The target point keeps the ghost's own height, so
                                            // LookAt turns the ghost only around the vertical
                                            // axis; this happens only during a hunt with nobody
                                            // counted inside.
                                            Vector3 newPos = new Vector3(GesehenerSpielerSensor.transform.position.x, transform.position.y, GesehenerSpielerSensor.transform.position.z);
                                            transform.LookAt(newPos);
                                        }

                                        // During a hunt, the seen player becomes the victim by
                                        // view ID, but only when they differ from the current one.
                                        if (Opfer != GesehenerSpielerSensor.gameObject)
                                        {
                                            GesehenerSpieler = GesehenerSpielerSensor.gameObject;
                                            SetzeOpfer(GesehenerSpielerSensor.transform.GetComponent<PhotonView>().ViewID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // When something is detected but it is no player, the sight flags are
                        // cleared while the last sight boost is kept, unlike the nothing-detected
                        // branch further down.
                        GeistSiehtSpieler = false;

                        GesehenerSpieler = null; // Sieht den Spieler direkt (Blickkontakt)
                    }


                    
                    // The interaction data is cleared first, then rebuilt from every detected
                    // object on each call.
                    LeereGeistInteraktionen();


                    // Objects without the "Player" tag are added under their own name; each
                    // detected player instead adds a newly created GameObject named "Schrei", and
                    // a log line is written for every non-player object on every call.
                    foreach (GameObject save in sensor.DetectedObjects)
                    {
                        if (save.tag != "Player")
                        {
                            Debug.Log("GeistInteraktionHinzufügen: Gesehenes Objekt: " + save.name);
                            GeistInteraktionHinzufügen(save, save.name);
                        }
                        else //Schreien als Pobjekt ueberspringen
                        {
                            GameObject obj = new GameObject("Schrei");
                            GeistInteraktionHinzufügen(obj, obj.name);
                        }
                       
                    }
                    GameObject detectedGOs;
                    // One detected "Penta" object is picked at random; the integer Random.Range
                    // excludes its upper bound, so the index is always valid.
                    if(sensor.GetDetectedByName("Penta").Count > 0)
                    {
                        detectedGOs = sensor.GetDetectedByName("Penta")[UnityEngine.Random.Range(0, sensor.GetDetectedByName("Penta").Count)];
                        // The picked object's parent pentagram is activated only when it is
                        // neither used up nor already active, and only if SiehtKreide is set.
                        if (!detectedGOs.transform.parent.transform.GetComponent<Pentagram>().verbraucht && !detectedGOs.transform.parent.transform.GetComponent<Pentagram>().PentaAktiv)
                        {
                            if (SiehtKreide)
                            {
                                detectedGOs.transform.parent.transform.GetComponent<Pentagram>().AktivierePenta();
                            }
                        }
                    }
                }
                else
                {
                    // With nothing detected, the sight boost falls back to 1 and the sight flags
                    // are cleared.
                    AggroBoostBeiSicht = 1;

                    GeistSiehtSpieler = false;

                    GesehenerSpieler = null; // Sieht den Spieler direkt (Blickkontakt)
                }
                #endregion

            }

            // ----- gestorbener Geist -----
            else
            {
                // A destroyed ghost has its evidence switched off and any hunt ended, with the
                // same RPCs and SetzeOpfer(0) as the normal hunt end.
                if (BeweiseLevel != 0) { BeweiseLevel = 0; } // schuetzt
                if (ZeigtBeweise) { gameObject.transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, false); }

                // jagd Code
                if (JagdModus) // Jagd vorbei
                {
                    JagdViaServer(AggroLevel, false);
                    JagdModus = false;

                    if (Arachne_Spinnennetze.Count > 0) { gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", false, 0, (float)0, (float)0, (float)0); }
                    if (AlkhöreGesang) { gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Sirene", false, 0, (float)0, (float)0, (float)0); }

                    SetzeOpfer(0);
                }


                #region Alle ausschalten


                #region ReagiertAufEMF

                if (ReagiertAufEMF)
                {
                    if (ZeigtEMF) { ZeigtEMF = false; ; }
                }
                #endregion


                #region Animation und Sounds

                // Sichtbar is set before the RPC is sent, so the following calls don't send it
                // again; a destroyed ghost is always made visible.
                if (Sichtbar == false) { Sichtbar = true; gameObject.transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, Sichtbar); }

                if (GetComponent<AudioSource>().isPlaying && GetComponent<AudioSource>().clip == SchritteGeist)
                {
                    gameObject.transform.GetComponent<PhotonView>().RPC("RPC_SchritteSound", RpcTarget.AllViaServer, false);
                }
                #endregion
                #endregion
            }
        }

        // This runs on every client and follows Sichtbar: SichtbarMachen or Unsichtbarmachen is
        // called on each pass until Außen's layer equals 14 or 15 respectively.
        if (Sichtbar)
        {
            //wenn geist sichtbar sein soll

            if (Außen.gameObject.layer != 14)
            {
                SichtbarMachen();
            }
        }
        else
        {
            // geist soll unsichtbar sein
            if (Außen.gameObject.layer != 15)
            {
                Unsichtbarmachen();
            }
        }


        //------------------Bewegungarten

        if (BewegungsArten.Count != 0)
        {
            // ZufallBewegung must be a valid index into BewegungsArten whenever that list is not
            // empty; the chosen value is copied only when it changes.
            if (BewegungsArt != BewegungsArten[ZufallBewegung])
            {
                BewegungsArt = BewegungsArten[ZufallBewegung];
            }
        }


        // Controller swaps are skipped for an animator on an object named "FormTeleport" and when
        // alternative movement is ignored.
        if (Anim != null)
        {
            if (Anim.gameObject.name != "FormTeleport")
            {
                if (!AlternativeBewegungsArtenIgnorieren)
                {
                    // BewegungsArt 0, 1 and 2 select AnimStandard, AnimOverride_1 and
                    // AnimOverride_2; any other value leaves the current controller in place, and
                    // each swap happens only when the controller differs.
                    if (BewegungsArt == 0)
                    {
                        if (Anim.runtimeAnimatorController != AnimStandard)
                        {
                            Anim.runtimeAnimatorController = AnimStandard;
                        }
                    }
                    if (BewegungsArt == 1)
                    {
                        if (Anim.runtimeAnimatorController != AnimOverride_1)
                        {
                            Anim.runtimeAnimatorController = AnimOverride_1;
                        }
                    }
                    if (BewegungsArt == 2)
                    {
                        if (Anim.runtimeAnimatorController != AnimOverride_2)
                        {
                            Anim.runtimeAnimatorController = AnimOverride_2;
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Empties the ghost's interaction data kept on GeistInteraktionenObj; the sensor section calls
    /// it before adding the objects detected on that call.
    /// </summary>
    public void LeereGeistInteraktionen()
    {
        // The name list is cleared first; it is independent of the object list handled below.
        GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Clear();
        foreach(GameObject obj in GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().AktionenGOs)
        {
            // Each object listed in AktionenGOs is destroyed before that list is cleared, so no
            // listed object is left in the scene once the reference to it is gone.
            Destroy(obj);
        }
        GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().AktionenGOs.Clear();
    }
}
