/*
 * Handles the ghost's attacks, teleports, screams, visibility and defeat, and keeps them in step
 * across clients through Photon RPCs sent with RpcTarget.AllViaServer. SpielerErwischtFkt reads
 * SpielerInReichweite and does one of three things: it abducts the victim, it teleports ghost and
 * victim once, or it starts an "Attack" animation together with a three-second cooldown. The
 * SpielerDamage coroutines deal the actual hit. They scale it by Geist_Typ and Schwierigkeitsgrad,
 * and they end the hunt instead when a repeat hit would take the victim to zero HP. Jobs,
 * AggroLevel, HatSchonGeschlagen, AngriffMöglich and DamageCoolDaunLäuft are shared between these
 * methods.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Photon.Pun;
using UnityEngine;
using UnityEngine.AI;
using Random = UnityEngine.Random;

public partial class Geist : MonoBehaviour
{
    /// <summary>
    /// Coroutine that settles one AI hit on Opfer. It first recomputes SpielerInReichweite, which
    /// SpielerErwischtFkt reads later. The flag is true only while the first job is
    /// "VerfolgeSpieler" and the current target is tagged "Player" and stands within 3 units.
    /// </summary>
    public IEnumerator SpielerDamage()
    {
        Debug.Log("Geist NeueAttacke Neue Attacke: SpielerDamage in Funktion");
        // WaitForEndOfFrame resumes after the current frame has rendered, so the range check sees
        // positions from the end of that frame.
        yield return new WaitForEndOfFrame();
        // The Count check comes first so that Jobs[0] is never read on an empty list.
        if (Jobs.Count > 0 && Jobs[0] == "VerfolgeSpieler")
        {
            if (AktuellesZiel.gameObject.tag == "Player")
            {
                // Distance minus 3 at or below zero means within 3 units. For example, 2.5 - 3 =
                // -0.5 is in range, while 3.2 - 3 = 0.2 is not.
                if (Vector3.Distance(transform.position, AktuellesZiel.transform.position) - 3 <= 0)
                {
                    SpielerInReichweite = true;
                }
                else
                {
                    SpielerInReichweite = false;
                }
            }
            else
            {
                SpielerInReichweite = false;
            }
        }
        else
        {
            SpielerInReichweite = false;
        }

        if (SpielerInReichweite)
        {
            // A Ghul always deals 100 damage, whatever the difficulty.
            if (Geist_Typ == "Ghul")
            {
                // The first hit always lands, even a lethal one, because HatSchonGeschlagen is
                // still false. After that, a hit that would bring HP to 0 or below ends the hunt
                // instead. For example, with HP 100 and the flag set, 100 - 100 = 0, so the ghost
                // drops the chase.
                if (Opfer.transform.GetComponent<Spieler>().HP - 100 <= 0 && HatSchonGeschlagen)
                {
                    AggroLevel = AggroLevel - 20;
                    
                    JagdImGange = false;
                    if (BereitsTeleportiert)
                    {
                        // The teleported state is undone before the job list is rebuilt.
                        TeleportBackTot();
                    }

                    // The job list is cleared, the target dropped and the NavMesh path reset. Only
                    // "NeuesZiel" is then left, so the AI's next job is to pick a new target.
                    Jobs.Clear();
                    AktuellesZiel = null;
                    Agent.ResetPath();
                    Jobs.Add("NeuesZiel");
                }
                else
                {
                    // Setting the flag means any later hit in the lethal range ends the hunt.
                    HatSchonGeschlagen = true;
                    Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(100, Geist_Typ_Int);
                    Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                }
            }
            else
            {
                // The difficulty table for other ghosts: 1 deals 25 damage and costs 30 aggro on
                // ending, 2 deals 50 and costs 25, 3 deals 100 and costs 20. For any other value
                // no damage is dealt, yet SpielerImHausNachgucken is still set.
                if (Schwierigkeitsgrad == 1)
                {
                    if (Opfer.transform.GetComponent<Spieler>().HP - 25 <= 0 && HatSchonGeschlagen)
                    {
                        AggroLevel = AggroLevel - 30;
                        JagdImGange = false;
                        if (BereitsTeleportiert)
                        {
                            TeleportBackTot();
                        }

                        Jobs.Clear();
                        AktuellesZiel = null;
                        Agent.ResetPath();
                        Jobs.Add("NeuesZiel");
                        
                    }
                    else
                    {
                        HatSchonGeschlagen = true;
                        Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(25, Geist_Typ_Int);
                        Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                    }
                }

                if (Schwierigkeitsgrad == 2)
                {
                    if (Opfer.transform.GetComponent<Spieler>().HP - 50 <= 0 && HatSchonGeschlagen)
                    {
                        AggroLevel = AggroLevel - 25;
                        JagdImGange = false;
                        if (BereitsTeleportiert)
                        {
                            TeleportBackTot();
                        }

                        Jobs.Clear();
                        AktuellesZiel = null;
                        Agent.ResetPath();
                        Jobs.Add("NeuesZiel");
                    }
                    else
                    {
                        HatSchonGeschlagen = true;
                        Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(50, Geist_Typ_Int);
                        Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                    }
                }

                if (Schwierigkeitsgrad == 3)
                {
                    if (Opfer.transform.GetComponent<Spieler>().HP - 100 <= 0 && HatSchonGeschlagen)
                    {
                        AggroLevel = AggroLevel - 20;
                        JagdImGange = false;
                        if (BereitsTeleportiert)
                        {
                            TeleportBackTot();
                        }

                        Jobs.Clear();
                        AktuellesZiel = null;
                        Agent.ResetPath();
                        Jobs.Add("NeuesZiel");
                    }
                    else
                    {
                        HatSchonGeschlagen = true;
                        Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(100, Geist_Typ_Int);
                        Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                    }
                }
            }

            // This is set on every in-range pass, whether the victim was hit or the hunt ended.
            SpielerImHausNachgucken = true;
        }

        // Cleared on every path, including when the victim was out of range.
        GeiftGeradeAn = false;
    }


    /// <summary>
    /// Hit applied while a player steers the ghost. It uses the same damage table as SpielerDamage
    /// but skips the range and job checks. It also spawns a networked "Blood5" effect from the
    /// "Schuss" folder at the victim, facing the victim's forward direction. When the hunt ends it
    /// only drops the target and leaves Jobs and the NavMesh path untouched.
    /// </summary>
    public IEnumerator SpielerDamageGesteuertVomSpieler()
    {
        Debug.Log("Geist NeueAttacke Neue Attacke: SpielerDamage in Funktion");
        yield return new WaitForEndOfFrame();
        
                if (Geist_Typ == "Ghul")
                {
                    if (Opfer.transform.GetComponent<Spieler>().HP - 100 <= 0 && HatSchonGeschlagen)
                    {
                        AggroLevel = AggroLevel - 20;
                    
                        JagdImGange = false;
                        if (BereitsTeleportiert)
                        {
                            TeleportBackTot();
                        }

                        AktuellesZiel = null;
                    }
                    else
                    {
                        HatSchonGeschlagen = true;
                        // PhotonNetwork.Instantiate creates the effect for every client in the
                        // room, so it is sent only on a landed hit.
                        PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), Opfer.transform.position, Quaternion.LookRotation(Opfer.transform.forward));
                        Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(100, Geist_Typ_Int);
                        Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                    }
                }
                else
                {
                    if (Schwierigkeitsgrad == 1)
                    {
                        if (Opfer.transform.GetComponent<Spieler>().HP - 25 <= 0 && HatSchonGeschlagen)
                        {
                            AggroLevel = AggroLevel - 30;
                            JagdImGange = false;
                            if (BereitsTeleportiert)
                            {
                                TeleportBackTot();
                            }

                            AktuellesZiel = null;
                        
                        }
                        else
                        {
                            HatSchonGeschlagen = true;
                            PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), Opfer.transform.position, Quaternion.LookRotation(Opfer.transform.forward));
                            Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(25, Geist_Typ_Int);
                            Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                        }
                    }

                    if (Schwierigkeitsgrad == 2)
                    {
                        if (Opfer.transform.GetComponent<Spieler>().HP - 50 <= 0 && HatSchonGeschlagen)
                        {
                            AggroLevel = AggroLevel - 25;
                            JagdImGange = false;
                            if (BereitsTeleportiert)
                            {
                                TeleportBackTot();
                            }

                            AktuellesZiel = null;
                        }
                        else
                        {
                            HatSchonGeschlagen = true;
                            PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), Opfer.transform.position, Quaternion.LookRotation(Opfer.transform.forward));
                            Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(50, Geist_Typ_Int);
                            Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                        }
                    }

                    if (Schwierigkeitsgrad == 3)
                    {
                        if (Opfer.transform.GetComponent<Spieler>().HP - 100 <= 0 && HatSchonGeschlagen)
                        {
                            AggroLevel = AggroLevel - 20;
                            JagdImGange = false;
                            if (BereitsTeleportiert)
                            {
                                TeleportBackTot();
                            }

                            AktuellesZiel = null;
                        }
                        else
                        {
                            HatSchonGeschlagen = true;
                            PhotonNetwork.Instantiate(Path.Combine("Schuss", "Blood5"), Opfer.transform.position, Quaternion.LookRotation(Opfer.transform.forward));
                            Opfer.transform.GetComponent<Spieler>().startwartedannTakeDamage(100, Geist_Typ_Int);
                            Opfer.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
                        }
                    }
                }

                SpielerImHausNachgucken = true;
        

        GeiftGeradeAn = false;
    }


    /// <summary>
    /// Runs on every client, so the Animator trigger fires in each copy of the ghost.
    /// </summary>
    [PunRPC]
    public void RPC_Trigger_Animation(string TriggerName)
    {
        Anim.SetTrigger(TriggerName);
    }

    /// <summary>
    /// Blocks attacks for three seconds. For a player-steered ghost, the attack gauge refills in
    /// steps: 0, then 0.3, 0.6 and 1 after each second. DamageCoolDaunLäuft lets SpielerErwischtFkt
    /// tell a running cooldown apart from AngriffMöglich being false with no cooldown active.
    /// </summary>
    public IEnumerator SpielerDamageCoolDown()
    {
        DamageCoolDaunLäuft = true;
        AngriffMöglich = false;
        if (GesteuertVonSpieler)
        {
            GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().Angriff_fill.fillAmount = 0;
        }
        yield return new WaitForSeconds(1);
        if (GesteuertVonSpieler)
        {
            GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().Angriff_fill.fillAmount = 0.3f;
        }
        yield return new WaitForSeconds(1);
        if (GesteuertVonSpieler)
        {
            GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().Angriff_fill.fillAmount = 0.6f;
        }
        yield return new WaitForSeconds(1);
        if (GesteuertVonSpieler)
        {
            GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().Angriff_fill.fillAmount = 1f;
        }
        AngriffMöglich = true;
        DamageCoolDaunLäuft = false;
    }

    public void SpawnToTP()
    {
        // Broadcasts the warp so that every client moves its copy of the ghost.
        transform.GetComponent<PhotonView>().RPC("RPC_SpawnToTP", RpcTarget.AllViaServer);
    }
    
    [PunRPC]
    public void RPC_SpawnToTP()
    {
        // Warp moves the NavMeshAgent straight to the object named "GeistSpawnTP" without
        // pathfinding. Only the master client or the view's owner then calls SyncForce.
        Agent.Warp(GameObject.Find("GeistSpawnTP").transform.position);
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            SyncForce();
        }
    }

    /// <summary>
    /// Coroutine that holds the AI on "WarteBisAnimationVorbei" while the Ghul's finishing stab
    /// plays. Each pass waits one frame and, if the stab clip is still current on layer 0, starts a
    /// fresh copy of itself. Once another clip plays, the hunt ends, the agent moves again and
    /// "NeuesZiel" is queued.
    /// </summary>
    public IEnumerator GhulAngriff()
    {
        Jobs = new List<string>();
        Jobs.Add("WarteBisAnimationVorbei");
        yield return new WaitForEndOfFrame();
        Jobs = new List<string>();
        Jobs.Add("WarteBisAnimationVorbei");
        // This reads the first clip of base layer 0, so that layer must have a clip playing at
        // this point.
        if (Anim.GetCurrentAnimatorClipInfo(0)[0].clip.name != "Front_Attack_Side_neck_stab_Finish_01")
        {
            AggroLevel = AggroLevel - 20;
            JagdImGange = false;
            Jobs.Clear();
            AktuellesZiel = null;
            // The agent may have been stopped for the attack animation, so it is released before
            // the new path is planned.
            Agent.isStopped = false;
            Agent.ResetPath();
            Jobs.Add("NeuesZiel");
            AnimiertAngriff = false;
        }
        else
        {
            Jobs = new List<string>();
            Jobs.Add("WarteBisAnimationVorbei");
            StartCoroutine(GhulAngriff());
        }
        
    }

    
    [PunRPC]
    public void RPC_BereitsTeleportiert_Bool_Sync(bool BOOL)
    {
        // Every client records the flag, which SpielerErwischtFkt checks so that a victim is
        // teleported at most once while the flag is true.
        BereitsTeleportiert = BOOL;
        // The skin is switched only when a SkinChangeObj is assigned. Skin 2 is used after a
        // teleport and skin 1 otherwise.
        if (SkinChangeObj)
        {
            if (BOOL)
            {
                SkinChangeObj.transform.GetComponent<SkinChangeJagd>().SkinChange(2);
            }

            if (!BOOL)
            {
                SkinChangeObj.transform.GetComponent<SkinChangeJagd>().SkinChange(1);
            }
        }
        
    }
    
    
    public void ÄndereFormNachTeleportFunktion(bool BOOL)
    {
        // The model swap is broadcast so every client shows the same form.
        transform.GetComponent<PhotonView>().RPC("RPC_ÄndereFormNachTeleportFunktion", RpcTarget.AllViaServer, BOOL);
    }

    
    [PunRPC]
    public void RPC_ÄndereFormNachTeleportFunktion(bool BOOL)
    {
        // A disguised (getarnt) ghost keeps its current model whatever the argument.
        if (!getarnt)
        {
            if (BOOL)
            {
                FormNachTeleport.gameObject.SetActive(true);
                Chosen_Aussehen.gameObject.SetActive(false);
                // Anim is repointed to the visible model's Animator, so later SetTrigger calls
                // animate what the players actually see.
                Anim = FormNachTeleport.transform.GetComponent<Animator>();
            }

            else if (!BOOL)
            {
                FormNachTeleport.gameObject.SetActive(false);
                Chosen_Aussehen.gameObject.SetActive(true);
                // Switching back restores the chosen appearance together with its own Animator.
                Anim = Chosen_Aussehen.transform.GetComponent<Animator>();
            }
        }
    }






    //SpielerDamageFkt////////////////////////////////////
    public void SpielerErwischtFkt()
    {
        // Reacts when the ghost reaches a player. This only decides what happens; the damage
        // itself is dealt by the SpielerDamage coroutines. The branches are checked in order:
        // abduction first, then a one-time teleport, then a normal attack.
        Debug.Log("NeueAttacke: SpielerErwischtFkt");

        if (SpielerInReichweite)
        {
            Debug.Log("NeueAttacke: SpielerErwischtFkt Spieler in Reichweite");
            
            // Abduction moves only the player: the ghost stays, aggro is set to 80, and the victim
            // is added to DurchWendigoEntführteSpieler. RPC_SynchDestroy later sends every player
            // on that list back to PlayerSpawner.
            if (TeleportEntführung)
            {
                // If the ghost is trapped in a pentagram, the pentagram is used up. If its
                // reference is gone, the trapped state and the job list are reset instead.
                if (ImPentaGefangen)
                {
                    if (PentaInDemGefangen != null)
                    {
                        PentaInDemGefangen.transform.GetComponent<Pentagram>().VerbrauchePenta();
                    }
                    else
                    {
                        ImPentaGefangen = false;
                        WarteAufAufgabe = false;
                        Jobs.Clear();
                        Debug.Log("Jobs wurden gelöscht");
                    }
                }

                // Both positions are stored before the teleport, so that where ghost and victim
                // stood remains known afterwards.
                PreTeleportPos_Geist = gameObject.transform.position;
                PreTeleportPos_Spieler = Opfer.transform.position;
                TeleportierterSpieler = Opfer.gameObject;
                Opfer.transform.GetComponent<Spieler>().TeleportSoundFX();
                AggroLevel = 80;

                Opfer.transform.GetComponent<Spieler>().BereitsTeleportiertTraumland = true;
                DurchWendigoEntführteSpieler.Add(Opfer.gameObject);
                
                
                Opfer.transform.GetComponent<Teleport>().TeleportZumSpawnTP();
            }
            else
            {

                // The one-time teleport moves both the ghost (SpawnToTP) and the victim. It sets
                // aggro to 100 and ForceAggroLevel to 1, and broadcasts BereitsTeleportiert =
                // true, so this branch runs only once until that flag is cleared.
                if (Teleport && !BereitsTeleportiert)
                {
                    if (ImPentaGefangen)
                    {
                        if (PentaInDemGefangen != null)
                        {
                            PentaInDemGefangen.transform.GetComponent<Pentagram>().VerbrauchePenta();
                        }
                        else
                        {
                            ImPentaGefangen = false;
                            WarteAufAufgabe = false;
                            Jobs.Clear();
                            Debug.Log("Jobs wurden gelöscht");
                        }
                    }

                    PreTeleportPos_Geist = gameObject.transform.position;
                    PreTeleportPos_Spieler = Opfer.transform.position;
                    TeleportierterSpieler = Opfer.gameObject;
                    Opfer.transform.GetComponent<Spieler>().TeleportSoundFX();
                    SpawnToTP();
                    AggroLevel = 100;

                    Opfer.transform.GetComponent<Spieler>().BereitsTeleportiertTraumland = true;
                    
                    
                    
                    Opfer.transform.GetComponent<Teleport>().TeleportZumSpawnTP();
                    ForceAggroLevel = 1;
                    transform.GetComponent<PhotonView>().RPC("RPC_BereitsTeleportiert_Bool_Sync", RpcTarget.AllViaServer, true);


                    if (ÄndertFormNachTeleport)
                    {
                        ÄndereFormNachTeleportFunktion(true);
                    }

                    // The follow-up attack is left to a coroutine that starts after the teleport
                    // calls.
                    StartCoroutine(NachTeleportWarteDannAngriff());
                }
                else
                {
                    // A normal attack claims the slot at once, starts the cooldown and plays
                    // "Attack" on every client.
                    if (AngriffMöglich)
                    {
                        Debug.Log("NeueAttacke: Spieler wird angegriffen, da Angriff möglich");
                        AngriffMöglich = false;
                        StartCoroutine(SpielerDamageCoolDown());
                        transform.GetComponent<PhotonView>().RPC("RPC_Trigger_Animation", RpcTarget.AllViaServer, "Attack");
                    }
                    else
                    {
                        Debug.Log("NeueAttacke: Spieler wird NICHT angegriffen, da Angriff nicht möglich");
                        
                        // If attacks are blocked but no cooldown is running, the block is lifted.
                        // This call still does not attack; the next one can.
                        if(!DamageCoolDaunLäuft)
                        {
                            AngriffMöglich = true;
                        }
                    }
                }
            }
        }
        else
        {
            Debug.Log("NeueAttacke: SpielerErwischtFkt Spieler NICHT in Reichweite");
        }
    }

    public void FindeOpfer()
    {
        // Random.Range with ints excludes the maximum, so with 4 players the index is 0 to 3.
        AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        Opfer = AlleSpieler[Random.Range(0, AlleSpieler.Length)];
        HatOpfer = true;
    }

    public void Angezündet()
    {
        Zerstört = true;
        // The destroyed state is broadcast so every client runs the defeat handling in
        // RPC_SynchDestroy.
        transform.GetComponent<PhotonView>().RPC("RPC_SynchDestroy", RpcTarget.AllViaServer, Zerstört);
    }

    //SchreiFunktionen/////////////////////////////////////
    public IEnumerator Schrei_Cooldown()
    {
        // A ghost can scream at most once per 60 seconds.
        yield return new WaitForSeconds(60);
        BereitZumSchreien = true;
    }

    public void Schrei_Funktion()
    {
        // Screams happen only outside JagdModus, when the cooldown has ended and the ghost's own
        // AudioSource is silent.
        if (!JagdModus && BereitZumSchreien && !GetComponent<AudioSource>().isPlaying)
        {
            
                // Random.value lies between 0 and 1, so about 30% of checks pass. A scream also
                // needs enough Macht, and its price is deducted only when the scream is sent.
                if (Random.value > 0.7 && Macht_Verwendbar >= Macht_Preis_Schrei)
                {
                    int RandomSchrei = Random.Range(0, Schreie.Length);
                    transform.GetComponent<PhotonView>().RPC("RPC_Schrei", RpcTarget.AllViaServer, RandomSchrei);
                    Macht_Verwendbar = Macht_Verwendbar - Macht_Preis_Schrei;
                }

                // The cooldown restarts even when the roll or the Macht check failed.
                BereitZumSchreien = false;
                StartCoroutine(Schrei_Cooldown());
            
        }
    }


    public void Force_Schrei_Funktion() //kein cooldown , kein check ob es spielt , kein check ob der Geist benötigte macht hat
    {
            int RandomSchrei = Random.Range(0, Schreie.Length);
            // Unlike Schrei_Funktion, this also plays the "Scream" animation and spends no Macht.
            transform.GetComponent<PhotonView>().RPC("RPC_Trigger_Animation", RpcTarget.AllViaServer, "Scream");
            transform.GetComponent<PhotonView>().RPC("RPC_Schrei", RpcTarget.AllViaServer, RandomSchrei);
    }

    [PunRPC]
    public void RPC_Schrei(int RPC_RandomSchrei)
    {
        // The clip index is picked by the sender, so every client plays the same scream on
        // SchreiObj.
        if (!SchreiObj.transform.GetComponent<AudioSource>().isPlaying)
        {
            SchreiObj.transform.GetComponent<AudioSource>().PlayOneShot(Schreie[RPC_RandomSchrei]);
        }
        else
        {
            SchreiObj.transform.GetComponent<AudioSource>().PlayOneShot(Schreie[RPC_RandomSchrei]);
        }
    }


    /////////////////////////////////////////

    public void SyncWeitereVariablen(string VarName, int Wert)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_SyncWeitereVariablen", RpcTarget.AllViaServer, VarName, Wert);
    }

    [PunRPC]
    public void RPC_SyncWeitereVariablen(string VarName, int Wert)
    {
        // Only the name "GrabAngezündet" with value 1 has an effect. It sets the flag to true, and
        // no value here sets it back.
        if (VarName == "GrabAngezündet")
        {
            if (Wert == 1)
            {
                GrabAngezündet = true;
            }
        }
    }

    public void RPC_Geistunsichtbar()
    {
        // Layer 15 is applied to Außen and every descendant. The true argument includes inactive
        // children, so objects activated later already carry the layer.
        Außen.gameObject.layer = 15;
        foreach (Transform trans in Außen.transform.GetComponentsInChildren<Transform>(true))
        {
            trans.gameObject.layer = 15;
        }
    }

    public void RPC_Geistsichtbar()
    {
        // Layer 14 is applied to the same hierarchy, also including inactive children.
        Außen.gameObject.layer = 14;
        foreach (Transform trans in Außen.transform.GetComponentsInChildren<Transform>(true))
        {
            trans.gameObject.layer = 14;
        }
    }


    [PunRPC]
    public void RPC_SynchDestroy(bool RPCbool)
    {
        // The teleport form is reverted first, so the defeated ghost shows its chosen appearance.
        if (ÄndertFormNachTeleport)
        {
            ÄndereFormNachTeleportFunktion(false);
        }
        
        Zerstört = RPCbool;
        // These values put the ghost in its defeated state: HP 0, GeistBesiegt reported to
        // "Fortschritt", agent stopped, evidence off and aggro at -100.
        HP = 0;
        GameObject.Find("Fortschritt").transform.GetComponent<fortschritt>().GeistBesiegt = true;
        Agent.isStopped = true;
        BeweiseTrigger = 200;
        ZeigtBeweise = false;
        AggroLevel = -100;

        if (DurchWendigoEntführteSpieler.Count > 0)
        {
            // Each abducted player has their dreamland flag cleared and is teleported to the
            // "PlayerSpawner" position.
            foreach (GameObject USpieler in DurchWendigoEntführteSpieler)
            {
                USpieler.transform.GetComponent<Spieler>().BereitsTeleportiertTraumland = false;
                USpieler.transform.GetComponent<Teleport>().TeleportAusTraumland(GameObject.Find("PlayerSpawner").transform.position);
            }
        }

        GameObject.Find("Artefakte").transform.GetComponent<Artefakte>().DestroyAlleArtefakte();
    }
    
    [PunRPC]
    public void RPC_SynchVornameGeist(string RPCstring)
    {
        // The Erhalten flag marks that the name has arrived over the network.
        Vorname = RPCstring;
        VornameErhalten = true;
    }
    
    [PunRPC]
    public void RPC_SynchNachnameGeist(string RPCstring)
    {
        Nachname = RPCstring;
        NachnameErhalten = true;
    }

    void OnTriggerEnter(Collider other)
    {
        // Only the master client or the view's owner reacts, so the breath effect is started once
        // rather than on every client.
        if (PhotonNetwork.IsMasterClient || GetComponent<PhotonView>().IsMine)
        {
            if (HautSpielerAn && !JagdModus)
            {
                if (other.gameObject.tag == "Player")
                {
                    // The breath effect runs only when HautSpielerAn is set, no hunt mode is
                    // active, and enough Macht remains. Its price is then deducted and a spooky
                    // event with argument 15 is started.
                    if (Macht_Verwendbar >= Macht_Preis_Hauch)
                    {
                        StarteHauch();
                        Macht_Verwendbar = Macht_Verwendbar - Macht_Preis_Hauch;
                        Start_SpookyEvent(15);
                    }
                }
            }
        }
    }
}
