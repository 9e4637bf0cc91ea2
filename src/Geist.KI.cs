/*
 * Drives one pass of a networked ghost's behaviour. Every client applies the death visuals, the
 * orb and fire objects, layer-based visibility and the animator controller. Only the master client
 * runs the decision logic: a string job queue that steers the NavMeshAgent, aggression and power
 * bookkeeping, evidence and hunt switching, and reactions to what the ghost hears and senses,
 * including paid interactions with nearby objects. Jobs holds commands whose head is checked in a
 * fixed order, so one call can finish a job and start the next. Power builds up in Macht, moves
 * into Macht_Verwendbar once it reaches Macht_Ziel, and interactions pay their prices from that
 * pool. State changes that other clients must see are sent as Photon RPCs to all clients via the
 * server.
 */
using UnityEngine;
using Photon.Pun;
using UnityEngine.AI;
using UnityEngine.SceneManagement;



public partial class Geist : MonoBehaviour
{

	/// <summary>
	/// The method keeps nothing between calls in locals; it reads and rewrites fields of the ghost,
	/// so the order of its sections matters. Job processing sees the previous call's AggroLevel,
	/// and the sensor step sets the AggroBoostBeiSicht that the next call's aggression gain uses.
	/// </summary>
	private void UpdateNachXFramesNovaAI()
	{
		// Once both name fields are non-empty, the name search is marked finished; each flag is
		// written only when it still holds the old value.
		if (Vorname != "" && Nachname != "")
        {
            if (SucheNamenImGange)
                SucheNamenImGange = false;

            if (!SucheNamenAbgeschlossen)
                SucheNamenAbgeschlossen = true;
        }

        // Doors are looked up by tag only while the array is empty, so one successful lookup ends
        // the scene search; if no object carries the tag, the search repeats on every call.
        if (Eingangstüren.Length == 0)
            Eingangstüren = GameObject.FindGameObjectsWithTag("EingangsTür");

        // Unity's overloaded null comparison makes destroyed GameObjects equal null, so this drops
        // destroyed markers before the job logic reads the last element of the list.
        if (AlleGemerktenPos.Count > 0)
            AlleGemerktenPos.RemoveAll(GameObject => GameObject == null);  

        // While the ghost has an orb and is not Zerstört, OrbFunktion is started on every call in
        // which Orb_aktiviert is false, and the orb is kept on layer 16. Once Zerstört, the orb is
        // hidden the first time it is found active.
        if (HatOrb == true)
        {
            if (Zerstört == false)
            {
                if (Orb_aktiviert == false)
                    StartCoroutine(OrbFunktion());

                if (Orb.layer != 16)
                    Orb.layer = 16;
            }
            else if (Zerstört == true)
            {
                if (Orb.activeSelf == true)
                {
                    Orb.SetActive(false);
                    StopCoroutine(OrbFunktion());
                }
            }
        }
        else
        {
            // Orb is dereferenced even when HatOrb is false, so it must be assigned for every
            // ghost.
            if (Orb.activeSelf == true)
                Orb.SetActive(false);
        }

		// Death handling runs on every client. The tot animator bool acts as a once-only guard:
		// the first call that finds it false sets it and gives every SkinnedMeshRenderer and
		// MeshRenderer under Chosen_Aussehen the Feuer_Mat_Array materials.
		if (Zerstört == true)
		{
			try
			{
				if (Anim.GetBool("tot") == false)
				{
					Anim.SetBool("tot", true);
					OptikAlles = Chosen_Aussehen.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
					OptikAllesAndere = Chosen_Aussehen.transform.GetComponentsInChildren<MeshRenderer>();
					foreach (var Optik in OptikAlles)
						Optik.materials = Feuer_Mat_Array;

					if (OptikAllesAndere.Length != 0) 
						foreach (var OptikA in OptikAllesAndere)
							OptikA.materials = Feuer_Mat_Array;
				}

				// The fire object is switched on at most once per death, since it must be inactive
				// and Gebrannt must be false. The agent is halted and its path dropped, AggroLevel
				// is pushed to -100 and WarteDannGebrannt starts.
				if (Feuer_obj.gameObject.activeSelf == false && Gebrannt == false)
				{
					Feuer_obj.gameObject.SetActive(true);
					Agent.isStopped = true;
					Agent.ResetPath();
					AggroLevel = -100f;
					StartCoroutine(WarteDannGebrannt());
				}
			}
			catch (System.Exception)
			{

				throw;
			}
		}
		else
		{
			if (Feuer_obj.gameObject.activeSelf == true)
				Feuer_obj.gameObject.SetActive(false);
		}

        // Everything from here up to the visibility step near the end runs only on the master
        // client, which makes the ghost's decisions and broadcasts their visible effects.
        if (PhotonNetwork.IsMasterClient == true)
        {
            // One lit switch in LichtschalterImZimmer is enough to freeze a FreezeBeimLicht ghost.
            // With an empty list the ghost is always unfrozen.
            if (FreezeBeimLicht == true)
            {
                if (LichtschalterImZimmer.Count > 0)
                {
                    bool Lichtan = false;
                    foreach (var Lichtschalter in LichtschalterImZimmer)
                    {
                        if (Lichtschalter.transform.GetComponent<Lichtschalter>().Lichtan == true)
                            Lichtan = true;
                    }

                    if (Lichtan == true)
                    {
                        // Animator speed doubles as the transition guard: the Gargoyle sync is
                        // sent only on the call where the speed changes to 0. The path is reset on
                        // every frozen call so the agent cannot resume moving.
                        if (Anim.speed != 0f)
                        {
                            Anim.speed = 0f;
                            transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Gargoyle", true, 0, 0f, 0f, 0f);
                        }
                            

                        if (Agent.speed != 0f)
                            Agent.speed = 0f;

                        if (AngriffMöglich == true)
                            AngriffMöglich = false;

						Agent.ResetPath();
                    }
                    else
                    {
                        // On thawing, the Gargoyle sync is sent once with false and the agent is
                        // pointed back at AktuellesZiel if one is set. Speed returns to Speed and
                        // attacks are allowed again.
                        if (Anim.speed != 1f)
                        {
                            Anim.speed = 1f;
                            transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Gargoyle", false, 0, 0f, 0f, 0f);
                            if (AktuellesZiel != null)
                                Agent.SetDestination(AktuellesZiel.transform.position);
                        }
                            

                        if (Agent.speed != Speed)
                            Agent.speed = Speed;

                        if (AngriffMöglich == false)
                            AngriffMöglich = true;
                    }
                }
                else
                {
                    if (Anim.speed != 1f)
                    {
                        Anim.speed = 1f;
                        transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Gargoyle", false, 0, 0f, 0f, 0f);
                    }

                    if (Agent.speed != Speed)
                        Agent.speed = Speed;
                }
            }

            // With an empty queue on a living ghost, WarteAufNeueAufgabe is started unless
            // WarteAufAufgabe is already true.
            if (Jobs.Count == 0 && Zerstört == false)
            {
                if (WarteAufAufgabe == false)
                    StartCoroutine(WarteAufNeueAufgabe());
            }
            else
                StopCoroutine(WarteAufNeueAufgabe());


            // TeleportBack is queued when a teleported ghost is Zerstört or no longer hunting; the
            // Contains checks keep it from being added twice when both conditions hold.
            if (BereitsTeleportiert == true && Zerstört == true && Jobs.Contains("TeleportBack") == false)
                Jobs.Add("TeleportBack");

            if (BereitsTeleportiert == true && JagdModus == false && Jobs.Contains("TeleportBack") == false)
                Jobs.Add("TeleportBack");

            // The queue is worked only while no attack animation runs. Jobs[0] is compared against
            // each command in turn, and a handled job is removed before the next comparison, so a
            // single call can process several commands. The Jobs.Count > 0 checks come before
            // every index because earlier steps may clear the list.
            if (AnimiertAngriff == false)
            {
                if (Jobs.Count > 0)
                {
                    // More than five queued commands are treated as a backlog: the queue is
                    // discarded and restarted with a single NeuesZiel.
                    if (Jobs.Count > 5) {
                        Jobs.Clear();
                        if (AnimiertAngriff == false)
                            Jobs.Add("NeuesZiel");
                    }

                    // StartCoroutine runs NeuesZielSuchen synchronously up to its first yield, so
                    // the guarded removal pops NeuesZiel only if it is still the head after that
                    // part has run.
                    if (Jobs.Count > 0 && Jobs[0] == "NeuesZiel")
                    {
                        StartCoroutine(NeuesZielSuchen());

                        if (Jobs[0] == "NeuesZiel")
                            Jobs.RemoveAt(0);
                    }

                    // GeheZuZiel is consumed either way: with a target, GoTo receives the target's
                    // GameObject; without one the command is simply dropped.
                    if (Jobs.Count > 0 && Jobs[0] == "GeheZuZiel")
                    {
                        if (AktuellesZiel != null)
                        {
                            GoTo(AktuellesZiel.gameObject);

                            if (Jobs[0] == "GeheZuZiel")
                                Jobs.RemoveAt(0);
                        }
                        else
                        {
                            if (Jobs[0] == "GeheZuZiel")
                                Jobs.RemoveAt(0);
                        }
                    }

                    // Arrival check for a trip under way. hasPath is required because
                    // remainingDistance means nothing without a path. On arrival the target is
                    // cleared, the command popped and the path reset, then Warten and NeuesZiel
                    // are appended in that order so the ghost pauses before picking a new target.
                    // Example: with stoppingDistance 1, a remainingDistance of 0.8 counts as
                    // arrived and 1.2 keeps walking.
                    if (Agent.hasPath == true && Jobs.Count > 0 && Jobs[0] == "GeheZuZielEingeleitet")
                    {
				    
					    if(Agent.isStopped == true) 
						    Agent.isStopped = false;
				    
					    if (Agent.remainingDistance <= Agent.stoppingDistance)
					    {
						    AktuellesZiel = null;

						    if (Jobs.Count > 0 && Jobs[0] == "GeheZuZielEingeleitet")
                                Jobs.RemoveAt(0);

                            Agent.ResetPath();
                            Jobs.Add("Warten");
                            Jobs.Add("NeuesZiel");
					    }
                    }

                    // Noise investigation proceeds only at full aggression. UntersucheGeräusch
                    // starts a trip to QuelleGeräusch and is replaced by
                    // UntersucheGeräuschEingeleitet. The follow-up is appended before the head is
                    // removed, so if nothing else is queued it becomes the head and the next check
                    // handles it in this same call.
                    if (AggroLevel >= 100f)
                    {
                        if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräusch")
                        {
                            AktuellesZiel = null;
                            Agent.ResetPath();
                            Agent.SetDestination(QuelleGeräusch);
                            Agent.isStopped = false;
                            Jobs.Add("UntersucheGeräuschEingeleitet");

                            if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräusch")
                                Jobs.RemoveAt(0);
                        }

                        // While the investigation runs, the destination toward QuelleGeräusch is
                        // issued again on each call; no arrival test in this block removes the
                        // command.
                        if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräuschEingeleitet")
                        {
                            Agent.SetDestination(QuelleGeräusch);
                            
                            if (Agent.destination != QuelleGeräusch) {
                                Agent.SetDestination(QuelleGeräusch);
                            }
                        }
                    }
                    else
                    {
                        // Below 100 aggression both noise commands are abandoned: the path is
                        // reset, NeuesZiel is appended and the noise command popped.
                        if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräusch")
                        {
                            Agent.ResetPath();
                            Jobs.Add("NeuesZiel");

                            if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräusch")
                                Jobs.RemoveAt(0);
                        }

                        if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräuschEingeleitet")
                        {
						    Agent.ResetPath();
                            Jobs.Add("NeuesZiel");

                            if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräuschEingeleitet")
                                Jobs.RemoveAt(0);
                        }
                    }

                    // Warten is not popped in this step. While it heads the queue, each call
                    // starts another WartenSekunden with a wait drawn from 2 to 9 seconds, because
                    // integer Random.Range excludes its upper bound.
                    if (Jobs.Count > 0 && Jobs[0] == "Warten")
                    {
                        int Zeit = Random.Range(2, 10);
                        StartCoroutine(WartenSekunden(Zeit));
                    }

                    // If aggression has fallen below 100, the whole queue is cleared, but the rest
                    // of this block still runs for the current call because the head check has
                    // already passed.
                    if (Jobs.Count > 0 && Jobs[0] == "VerfolgeSpieler")
                    {
                        if (AggroLevel < 100f)
                            Jobs.Clear();

                        // ExoStopAndGoBool true suspends steering toward the player. After a
                        // teleport the chase target is TeleportierterSpieler, followed only once
                        // NachTeleportGewartet is set; otherwise the last seen player is followed.
                        // In both cases Opfer and AktuellesZiel are set to the followed player.
                        if (ExoStopAndGoBool == false)
                        {
                            if (BereitsTeleportiert == true)
                            {
                                if (NachTeleportGewartet == true)
                                {
                                    GesehenerSpieler = TeleportierterSpieler;
                                    Agent.SetDestination(TeleportierterSpieler.transform.position);
                                    if (Opfer != TeleportierterSpieler)
                                        Opfer = TeleportierterSpieler;

                                    if (AktuellesZiel != TeleportierterSpieler)
                                        AktuellesZiel = TeleportierterSpieler;
                                }
                            }
                            else
                            {
                                if (GesehenerSpieler != null)
                                {
                                    Agent.SetDestination(GesehenerSpieler.transform.position);
                                    if (Opfer != GesehenerSpieler)
                                        Opfer = GesehenerSpieler;

                                    if (AktuellesZiel != GesehenerSpieler)
                                        AktuellesZiel = GesehenerSpieler;
                                }
                            }

                            // A catch needs the path finished (remainingDistance within
                            // stoppingDistance) and a straight-line distance of at most 3, tested
                            // as distance - 3 <= 0. Example: a distance of 2.6 calls
                            // SpielerErwischtFkt, while 3.4 only sets SpielerInReichweite to
                            // false. A target that is not a player also clears
                            // SpielerInReichweite.
                            if(AktuellesZiel != null)
                            {
                                if (AktuellesZiel.gameObject.tag == "Player")
                                {
                                    if (Agent.remainingDistance <= Agent.stoppingDistance && AktuellesZiel != null && AktuellesZiel.gameObject.tag == "Player")
                                    {
                                        float distance = Vector3.Distance(transform.position, AktuellesZiel.transform.position);
                                        if ((distance - 3f) <= 0)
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
                                else
                                {
                                    SpielerInReichweite = false;
                                }
                                
                            }
                        }
                    }

                    // TeleportBack is handled only once it reaches the head; the guarded pop
                    // leaves the queue alone if TeleportBack changed the head.
                    if (Jobs.Count > 0 && Jobs[0] == "TeleportBack")
                    {
                        TeleportBack();

                        if (Jobs.Count > 0 && Jobs[0] == "TeleportBack")
                            Jobs.RemoveAt(0);
                    }

                    // Starts a trip to the most recently remembered player position, which is the
                    // last list element. A null last entry is removed instead, one per call. With
                    // no entries left, the command is replaced by NeuesZiel. Requiring hasPath to
                    // be false keeps an active trip from being issued again each call.
                    if(Jobs.Count > 0 && Jobs[0] == "GeheZurLetztenSpielerPos" && Agent.hasPath == false)
                    {
                        if(AlleGemerktenPos.Count > 0)
                        {
                            if (AlleGemerktenPos[AlleGemerktenPos.Count - 1] != null)
                            {
                                Agent.SetDestination(AlleGemerktenPos[AlleGemerktenPos.Count - 1].transform.position);
                            }
                            else
                            {
                                AlleGemerktenPos.RemoveAt(AlleGemerktenPos.Count - 1);
                            }
                        }
                        else
                        {
                            Jobs.Add("NeuesZiel");

                            if (Jobs.Count > 0 && Jobs[0] == "GeheZurLetztenSpielerPos")
                                Jobs.RemoveAt(0);
                        }
                    }

                    // On arrival the command is popped and the last marker is removed and
                    // destroyed; this step expects AlleGemerktenPos to hold at least one element.
                    // The remaining list goes to LetzteBekanntePositionenSpieler. Unless a noise
                    // investigation now heads the queue, the ghost moves on to the next marker or,
                    // with none left, picks a new target. Example: with three markers, arrival
                    // removes one and queues the trip to the next of the two left.
                    if(Agent.hasPath == true && Jobs.Count > 0 && Jobs[0] == "GeheZurLetztenSpielerPos" && Agent.remainingDistance <= Agent.stoppingDistance)
                    {
                        if (Jobs.Count > 0 && Jobs[0] == "GeheZurLetztenSpielerPos")
                            Jobs.RemoveAt(0);

                        GameObject Obj = AlleGemerktenPos[AlleGemerktenPos.Count - 1];
                        AlleGemerktenPos.RemoveAt(AlleGemerktenPos.Count - 1);
                        Destroy(Obj);
                        LetzteBekanntePositionenSpieler = AlleGemerktenPos;
                        
                        
                        AktuellesZiel = null;
                        Agent.ResetPath();

                        if (Jobs.Count > 0 && Jobs[0] == "UntersucheGeräuschEingeleitet") { }
                        else
                        {
                            if (AlleGemerktenPos.Count > 0)
                                Jobs.Add("GeheZurLetztenSpielerPos");
                            else
                                Jobs.Add("NeuesZiel");
                        }
                    }
                }

                // Outside a hunt, any chase or investigation command is purged: the queue becomes
                // a single NeuesZiel and the target and path are cleared.
                if (JagdModus == false)
                {
                    if (Jobs.Contains("GeheZurLetztenSpielerPos") || Jobs.Contains("VerfolgeSpieler") || Jobs.Contains("UntersucheGeräuschEingeleitet") || Jobs.Contains("UntersucheGeräusch"))
                    {
                        Jobs.Clear();
                        AktuellesZiel = null;
                        Agent.ResetPath();
                        Jobs.Add("NeuesZiel");
                    }
                }

                // During a hunt with remembered positions and no chase or investigation under way,
                // the queue is replaced by GeheZurLetztenSpielerPos so the ghost searches where
                // players were last noted.
                if (JagdModus == true)
                {
                    if (AlleGemerktenPos.Count > 0 && !Jobs.Contains("GeheZurLetztenSpielerPos") && !Jobs.Contains("VerfolgeSpieler") && !Jobs.Contains("UntersucheGeräuschEingeleitet") && !Jobs.Contains("UntersucheGeräusch"))
                    {
                        Jobs.Clear();
                        AktuellesZiel = null;
                        Agent.ResetPath();
                        Jobs.Add("GeheZurLetztenSpielerPos");
                    }
                }
            }            

            // Wenn der Agent sich bewegt, wird die Variable "Bewegung" auf true gesetzt
            Geschwindigkeit = Agent.velocity;
            if (Zerstört == false)
            {
                // Unity's Vector3 == compares approximately, so a very small leftover velocity
                // counts as standing still.
                if (Agent.velocity == new Vector3(0f, 0f, 0f))
                {
                    Bewegung = false;
                }
                else
                {
                    Bewegung = true;
                }

                // Walk is written every call; GefangenPenta is written only when it differs from
                // ImPentaGefangen.
                if (Anim)
                {
                    Anim.SetBool("Walk", Bewegung);

                    if (ImPentaGefangen == true) 
                    {
                        if (Anim.GetBool("GefangenPenta") == false)
                            Anim.SetBool("GefangenPenta", true);
                    }
                    else
                    {
                        if (Anim.GetBool("GefangenPenta") == true)
                            Anim.SetBool("GefangenPenta", false);
                    }
                }
                // Geistgeräusch abspielen
                if (Bewegung == true && JagdModus == true)
                {
                    // The clip is set locally and the start is broadcast only while the
                    // AudioSource is idle, so a different clip already playing keeps footsteps
                    // from starting.
                    if (GetComponent<AudioSource>().isPlaying == false)
                    {
                        GetComponent<AudioSource>().clip = SchritteGeist;
                        transform.GetComponent<PhotonView>().RPC("RPC_SchritteSound", RpcTarget.AllViaServer, true);
                    }
                }
                else
                {                    
                    // The stop is sent only if the footstep clip is the one playing, which leaves
                    // other sounds on this source untouched.
                    if (GetComponent<AudioSource>().isPlaying == true 
                        && GetComponent<AudioSource>().clip == SchritteGeist)
                    {
                        transform.GetComponent<PhotonView>().RPC("RPC_SchritteSound", RpcTarget.AllViaServer, false);
                    }
                }


                    // Ab einem AggroLevel von 85 wird "AggroOver90" auf true gesetzt
                    if (AggroLevel >= 85f)
                {
                    // ChangeAggroOver90 is called only when the state changes, not on every call
                    // above or below the threshold.
                    if (AggroOver90 == false)
                        ChangeAggroOver90(true);

                }
                else
                {
                    if (AggroOver90 == true)
                        ChangeAggroOver90(false);
                }

                if (AggroLevel >= AbWannSichtbar) // Wenn das aggro höher ist oder gleich dem Wert ist der den Geist sichtbar macht
                {
                    if (SpielerImHausCount > 0) // und ein Spieler im Haus ist
                    {
                        if (Sichtbar == false) // Prüfung ob der Geist schon sichtbar ist
                            transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, true);// Datenabgleich von "Sichtbar" mit anderen Clients
                                                                                                                        
                    }
                    else
                    {
                        if (Sichtbar == true) // Prüfung ob der Geist bereits unsichtbar ist
                            transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, false);// Datenabgleich von "Sichtbar" mit anderen Clients                                                                                                   
                    }
                }
                else
                {
                    if (Sichtbar == true)// Wenn der Geist sichtbar ist
                        transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, false);// Datenabgleich von "Sichtbar" mit anderen Clients
                }
                
                
                
                // The house count is refreshed only when SpielerImHausNachgucken is set, and the
                // flag is cleared afterwards. In each scene branch the two per-player conditions
                // are complements, so every player falls into exactly one of them. SpielerListe is
                // called only when the player's ViewID entry in AlleSpielerImHaus must be added or
                // removed.
                if (SpielerImHausNachgucken) // Zählt wie viele Spieler im Haus sind
                {
                    AlleSpieler = GameObject.FindGameObjectsWithTag("Player");            
					Scene aktuelleSzene = SceneManager.GetActiveScene();
					
					

					// In the scene named Haus10 the count starts at 1 and every living player
					// counts regardless of Raum. Example: two living players and one dead one give
					// 1 + 1 + 1 + 0 = 3. Because the count never drops below 1 there,
					// SpielerImHaus always ends up true in that scene.
					if(aktuelleSzene.name == "Haus10") 
					{
						SpielerImHausCount = 1;
						foreach (var Spieler in AlleSpieler)
						{
							if (Spieler.transform.GetComponent<Spieler>().gestorben == false) 
                            {
								Spieler.transform.GetComponent<Spieler>().SpielerimHaus = 1;
								if (AlleSpielerImHaus.Contains(Spieler.transform.GetComponent<PhotonView>().ViewID.ToString()) == false)
									SpielerListe(true, Spieler);
								
								SpielerImHausCount = SpielerImHausCount + Spieler.transform.GetComponent<Spieler>().SpielerimHaus;
							}
							if (Spieler.transform.GetComponent<Spieler>().gestorben == true) 
                            {
								Spieler.transform.GetComponent<Spieler>().SpielerimHaus = 0;
								if (AlleSpielerImHaus.Contains(Spieler.transform.GetComponent<PhotonView>().ViewID.ToString()) == true)
									SpielerListe(false, Spieler);
								
								SpielerImHausCount = SpielerImHausCount + Spieler.transform.GetComponent<Spieler>().SpielerimHaus;
							}
						}
					}
					else
					{
						// In other scenes a player counts only if alive and Raum is neither empty
						// nor Draußen. Example: two living players in rooms, one living player in
						// Draußen and one dead player give 2.
						SpielerImHausCount = 0;
						foreach (var Spieler in AlleSpieler)
						{
							if (Spieler.transform.GetComponent<Spieler>().gestorben == false && Spieler.transform.GetComponent<Spieler>().Raum != "" && Spieler.transform.GetComponent<Spieler>().Raum != "Draußen") 
                            {
								Spieler.transform.GetComponent<Spieler>().SpielerimHaus = 1;
								if (AlleSpielerImHaus.Contains(Spieler.transform.GetComponent<PhotonView>().ViewID.ToString()) == false)
									SpielerListe(true, Spieler);
								
								SpielerImHausCount = SpielerImHausCount + Spieler.transform.GetComponent<Spieler>().SpielerimHaus;
							}
							if (Spieler.transform.GetComponent<Spieler>().gestorben == true || Spieler.transform.GetComponent<Spieler>().Raum == "" || Spieler.transform.GetComponent<Spieler>().Raum == "Draußen") 
                            {
								Spieler.transform.GetComponent<Spieler>().SpielerimHaus = 0;
								if (AlleSpielerImHaus.Contains(Spieler.transform.GetComponent<PhotonView>().ViewID.ToString()) == true)
									SpielerListe(false, Spieler);
								
								SpielerImHausCount = SpielerImHausCount + Spieler.transform.GetComponent<Spieler>().SpielerimHaus;
							}
						}
					}

                    SpielerImHausNachgucken = false;

                    if (SpielerImHausCount != 0)
                        SpielerImHaus = true;
                    else
                        SpielerImHaus = false;
                }

                // Aggression gain per call is ((AggroBoostBeiSicht + Schwierigkeitsgrad) / 10) *
                // ForceAggroLevel * AggroZufallBonus / 50 / 2. Example: boost 1, difficulty 2,
                // ForceAggroLevel 1 and AggroZufallBonus 50 add 0.3 * 50 / 50 / 2 = 0.15. With a
                // sight boost of 500, the same call adds 25.1.
                if ((SpielerImHaus) && (!Zerstört)) // Wenn ein Spieler im Haus ist wird das aggroLevel erhöht
                {
                    AggroLevel += (((AggroBoostBeiSicht + Schwierigkeitsgrad) / 10f) * ForceAggroLevel) * AggroZufallBonus / 50f / 2f;

                    // BeweiseLevel uses Macht from before this call's increase. Example with
                    // AggroLevel 40 and Macht 20: difficulty 1 gives (40 + 20) * 1.2 = 72,
                    // difficulty 2 gives (20 + 20) * 1.1 = 44, and difficulty 3 gives 40 / 3 + 20
                    // ≈ 33.3. Any other difficulty leaves BeweiseLevel unchanged.
                    if (Schwierigkeitsgrad == 1)
                        BeweiseLevel = (AggroLevel + Macht) * 1.2f;

                    if (Schwierigkeitsgrad == 2)
                        BeweiseLevel = (AggroLevel / 2 + Macht) * 1.1f;

                    if (Schwierigkeitsgrad == 3)
                        BeweiseLevel = AggroLevel / 3 + Macht;

                    // Power grows by the same base term as aggression, scaled by (Artefakte_aktiv
                    // + 1) / 2. Example: a base of 0.3 with AggroZufallBonus 50 gives 0.15 with no
                    // active artefact and 0.3 with one.
                    Macht += (((AggroBoostBeiSicht + Schwierigkeitsgrad) / 10f) * ForceAggroLevel) * AggroZufallBonus / 50f * (Artefakte_aktiv + 1) / 2f;
                }

                // Macht is clamped to 0 to 100 before the transfer check further down, so a single
                // transfer into Macht_Verwendbar carries at most 100.
                if (Zerstört == false)
                {
                    if (Macht > 100f)
                    {
                        Macht = 100f;
                    }

                    if (Macht < 0f)
                    {
                        Macht = 0f;
                    }
                }

                if (AggroLevel < 0)
                {
                    AggroLevel = 0;
                }

                if (Zerstört == true)
                {
                    AggroLevel = 0;
                }               

				// Full aggression forces BeweiseLevel to AggroLevel and shows evidence. Otherwise
				// evidence shows while BeweiseLevel reaches BeweiseTrigger and is hidden below it.
				// Each RPC is sent only when ZeigtBeweise differs from the state wanted.
				if(AggroLevel >= 100f) 
				{
					BeweiseLevel = AggroLevel;
					if (ZeigtBeweise == false && PhotonNetwork.IsMasterClient == true)
                        transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, true);

				}
				else if (BeweiseLevel >= BeweiseTrigger)
				{
					if (ZeigtBeweise == false && PhotonNetwork.IsMasterClient == true) 
						transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, true);

				}
                else if (ZeigtBeweise == true && PhotonNetwork.IsMasterClient == true) 
				{
                    
					transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, false);
				}

                // Angezündet is called on every call in which HP is zero or below.
                if (HP <= 0)
                {
                    Angezündet();
                }

                // SofortAggroBeiSicht pins AggroLevel at 100 and sets the sight boost start to 500
                // on every call; without it, the start value is restored from
                // AggroZwischenSpeicher each call.
                if (SofortAggroBeiSicht == true)
				{
					AggroBoostBeiSichtStart = 500f;
					AggroLevel = 100f;
				}
				else
				{
					AggroBoostBeiSichtStart = AggroZwischenSpeicher;
				}

                // At full aggression the level is capped at 100 and a hunt may begin. Outside a
                // pentagram, a hunt is tried only without JagdCoolDown and with players inside.
                // During the cooldown, aggression drops by 2 per call, for example from 100 to 98,
                // which is below the threshold unless it is raised again. Inside a pentagram the
                // cooldown is cancelled and TryHunt is attempted whenever players are inside and
                // no hunt is running.
                if (AggroLevel >= 100f)
                {
                    if (AggroLevel > 100f)
                    {
                        AggroLevel = 100f;
                    }
                    
                    if (ImPentaGefangen == false)
                    {
                        if (JagdCoolDown == false)
                        {
                            if (SpielerImHaus == true && JagdModus == false)
                            {
                                TryHunt();
                            }
                        }
                        else
                        {
                            if (JagdModus == false)
                                AggroLevel -= 2;
                        }
                    }
                    else
                    {
                        if (JagdCoolDown == true)
                            JagdCoolDown = false;
                        
                        if (SpielerImHaus == true && JagdModus == false)
                        {
                            TryHunt();
                        }
                    }

                    // A hunt with no player inside ends with AggroLevel - 2 passed to
                    // JagdViaServer (100 becomes 98), and SetzeOpfer(0) clears the victim.
                    if (JagdModus == true && SpielerImHaus == false)
                    {
                        JagdViaServer(AggroLevel - 2, false);
						JagdModus = false;
						SetzeOpfer(0);
                    }
                    
                }
                else
                {
                    // Losing full aggression ends a running hunt. The Arachne sync is sent only if
                    // webs exist and the Sirene sync only if AlkhöreGesang is set, so those
                    // effects are switched off on all clients.
                    if (JagdModus == true)
                    {
                        JagdViaServer(AggroLevel, false);
						JagdModus = false;

                        if(Arachne_Spinnennetze.Count > 0)
                        transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", false, 0, 0f, 0f, 0f);

                        if (AlkhöreGesang == true)
                        transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Sirene", false, 0, 0f, 0f, 0f);

                        SetzeOpfer(0);
                    }
                }
                if (ImPentaGefangen == true)
                {             
                    // A trapped ghost is moved onto its pentagram: the agent receives that point
                    // as its destination and is stopped, then the transform is placed there
                    // directly. The position comparison skips rewriting a position that already
                    // matches.
                    if (PentaPosAngepasst == false)
				    {
					    if ( PentaInDemGefangen != null )
				        {
							if (transform.position != PentaInDemGefangen.transform.position)
							{						
							Agent.SetDestination( PentaInDemGefangen.transform.position );
							Agent.isStopped = true;
							transform.position = PentaInDemGefangen.transform.position;
							}	
				        }
						
						PentaPosAngepasst = true;
				    }
				
                    if (PentaPosAngepasst == true)
                    {
                        PentaPosAngepasst = false;
                    }
                }
                
				// DistanzZuZiel is the distance left beyond the stopping radius, for example 5 -
				// 1.5 = 3.5. Without a path, a positive value is set to zero while a negative one
				// is kept.
				if(Agent.hasPath) 
				{
					DistanzZuZiel = Agent.remainingDistance - Agent.stoppingDistance;
				}
				else 
				{
					if(DistanzZuZiel > 0) 
					{
						DistanzZuZiel = 0;
					}
				}
				// During a hunt without FreezeBeimLicht, the ghost outpaces its victim by 1, 2 or
				// 3 depending on Schwierigkeitsgrad; for example, PlayerSpeed 4 at difficulty 2
				// gives 6, and any other difficulty leaves the speed unchanged. With AlkhöreGesang
				// the bonus is always 3, and a victim speed of 0 falls back to Speed.
				// FreezeBeimLicht ghosts keep the speed set by the light check.
				if (Opfer != null)
				{
                    if (JagdModus == true)
                    {
                        if (FreezeBeimLicht == false)
                        {
                            if (AlkhöreGesang == false)
                            {
                                if (Schwierigkeitsgrad == 1)
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 1f; // setzt die Geschwindigkeit des Geistes im Agent auf die des Spielers  
                                }
                                if (Schwierigkeitsgrad == 2)
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 2f; // setzt die Geschwindigkeit des Geistes im Agent auf die des Spielers  
                                }
                                if (Schwierigkeitsgrad == 3)
                                {
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 3f; // setzt die Geschwindigkeit des Geistes im Agent auf die des Spielers  
                                }
                            }
                            else
                            {
                                if (Opfer.transform.GetComponent<Spieler>().PlayerSpeed == 0)
                                    Agent.speed = Speed;
                                else
                                    Agent.speed = Opfer.transform.GetComponent<Spieler>().PlayerSpeed + 3f; // setzt die Geschwindigkeit des Geistes im Agent auf die des Spielers
                            }                            
                        }
                    }
                    else
                    {
                        if(FreezeBeimLicht == false)
                            Agent.speed = Speed; // setzt die Geschwindigkeit des Agent auf den Standardwert von "Speed"
                    }
                }
				else
				{
                    if (FreezeBeimLicht == false)
                        Agent.speed = Speed; // setzt die Geschwindigkeit des Agent auf den Standardwert von "Speed"					
				}

				
				
				// Once Macht reaches Macht_Ziel, all of Macht moves into Macht_Verwendbar.
				// Example: with Macht_Ziel 30, a Macht of 31.2 adds 31.2 to the pool and resets
				// Macht to 0. Clearing the flag lets the next step start Macht_Neues_Ziel within
				// this same call.
				if ((Macht - Macht_Ziel) >= 0f) // Prüft ob "Macht" über den aktuellen Maximalwert für dieses Ziel steigt
				{
					Macht_Verwendbar += Macht; // erhöht "Macht_Verwendbar" um "Macht"
					Macht = 0f;
					StopCoroutine(Macht_Neues_Ziel());
					Macht_NeuesZielGesetzt = false;
				}

				// The flag is set before the coroutine starts, so later calls do not start another
				// one while a goal is pending.
				if (Macht_NeuesZielGesetzt == false) // prüft ob es bereits ein Ziel für "Macht" gibt
				{
					Macht_NeuesZielGesetzt = true; 
					StartCoroutine(Macht_Neues_Ziel());
				}                                
                

				// EMF decisions happen only while evidence is shown and the ghost reacts to EMF.
				// Every branch of the decision sets EMF_Verfügbar to false, so one decision is
				// made per availability window.
				if (ZeigtBeweise == true)
				{
					if (ReagiertAufEMF == true)
					{
						if (EMF_Verfügbar == true && ZeigtEMF == false)
						{
							// The test is Random.value > EMF_Chance, so a paid reading is
							// attempted about 75% of the time at difficulty 1, 65% at 2 and 50% at
							// 3. For any other difficulty EMF_Chance stays 0 and the attempt
							// nearly always happens. With enough power, the strength is drawn from
							// 5 to 99 and the price paid; otherwise only a cooldown of 5 to 19
							// starts.
							float EMF_Chance = 0;
							if (Schwierigkeitsgrad == 1)
							{
								EMF_Chance = 0.25f;
							}
							if (Schwierigkeitsgrad == 2)
							{
								EMF_Chance = 0.35f;
							}
							if (Schwierigkeitsgrad == 3)
							{
								EMF_Chance = 0.50f;
							}

							if(UnityEngine.Random.value > EMF_Chance)
							{
								if (Macht_Verwendbar >= Macht_Preis_EMF) 
								{
									EMF_Verfügbar = false;
									int Stärke = Random.Range(5, 100);
									ZeigeEMFJetzt(Stärke, false, transform.position.x, transform.position.y, transform.position.z);
									Macht_Verwendbar -= Macht_Preis_EMF;
								}
								else
								{
									EMF_Verfügbar = false;
									int Stärke = Random.Range(5, 20);
									StartCoroutine(NurEMFCoolDown(Stärke));
								}
							}
							else
							{
								EMF_Verfügbar = false;
								int Stärke = Random.Range(5, 20);
								StartCoroutine(NurEMFCoolDown(Stärke));
							}
							
						}
						// During a hunt the EMF display is forced on and Macht is held at 50 or
						// more. After the hunt, the forced state ends with a single cooldown of 5
						// to 19.
						if(ForceEMFDuringHunt == true && ZeigtEMF == false)
						{
							ZeigtEMF = true;
						}
						if(JagdModus == true)
						{
							if(ForceEMFDuringHunt == false)
								ForceEMFDuringHunt = true;

							if(Macht < 50)
								Macht = 50;
						}
						else
						{
							if(ForceEMFDuringHunt == true)
							{
								EMF_Verfügbar = false;
								int Stärke = Random.Range(5, 20);
								StartCoroutine(NurEMFCoolDown(Stärke));
								ForceEMFDuringHunt = false;
							}	
						
							
						}
					}
				}
				else
				{
					// Hiding evidence also ends any EMF display.
					if (ReagiertAufEMF == true && ZeigtEMF == true)
					{
						ZeigtEMF = false;
					}
				}				
				
				// Hearing reacts only during a hunt, to a nearest heard object named LautheitOBJ
				// whose parent player is alive and within 500 units, and only if no chase or
				// investigation is queued. The queue is then replaced by UntersucheGeräusch, with
				// QuelleGeräusch taken from the LautheitOBJ position, while the distance test uses
				// its parent's position.
				if(Ohren.GetNearest() != null && Zerstört == false) 
				{
					
					GehörterSpieler = Ohren.GetNearest().gameObject;
					if(GehörterSpieler.gameObject.name == "LautheitOBJ" 
                        && Zerstört == false 
                        && JagdModus == true 
                        && GehörterSpieler.transform.parent.transform.GetComponent<Spieler>().gestorben == false 
                        && Vector3.Distance(GehörterSpieler.transform.parent.position, this.transform.position) < 500f
                        && !Jobs.Contains("VerfolgeSpieler")
					    && !Jobs.Contains("UntersucheGeräusch")
					    && !Jobs.Contains("UntersucheGeräuschEingeleitet")) 
					{
                        Jobs.Clear();
					    QuelleGeräusch = GehörterSpieler.transform.position;
						Jobs.Add("UntersucheGeräusch");					                
					}
				}
				
				// Sensor reactions run only while the sensor detects something and the ghost is
				// not Zerstört; otherwise the final else resets the sight state and sets the
				// aggression boost back to 1.
				if (sensor.GetNearest() != null && Zerstört == false)
				{
					
					Gefunden = sensor.GetNearest();
					GesehenerSpielerSensor = sensor.GetNearestByTag("Player");
					if(GesehenerSpielerSensor != null) 
						{

						// A living seen player updates the sight state. MerkePosSpieler is called
						// unless MerkePosSpielerImGange is set, and the sight boost becomes
						// AggroBoostBeiSichtStart, which raises the next call's aggression gain.
						if((GesehenerSpielerSensor.gameObject.tag == "Player" || GesehenerSpielerSensor.gameObject.name == "LautheitOBJ") && GesehenerSpielerSensor.gameObject.transform.GetComponent<Spieler>().gestorben == false) 
						{
							if(ZuletztGesehenerSpieler != GesehenerSpielerSensor.gameObject) {
								ZuletztGesehenerSpieler = GesehenerSpielerSensor.gameObject;
							}
							if(MerkePosSpielerImGange == false) 
							{
								MerkePosSpieler(GesehenerSpielerSensor.gameObject);
							}
							if(GeistSiehtSpieler == false)
								GeistSiehtSpieler = true;
							if(GesehenerSpieler != GesehenerSpielerSensor.gameObject)
								GesehenerSpieler = GesehenerSpielerSensor.gameObject;
							AggroBoostBeiSicht = AggroBoostBeiSichtStart;

							if(Schreit == true && ZeigtBeweise == true) 
							{
								Schrei_Funktion();
							}
                            
							// During a hunt the ghost turns toward the seen player only when
							// SpielerImHaus is false, using its own height in the look point so
							// that it rotates only about the vertical axis. If no chase is queued,
							// the victim is set from the player's ViewID, the queue becomes
							// VerfolgeSpieler and the path is reset so the chase step takes over.
							if(JagdModus == true && GesehenerSpielerSensor.gameObject.transform.GetComponent<Spieler>().gestorben == false)
							{
                                if (JagdModus == true && SpielerImHaus == false)
                                {
                                    Vector3 lookPosition = new Vector3(GesehenerSpielerSensor.transform.position.x, this.transform.position.y, GesehenerSpielerSensor.transform.position.z);
                                    transform.LookAt(lookPosition);
                                }

                                if (GesehenerSpieler != GesehenerSpielerSensor.gameObject)
                                {
                                    GesehenerSpieler = GesehenerSpielerSensor.gameObject;
                                    SetzeOpfer(GesehenerSpielerSensor.transform.GetComponent<PhotonView>().ViewID);
                                    Jobs.Clear();
                                    Agent.ResetPath();
                                    Jobs.Add("VerfolgeSpieler");
                                }
                                else
                                {
                                    if (!Jobs.Contains("VerfolgeSpieler"))
                                    {
                                        SetzeOpfer(GesehenerSpielerSensor.transform.GetComponent<PhotonView>().ViewID);
                                        Jobs.Clear();
                                        Agent.ResetPath();
                                        Jobs.Add("VerfolgeSpieler");
                                    }

                                }								
							}								
						}
						}
						else 
						{
							GeistSiehtSpieler = false;
							GesehenerSpieler = null;
							if(Jobs.Contains("VerfolgeSpieler")) 
							{
								Jobs.Clear();
								Agent.ResetPath();
                                if (JagdModus == true)
                                {
                                    Jobs.Add("GeheZurLetztenSpielerPos");
                                }
                                else
                                {
                                    Jobs.Add("NeuesZiel");
                                }                                
							}
						}

					// A random detected pentagram is activated only if it is neither used up nor
					// active, and only by ghosts with SiehtKreide.
					if (sensor.GetDetectedByName("Penta").Count > 0)
					    {
						GameObject Penta = sensor.GetDetectedByName("Penta")[Random.Range( 0, sensor.GetDetectedByName("Penta").Count ) ];
						if(Penta.transform.parent.transform.GetComponent<Pentagram>().verbraucht == false && Penta.transform.parent.transform.GetComponent<Pentagram>().PentaAktiv == false) 
						{							
							
							if (SiehtKreide == true) 
								Penta.transform.parent.transform.GetComponent<Pentagram>().AktivierePenta();		
							
							
						}						
					}
					
					// Turning a cross needs no coin flip. With evidence shown, enough usable power
					// and an unused cross, an optional EMF reading of 5 to 99 is placed at the
					// cross, the cross is turned, the price is paid and a spooky event of 20
					// starts. Example: a pool of 25 and a price of 20 leave 5.
					if (sensor.GetDetectedByName("Kreuz").Count > 0 && ReagiertAufKreuz == true && ZeigtBeweise == true)
					{
						GameObject Kreuz = sensor.GetDetectedByName("Kreuz")[Random.Range( 0, sensor.GetDetectedByName("Kreuz").Count ) ];
						if (Macht_Verwendbar >= Macht_Preis_KreuzDrehen && Kreuz.transform.parent.transform.GetComponent<Kruzefix>().BereitsBenutzt == false)
						{
							if(ReagiertAufEMF == true)
                            {
								
                                int Stärke = Random.Range(5, 100);
                                ZeigeEMFJetzt(Stärke, true, Kreuz.transform.position.x, Kreuz.transform.position.y, Kreuz.transform.position.z);
							
							}
							Kreuz.transform.parent.transform.GetComponent<Kruzefix>().KreuzDrehen();	
							Macht_Verwendbar -= Macht_Preis_KreuzDrehen;	
							Start_SpookyEvent(20);							
						}
					}
							
					// The object interactions from here on share a pattern. A random detected
					// object is picked, and a coin flip with Random.value > 0.5 decides between
					// acting and only starting the object's cooldown. Acting also needs
					// Macht_Verwendbar to cover the price. When the flip succeeds but power is
					// short, no cooldown starts, so the attempt can repeat on a later call.
					if (sensor.GetDetectedByName("WurfGegenstand_Kugel").Count > 0)
					{
						GameObject WurfObj = sensor.GetDetectedByName("WurfGegenstand_Kugel")[Random.Range( 0, sensor.GetDetectedByName("WurfGegenstand_Kugel").Count ) ];
						if (KannGegenständeWerfen == true)
						{
							if (WurfObj.transform.parent.transform.GetComponent<Gegenstand_Geist>().verfügbar == true)
							{	
								if(Random.value > 0.5) 
								{
									if (Macht_Verwendbar >= Macht_Preis_WurfGegenstand)
									{
										if(ReagiertAufEMF == true)
                                        {
											
                                            int Stärke = Random.Range(5, 100);
                                            ZeigeEMFJetzt(Stärke, true, WurfObj.transform.position.x, WurfObj.transform.position.y, WurfObj.transform.position.z);
                                        
										}
										// The throw starts from the ghost's position. The object's
										// CoolDown coroutine is started through this ghost's
										// StartCoroutine, so it belongs to this MonoBehaviour
										// rather than to the thrown object.
										WurfObj.transform.parent.transform.GetComponent<Gegenstand_Geist>().Geistwirft(transform.position);
										StartCoroutine(WurfObj.transform.parent.transform.GetComponent<Gegenstand_Geist>().CoolDown());
										Macht_Verwendbar -= Macht_Preis_WurfGegenstand;	
										Start_SpookyEvent(5);					
									}
								}
								else 
								{
									if (WurfObj.transform.parent.transform.GetComponent<Gegenstand_Geist>().verfügbar == true)
									{	
										StartCoroutine(WurfObj.transform.parent.transform.GetComponent<Gegenstand_Geist>().CoolDown());
									}
								}						
							}
						}
					}
					
					
					// Light switches can be used in two independent ways in one call:
					// SchaltetLichtAus uses an available switch through LichtBenutzen, and
					// ZerstoertLampen breaks a lit one. Each draws its own random switch, so the
					// two may act on different switches.
					if (sensor.GetDetectedByName("SchalterGeist").Count > 0)
					{
						if(SchaltetLichtAus == true) 
						{
						GameObject Schalter = sensor.GetDetectedByName("SchalterGeist")[Random.Range( 0, sensor.GetDetectedByName("SchalterGeist").Count ) ];
						if (Schalter.transform.GetComponent<Lichtschalter>().Verfügbar == true)
						{
							if(Random.value > 0.5) 
							{
								if (Macht_Verwendbar >= Macht_Preis_LichtSchalter)
								{
									if(ReagiertAufEMF == true)
                                    {
										
                                        int Stärke = Random.Range(5, 100);
                                        ZeigeEMFJetzt(Stärke, true, Schalter.transform.position.x, Schalter.transform.position.y, Schalter.transform.position.z);
                                    
									}
									Schalter.transform.GetComponent<Lichtschalter>().LichtBenutzen();	
									Macht_Verwendbar -= Macht_Preis_LichtSchalter;
									Start_SpookyEvent(10);
								}
							}
							else 
							{

								Schalter.transform.GetComponent<Lichtschalter>().CoolDownStarten();								
							}						
						}
						}
						// Lamp breaking has a cooldown on the ghost's side:
						// CoolDown_ZerstoertLampen must be false, and a failed flip also starts
						// Cooldown_ZerstoereLampen_Starten. A successful flip without enough power
						// starts nothing.
						if(ZerstoertLampen == true) 
						{
						GameObject Schalter = sensor.GetDetectedByName("SchalterGeist")[Random.Range( 0, sensor.GetDetectedByName("SchalterGeist").Count ) ];
						if (CoolDown_ZerstoertLampen == false)
						{
							if(Schalter.transform.GetComponent<Lichtschalter>().Lichtan == true) 
							{
							if(Random.value > 0.5) 
							{
								if (Macht_Verwendbar >= Macht_Preis_LightBreak)
								{
									if(ReagiertAufEMF == true)
                                    {

                                        int Stärke = Random.Range(5, 100);
                                        ZeigeEMFJetzt(Stärke, true, Schalter.transform.position.x, Schalter.transform.position.y, Schalter.transform.position.z);
                                    
									}
									Schalter.transform.GetComponent<Lichtschalter>().Break_Light();	
									StartCoroutine(Cooldown_ZerstoereLampen_Starten());
									Macht_Verwendbar -= Macht_Preis_LightBreak;	
									Start_SpookyEvent(20);						
								}
							}
							else 
							{
								StartCoroutine(Cooldown_ZerstoereLampen_Starten());	
								
							}	
							}						
						}
						}					
					}

				// TV switches use the Lichtschalter component like light switches but are priced
				// with Macht_Preis_TV.
				if (sensor.GetDetectedByName("SchalterGeistTV").Count > 0 && SchaltetTVan == true)
				    {
					    GameObject Schalter = sensor.GetDetectedByName("SchalterGeistTV")[Random.Range( 0, sensor.GetDetectedByName("SchalterGeistTV").Count ) ];
					    if (Schalter.transform.GetComponent<Lichtschalter>().Verfügbar == true)
					    {
						    if(Random.value > 0.5) 
						    {
							    if (Macht_Verwendbar >= Macht_Preis_TV)
							    {
								    if(ReagiertAufEMF == true)
                                    {

                                        int Stärke = Random.Range(5, 100);
                                        ZeigeEMFJetzt(Stärke, true, Schalter.transform.position.x, Schalter.transform.position.y, Schalter.transform.position.z);
                                    
								    }
								    Schalter.transform.GetComponent<Lichtschalter>().LichtBenutzen();	
								    Macht_Verwendbar -= Macht_Preis_TV;
								    Start_SpookyEvent(10);
							    }
						    }
						    else 
						    {

							    Schalter.transform.GetComponent<Lichtschalter>().CoolDownStarten();								
						    }						
					    }
				    }
				    
				    // Knocking reads the Klopfen component on the detected object itself.
				    if (sensor.GetDetectedByName("Knock").Count > 0 && ReagiertAufKlopf == true)
				    {
					    GameObject Schalter = sensor.GetDetectedByName("Knock")[Random.Range( 0, sensor.GetDetectedByName("Knock").Count ) ];
					    if (Schalter.transform.GetComponent<Klopfen>().Verfügbar == true)
					    {
						    if(Random.value > 0.5) 
						    {
							    if (Macht_Verwendbar >= Macht_Preis_Klopfen)
							    {
								    if(ReagiertAufEMF == true)
                                    {

                                        int Stärke = Random.Range(5, 100);
                                        ZeigeEMFJetzt(Stärke, true, Schalter.transform.position.x, Schalter.transform.position.y, Schalter.transform.position.z);
                                    
								    }
								    Schalter.transform.GetComponent<Klopfen>().SpieleKlopfen();	
								    Macht_Verwendbar -= Macht_Preis_Klopfen;
								    Start_SpookyEvent(10);
							    }
						    }
						    else 
						    {
								Schalter.transform.GetComponent<Klopfen>().CoolDownStarten();								
						    }						
					    }
				    }					    

				    // The Sicherung component sits two parents above the detected object.
				    if (sensor.GetDetectedByName("SchalterGeistSicherung").Count > 0 && SchaltetSicherungAus == true)
				    {
					    GameObject Schalter = sensor.GetDetectedByName("SchalterGeistSicherung")[Random.Range( 0, sensor.GetDetectedByName("SchalterGeistSicherung").Count ) ];
					    if (Schalter.transform.parent.transform.parent.transform.GetComponent<Sicherung>().Verfügbar == true)
					    {
						    if(Random.value > 0.5) 
						    {
							    if (Macht_Verwendbar >= Macht_Preis_Sicherung)
							    {
								    if(ReagiertAufEMF == true)
                                    {

                                        int Stärke = Random.Range(5, 100);
                                        ZeigeEMFJetzt(Stärke, true, Schalter.transform.position.x, Schalter.transform.position.y, Schalter.transform.position.z);
                                    
								    }
								    Schalter.transform.parent.transform.parent.transform.GetComponent<Sicherung>().SicherungBenutzen();	
								    Macht_Verwendbar -= Macht_Preis_Sicherung;
								    Start_SpookyEvent(10);
							    }
						    }
						    else 
						    {

								Schalter.transform.parent.transform.parent.transform.GetComponent<Sicherung>().CoolDownStarten();								
						    }						
					    }
				    }					    
						
				// Wall writing needs evidence shown and ReagiertAufWand_Blut, and it stops once
				// WandBlutBereitsGenutzt holds four spots. A spot counts as unwritten while its
				// parent's MeshRenderer is disabled. The limit of four is checked only after a
				// successful flip.
				if (sensor.GetDetectedByName("Schrift").Count > 0 && ReagiertAufWand_Blut == true && ZeigtBeweise == true)
				{
					GameObject Schrift = sensor.GetDetectedByName("Schrift")[Random.Range( 0, sensor.GetDetectedByName("Schrift").Count ) ];
					if(Random.value > 0.5) 
					{
					if(WandBlutBereitsGenutzt.Count < 4)
					{   
						
						
						if(Schrift.transform.parent.transform.GetComponent<MeshRenderer>().enabled == false) 
						{
								if (Schrift.transform.GetComponent<WandSchrift>().Verfügbar == true)
								{
									if (Macht_Verwendbar >= Macht_Preis_BlutSchrift)
									{
										if(ReagiertAufEMF == true)
                                        {

                                            int Stärke = Random.Range(5, 100);
                                            ZeigeEMFJetzt(Stärke, true, Schrift.transform.position.x, Schrift.transform.position.y, Schrift.transform.position.z);
                                        
									    }
										
										// A random current player supplies the name, and random
										// entries from Wand_Texte_1 and Wand_Texte_2 supply the
										// text. This expects at least one Player and two non-empty
										// lists, because Random.Range(0, 0) returns 0 and indexing
										// an empty collection throws. Enabling the renderer marks
										// the spot as written.
										AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
										int Rndm_Spieler = Random.Range(0, AlleSpieler.Length);
										string Spielername = AlleSpieler[Rndm_Spieler].transform.GetComponent<Spieler>().Spielername;
										Schrift.transform.parent.transform.GetComponent<MeshRenderer>().enabled = true;
										string Wand_Text_1_Random = Wand_Texte_1[Random.Range( 0, Wand_Texte_1.Count)];
										string Wand_Text_2_Random = Wand_Texte_2[Random.Range( 0, Wand_Texte_2.Count)];
										Debug.Log("Wandblut: Geist hat ausgesucht: vorne: " + Wand_Text_1_Random + ".hinten: " + Wand_Text_2_Random);
										Schrift.transform.GetComponent<WandSchrift>().Wand_Text_1 = Wand_Text_1_Random;
										Schrift.transform.GetComponent<WandSchrift>().Wand_Text_2 = Wand_Text_2_Random;
										Schrift.transform.GetComponent<WandSchrift>().Spielername = Spielername;
										Schrift.transform.GetComponent<WandSchrift>().WriteText();
										WandBlutBereitsGenutzt.Add(Schrift.gameObject);
										Macht_Verwendbar -= Macht_Preis_BlutSchrift;
										Start_SpookyEvent(10);
									}
								}
							
						}
					}
					}
					else 
					{
						// A failed flip starts the writing's cooldown only for a spot that is
						// still unwritten.
						if(Schrift.transform.parent.transform.GetComponent<MeshRenderer>().enabled == false) 
						{
							Schrift.transform.GetComponent<WandSchrift>().CoolDownStarten();
						}
					}				
				}
				}
				else 
				{
					// Without sensor contact the sight boost falls back to 1, the base value used
					// by the aggression formula.
					AggroBoostBeiSicht = 1;
					GeistSiehtSpieler = false;
					GesehenerSpieler = null;
				}
			}
			else 
			{
				// On the master, a Zerstört ghost resets BeweiseLevel and hides evidence. It ends
				// a running hunt with the same Arachne and Sirene syncs as a normal hunt end, then
				// forces itself visible on all clients.
				if(BeweiseLevel != 0)
				{
					BeweiseLevel = 0;
				}
				if (ZeigtBeweise == true && PhotonNetwork.IsMasterClient == true) 
					transform.GetComponent<PhotonView>().RPC("RPC_ZeigtBeweise", RpcTarget.AllViaServer, false);
                if (JagdModus == true)
                {
                    JagdViaServer(AggroLevel, false);
					JagdModus = false;

                    if (Arachne_Spinnennetze.Count > 0)
                        transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Arachne", false, 0, 0f, 0f, 0f);

                    if (AlkhöreGesang == true)
                        transform.GetComponent<PhotonView>().RPC("RPC_SonstigeGeistSync", RpcTarget.AllViaServer, "Sirene", false, 0, 0f, 0f, 0f);

                    SetzeOpfer(0);
                }
                if (Sichtbar == false)
                {
                    // Sichtbar is set locally before the RPC sends that value, so later calls skip
                    // this block.
                    Sichtbar = true;
                    transform.GetComponent<PhotonView>().RPC("RPC_Sync_sichtbarBool", RpcTarget.AllViaServer, Sichtbar);
                }
                if(ReagiertAufEMF == true && ZeigtEMF == true)
				{
					ZeigtEMF = false;
				}
                // Footstep audio is stopped only if the footstep clip is the one playing.
                if (base.GetComponent<AudioSource>().isPlaying == true
                        && base.GetComponent<AudioSource>().clip == SchritteGeist)
                {
                    transform.GetComponent<PhotonView>().RPC("RPC_SchritteSound", RpcTarget.AllViaServer, false);
                }
            }
        }

			// Runs on every client. SichtbarMachen or Unsichtbarmachen is called only while Außen
			// is not on layer 14 or 15 respectively, so neither is called once Außen already has
			// the layer checked for its state.
			if (Sichtbar == true)
			{
                if(Außen.gameObject.layer != 14)
				    SichtbarMachen();
			}
			else
			{
                if (Außen.gameObject.layer != 15)
                    Unsichtbarmachen();
			}


			    // BewegungsArt follows the list entry at ZufallBewegung, which must be a valid
			    // index whenever the list is non-empty.
			    if(BewegungsArten.Count != 0 && BewegungsArt != BewegungsArten[ZufallBewegung])
			    {
                    BewegungsArt = BewegungsArten[ZufallBewegung];
			    }


                // Setze die richtige Anim-Controller/AnimOverride für den Geist
                if (Anim != null && Anim.transform.gameObject.name != "FormTeleport" && !AlternativeBewegungsArtenIgnorieren)
			    {
				    // Only BewegungsArt values 0, 1 and 2 map to a controller; any other value
				    // keeps the current one. The swap is skipped for an animator on an object
				    // named FormTeleport or when AlternativeBewegungsArtenIgnorieren is set, and a
				    // controller is assigned only when it differs from the current one.
				    if(BewegungsArt == 0)
					    if(Anim.runtimeAnimatorController != AnimStandard)
						    Anim.runtimeAnimatorController = AnimStandard;
				
				
				    if(BewegungsArt == 1)
					    if(Anim.runtimeAnimatorController != AnimOverride_1)
						    Anim.runtimeAnimatorController = AnimOverride_1;


				    if(BewegungsArt == 2)
					    if(Anim.runtimeAnimatorController != AnimOverride_2)
						    Anim.runtimeAnimatorController = AnimOverride_2;
			    }
	}
}
