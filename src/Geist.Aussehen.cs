/*
 * Picks and shows the one visual model for this ghost and wires that model's animator, scream set,
 * burn-scream clip and walking speed into the shared Geist fields. GeistAussehen first switches
 * off every pool in AllePools, then takes one of two paths on getarnt: the normal path picks a
 * pool from Geist_Typ (and, for some types, a random variant index), then a child by Geschlecht;
 * the disguised path always uses the first child of Pool_Getarnt. Whichever child is chosen
 * becomes Chosen_Aussehen, its Animator becomes Anim, and Schreie and VerbrennenSchreiObj.clip are
 * set to match. Later code reads these fields, so this method has to run before anything that
 * plays animations or screams.
 */
using UnityEngine;
using UnityEngine.AI;
using Photon.Pun;
using TMPro;

public partial class Geist : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the visible form from the current Geist_Typ, Geschlecht, Zufall values, getarnt and
    /// BewegungsArt. Most branches only assign when the pool or child they target is inactive. If
    /// nothing matches, Chosen_Aussehen, Anim and Schreie keep their earlier values.
    /// </summary>
    public void GeistAussehen(){
     // Only the objects listed in AllePools are switched off here, not their children. A child
     // left active by an earlier call fails its activeSelf == false check below, so its
     // assignments are skipped.
     foreach (GameObject pool in AllePools) {
            pool.SetActive (false);
        } 

        // When getarnt is true, the whole type lookup is skipped and only the Pool_Getarnt form in
        // the else block is used.
        if(getarnt == false){
            // These five types share three appearance variants chosen by ZufallAussehenModel_3: 0
            // uses Pool_A_1, 1 uses Pool_Kind and 2 uses Pool_Alt.
            if(Geist_Typ == "Geist" || Geist_Typ == "Dämon" || Geist_Typ == "Poltergeist" || Geist_Typ == "Wiedergänger" || Geist_Typ == "Banshee"){
                // Within a gendered pool, child 0 is the "w" model and child 1 is the "m" model.
                // If Geschlecht is neither "w" nor "m", the pool is switched on but no model, Anim
                // or scream set is picked.
                if(ZufallAussehenModel_3 == 0 && Pool_A_1.activeSelf == false){
                    Pool_A_1.SetActive(true);
                        // Each model branch follows the same sequence: remember the model, switch
                        // it on, take its Animator and pick a burn-scream clip from the list that
                        // matches the scream set.
                        if(Geschlecht == "w" && Pool_A_1.transform.GetChild(0).gameObject.activeSelf == false){
                            Chosen_Aussehen = Pool_A_1.transform.GetChild(0).gameObject;
                            Pool_A_1.transform.GetChild(0).gameObject.SetActive(true);
                            Anim = Pool_A_1.transform.GetChild(0).transform.GetComponent<Animator>();
                            // Schreie is swapped as a whole list reference. The burn clip is drawn
                            // separately from the Verbrennen list and loaded into the shared
                            // VerbrennenSchreiObj audio source, which is not played here.
                            Schreie = Schreie_W;
                            int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                            VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                        }
                        if(Geschlecht == "m" && Pool_A_1.transform.GetChild(1).gameObject.activeSelf == false){
                            Chosen_Aussehen = Pool_A_1.transform.GetChild(1).gameObject;
                            Pool_A_1.transform.GetChild(1).gameObject.SetActive(true);
                            Anim = Pool_A_1.transform.GetChild(1).transform.GetComponent<Animator>();
                            Schreie = Schreie_M;
                            int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                            VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                        }
                    }
                    // For example, a "Banshee" with ZufallAussehenModel_3 = 1 and Geschlecht "m"
                    // shows Pool_Kind's child 1, sets Schreie to Schreie_K_M, draws the burn clip
                    // from Verbrennen_Schreie_K and sets Alter to 1.
                    if(ZufallAussehenModel_3 == 1 && Pool_Kind.activeSelf == false){
                    Pool_Kind.SetActive(true);
                        if(Geschlecht == "w"  && Pool_Kind.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Kind.transform.GetChild(0).gameObject;
                        Pool_Kind.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Kind.transform.GetChild(0).transform.GetComponent<Animator>();
                        // Both child models draw burn clips from the same Verbrennen_Schreie_K
                        // list, even though their scream lists differ (Schreie_K_W vs
                        // Schreie_K_M).
                        Schreie = Schreie_K_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_K.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_K[zufall];
                    }
                    if(Geschlecht == "m" && Pool_Kind.transform.GetChild(1).gameObject.activeSelf == false){
                          Chosen_Aussehen = Pool_Kind.transform.GetChild(1).gameObject;
                        Pool_Kind.transform.GetChild(1).gameObject.SetActive(true);
                        Anim = Pool_Kind.transform.GetChild(1).transform.GetComponent<Animator>();
                       Schreie = Schreie_K_M;
                          int zufall = Random.Range(0, Verbrennen_Schreie_K.Count -1);
                       VerbrennenSchreiObj.clip = Verbrennen_Schreie_K[zufall];
                    }
                    // Alter is set to 1 only when Pool_Kind was inactive before this call. Variant
                    // 0 does not change Alter at all.
                    Alter = 1;
            }
            // Unlike the other two variants, this check does not test Pool_Alt in its condition.
            // That means the Alter assignment below runs even if Pool_Alt was already active.
            if(ZufallAussehenModel_3 == 2){
                if(Pool_Alt.activeSelf == false){
                    Pool_Alt.SetActive(true);
                        if(Geschlecht == "w"  && Pool_Alt.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Alt.transform.GetChild(0).gameObject;
                        Pool_Alt.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Alt.transform.GetChild(0).transform.GetComponent<Animator>();
                       Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                    VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                }
                    if(Geschlecht == "m" && Pool_Alt.transform.GetChild(1).gameObject.activeSelf == false ){
                        Chosen_Aussehen = Pool_Alt.transform.GetChild(1).gameObject;
                        Pool_Alt.transform.GetChild(1).gameObject.SetActive(true);
                        Anim = Pool_Alt.transform.GetChild(1).transform.GetComponent<Animator>();
                       Schreie = Schreie_M;
                          int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                    VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                }
                }
                 // This runs for every variant-2 ghost, whether or not a model was switched on
                 // above.
                 Alter = 2;
            }
        }    
        

                // Dschinn models carry an extra object used for skin changes. It is stored in
                // SkinChangeObj so other code can reach it without searching the hierarchy.
                if(Geist_Typ == "Dschinn" && Pool_Dschinn.activeSelf == false){
                    Pool_Dschinn.SetActive (true);
                    if(Geschlecht == "w" && Pool_Dschinn.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Dschinn.transform.GetChild(0).gameObject;
                        Pool_Dschinn.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Dschinn.transform.GetChild(0).transform.GetComponent<Animator>();
                        // SkinChangeObj is the second child (index 1) of the chosen model, so each
                        // Dschinn model prefab needs at least two children.
                        SkinChangeObj = Pool_Dschinn.transform.GetChild(0).transform.GetChild(1).gameObject;
                        Schreie = Schreie_W;
                          int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                        // The Dschinn's burn scream gets a clip assigned, but its audio source is
                        // muted by setting the volume to 0.
                        VerbrennenSchreiObj.volume = 0;
                    }
                    if(Geschlecht == "m" && Pool_Dschinn.transform.GetChild(1).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Dschinn.transform.GetChild(1).gameObject;
                        Pool_Dschinn.transform.GetChild(1).gameObject.SetActive(true);
                        Anim = Pool_Dschinn.transform.GetChild(1).transform.GetComponent<Animator>();
                        SkinChangeObj = Pool_Dschinn.transform.GetChild(1).transform.GetChild(1).gameObject;
                        Schreie = Schreie_M;
                          int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                        VerbrennenSchreiObj.volume = 0;
                    }
                }    
        // These two types share two variants chosen by ZufallAussehenModel_2: 0 uses
        // Pool_Nachtmahr, 1 uses Pool_Domowoj. Both use the Schreie_NM set and the
        // Verbrennen_Schreie_MO clips whatever the gender.
        if(Geist_Typ == "Nachtmahr" || Geist_Typ == "Domowoj"){
            if(ZufallAussehenModel_2 == 0 && Pool_Nachtmahr.activeSelf == false){
                    Pool_Nachtmahr.SetActive (true);
                      if(Geschlecht == "w" && Pool_Nachtmahr.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Nachtmahr.transform.GetChild(0).gameObject;
                        Pool_Nachtmahr.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Nachtmahr.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                    // The "m" branch also uses child 0. Since the "w" branch already activated
                    // that child, at most one of the two ever runs per call.
                    if(Geschlecht == "m" && Pool_Nachtmahr.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Nachtmahr.transform.GetChild(0).gameObject;
                        Pool_Nachtmahr.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Nachtmahr.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }    
                // Same layout as the Nachtmahr pool: one child at index 0 serves both genders.
                if(ZufallAussehenModel_2 == 1 && Pool_Domowoj.activeSelf == false){
                    Pool_Domowoj.SetActive (true);
                      if(Geschlecht == "w" && Pool_Domowoj.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Domowoj.transform.GetChild(0).gameObject;
                        Pool_Domowoj.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Domowoj.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                    if(Geschlecht == "m" && Pool_Domowoj.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Domowoj.transform.GetChild(0).gameObject;
                        Pool_Domowoj.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Domowoj.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }     
        }  
        
                // Baba Yaga is always female and always old. Geschlecht and Alter are overwritten
                // before the child check, so any earlier value is replaced.
                if(Geist_Typ == "Baba Yaga" && Pool_BabaYaga.activeSelf == false){
                    Pool_BabaYaga.SetActive (true);
                    // The string is set first and then GeschlechtFestlegen is called with 0. In
                    // this file, 0 always goes with "w" and 1 always goes with "m".
                    Geschlecht = "w";
                    GeschlechtFestlegen(0);
                    // Alter 2 matches the value set for the Pool_Alt variant above.
                    Alter = 2;
                      if(Geschlecht == "w" && Pool_BabaYaga.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_BabaYaga.transform.GetChild(0).gameObject;
                        Pool_BabaYaga.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_BabaYaga.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }
                } 
                // Drak keeps whatever Geschlecht was rolled, but both genders get the same child 0
                // and the same NM/MO sound sets.
                if(Geist_Typ == "Drak" && Pool_Drak.activeSelf == false){
                    Pool_Drak.SetActive (true);
                      if(Geschlecht == "w" && Pool_Drak.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Drak.transform.GetChild(0).gameObject;
                        Pool_Drak.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Drak.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                    if(Geschlecht == "m"  && Pool_Drak.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Drak.transform.GetChild(0).gameObject;
                        Pool_Drak.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Drak.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }
                // A Nonne is forced to "w" the same way as Baba Yaga, but Alter is left unchanged.
                if(Geist_Typ == "Nonne" && Pool_Nonne.activeSelf == false){
                    Pool_Nonne.SetActive (true);
                    Geschlecht = "w";
                    GeschlechtFestlegen(0);
                      if(Geschlecht == "w" && Pool_Nonne.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Nonne.transform.GetChild(0).gameObject;
                        Pool_Nonne.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Nonne.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }  
                }           
            // These three types share ZufallAussehenModel_2 with the Nachtmahr group: 0 uses
            // Pool_B_1 and 1 uses Pool_B_2, each with "w" at child 0 and "m" at child 1.
            if(Geist_Typ == "Shojo" || Geist_Typ=="Yuki Onna" || Geist_Typ == "Buruburu"){
                if(ZufallAussehenModel_2 == 0 && Pool_B_1.activeSelf == false){
                    Pool_B_1.SetActive (true);
                        if(Geschlecht == "w"  && Pool_B_1.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_B_1.transform.GetChild(0).gameObject;
                        Pool_B_1.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_B_1.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }
                    if(Geschlecht == "m"  && Pool_B_1.transform.GetChild(1).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_B_1.transform.GetChild(1).gameObject;
                        Pool_B_1.transform.GetChild(1).gameObject.SetActive(true);
                        Anim = Pool_B_1.transform.GetChild(1).transform.GetComponent<Animator>();
                        Schreie = Schreie_M;
                        int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                    }
                }
                // This has the same structure and sound choices as Pool_B_1. Only the pool object
                // is different.
                if(ZufallAussehenModel_2 == 1 && Pool_B_2.activeSelf == false){
                    Pool_B_2.SetActive (true);
                        if(Geschlecht == "w" && Pool_B_2.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_B_2.transform.GetChild(0).gameObject;
                        Pool_B_2.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_B_2.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }
                    if(Geschlecht == "m" && Pool_B_2.transform.GetChild(1).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_B_2.transform.GetChild(1).gameObject;
                        Pool_B_2.transform.GetChild(1).gameObject.SetActive(true);
                        Anim = Pool_B_2.transform.GetChild(1).transform.GetComponent<Animator>();
                        Schreie = Schreie_M;
                        int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                    }
                }
            }    
            // Phantom uses a single child for both genders but still picks gendered scream lists:
            // Schreie_W for "w" and Schreie_M for "m".
            if(Geist_Typ == "Phantom" && Pool_Phantom.activeSelf == false){
                    Pool_Phantom.SetActive (true);
                    if(Geschlecht == "w" && Pool_Phantom.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Phantom.transform.GetChild(0).gameObject;
                        Pool_Phantom.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Phantom.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }
                    // This is child 0 again, so if the "w" branch ran, this check fails in the
                    // same call.
                    if(Geschlecht == "m" && Pool_Phantom.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Phantom.transform.GetChild(0).gameObject;
                        Pool_Phantom.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Phantom.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_M;
                        int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                    }
                }    
                // A Formwandler is always forced to "m". Because of that, only the first branch
                // below can run after these assignments.
                if(Geist_Typ == "Formwandler" && Pool_Formwandler.activeSelf == false){
                    Pool_Formwandler.SetActive (true);
                    Geschlecht = "m";
                    GeschlechtFestlegen(1);
                      if(Geschlecht == "m"){
                        // The Formwandler model sits one level deeper than the others: child 0 of
                        // child 0. Both levels must be active for it to show.
                        if(Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject.activeSelf == false){
                            Chosen_Aussehen = Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject;
                            // The intermediate child is switched on as well, because the pool loop
                            // only resets the top-level pool and the inner model would stay hidden
                            // under an inactive parent.
                            Pool_Formwandler.transform.GetChild(0).gameObject.SetActive(true);
                            Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                            Anim = Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Animator>();
                            Schreie = Schreie_M;
                            int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                            VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                        }
                    }
                    else{
                        if(Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject.activeSelf == false){
                            Chosen_Aussehen = Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject;
                            Pool_Formwandler.transform.GetChild(0).gameObject.SetActive(true);
                            Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                            Anim = Pool_Formwandler.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Animator>();
                            Schreie = Schreie_M;
                            int zufall = Random.Range(0, Verbrennen_Schreie_M.Count -1);
                            VerbrennenSchreiObj.clip = Verbrennen_Schreie_M[zufall];
                        }
                    }
                }    
            // An Arachne is forced to "w". Its pool holds the visible model at index 0 and a
            // second form at index 1.
            if(Geist_Typ == "Arachne" && Pool_Arachne.activeSelf == false){
                    Pool_Arachne.SetActive (true);
                    Geschlecht = "w";
                    GeschlechtFestlegen(0);
                    if(Geschlecht == "w" && Pool_Arachne.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Arachne.transform.GetChild(0).gameObject;
                        // FormNachTeleport points at child 1 but is not activated here. It is only
                        // stored so other code can switch to it.
                        FormNachTeleport = Pool_Arachne.transform.GetChild(1).gameObject;
                        Pool_Arachne.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Arachne.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }
                }    
            // A Ghul is forced to "m" and uses the NM/MO sound sets. The same pattern is repeated
            // for Krampus, Gargoyle, Wendigo and Werwolf below.
            if(Geist_Typ == "Ghul" && Pool_Ghul.activeSelf == false){
                    Pool_Ghul.SetActive (true);
                    Geschlecht = "m";
                    GeschlechtFestlegen(1);
                    if(Geschlecht == "m" && Pool_Ghul.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Ghul.transform.GetChild(0).gameObject;
                        Pool_Ghul.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Ghul.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }       
            // Krampus follows the Ghul pattern: it is forced to "m", uses child 0 and takes the
            // Schreie_NM and Verbrennen_Schreie_MO sounds.
            if(Geist_Typ == "Krampus" && Pool_Krampus.activeSelf == false){
                    Pool_Krampus.SetActive (true);
                    Geschlecht = "m";
                    GeschlechtFestlegen(1);
                    if(Geschlecht == "m" && Pool_Krampus.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Krampus.transform.GetChild(0).gameObject;
                        Pool_Krampus.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Krampus.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }
                // A Sirene is forced to "w" and uses the standard female scream sets, matching the
                // Nonne and Baba Yaga pattern.
                if(Geist_Typ == "Sirene" && Pool_Sirene.activeSelf == false){
                    Pool_Sirene.SetActive (true);
                    Geschlecht = "w";
                    GeschlechtFestlegen(0);
                    if(Geschlecht == "w" && Pool_Sirene.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Sirene.transform.GetChild(0).gameObject;
                        Pool_Sirene.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Sirene.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_W;
                        int zufall = Random.Range(0, Verbrennen_Schreie_W.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_W[zufall];
                    }
                }
                // A Gargoyle is forced to "m" and takes the same child-0 model and NM/MO sound
                // sets as Ghul and Krampus.
                if(Geist_Typ == "Gargoyle" && Pool_Gargoyle.activeSelf == false){
                    Pool_Gargoyle.SetActive (true);
                    Geschlecht = "m";
                    GeschlechtFestlegen(1);
                    if(Geschlecht == "m" && Pool_Gargoyle.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Gargoyle.transform.GetChild(0).gameObject;
                        Pool_Gargoyle.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Gargoyle.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }   
                }
                // A Wendigo is forced to "m" and follows the same single-model, NM/MO pattern.
                if(Geist_Typ == "Wendigo" && Pool_Wendigo.activeSelf == false){
                    Pool_Wendigo.SetActive (true);
                    Geschlecht = "m";
                    GeschlechtFestlegen(1);
                    if(Geschlecht == "m" && Pool_Wendigo.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Wendigo.transform.GetChild(0).gameObject;
                        Pool_Wendigo.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Wendigo.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }
                // A Werwolf is forced to "m" and follows the same single-model, NM/MO pattern as
                // the other forced-male creatures.
                if(Geist_Typ == "Werwolf" && Pool_Werwolf.activeSelf == false){
                    Pool_Werwolf.SetActive (true);
                    Geschlecht = "m";
                    GeschlechtFestlegen(1);
                    if(Geschlecht == "m" && Pool_Werwolf.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Werwolf.transform.GetChild(0).gameObject;
                        Pool_Werwolf.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Werwolf.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                }              
            
            // The movement style is applied only on the non-disguised path. The disguised form
            // keeps the controller its own Animator already has.
            if(AlternativeBewegungsArtenIgnorieren == false){
            // This reads Anim, so it relies on one of the branches above, or an earlier call,
            // having already set Anim. BewegungsArt 0, 1 and 2 select AnimStandard, AnimOverride_1
            // and AnimOverride_2. Any other value leaves the controller unchanged.
            if(BewegungsArt == 0 && Anim.runtimeAnimatorController != AnimStandard){
                Anim.runtimeAnimatorController = AnimStandard;
            }
                    if(BewegungsArt == 1 && Anim.runtimeAnimatorController != AnimOverride_1){
                        Anim.runtimeAnimatorController = AnimOverride_1;
                    }
                    if(BewegungsArt == 2 && Anim.runtimeAnimatorController != AnimOverride_2){
                        Anim.runtimeAnimatorController = AnimOverride_2;
                    }
            }
            
        }
        else{
            
                // The disguised form ignores Geist_Typ and Geschlecht entirely. It always uses
                // child 0 of Pool_Getarnt with the NM/MO sound sets.
                if(Pool_Getarnt.activeSelf == false){
                    Pool_Getarnt.SetActive (true);
                        // Anim and the sounds are only replaced if the disguise child was
                        // inactive. If it was still active from an earlier call, the previous Anim
                        // and Schreie stay in place.
                        if(Pool_Getarnt.transform.GetChild(0).gameObject.activeSelf == false){
                        Chosen_Aussehen = Pool_Getarnt.transform.GetChild(0).gameObject;
                        Pool_Getarnt.transform.GetChild(0).gameObject.SetActive(true);
                        Anim = Pool_Getarnt.transform.GetChild(0).transform.GetComponent<Animator>();
                        Schreie = Schreie_NM;
                        int zufall = Random.Range(0, Verbrennen_Schreie_MO.Count -1);
                        VerbrennenSchreiObj.clip = Verbrennen_Schreie_MO[zufall];
                    }
                    // Chosen_Aussehen is assigned again outside the child check. Whenever the pool
                    // was off at entry, it ends up pointing at the disguise model even if the
                    // child was already on.
                    Chosen_Aussehen = Pool_Getarnt.transform.GetChild(0).gameObject;
                    // FormNachTeleport is the disguise model itself. A teleport while disguised
                    // therefore keeps the same shape instead of switching to another object.
                    FormNachTeleport = Pool_Getarnt.transform.GetChild(0).gameObject;

            }

        }
        // This runs on both paths and after every branch, so the NavMeshAgent always ends with the
        // current Speed value, even when no new model was picked.
        Agent.speed = Speed;
    }
}
