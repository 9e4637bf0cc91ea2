/*
 * Handles items dropped into a car trunk, and acts only on the master client. A trigger entry runs
 * KofferraumReturnVoid. For an item with full ammunition, that method queues the item in
 * ObjZuBesitz, moves its ownership to the master client and checks the AutoInventar list for the
 * item's name. If the list is below its cap it calls Drop.Retruned, and otherwise it starts a wait
 * coroutine. On the next Update the queued item is sent as a buffered RPC, whose handler adds the
 * item's name to the previous owner's car inventory and then calls DieObjektDie on the item.
 * OnTriggerStay keeps marking items inside as lying in this trunk.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using TMPro;

public class KofferraumReturn : MonoBehaviour
    {
        /// <summary>
        /// The AutoInventar whose per-item lists supply the counts compared against each item's cap
        /// in KofferraumReturnVoid.
        /// </summary>
        public GameObject AutoInventarOBJ;

        public GameObject AktuellerText;
        public TMP_FontAsset Schrift_Asset;

        /// <summary>
        /// Looked up by the name "Spracheinstellungen" in every Update for as long as it is still
        /// null.
        /// </summary>
        public GameObject SpracheObj;
        
        /// <summary>
        /// Together with ObjZuBesitz, this hands an item from the trigger handling to Update.
        /// Update clears it before sending the RPC, so each queued item is sent once.
        /// </summary>
        public bool MussNochZuBesitzGeaddedWerden;
        /// <summary>
        /// Holds only the latest item, so a second item queued before Update runs replaces the
        /// first.
        /// </summary>
        public GameObject ObjZuBesitz;
        /// <summary>
        /// Set before KofferraumReturnVoid runs from OnTriggerEnter and cleared at its end. While
        /// it is true, further trigger entries are ignored.
        /// </summary>
        public bool Busy;

        void Start()
        {
            
        }

        void Update()
        {
            if(SpracheObj == null)
            {
                SpracheObj = GameObject.Find("Spracheinstellungen");
            }

            if(PhotonNetwork.IsMasterClient)
            {
                // Both conditions must hold. If ObjZuBesitz has been destroyed, Unity's null
                // comparison fails, the flag stays set and nothing is sent.
                if(MussNochZuBesitzGeaddedWerden)
                {
                    if(ObjZuBesitz != null)
                    {
                        MussNochZuBesitzGeaddedWerden = false;
                        FKT_MussNochZuBesitzGeaddedWerden(ObjZuBesitz);
                    }
                }
            }
        }
        
        /// <summary>
        /// Ends after a three-second wait; OBJ is not used inside it.
        /// </summary>
        public IEnumerator SchriftGehtNicht(GameObject OBJ)
        {
            yield return new WaitForSeconds(3);   
        }


        /// <summary>
        /// Runs on every client, but the body acts only on the master client. The Find null check
        /// skips view ids that no longer exist, such as an item already removed by DieObjektDie
        /// when a buffered call is replayed.
        /// </summary>
        [PunRPC]
        void RPC_BesitzHinzuFuegen(int ID_Gegenstand, string Objektbezeichnung)
        {
            if(PhotonNetwork.IsMasterClient)
            {
                if(PhotonView.Find(ID_Gegenstand) != null)
                {
                    // The car inventory goes to the Drop's AlterBesitzer, identified by its
                    // PhotonView id. It is not the item's current owner, which
                    // KofferraumReturnVoid has already moved to the master client.
                    int _Inventarinhaber = PhotonView.Find(ID_Gegenstand).transform.GetComponent<Drop>().AlterBesitzer.transform.GetComponent<PhotonView>().ViewID;
                    // Uses the scene object found by the name "AutoInventar", not the
                    // AutoInventarOBJ field.
                    GameObject.Find("AutoInventar").transform.GetComponent<AutoInventar>().AddObject_Remote(_Inventarinhaber, Objektbezeichnung);
                    // The item is removed only after its name has been recorded for the owner.
                    PhotonView.Find(ID_Gegenstand).transform.GetComponent<Drop>().DieObjektDie();
                }
                    
            }    
        }

        /// <summary>
        /// Sends the item's PhotonView id and its trunk name BezeichnungGegegstandKofferraum.
        /// Objects without a Drop component send nothing.
        /// </summary>
        private void FKT_MussNochZuBesitzGeaddedWerden(GameObject GO)
        {
            if(GO != null)
            {
                if(GO.transform.GetComponent<Drop>())
                {
                    // AllBufferedViaServer keeps the call on the server, so clients that join
                    // later also receive it.
                    transform.GetComponent<PhotonView>().RPC("RPC_BesitzHinzuFuegen", RpcTarget.AllBufferedViaServer, GO.transform.GetComponent<PhotonView>().ViewID, GO.transform.GetComponent<Drop>().BezeichnungGegegstandKofferraum);
                }
                
            }
        }        
    
        private void OnTriggerEnter(Collider other) //Other ist der Gegenstand der im Auto liegt
        {
            // Only the master client reacts, and only to colliders tagged Drop.
            if(PhotonNetwork.IsMasterClient)
            {
                if(other.tag == "Drop")
                {
                    if(Busy == false)
                    {
                        Busy = true;
                        KofferraumReturnVoid(other); 
                    }      

                }    
            }
        }

        /// <summary>
        /// Runs every physics step while an item stays inside, re-marking it as lying in this
        /// trunk. Nothing here clears these fields when the item leaves.
        /// </summary>
        private void OnTriggerStay(Collider other)
        {
            if(PhotonNetwork.IsMasterClient)
            {
                if(other.tag == "Drop")
                {
                    other.transform.GetComponent<Drop>().KofferraumObj = this.gameObject;
                    other.transform.GetComponent<Drop>().LiegtImKofferraum = true;
                }
            }            
        }

        /// <summary>
        /// For an item with full ammunition, the steps run in this order: queue it for the
        /// inventory RPC, then, if this trunk object is active, move ownership to the master client
        /// and compare the list for the item's name against its cap.
        /// </summary>
        public void KofferraumReturnVoid(Collider other)
        {
            
            if(PhotonNetwork.IsMasterClient)
            {
                if(other.tag == "Drop")
                {
                    // Example: Munition 3 of Maxmunition 5 fails here, so nothing is queued,
                    // ownership does not change and only Busy is reset.
                    if(other.transform.GetComponent<Drop>().Munition == other.transform.GetComponent<Drop>().Maxmunition)
                    {
                        MussNochZuBesitzGeaddedWerden = true;
                        // Queued before the active check and before any capacity check, so an item
                        // refused below is still sent to RPC_BesitzHinzuFuegen on the next Update.
                        ObjZuBesitz = other.gameObject;

                        if(this.gameObject.activeSelf == true)
                        {
                            // Ownership moves to the master client before any Retruned call below.
                            other.transform.GetComponent<PhotonView>().TransferOwnership(PhotonNetwork.MasterClient);

                            // Compared against the exact names below, each with its own list and
                            // cap. A name that matches none of them gets neither Retruned nor the
                            // coroutine.
                            string Objektbezeichnung = other.transform.GetComponent<Drop>().BezeichnungGegendstand;

                            // Retruned runs only while the list's Count is below the cap. Example:
                            // with 5 flashlights stored a sixth is returned, and with 6 stored it
                            // is refused.
                            if(Objektbezeichnung == "Taschenlampe")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_TL.Count < 6)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            // Cap of one, so a second Flinte is refused while one is already in
                            // its list.
                            if(Objektbezeichnung == "Flinte")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Flinte.Count < 1)
                                {
                                    if(other.transform.GetComponent<Drop>().Munition == other.transform.GetComponent<Drop>().Maxmunition)
                                    {
                                        other.transform.GetComponent<Drop>().Retruned();
                                    }
                                    else
                                    {
                                        StartCoroutine(SchriftGehtNicht(other.gameObject)); 
                                    }
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }       
                            }

                            // EMF, Thermo, Bewegungsmelder and Radio below share the cap of six.
                            if(Objektbezeichnung == "EMF")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_EMF.Count < 6)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                } 
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Thermo")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Thermo.Count < 6)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            // Salz, Kreide and Feuerzeug have a cap of six, together with a
                            // full-ammunition check.
                            if(Objektbezeichnung == "Salz")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Salz.Count < 6)
                                {
                                    if(other.transform.GetComponent<Drop>().Munition == other.transform.GetComponent<Drop>().Maxmunition)
                                    {
                                        other.transform.GetComponent<Drop>().Retruned();
                                    }
                                    else
                                    {
                                        StartCoroutine(SchriftGehtNicht(other.gameObject));
                                    }
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Kreide")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Kreide.Count < 6)
                                {
                                    if(other.transform.GetComponent<Drop>().Munition == other.transform.GetComponent<Drop>().Maxmunition)
                                    {
                                        other.transform.GetComponent<Drop>().Retruned();
                                    }
                                    else
                                    {
                                        StartCoroutine(SchriftGehtNicht(other.gameObject));
                                    }
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Bewegungsmelder")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_BMelder.Count < 6)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Feuerzeug")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_FZ.Count < 6)
                                {
                                    if(other.transform.GetComponent<Drop>().Munition == other.transform.GetComponent<Drop>().Maxmunition)
                                    {
                                        other.transform.GetComponent<Drop>().Retruned();
                                    }
                                    else
                                    {
                                        StartCoroutine(SchriftGehtNicht(other.gameObject));
                                    }
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            // Benzin has a cap of one, together with a full-ammunition check.
                            if(Objektbezeichnung == "Benzin")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Benzin.Count < 1)
                                {
                                    if(other.transform.GetComponent<Drop>().Munition == other.transform.GetComponent<Drop>().Maxmunition)
                                    {
                                        other.transform.GetComponent<Drop>().Retruned();
                                    }
                                    else
                                    {
                                        StartCoroutine(SchriftGehtNicht(other.gameObject));
                                    }
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            // Schaufel, Katana, Weihwasser and Messer below have a cap of three.
                            if(Objektbezeichnung == "Schaufel")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Schaufel.Count < 3)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Katana")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Katana.Count < 3)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            // ExoBuch, Alk and Teppich below have a cap of one.
                            if(Objektbezeichnung == "ExoBuch")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_ExoBuch.Count < 1)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Radio")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Radio.Count < 6)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Weihwasser")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Weihwasser.Count < 3)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }
                            
                            if(Objektbezeichnung == "Messer")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Messer.Count < 3)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Alk")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Alk.Count < 1)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                            if(Objektbezeichnung == "Teppich")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Teppich.Count < 1)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }
                        
                            // VideoCamera is counted against Liste_Inventar_Auto_Koffer with a cap
                            // of three.
                            if(Objektbezeichnung == "VideoCamera")
                            {
                                if(AutoInventarOBJ.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Koffer.Count < 3)
                                {
                                    other.transform.GetComponent<Drop>().Retruned();
                                }
                                else
                                {
                                    StartCoroutine(SchriftGehtNicht(other.gameObject));
                                }
                            }

                        }
                    }
                }
                
                // Cleared after all checks, even when the item was ignored, so the next trigger
                // entry is handled. This line is reached only on the master client.
                Busy = false;
            }  
        }
        


    }
