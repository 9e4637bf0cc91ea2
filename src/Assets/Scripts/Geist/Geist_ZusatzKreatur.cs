/*
 * A networked helper creature that screams on spawn, then stays hidden and follows the object
 * tagged "Geist". While the ghost is in hunt mode it becomes visible and chases the ghost's
 * current player target. Ownership is handed to the master client, and only the master client
 * steers the NavMeshAgent, picks targets and decides attacks; visibility changes run on every
 * client from the ghost's hunt flag. An attack goes from a range check through a 3-second cooldown
 * to an attack animation RPC, whose animation event calls Attacke to deal damage. A
 * silver-ammunition hit triggers a death RPC on all clients, and the master destroys the object
 * after the death scream.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Photon.Pun;

public class Geist_ZusatzKreatur : MonoBehaviour
{

    public GameObject Ziel;
    public NavMeshAgent Agent;

    public Animator Anim;
    public bool Bewegung;

    /// <summary>
    /// Set while SpielerDamageZusatz runs, so overlapping attack events deal damage only once.
    /// </summary>
    public bool GeiftGeradeAn;
    public bool SpielerInReichweite;
    /// <summary>
    /// AngriffMöglich gates a new attack; DamageCoolDaunLäuft is true only while the cooldown
    /// coroutine is running.
    /// </summary>
    public bool AngriffMöglich;
    public bool DamageCoolDaunLäuft;

    public int HP;

    public GameObject Geist;

    /// <summary>
    /// Set five seconds after spawn; Update does nothing before it.
    /// </summary>
    public bool Geburtsschrei;
    /// <summary>
    /// Remembers the last seen hunt state, so visibility is switched only when that state changes,
    /// not every frame.
    /// </summary>
    public bool JagdGeradeMitGeist;

    public AudioSource audioS;
    public AudioClip Gebrutsschrei_Clip;

    // Start is called before the first frame update
    void Start()
    {
        HP = 50;
        AngriffMöglich = true;
        StartCoroutine(SchreiDannVerschwinden());

        // Every client runs this and hands the PhotonView to the master client, whose instance
        // then drives movement and attacks.
        transform.GetComponent<PhotonView>().TransferOwnership(PhotonNetwork.MasterClient);
        // Subscribed here and removed in OnDestroy, so a destroyed creature is no longer called by
        // the animation listener.
        KreaturAnimListener.OnAttackAnimation += Attacke;
    }

    private void OnDestroy()
    {
        KreaturAnimListener.OnAttackAnimation -= Attacke;
    }

    public IEnumerator SchreiDannVerschwinden()
    {
        Anim.SetTrigger("Scream");
        audioS.PlayOneShot(Gebrutsschrei_Clip);
        yield return new WaitForSeconds(5.0f);
        Geburtsschrei = true;
        // The creature is hidden after the scream and shown again only when the ghost starts
        // hunting.
        Sichtbarmachen(false);
    }


    public void Attacke()
    {
        Debug.Log("Neue Attacke! Zusatz in Attacke!");
        // Damage is dealt only on the master client; other clients also receive the animation
        // event but ignore it.
        if (PhotonNetwork.IsMasterClient == true)
        {
            if (GeiftGeradeAn == false)
            {
                GeiftGeradeAn = true;
                StartCoroutine(SpielerDamageZusatz());
            }
        }
    }

    public IEnumerator SpielerDamageZusatz()
    {
        Debug.Log("Neue Attacke! Zusatz: SpielerDamageZusatz in Funktion");
        // Ziel is set by Update on the master client and is null outside hunts, so an attack event
        // then deals no damage.
        if (Ziel != null)
        {
            Debug.Log("Neue Attacke! Zusatz: Ziel der Attacke ist: " + Ziel.gameObject.name);
            if(Ziel.transform.GetComponent<Spieler>())
            {
                Debug.Log("Neue Attacke! Zusatz: Ziel hat ein Spieler Script!. Ziel Spielername lautet: " + Ziel.transform.GetComponent<Spieler>().Spielername);
            }
            else
            {
                Debug.Log("Neue Attacke! Zusatz: Ziel hat kein Spieler Script!. Ziel Name lautet: " + Ziel.gameObject.name);
            }

            


            // Damage is passed as 25 with 42 as the second argument; what the two values mean is
            // defined by Spieler.
            Ziel.transform.GetComponent<Spieler>().startwartedannTakeDamage(25, 42);
            Debug.Log("Neue Attacke! Zusatz: SpielerDamageZusatz in Funktion startwartedannTakeDamage vollzogen");
            Ziel.transform.GetComponent<Spieler>().startwarteAktiviereDamageObj();
            Debug.Log("Neue Attacke! Zusatz: SpielerDamageZusatz in Funktion startwarteAktiviereDamageObj vollzogen");


        }
        else
        {
            Debug.Log("Neue Attacke! Zusatz: Zusatz hat kein Ziel!");
        }
        // The only yield comes after this line, so the whole coroutine runs at once and the guard
        // is released in the same frame.
        GeiftGeradeAn = false;
        Debug.Log("Neue Attacke! Zusatz: SpielerDamageZusatz in Funktion GeiftGeradeAn wurde auf false gesetzt!");
        yield return null;
    }

    public void Sichtbarmachen(bool BOOL)
    {
        // true selects layer 14 and false selects layer 15. The layer is applied to every active
        // object in the hierarchy that holds a SkinnedMeshRenderer, including this object itself
        // if it has one.
        int Layer = 0;

        if(BOOL == true)
        {
            Layer = 14;
        }
        else
        {
            Layer = 15;
        }

        SkinnedMeshRenderer[] MeshListe_WeitereKinder = transform.GetComponentsInChildren<SkinnedMeshRenderer>();

        foreach (SkinnedMeshRenderer Kind_1 in MeshListe_WeitereKinder)
        {
            Kind_1.transform.gameObject.layer = Layer;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Geburtsschrei == true)
        {
            if (Geist == null)
            {
                // The ghost is searched for by tag each frame until it is found.
                Geist = GameObject.FindGameObjectWithTag("Geist");
            }
            else
            {
                if (Geist.transform.GetComponent<Geist>().JagdModus == true)
                {
                    // Only the transition into a hunt shows the creature, so the layer loop does
                    // not run on every frame of the hunt.
                    if (JagdGeradeMitGeist == false)
                    {
                        JagdGeradeMitGeist = true;
                        Sichtbarmachen(true);
                    }
                    if (PhotonNetwork.IsMasterClient == true)
                    {
                        if (Geist.transform.GetComponent<Geist>().AktuellesZiel != null)
                        {
                            // Only player-tagged targets are chased; any other target of the ghost
                            // clears Ziel.
                            if (Geist.transform.GetComponent<Geist>().AktuellesZiel.tag == "Player")
                            {
                                Ziel = Geist.transform.GetComponent<Geist>().AktuellesZiel;
                            }
                            else
                            {
                                Ziel = null;
                            }

                        }
                        else
                        {
                            Ziel = null;
                        }
                    }
                }
                else
                {
                    if (JagdGeradeMitGeist == true)
                    {
                        JagdGeradeMitGeist = false;
                        Sichtbarmachen(false);
                    }
                    if (PhotonNetwork.IsMasterClient == true)
                    {
                        // Outside a hunt the creature trails the ghost and drops any target it
                        // had.
                        Agent.SetDestination(Geist.transform.position);
                        if (Ziel != null)
                        {
                            Ziel = null;
                        }
                    }
                        
                    
                }

                if(PhotonNetwork.IsMasterClient == true)
                {
                    // This is an exact zero comparison, so any nonzero velocity, however small,
                    // counts as walking for the "Walk" animation flag.
                    if (Agent.velocity == new Vector3(0, 0, 0))
                    {
                        Bewegung = false;
                    }
                    else
                    {
                        Bewegung = true;
                    }
                    Anim.SetBool("Walk", Bewegung);


                    if (Ziel != null)
                    {
                        if (Ziel.gameObject.tag == "Player")
                        {
                            Agent.SetDestination(Ziel.transform.position);
                            // Reaching the agent's stopping distance only starts the range check
                            // below; it does not attack by itself.
                            if (Agent.remainingDistance <= Agent.stoppingDistance)
                            {
                                if (Ziel != null)
                                {
                                    if (Ziel.gameObject.tag == "Player")
                                    {
                                        GameObject NahestenSpieler = Ziel;

                                        // Distance minus 3 at or below zero means the player is
                                        // within 3 units. At 2.4 units the result is -0.6 and the
                                        // attack path is taken; at 3.5 units it is 0.5 and the
                                        // player counts as out of reach.
                                        if (Vector3.Distance(transform.position, NahestenSpieler.transform.position) - 3 <= 0.0f)
                                        {
                                            SpielerInReichweite = true;
                                            SpielerErwischtFkt();
                                        }
                                        else
                                        {
                                            SpielerInReichweite = false;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        Agent.SetDestination(Geist.transform.position);
                    }

                }
            }
                
        }
    }

    public void SpielerErwischtFkt()
    {
        // The first call in reach starts the cooldown and sends the attack trigger, and calls
        // during the cooldown do nothing. If AngriffMöglich is false while no cooldown is running,
        // it is re-armed so the next call can attack.
        if (SpielerInReichweite == true)
        {
            if (AngriffMöglich == true)
            {
                AngriffMöglich = false;                
                StartCoroutine(SpielerDamageCoolDown());

                // Sent to all clients so the attack animation plays everywhere; its animation
                // event then reaches Attacke, which deals damage on the master client.
                transform.GetComponent<PhotonView>().RPC("RPC_Trigger_Animation_GeistZusatz", RpcTarget.AllViaServer, "Anim", "Attack");
            }
            else
            {
                if (DamageCoolDaunLäuft == false)
                {
                    AngriffMöglich = true;
                }
            }
        }
    }

    public IEnumerator SpielerDamageCoolDown()
    {
        DamageCoolDaunLäuft = true;
        AngriffMöglich = false;
        // Because Update calls SpielerErwischtFkt every frame while the player is in reach,
        // attacks start at most once every 3 seconds.
        yield return new WaitForSeconds(3.0f);
        AngriffMöglich = true;
        DamageCoolDaunLäuft = false;
    }

    public void MitFlinteAngeschossen(int Munitionsart)
    {
        Debug.Log("Zusatz: Flinte in Funktion MitFlinteAngeschossen Munitionsart: " + Munitionsart.ToString());
        // Only silver ammunition (type 1) kills the creature; any other type only logs a message.
        if (HP >= 0)
        {
            Debug.Log("Zusatz: ist noch nicht tot...");
            if (Munitionsart == 1) //Silbermunition
            {
                Debug.Log("Zusatz: Munition ist Silber. Starte RPC...");
                // The kill goes through the RPC, so every client runs TotVonZusatz and plays the
                // death locally.
                transform.GetComponent<PhotonView>().RPC("RPC_Trigger_Animation_GeistZusatz", RpcTarget.AllViaServer, "Schuss", "");
            }
            else
            {
                Debug.Log("Zusatz: falsche Munition!");
            }
        }
        else
        {
            Debug.Log("Zusatz: ist bereits klinisch tot!!!");
        }


    }

    public void TotVonZusatz()
    {
        HP = 0;
        Debug.Log("Zusatz: in TotVonZusatz HP wurde auf 0 gesetzt! Starte Sterben...");

        StartCoroutine(Sterben());
    }

    public IEnumerator Sterben()
    {
        Debug.Log("Zusatz: in Sterben...");
        // Sets the "tot" animation bool on all clients and replays the scream clip as the death
        // sound.
        transform.GetComponent<PhotonView>().RPC("RPC_Trigger_Animation_GeistZusatz", RpcTarget.AllViaServer, "Anim_Bool", "tot");
        audioS.PlayOneShot(Gebrutsschrei_Clip);

        yield return new WaitForSeconds(5.0f);
        Sichtbarmachen(false);
        Debug.Log("Zusatz: Todesschrei vorbei. Kreatur wurde unsichtbar...");

        // Only the master client, as owner, removes the networked object for everyone, after the
        // five-second death sequence.
        if (PhotonNetwork.IsMasterClient == true)
        {
            Debug.Log("Zusatz: Kreatur wird destroyed...");
            PhotonNetwork.Destroy(transform.GetComponent<PhotonView>());
            Debug.Log("Zusatz: Kreatur wurde destroyed!");
        }
    }

    [PunRPC]
    public void RPC_Trigger_Animation_GeistZusatz(string WasZuSyncro, string TriggerName)
    {
        Debug.Log("Zusatz: in RPC RPC_Trigger_Animation_GeistZusatz");
        if (WasZuSyncro == "Anim")
        {
            Anim.SetTrigger(TriggerName);
        }

        if (WasZuSyncro == "Schuss")
        {
            Debug.Log("Zusatz: in RPC RPC_Trigger_Animation_GeistZusatz");
            TotVonZusatz();
        }

        if (WasZuSyncro == "Anim_Bool")
        {
            Anim.SetBool(TriggerName, true);
        }
    }
}
