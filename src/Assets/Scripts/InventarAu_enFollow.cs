/*
 * Makes this object copy the world position of one of several character-model anchors every frame,
 * and can place its second child as a name plate using offsets read from that anchor. At Start it
 * adds itself to the player's movementplayer.InventarAußenFollowObjekte list. WechselFollowObj,
 * called with a model index, picks the anchor and, when SpielerInventarUndKamera is set, reloads
 * the HeadBobbing setting two seconds later; that setting turns following on or off. If no anchor
 * is set while following is on, Update asks the player once through InventarAußenObjAnpassung, and
 * a coroutine allows another request two seconds later if the anchor is still missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InventarAußenFollow : MonoBehaviour
{
    /// <summary>
    /// When true, the stored HeadBobbing value is read two seconds after Start and again after each
    /// anchor change, and that value decides AußenInventarAktiv.
    /// </summary>
    public bool SpielerInventarUndKamera;

    /// <summary>
    /// Last model index received: 0–23 select the numbered anchors, and 666 and 777 select the two
    /// named ones. WechselFollowObj stores it even for indexes that match no anchor, and OnEnable
    /// copies in the player's value.
    /// </summary>
    public int Geschlecht;

    /// <summary>
    /// Gates everything in Update. When neither Start nor an anchor change loads HeadBobbing, it
    /// keeps the value set in the inspector.
    /// </summary>
    public bool AußenInventarAktiv;

    /// <summary>
    /// Indexes 0–7: W, W_2, W_3 and W_4 map to 0–3, and M, M_2, M_3 and M_4 map to 4–7, so this
    /// declaration order is not the index order.
    /// </summary>
    public GameObject FollowObjekt_M;
    public GameObject FollowObjekt_M_2;
    public GameObject FollowObjekt_M_3;
    public GameObject FollowObjekt_M_4;
    public GameObject FollowObjekt_W;
    public GameObject FollowObjekt_W_2;
    public GameObject FollowObjekt_W_3;
    public GameObject FollowObjekt_W_4;

    /// <summary>
    /// Indexes 8–15: W_B to W_4_B map to 8–11 and M_B to M_4_B map to 12–15, the same W-before-M
    /// order as the first set.
    /// </summary>
    public GameObject FollowObjekt_M_B;
    public GameObject FollowObjekt_M_2_B;
    public GameObject FollowObjekt_M_3_B;
    public GameObject FollowObjekt_M_4_B;
    public GameObject FollowObjekt_W_B;
    public GameObject FollowObjekt_W_2_B;
    public GameObject FollowObjekt_W_3_B;
    public GameObject FollowObjekt_W_4_B;

    /// <summary>
    /// Indexes 16–23: W_C to W_4_C map to 16–19 and M_C to M_4_C map to 20–23.
    /// </summary>
    public GameObject FollowObjekt_M_C;
    public GameObject FollowObjekt_M_2_C;
    public GameObject FollowObjekt_M_3_C;
    public GameObject FollowObjekt_M_4_C;
    public GameObject FollowObjekt_W_C;
    public GameObject FollowObjekt_W_2_C;
    public GameObject FollowObjekt_W_3_C;
    public GameObject FollowObjekt_W_4_C;

    /// <summary>
    /// Selected only by index 666 and 777 respectively, never by the 0–23 range.
    /// </summary>
    public GameObject FollowObjekt_Andre;
    public GameObject FollowObjekt_Dennis;


    /// <summary>
    /// Player whose movementplayer component keeps the list of these objects and supplies the model
    /// index. When it is unassigned, both registration and every reassignment request are skipped.
    /// </summary>
    public GameObject Spieler;
    /// <summary>
    /// Anchor whose position is copied. It is null until WechselFollowObj assigns one, and it stays
    /// null if the chosen anchor field itself is unassigned.
    /// </summary>
    public GameObject FollowObjekt;
    /// <summary>
    /// When true, each anchor change also moves child 1 to the name-plate offset stored on the new
    /// anchor's NamenSchildPosScript.
    /// </summary>
    public bool NamenSchild;
    /// <summary>
    /// Set once Update has asked for a reassignment, so the request is not repeated every frame;
    /// the recheck coroutine or OnDisable clears it.
    /// </summary>
    public bool BereitsGeupdated;
    /// <summary>
    /// The object is added to the player's list before anything else, so the player can reach it.
    /// The delayed HeadBobbing read is started only for the SpielerInventarUndKamera instance.
    /// </summary>
    void Start()
    {
        //Spielerverbindung herstellen
        if (Spieler)
        {
            Spieler.transform.GetComponent<movementplayer>().InventarAußenFollowObjekte.Add(gameObject);
        }

        if(SpielerInventarUndKamera==true)
        {
            StartCoroutine(WarteDannLoadHeadBobbing());
        }
    }

    /// <summary>
    /// Unity runs OnEnable before Start, so on the first activation this request happens before
    /// Start has added the object to the player's list. On later enables, an object still lacking
    /// an anchor asks again using the player's current Geschlecht.
    /// </summary>
    private void OnEnable()
    {
        //Spielerverbindung Anpassung zu diesem Objekt beim Spiel spieltart oder Auswählen des Modells
        if (Spieler)
        {
            if(FollowObjekt == null)
            {
                Spieler.transform.GetComponent<movementplayer>().InventarAußenObjAnpassung(Spieler.transform.GetComponent<movementplayer>().Geschlecht);
            }
            

            // The local index follows the player's index on every enable, even when an anchor is
            // already set and this call does not change it.
            if (Geschlecht != Spieler.transform.GetComponent<movementplayer>().Geschlecht)
            {
                Geschlecht = Spieler.transform.GetComponent<movementplayer>().Geschlecht;
            }
        }
    }

    /// <summary>
    /// Start and every WechselFollowObj call each start their own copy of this wait, so several can
    /// be pending at once; each one just reads the same stored value.
    /// </summary>
    public IEnumerator WarteDannLoadHeadBobbing()
    {
        yield return new WaitForSeconds(2.0f);
        LoadHeadBobbing();
    }

    public void LoadHeadBobbing()
    {
        // The default "1" means a missing entry turns following on. A stored value other than "1"
        // or "0" matches neither check and leaves AußenInventarAktiv as it was.
        if (DataToSave.Load("HeadBobbing", "1") == "1")
        {
            AußenInventarAktiv = true;
        }
        if (DataToSave.Load("HeadBobbing", "1") == "0")
        {
            AußenInventarAktiv = false;
        }
    }

    void Update()
    {
        // While following is off, nothing moves and no reassignment is requested, even when the
        // anchor is missing.
        if (AußenInventarAktiv == true)
        {
            
            if(FollowObjekt != null)
            {
                // Only the world position is copied each frame; this object's rotation and scale
                // are left untouched.
                transform.position = new Vector3(FollowObjekt.transform.position.x, FollowObjekt.transform.position.y, FollowObjekt.transform.position.z);
            }
            else
            {
                // With no anchor, the reassignment is requested only once, and the coroutine
                // decides two seconds later whether another request may follow.
                if(BereitsGeupdated == false)
                {
                    BereitsGeupdated = true;

                    // Without a player the flag still ends up set, so no further request is made
                    // until OnDisable clears it.
                    if (Spieler != null)
                    {
                        Spieler.transform.GetComponent<movementplayer>().InventarAußenObjAnpassung(Spieler.transform.GetComponent<movementplayer>().Geschlecht);
                        // The recheck is started right after the request, so a missing anchor
                        // causes at most one request about every two seconds.
                        StartCoroutine(CheckenObFollowObjektDa());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks the anchor for model index G through a chain of separate if checks, so at most one
    /// branch matches. An index outside 0–23, 666 and 777 changes only Geschlecht and keeps the
    /// previous FollowObjekt. Example: G = 13 selects FollowObjekt_M_2_B, and with NamenSchild on
    /// and that anchor's AuszeichnungSeparat false, child 1 moves to that anchor's Pos_Standard.
    /// </summary>
    public void WechselFollowObj(int G)
    {
        
        Geschlecht = G;

        if (G == 0)
        {
            FollowObjekt = FollowObjekt_W;

            // With NamenSchild on, the chosen anchor must be assigned and carry a
            // NamenSchildPosScript, and this object needs at least two children, because child 1
            // is repositioned. This holds for every branch below.
            if (NamenSchild == true)
            {
                // AuszeichnungSeparat chooses between the anchor's two stored offsets,
                // Pos_Standard when false and Pos_Separat when true, and every branch makes the
                // same choice.
                if (FollowObjekt_W.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        // Indexes 1–3 continue the W set, in the order W_2, W_3, W_4.
        if (G == 1)
        {
            FollowObjekt = FollowObjekt_W_2;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_2.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_2.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_2.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 2)
        {
            FollowObjekt = FollowObjekt_W_3;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_3.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_3.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_3.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 3)
        {
            FollowObjekt = FollowObjekt_W_4;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_4.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_4.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_4.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }


        // Indexes 4–7 switch to the M anchors, in the order M, M_2, M_3, M_4.
        if (G == 4)
        {
            FollowObjekt = FollowObjekt_M;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 5)
        {
            FollowObjekt = FollowObjekt_M_2;

            if (NamenSchild == true)
            {
                if (FollowObjekt_M_2.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_2.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_2.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 6)
        {
            FollowObjekt = FollowObjekt_M_3;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_3.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_3.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_3.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 7)
        {
            FollowObjekt = FollowObjekt_M_4;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_4.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_4.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_4.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }


        // Indexes 8–11 use the W_B anchors, in the order W_B, W_2_B, W_3_B, W_4_B.
        if (G == 8)
        {
            FollowObjekt = FollowObjekt_W_B;

            if (NamenSchild == true)
            {
                if(FollowObjekt_W_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 9)
        {
            FollowObjekt = FollowObjekt_W_2_B;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_2_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_2_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_2_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 10)
        {
            FollowObjekt = FollowObjekt_W_3_B;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_3_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_3_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_3_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 11)
        {
            FollowObjekt = FollowObjekt_W_4_B;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_4_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_4_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_4_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }


        // Indexes 12–15 use the M_B anchors, in the order M_B, M_2_B, M_3_B, M_4_B.
        if (G == 12)
        {
            FollowObjekt = FollowObjekt_M_B;
            if(NamenSchild == true)
            {
                if(FollowObjekt_M_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat==false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
                
            }
        }
        if (G == 13)
        {
            FollowObjekt = FollowObjekt_M_2_B;

            if (NamenSchild == true)
            {
                if (FollowObjekt_M_2_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_2_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_2_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
            if (G == 14)
        {
            FollowObjekt = FollowObjekt_M_3_B;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_3_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_3_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_3_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 15)
        {
            FollowObjekt = FollowObjekt_M_4_B;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_4_B.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_4_B.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_4_B.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }



        // Indexes 16–19 use the W_C anchors, in the order W_C, W_2_C, W_3_C, W_4_C.
        if (G == 16)
        {
            FollowObjekt = FollowObjekt_W_C;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 17)
        {
            FollowObjekt = FollowObjekt_W_2_C;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_2_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_2_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_2_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 18)
        {
            FollowObjekt = FollowObjekt_W_3_C;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_3_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_3_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_3_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 19)
        {
            FollowObjekt = FollowObjekt_W_4_C;

            if (NamenSchild == true)
            {
                if (FollowObjekt_W_4_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_4_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_W_4_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }


        // Indexes 20–23 use the M_C anchors, in the order M_C, M_2_C, M_3_C, M_4_C.
        if (G == 20)
        {
            FollowObjekt = FollowObjekt_M_C;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 21)
        {
            FollowObjekt = FollowObjekt_M_2_C;

            if (NamenSchild == true)
            {
                if (FollowObjekt_M_2_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_2_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_2_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 22)
        {
            FollowObjekt = FollowObjekt_M_3_C;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_3_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_3_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_3_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 23)
        {
            FollowObjekt = FollowObjekt_M_4_C;
            if (NamenSchild == true)
            {
                if (FollowObjekt_M_4_C.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_4_C.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_M_4_C.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }


        // The two named anchors can be reached only through 666 and 777, outside the numbered
        // range.
        if (G == 666)
        {
            FollowObjekt = FollowObjekt_Andre;
            if (NamenSchild == true)
            {
                if (FollowObjekt_Andre.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_Andre.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_Andre.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }
        if (G == 777)
        {
            FollowObjekt = FollowObjekt_Dennis;
            if (NamenSchild == true)
            {
                if (FollowObjekt_Dennis.transform.GetComponent<NamenSchildPosScript>().AuszeichnungSeparat == false)
                {
                    transform.GetChild(1).localPosition = FollowObjekt_Dennis.transform.GetComponent<NamenSchildPosScript>().Pos_Standard;
                }
                else
                {
                    transform.GetChild(1).localPosition = FollowObjekt_Dennis.transform.GetComponent<NamenSchildPosScript>().Pos_Separat;
                }
            }
        }


        // Every anchor change on the SpielerInventarUndKamera instance starts another delayed
        // HeadBobbing read, so AußenInventarAktiv is set again two seconds later from the stored
        // value.
        if (SpielerInventarUndKamera == true)
        {
            StartCoroutine(WarteDannLoadHeadBobbing());
        }
    }







    /// <summary>
    /// Runs after each reassignment request. If the anchor is still null after two seconds,
    /// BereitsGeupdated is cleared so that the next Update with following on asks again; if an
    /// anchor was found, the flag stays set.
    /// </summary>
    public IEnumerator CheckenObFollowObjektDa()
    {
        yield return new WaitForSeconds(2.0f);

        if(FollowObjekt == null)
        {
            BereitsGeupdated = false;
        }
        else
        {
            yield return null;
        }

        yield return null;
    }

    /// <summary>
    /// Deactivating the GameObject stops its running coroutines, so a pending recheck would never
    /// clear the flag. Clearing it here lets the next enable and Update request a reassignment
    /// again.
    /// </summary>
    private void OnDisable()
    {
        BereitsGeupdated = false;
    }
}
