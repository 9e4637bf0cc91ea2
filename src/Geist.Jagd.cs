/*
 * Drives the ghost's hunting and side behaviour over Photon PUN. Public wrapper methods send
 * AllViaServer RPCs, and the matching [PunRPC] handlers apply the change on every client; some
 * apply it only on the master client or on the owner of the ghost's PhotonView. TryHunt decides
 * whether a hunt starts from lights, player distance and trap flags. StarteJagd then chooses
 * between chasing a seen player, walking to a remembered marker and searching. BeendeJagd,
 * ZielErreicht and NeuesZielSuchen hand control back to random target selection. Several
 * coroutines restart themselves with StartCoroutine at their end, so each acts as a repeating
 * timer, and NeuesZielSuchen does nothing unless Zerstört and BereitsTeleportiert are false.
 */
using Photon.Pun;
using Photon.Realtime;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.GraphicsBuffer;

public partial class Geist : MonoBehaviour
{

    /// <summary>
    /// Spawns the "Spiders" prefab from the MultiplayerInst resources folder at the ghost's
    /// position through PhotonNetwork.Instantiate, so it appears in the room. It is started from
    /// the "Arachne" branch of RPC_SonstigeGeistSync on clients whose Geist_Typ is "Arachne".
    /// </summary>
    public IEnumerator Fkt_Arachne_Spinnen()
    {

        PhotonNetwork.Instantiate(System.IO.Path.Combine("MultiplayerInst", "Spiders"), new Vector3(transform.position.x, transform.position.y, transform.position.z), new Quaternion(0, 0, 0, 0), 0);

        yield return new WaitForSeconds(3);
    }

    /// <summary>
    /// Repeating cycle of about twenty seconds: prune destroyed webs, wait 10 s, maybe spawn one
    /// web, wait 10 s, reopen spawning, then start itself again. With five live webs tracked,
    /// nothing is spawned until one is destroyed and pruned in a later cycle.
    /// </summary>
    public IEnumerator Fkt_Arachne_Spinnennetze()
    {
        if (Arachne_Spinnennetze.Count > 0)
        {
            // A copy is iterated because removing from Arachne_Spinnennetze while enumerating it
            // would throw. Destroyed Unity objects compare equal to null, so this drops webs
            // destroyed elsewhere.
            List<GameObject> tmpListe = new List<GameObject>();

            foreach (GameObject netz in Arachne_Spinnennetze)
            {
                tmpListe.Add(netz);
            }

            foreach (GameObject netz in tmpListe)
            {
                if(netz == null)
                {
                    if(Arachne_Spinnennetze.Contains(netz))
                    {
                        Arachne_Spinnennetze.Remove(netz);
                    }
                }
            }
        }


        yield return new WaitForSeconds(10);

        // Spawning needs AggroLevel above 50, an open SpinnennetzMöglich gate and fewer than five
        // tracked webs. The pruning above matters because a destroyed web would otherwise still
        // count towards the five.
        if (AggroLevel > 50f && SpinnennetzMöglich && Random.value > 0 && Arachne_Spinnennetze.Count < 5)
        {
            // The network instantiate creates the web for the room, but only this client holds the
            // returned object. Its ViewID is therefore broadcast, and every client, this one
            // included, adds it to its own list.
            GameObject tmpNetz = PhotonNetwork.Instantiate(System.IO.Path.Combine("MultiplayerInst", "SpinnenNetz"), new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.LookRotation(transform.position), 0);
            transform.transform.GetComponent<PhotonView>().RPC("RPC_ArachneAddSpinnennetz", RpcTarget.AllViaServer, tmpNetz.transform.transform.GetComponent<PhotonView>().ViewID);
            // Blocks spawning until SpinnennetzMöglich is set back to true after the next 10 s
            // wait.
            SpinnennetzMöglich = false;
        }
        yield return new WaitForSeconds(10);
        SpinnennetzMöglich = true;

        // A new coroutine is started each cycle instead of looping, so the cycle ends once Unity
        // stops this component's coroutines.
        StartCoroutine(Fkt_Arachne_Spinnennetze());
    }

    /// <summary>
    /// Receives a web's ViewID on every client. The same pruning runs first, so dead entries are
    /// gone before the new one is added.
    /// </summary>
    [PunRPC]
    public void RPC_ArachneAddSpinnennetz(int PVNummer)
    {
        if (Arachne_Spinnennetze.Count > 0)
        {
            List<GameObject> tmpListe = new List<GameObject>();

            foreach (GameObject netz in Arachne_Spinnennetze)
            {
                tmpListe.Add(netz);
            }

            foreach (GameObject netz in tmpListe)
            {
                if (netz == null)
                {
                    if (Arachne_Spinnennetze.Contains(netz))
                    {
                        Arachne_Spinnennetze.Remove(netz);
                    }
                }
            }
        }


        // The Contains check keeps the list free of duplicates, for example when the same ViewID
        // arrives twice.
        if (!Arachne_Spinnennetze.Contains(PhotonNetwork.GetPhotonView(PVNummer).gameObject))
        {
            Arachne_Spinnennetze.Add(PhotonNetwork.GetPhotonView(PVNummer).gameObject);
        }

    }

    /// <summary>
    /// Was selects the branch in RPC_SonstigeGeistSync, and each branch reads only the arguments it
    /// needs: viewID for "Sirene", x/y/z for "Werwolf" and BOOL for several others.
    /// </summary>
    public void SonstigeGeistSync(string Was, bool BOOL, int viewID, float x ,float y, float z)
    {
        transform.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, Was, BOOL, viewID, x, y, z);
    }

    /// <summary>
    /// Runs the dispatch on every client. The checks are separate ifs, but each compares Was with a
    /// different literal, so one call runs at most one branch.
    /// </summary>
    [PunRPC]
    public void RPC_SonstigeGeistSync(string Was, bool BOOL, int viewID, float x, float y, float z)
    {
        // "Arachne" with BOOL true starts the spider spawn on clients whose Geist_Typ is "Arachne"
        // and puts the first child of each live web on layer 14. BOOL false puts them on layer 15.
        // Null entries are skipped here rather than pruned.
        if (Was == "Arachne")
        {
            if(BOOL)
            {
                if (Geist_Typ == "Arachne")
                {
                    StartCoroutine(Fkt_Arachne_Spinnen());
                }


                foreach (GameObject netz in Arachne_Spinnennetze)
                {
                    if (netz != null)
                    {
                        if (netz.transform.GetChild(0).gameObject.layer != 14)
                        {
                            netz.transform.GetChild(0).gameObject.layer = 14;
                        }
                    }
                }
            }
            else
            {
                
                foreach (GameObject netz in Arachne_Spinnennetze)
                {
                    if (netz != null)
                    {
                        if (netz.transform.GetChild(0).gameObject.layer != 15)
                        {
                            netz.transform.GetChild(0).gameObject.layer = 15;
                        }
                    }
                }
            }
        }

        if(Was == "Sirene")
        {
            if(BOOL)
            {
                // Only the client that owns the player view named by viewID reacts, so the song
                // and its effects reach just that one player.
                if (PhotonNetwork.GetPhotonView(viewID).IsMine)
                {
                    
                    // Random.Range with int bounds excludes the upper bound, so every index from 0
                    // to Count-1 of SireneAudioClips can be picked.
                    SireneAudio.clip = SireneAudioClips[Random.Range(0, SireneAudioClips.Count)];
                    SireneAudio.Play();

                    if(PhotonNetwork.GetPhotonView(viewID).IsMine)
                    {
                        // A player whose besoffen component on "PostProcessing" reports betrunken
                        // hears the song but is not frozen.
                        if (!GameObject.Find("PostProcessing").transform.GetComponent<besoffen>().betrunken)
                        {
                            // Freezing sets SireneSingt to true and speed to 0. SireneSingtVolume
                            // at full weight with its first child enabled is the visible side of
                            // the same state.
                            PhotonNetwork.GetPhotonView(viewID).transform.GetComponent<movementplayer>().SireneSingt = true;
                            PhotonNetwork.GetPhotonView(viewID).transform.GetComponent<movementplayer>().speed = 0;

                            if (PhotonNetwork.GetPhotonView(viewID).transform.GetComponent<Spieler>().SireneSingtVolume.weight != 1)
                            {
                                PhotonNetwork.GetPhotonView(viewID).transform.GetComponent<Spieler>().SireneSingtVolume.weight = 1;
                            }
                            PhotonNetwork.GetPhotonView(viewID).transform.GetComponent<Spieler>().SireneSingtVolume.transform.GetChild(0).gameObject.SetActive(true);
                        }  
                    }
                }
            }
            else
            {
                // BOOL false ends the song for everyone. Every Player-tagged object is reset, not
                // just the chosen one, and speed is set to 1 whatever it was before.
                SireneAudio.Stop();
                
                foreach (GameObject ich in GameObject.FindGameObjectsWithTag("Player"))
                {
                    ich.transform.GetComponent<movementplayer>().SireneSingt = false;
                    ich.transform.GetComponent<movementplayer>().speed = 1;
                    if (ich.transform.GetComponent<Spieler>().SireneSingtVolume.weight != 0)
                    {
                        ich.transform.GetComponent<Spieler>().SireneSingtVolume.weight = 0;
                    }
                    ich.transform.GetComponent<Spieler>().SireneSingtVolume.transform.GetChild(0).gameObject.SetActive(false);
                    
                }
            }
            
        }

        if(Was == "Werwolf")
        {
            // Only the master client spawns, and PhotonNetwork.Instantiate makes the object appear
            // in the room. Each call therefore yields one extra creature at (x, y, z) with the
            // ghost's rotation.
            if(PhotonNetwork.IsMasterClient)
            {
                Debug.Log("Werewolf_ZusatzKreatur wird gespawnt...");
                PhotonNetwork.Instantiate(Path.Combine("MultiplayerInst", "Werewolf_ZusatzKreatur"), new Vector3(x, y, z), transform.rotation, 0);
                Debug.Log("Werewolf_ZusatzKreatur wurde gespawnt!");
            }
        }

        if(Was == "Gargoyle")
        {
            // BOOL true freezes Anim at speed 0 and false resumes it at 1. With no Animator
            // assigned, the message changes nothing.
            if(Anim != null)
            {
                if (BOOL)
                {
                    Anim.speed = 0;
                }
                if (!BOOL)
                {
                    Anim.speed = 1;
                }
            }
        }

        if(Was == "getarnt")
        {
            // BOOL and the coordinates are ignored; the flag is set and GeistAussehen is called to
            // refresh the look.
            getarnt = true;
            GeistAussehen();
        }
        
        if (Was == "DropAktuellenGegenstand")
        {
            // Each client walks every Player-tagged object it has. Only those whose
            // Aktiver_Inventarslot is above 0 get the drop flag and one random sound from
            // SpielerDropSounds.
            foreach (GameObject ich in GameObject.FindGameObjectsWithTag("Player"))
            {
                if (ich.transform.GetComponent<SteuerungInventar>().Aktiver_Inventarslot > 0)
                {
                    ich.transform.GetComponent<SteuerungInventar>().DropAktuellenGegenstand = true;
                    ich.transform.GetComponent<AudioSource>().PlayOneShot(SpielerDropSounds[Random.Range(0, SpielerDropSounds.Count)]);
                }
            }
        }
    }

    /// <summary>
    /// Sends the "DropAktuellenGegenstand" key straight to RPC_SonstigeGeistSync. That branch never
    /// reads the bool, ID or coordinates, so zeros are passed.
    /// </summary>
    public void SpielerDropObjects()
    {
        transform.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "DropAktuellenGegenstand", false, 0, 0f, 0f, 0f);
    }

    /// <summary>
    /// Broadcast so that every client's ImPentaGefangen matches; TryHunt reads it to skip the
    /// player distance check.
    /// </summary>
    public void Sync_ImPentaGefangen(bool BOOL)
    {
        transform.transform.GetComponent<PhotonView>().RPC("RPC_Sync_ImPentaGefangen", RpcTarget.AllViaServer, BOOL);
    }

    [PunRPC]
    public void RPC_Sync_ImPentaGefangen(bool BOOL)
    {
        ImPentaGefangen = BOOL;
    }

    /// <summary>
    /// Applies host-chosen properties on every client. SonstigeGeistEigenschaftenVomHostErhalten is
    /// set last to mark that they have arrived.
    /// </summary>
    [PunRPC]
    public void RPC_SyncSonstigeGeistEigenschaften(int RPC_AggroZufallBonus,int RPC_BeweiseTrigger,float RPC_InteraktionsCoolDownLicht, int RPC_ZufallBewegung, float RPC_Speed, float RPC_Schwierigkeitsgrad)
    {
        AggroZufallBonus = RPC_AggroZufallBonus;
        BeweiseTrigger = RPC_BeweiseTrigger;

        // One cooldown value is copied into the light, TV and Sicherung cooldowns alike.
        InteraktionsCoolDownLicht = RPC_InteraktionsCoolDownLicht;
        InteraktionsCoolDownTV = RPC_InteraktionsCoolDownLicht;
        InteraktionsCoolDownSicherung = RPC_InteraktionsCoolDownLicht;

        ZufallBewegung = RPC_ZufallBewegung;
        
        Schwierigkeitsgrad = RPC_Schwierigkeitsgrad;
        // Difficulty scales speed: RPC_Speed 2 gives 2.0, 2.1 or 2.2 for grades 1, 2 and 3. Any
        // other grade leaves Speed, HP and AggroBoostBeiSichtStart at their previous values.
        if(Schwierigkeitsgrad == 1)
        {
            Speed = RPC_Speed * 1.0f;
        }
        if (Schwierigkeitsgrad == 2)
        {
            Speed = RPC_Speed * 1.05f;
        }
        if (Schwierigkeitsgrad == 3)
        {
            Speed = RPC_Speed * 1.1f;
        }
        

        ReichweiteSpielerAngriffTrigger = 2.07f;
        if(Schwierigkeitsgrad == 1)
        {
            HP = 100;
        }
        if (Schwierigkeitsgrad == 2)
        {
            HP = 150;
        }
        if (Schwierigkeitsgrad == 3)
        {
            HP = 300;
        }
        
        // HP_Voll keeps the grade's starting value, for example 300 on grade 3, while
        // ErhalteSchaden lowers HP. With an unknown grade it copies whatever HP already held.
        HP_Voll = HP;
        if (Schwierigkeitsgrad == 1)
        {
            AggroBoostBeiSichtStart = 1;
        }
        if (Schwierigkeitsgrad == 2)
        {
            AggroBoostBeiSichtStart = 0.5f;
        }
        if (Schwierigkeitsgrad == 3)
        {
            // Grade 3 also starts AggroZufall, and only on the master client, so other clients
            // never run that loop from here.
            AggroBoostBeiSichtStart = -2.2f;

            if(PhotonNetwork.IsMasterClient)
            {
                StartCoroutine(AggroZufall());
            }
        }
        
        AggroZwischenSpeicher = AggroBoostBeiSichtStart;

        SonstigeGeistEigenschaftenVomHostErhalten = true;

    }

    /// <summary>
    /// Runs every ~70 s: a 60 s wait, a roll, then a 10 s wait. While SpielerImHaus is true,
    /// Random.value &gt; 0.75 gives about a one-in-four chance of adding 100 to AggroLevel. The
    /// coroutine then starts itself again.
    /// </summary>
    public IEnumerator AggroZufall()
    {
        yield return new WaitForSeconds(60);
        if(SpielerImHaus)
        {
            if(Random.value > 0.75)
            {
                int zufall = 100;
                AggroLevel += zufall;
            }
        }
        yield return new WaitForSeconds(10);
        

        StartCoroutine(AggroZufall());
    }

    /// <summary>
    /// Lowers HP locally, with no RPC and no lower bound, so HP may go negative and only the
    /// calling client's copy changes.
    /// </summary>
    public void ErhalteSchaden(int Schaden)
    {
        HP -= Schaden;
    }

    /// <summary>
    /// Sets SucheNamenImGange at once, then after one second caches every object tagged "Grab" in
    /// Gräber. The flag is not cleared here.
    /// </summary>
    public IEnumerator FindeGräberUndNamen()
    {
        SucheNamenImGange = true;
        yield return new WaitForSeconds(1);

        Gräber = GameObject.FindGameObjectsWithTag("Grab");
    }

    /// <summary>
    /// Endless blink loop: Orb is shown for 10–49 whole seconds, then hidden for another 10–49,
    /// then the coroutine restarts. The int Random.Range excludes 50.
    /// </summary>
    public IEnumerator OrbFunktion()
    {
        Orb_aktiviert = true;
        Orb.SetActive(true);
        int zufall = Random.Range(10, 50);
        yield return new WaitForSeconds(zufall);
        Orb.SetActive(false);
        int zufall2 = Random.Range(10, 50);
        yield return new WaitForSeconds(zufall2);

        StartCoroutine(OrbFunktion());
    }

    /// <summary>
    /// Clears the MerkePosSpielerImGange lock that MerkePosSpieler sets, so positions are recorded
    /// at most once every two seconds.
    /// </summary>
    public IEnumerator MerkePosSpielerCoolDown()
    {
        yield return new WaitForSeconds(2);
        MerkePosSpielerImGange = false;
    }

    /// <summary>
    /// Every 20 s the position is compared with the one stored at the start. Unity's Vector3
    /// equality tolerates tiny float differences, so a ghost that barely moved counts as standing
    /// still. It then gets a new target unless BereitsTeleportiert is set.
    /// </summary>
    public IEnumerator CheckObGeistStillsteht()
    {
        EigenePosition_Buffer = transform.position;
        yield return new WaitForSeconds(20);
        if(EigenePosition_Buffer == transform.position)
        {
            if(!BereitsTeleportiert)
            {
                StartCoroutine(NeuesZielSuchen());
            }
        }
        StartCoroutine(CheckObGeistStillsteht());
    }

    /// <summary>
    /// Both wrappers broadcast. The RPCs change Macht only on the master client and on the owner of
    /// this PhotonView; other clients leave it as is.
    /// </summary>
    public void GeistKriegtMacht(float MachtDazu)
    {
        transform.transform.GetComponent<PhotonView>().RPC("RPC_GeistKriegtMacht", RpcTarget.AllViaServer, MachtDazu);
    }

    public void GeistVerliertMacht(float MachtDazu)
    {
        transform.transform.GetComponent<PhotonView>().RPC("RPC_GeistVerliertMacht", RpcTarget.AllViaServer, MachtDazu);
    }

    [PunRPC]
    public void RPC_GeistKriegtMacht(float MachtDazu)
    {
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            Macht += MachtDazu;
        }
    }

    [PunRPC]
    public void RPC_GeistVerliertMacht(float MachtDazu)
    {
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            Macht -= MachtDazu;
        }
    }

    /// <summary>
    /// Passing 0 clears Opfer and AktuellesZiel on every client, which is how BeendeJagd drops the
    /// victim.
    /// </summary>
    public void SetzeOpfer(int IDvomOpfer)
    {
        transform.transform.GetComponent<PhotonView>().RPC("RPC_SetzeOpfer", RpcTarget.AllViaServer, IDvomOpfer);
    }

    [PunRPC]
    public void RPC_SetzeOpfer(int IDvomOpfer)
    {
        // 0 means no victim. Any other ID is resolved with PhotonView.Find and must belong to an
        // existing view.
        if(IDvomOpfer != 0)
        {
            Opfer = PhotonView.Find(IDvomOpfer).gameObject;
            AktuellesZiel = PhotonView.Find(IDvomOpfer).gameObject;
        }
        else
        {
            Opfer = null;
            AktuellesZiel = null;
        }
        
    }

    /// <summary>
    /// Only the master client or the owner broadcasts, so the position every client snaps to comes
    /// from one of those copies.
    /// </summary>
    public void SyncForce()
    {
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            var _x = transform.position.x;
            var _y = transform.position.y;
            var _z = transform.position.z;

            transform.transform.GetComponent<PhotonView>().RPC("RPC_SyncForce", RpcTarget.AllViaServer, _x, _y, _z);
        }
    }

    [PunRPC]
    public void RPC_SyncForce(float a, float b, float c)
    {
        Vector3 vector3 = new Vector3(a, b, c);

        // Writes transform.position directly, so the jump is instant on every client.
        transform.position = vector3;
        

    }

    /// <summary>
    /// Records a player's position as an invisible trigger marker, at most once per two-second
    /// cooldown. The lock is set before any other check, so a call that records nothing still
    /// starts the cooldown.
    /// </summary>
    public void MerkePosSpieler(GameObject Merke)
    {
        if (!MerkePosSpielerImGange)
        {
            MerkePosSpielerImGange = true;
            
            if (SpielerImHaus)
            {
                if (Merke != null)
                {
                    if (AlleSpielerImHaus.Contains(Merke.transform.GetComponent<PhotonView>().ViewID.ToString()))
                    {
                        if (SpielerImHaus)
                        {

                            // Both lists are appended together below and trimmed together here, so
                            // index 0 is the same oldest marker in each. With six markers the next
                            // record destroys the oldest first, so at most six are kept.
                            if (AlleGemerktenPos.Count > 5)
                            {
                                Destroy(AlleGemerktenPos[0]);
                                AlleGemerktenPos.RemoveAt(0);
                                LetzteBekanntePositionenSpieler.RemoveAt(0);

                            }

                            LetztePosSpieler = Merke.transform.position;
                            // The marker is a cube primitive on layer 2 (Unity's Ignore Raycast
                            // layer), with its renderer off, its collider set to trigger, the tag
                            // "GemerktePos" and a position taken from ZuletztGesehenerSpieler.
                            GameObject tmpMerk = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            tmpMerk.gameObject.layer = 2;
                            tmpMerk.transform.GetComponent<MeshRenderer>().enabled = false;
                            tmpMerk.transform.position = ZuletztGesehenerSpieler.transform.position;
                            tmpMerk.transform.GetComponent<BoxCollider>().isTrigger = true;
                            tmpMerk.gameObject.name = "Geist Markierung";
                            tmpMerk.tag = ("GemerktePos");
                            LetzteBekanntePositionenSpieler.Add(tmpMerk);

                            AlleGemerktenPos.Add(tmpMerk);

                        }
                    }
                }

            }
            // If Zerstört is true the cooldown is never started, so MerkePosSpielerImGange stays
            // set and no further positions are recorded.
            if (!Zerstört)
            {
                StartCoroutine(MerkePosSpielerCoolDown());
            }

        }
    }

    /// <summary>
    /// Ten seconds after a noise check, control returns to random target selection unless a hunt
    /// has started or the ghost is teleported.
    /// </summary>
    public IEnumerator SucheGeräuschAbbrechen()
    {
        yield return new WaitForSeconds(10);
        if(!JagdModus)
        {
            if (!BereitsTeleportiert)
            {
                StartCoroutine(NeuesZielSuchen());
            
            }
        }
    }

    /// <summary>
    /// Only the ghost's owner reacts, and only when it is not already targeting a player. It is
    /// redirected to the noise source, and SucheGeräuschAbbrechen is armed as a ten-second limit.
    /// </summary>
    public void CheckGeräusch(GameObject Quelle)
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            if(AktuellesZiel == null || AktuellesZiel.gameObject.tag != "Player")
            {
                // The agent is stopped and its path reset before the new destination is set, then
                // restarted so it heads straight for Quelle.
                Agent.isStopped = true;
                StopCoroutine(NeuesZielSuchen());
                ToDo = "Geist überprüft Geräusch";
                Agent.ResetPath();
                AktuellesZiel = Quelle;
                Agent.SetDestination(AktuellesZiel.transform.position);
                Agent.isStopped = false;
                StartCoroutine(SucheGeräuschAbbrechen());
            }
            
        }
    }

    /// <summary>
    /// AddiereAngstZuSpielern blocks a second broadcast until SpookyEvent clears it on the master
    /// client or owner, so overlapping calls add fear only once.
    /// </summary>
    public void Start_SpookyEvent(float AngstDazu)
    {
        if (!AddiereAngstZuSpielern)
        {
            AddiereAngstZuSpielern = true;
            transform.transform.GetComponent<PhotonView>().RPC("RPC_Start_SpookyEvent", RpcTarget.AllViaServer, AngstDazu);
        }
    }

    public void Horror_Event(int Eventnummer)
    {
        

    }

    [PunRPC]
    public void RPC_Start_SpookyEvent(float AngstDazu)
    {
        SpookyEvent(AngstDazu);
    }

    /// <summary>
    /// Decides whether a hunt starts. With StartetJagdNurBeiLichtAus, any switched-on light in
    /// LichtschalterImZimmer blocks it, and an empty list counts as dark. Otherwise the nearest
    /// living player within 5 units decides.
    /// </summary>
    public void TryHunt()
    {
        if(StartetJagdNurBeiLichtAus)
        {
            bool TmpLichtAn = false;
            

            if(LichtschalterImZimmer.Count > 0)
            {
                foreach (GameObject licht in LichtschalterImZimmer)
                {
                    if (licht.transform.GetComponent<Lichtschalter>().Lichtan)
                    {
                        TmpLichtAn = true;
                    }
                }
            }
            

            // A hunt is entered in the same steps in every branch: AggroLevel is set to 100,
            // broadcast through JagdViaServer, JagdModus is set, and JagdModusDauer is started.
            if (!TmpLichtAn)
            {
                if (JagdModus == false)
                {
                    if (SpielerImHaus)
                    {
                        AggroLevel = 100;
                        JagdViaServer(AggroLevel, true);
                        JagdModus = true;
                        StartCoroutine(JagdModusDauer());
                    }
                }
            }
            else
            {
                // A lit room costs 2 aggro and broadcasts that no hunt is running.
                AggroLevel -= 2;
                JagdViaServer(AggroLevel, false);
            }
        }
        else
        {
            // Minimum-distance search starting at 5, in which only living players closer than the
            // current value lower it. Living players at 4 and 1.5 units give 1.5, which is below
            // 2, so the hunt is refused and AggroLevel drops by 2. Players at 3 and 6 give 3,
            // which allows a hunt.
            float AbstandZumSpieler = 5;
            foreach (GameObject spieler in GameObject.FindGameObjectsWithTag("Player"))
            {
                if (Vector3.Distance(transform.position, spieler.transform.position) < AbstandZumSpieler)
                {
                    if (!spieler.transform.GetComponent<Spieler>().gestorben)
                    {
                        AbstandZumSpieler = Vector3.Distance(transform.position, spieler.transform.position);
                    }
                }
            }

            // While ImPentaGefangen or SpielerImNetz is set, the distance result is ignored and
            // the hunt may start at any distance.
            if (!ImPentaGefangen)
            {

                if (!SpielerImNetz)
                {
                    if (AbstandZumSpieler < 2f)
                    {
                        AggroLevel -= 2;
                        JagdViaServer(AggroLevel, false);
                        // A refused hunt also calls TeleportBack when the ghost is currently
                        // teleported.
                        if (BereitsTeleportiert)
                        {
                            TeleportBack();
                        }
                    }
                    else if (JagdModus == false)
                    {
                        if (SpielerImHaus)
                        {
                            AggroLevel = 100;
                            JagdViaServer(AggroLevel, true);
                            JagdModus = true;

                            // With AlkhöreGesang, a random in-house player is picked.
                            // AlleSpielerImHaus holds ViewIDs as strings, so int.Parse turns the
                            // pick back into the viewID whose ownership the "Sirene" branch
                            // checks.
                            if (AlkhöreGesang == true)
                            {
                                if (AlleSpielerImHaus.Count > 0)
                                {
                                    int tmpZufall = 0;
                                    tmpZufall = Random.Range(0, AlleSpielerImHaus.Count);

                                    transform.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Sirene", true, int.Parse(AlleSpielerImHaus[tmpZufall]), 0f, 0f, 0f);
                                }

                            }
                            // At hunt start, existing webs move to layer 14 and spiders spawn on
                            // every path except the lights-out one.
                            if (Arachne_Spinnennetze.Count > 0)
                            {
                                transform.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", true, 0, 0f, 0f, 0f);
                            }


                            StartCoroutine(JagdModusDauer());
                        }
                    }
                }
                else
                {
                    if (JagdModus == false)
                    {
                        if (SpielerImHaus)
                        {
                            
                            AggroLevel = 100;
                            JagdViaServer(AggroLevel, true);
                            JagdModus = true;

                            if (Arachne_Spinnennetze.Count > 0)
                            {
                                transform.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", true, 0, 0f, 0f, 0f);
                            }
                            

                            StartCoroutine(JagdModusDauer());
                        }
                    }
                }
            }
            else
            {
                
                if (JagdModus == false)
                {
                    
                    if (SpielerImHaus)
                    {
                        AggroLevel = 100;
                        JagdViaServer(AggroLevel, true);
                        JagdModus = true;
                        if (Arachne_Spinnennetze.Count > 0)
                        {
                            transform.transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", true, 0, 0f, 0f, 0f);
                        }
                        StartCoroutine(JagdModusDauer());
                    }
                }
            }
        }
            

        
    }
    

    /// <summary>
    /// Runs on every client, but each client scares only its own local player, and only if that
    /// player is alive and in a Raum other than "" or "Draußen".
    /// </summary>
    public void SpookyEvent(float AngstDazu)
    {
        AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject spieler in AlleSpieler)
        {
            if (spieler.transform.GetComponent<PhotonView>().IsMine)
            {
                if (!spieler.transform.GetComponent<Spieler>().gestorben)
                {
                    if (spieler.transform.GetComponent<Spieler>().Raum != "")
                    {
                        if (spieler.transform.GetComponent<Spieler>().Raum != "Draußen")
                        {
                            spieler.transform.GetComponent<Spieler>().SpielerKriegtAngst(AngstDazu);
                        }
                    }
                }
            }
        }

        // Only the master client or the owner clears AddiereAngstZuSpielern, which reopens
        // Start_SpookyEvent there.
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            AddiereAngstZuSpielern = false;
        }
    }

    /// <summary>
    /// Chooses what the hunt does. On a first call (JagdImGange false) it clears the path and
    /// target, then chases GesehenerSpieler if that player is in AlleSpielerImHaus and in sight.
    /// Failing that it walks to a random remembered marker, and with no markers it falls back to
    /// NeuesZielSuchen.
    /// </summary>
    void StarteJagd()
    {
        if (!JagdImGange)
        {
            Agent.ResetPath();
            ToDo = "Jage";
            AktuellesZiel = null;
            if (GesehenerSpieler != null)
            {
                if (AlleSpielerImHaus.Contains(GesehenerSpieler.transform.GetComponent<PhotonView>().ViewID.ToString()) && GeistSiehtSpieler)
                {
                    ToDo = "Jage und gehe zum Spieler";
                    Agent.ResetPath();
                    Agent.SetDestination(GesehenerSpieler.transform.position);
                    AktuellesZiel = GesehenerSpieler;
                    Opfer = AktuellesZiel;
                    HatOpfer = true;
                }
                else
                {
                    // A marker can only be chosen when LetzteBekanntePositionenSpieler has
                    // entries. Choosing one clears Opfer and HatOpfer, since the ghost no longer
                    // follows a player directly.
                    if (LetzteBekanntePositionenSpieler.Count > 0)
                    {
                        if (!GeistSiehtSpieler)
                        {
                            if (AktuellesZiel != null)
                            {
                                if (AktuellesZiel.gameObject.tag == "Player")
                                {
                                    Opfer = null;
                                    HatOpfer = false;
                                    int zufall = Random.Range(0, LetzteBekanntePositionenSpieler.Count - 1);
                                    ToDo = "Breche jagd nach Spieler ab und gehe zur Letzten Position vom Spieler";
                                    Agent.ResetPath();
                                    AktuellesZiel = LetzteBekanntePositionenSpieler[zufall];
                                    Agent.SetDestination(AktuellesZiel.transform.position);
                                }
                            }
                            else
                            {
                                Opfer = null;
                                HatOpfer = false;
                                int zufall = Random.Range(0, LetzteBekanntePositionenSpieler.Count - 1);
                                ToDo = "Jage und gehe zur Letzten Position vom Spieler";
                                Agent.ResetPath();
                                AktuellesZiel = LetzteBekanntePositionenSpieler[zufall];
                                Agent.SetDestination(AktuellesZiel.transform.position);
                            }
                        
                        }
                        else
                        {
                            if(!LetzteBekanntePositionenSpieler.Contains(AktuellesZiel))
                            {
                                Opfer = null;
                                HatOpfer = false;
                                int zufall = Random.Range(0, LetzteBekanntePositionenSpieler.Count - 1);
                                ToDo = "Jagd Geist: Letzte Bekannte Position ist nicht das Ziel. Setze es als Ziel";
                                Agent.ResetPath();
                                AktuellesZiel = LetzteBekanntePositionenSpieler[zufall];
                                Agent.SetDestination(AktuellesZiel.transform.position);
                            }

                        }
                    }
                    else
                    {
                        Opfer = null;
                        HatOpfer = false;
                        ToDo = "Jage und suche Spieler";
                        if (!Zerstört)
                        {
                            if (!BereitsTeleportiert)
                            {
                                StartCoroutine(NeuesZielSuchen());

                            }
                        }
                    }
                }
                // JagdImGange is set only here, after a player was seen. With GesehenerSpieler
                // null the flag stays false, so the next call runs the selection again.
                JagdImGange = true;

            }
            else
            {
                
                if (LetzteBekanntePositionenSpieler.Count > 0)
                {
                    if (!GeistSiehtSpieler)
                    {
                        if (AktuellesZiel != null)
                        {
                            if (AktuellesZiel.gameObject.tag == "Player")
                            {
                                Opfer = null;
                                HatOpfer = false;
                                int zufall = Random.Range(0, LetzteBekanntePositionenSpieler.Count - 1);
                                ToDo = "Breche jagd nach Spieler ab und gehe zur Letzten Position vom Spieler";
                                Agent.ResetPath();
                                AktuellesZiel = LetzteBekanntePositionenSpieler[zufall];
                                Agent.SetDestination(AktuellesZiel.transform.position);
                            }
                        }
                        else
                        {
                            Opfer = null;
                            HatOpfer = false;
                            int zufall = Random.Range(0, LetzteBekanntePositionenSpieler.Count - 1);
                            ToDo = "Jage und gehe zur Letzten Position vom Spieler";
                            Agent.ResetPath();
                            AktuellesZiel = LetzteBekanntePositionenSpieler[zufall];
                            Agent.SetDestination(AktuellesZiel.transform.position);
                        }

                    }
                    else
                    {
                        if (!LetzteBekanntePositionenSpieler.Contains(AktuellesZiel))
                        {
                            Opfer = null;
                            HatOpfer = false;
                            int zufall = Random.Range(0, LetzteBekanntePositionenSpieler.Count - 1);
                            ToDo = "Jagd Geist: Letzte Bekannte Position ist nicht das Ziel. Setze es als Ziel";
                            Agent.ResetPath();
                            AktuellesZiel = LetzteBekanntePositionenSpieler[zufall];
                            Agent.SetDestination(AktuellesZiel.transform.position);
                        }

                    }
                }
                else
                {
                    Opfer = null;
                    HatOpfer = false;
                    ToDo = "Jage und suche Spieler";
                    if (!Zerstört)
                    {
                        if (!BereitsTeleportiert)
                        {
                            StartCoroutine(NeuesZielSuchen());
                        }
                    }
                }
               
            }
        }
        else
        {
            // Seeing a player mid-hunt resets JagdImGange and calls StarteJagd again to re-pick
            // the chase target. That call takes the first branch, so the recursion goes only one
            // level deep.
            if (GeistSiehtSpieler)
            {
                JagdImGange = false;
                if (!Zerstört)
                {
                    StarteJagd();
                }
            }
        }
        


    }

    /// <summary>
    /// On arrival the agent is stopped and its path and target cleared. After IdleZeit seconds
    /// NeuesZielSuchen starts unless Zerstört or BereitsTeleportiert is set.
    /// </summary>
    IEnumerator ZielErreicht()
    {
        Agent.isStopped = true;
        Agent.ResetPath();
        AktuellesZiel = null;
        yield return new WaitForSeconds(IdleZeit);
        if (!Zerstört)
        {
            if (!BereitsTeleportiert)
            {
                StartCoroutine(NeuesZielSuchen());
            }
        }
    }

    /// <summary>
    /// Lets other code request a new random target, with the same Zerstört and BereitsTeleportiert
    /// guards.
    /// </summary>
    public void NeuesZielRemoteBefehl()
    {
        if (!Zerstört)
        {
            if (!BereitsTeleportiert)
            {
                StartCoroutine(NeuesZielSuchen());
            }
        }
    }

    /// <summary>
    /// Finds the entrance doors once, while the cached array is empty. For each door marked
    /// WirklicherEingang it moves the door through the DoorClosed component two levels up and sets
    /// verschlossen on the door component one level up.
    /// </summary>
    [PunRPC]
    public void RPC_Tür(bool RPCbool)
    {
        if(Eingangstüren.Length == 0)
        {
            Eingangstüren = GameObject.FindGameObjectsWithTag("EingangsTür");
        }
        foreach (GameObject tür in Eingangstüren)
        {
            if (tür.transform.GetComponent<DoorEigenschaften>().WirklicherEingang)
            {
                tür.transform.parent.transform.transform.parent.GetComponent<DoorClosed>().MoveDoor(1, 1);
                tür.transform.parent.transform.GetComponent<door>().verschlossen = RPCbool;
            }
        }

        // EingangBereitsZu is only ever set to true here; a false call unlocks the doors but
        // leaves the flag as it was.
        if (RPCbool)
        {
            EingangBereitsZu = true;
        }
    }


    /// <summary>
    /// Ends a hunt: AggroLevel drops by 20–49, both hunt flags are cleared, and SetzeOpfer(0)
    /// clears the victim on every client. One second later random target selection resumes.
    /// </summary>
    public IEnumerator BeendeJagd()
    {
        int zufall = Random.Range(20, 50);
        AggroLevel -= zufall;
        JagdModus = false;
        JagdImGange = false;
        SetzeOpfer(0);
        
        yield return new WaitForSeconds(1);
        if (!Zerstört)
        {
            if (!BereitsTeleportiert)
            {
                StartCoroutine(NeuesZielSuchen());
            }
        }
    }
    /// <summary>
    /// Sets the destination at once and records that the move was started in Jobs.
    /// </summary>
    public void GoTo(GameObject ZielObj)
    {
        Agent.SetDestination(ZielObj.transform.position);

        Jobs.Add("GeheZuZielEingeleitet");
    }

    /// <summary>
    /// Waits one second, then retries every second while AlleZiele is empty. Otherwise it picks a
    /// random entry of AlleZiele as AktuellesZiel and adds "GeheZuZiel" to Jobs; no destination is
    /// set on Agent here.
    /// </summary>
    public IEnumerator NeuesZielSuchen()
    {
        yield return new WaitForSeconds(1);

        if (!Zerstört)
        {
            if (!BereitsTeleportiert)
            {
                if (AlleZiele.Length == 0)
                {
                    StartCoroutine(NeuesZielSuchen());
                }
                else
                {
                    ToDo = "Suche neues Ziel";
                    Zufall = Random.Range(0, AlleZiele.Length - 1);
                    AktuellesZiel = AlleZiele[Zufall].gameObject;
                    ToDo = "Gehe zum neuen Ziel";
                    Jobs.Add("GeheZuZiel");
                }
            }
        }
    }

    /// <summary>
    /// Broadcasts only while the flag is still false. Every receiving client ends with
    /// SpielerImHausNachgucken true, so later calls send nothing.
    /// </summary>
    public void SpielerImHausNachguckenFnkt()
    {
        if (!SpielerImHausNachgucken)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_SpielerImHausNachguckenFnkt", RpcTarget.AllViaServer);
        }
    }

    [PunRPC]
    public void RPC_SpielerImHausNachguckenFnkt()
    {
        if (PhotonNetwork.IsMasterClient || transform.GetComponent<PhotonView>().IsMine)
        {
            SpielerImHausNachgucken = true;
        }
        SpielerImHausNachgucken = true;
    }

}
