/*
 * Runs a networked player's held-item inventory and shows it on every copy of that player. On the
 * owning client, Update calls InventarInfoSenden. It turns scroll, number-key and flashlight-key
 * input into Aktiver_Inventarslot, where 0 is an empty hand and n is Inventarslots[n-1]. When that
 * slot changes, it sends each changed InHand_* flag to all clients through RPC_Gegenstand_InHand.
 * Every copy then runs NachUpdate, which reads those flags together with the flashlight, EMF and
 * ghost-hunt state and sets models, lights and two-bone IK weights to match. Other RPCs carry
 * sounds, muzzle flashes, light toggles, stored item counts and the setup of dropped items spawned
 * by DropGegenstand.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.Animations.Rigging;
using UnityEngine.Windows.Speech;

public class SteuerungInventar : MonoBehaviour
{
    /// <summary>
    /// Source of the movementplayer Animator used by the katana code and the sword trigger, and the
    /// AlterBesitzer and spawn-rotation reference for every dropped item.
    /// </summary>
    public GameObject Player;//Niemals öffentlich rudeln!
    /// <summary>
    /// Assigned in Start. Every RPC sent from this component goes through it, so calling any of the
    /// send methods before Start has run ends in a NullReferenceException.
    /// </summary>
    PhotonView PV;
    /// <summary>
    /// WechselPosObj reads movementplayer's own SpielerCharakter and Geschlecht, not these two
    /// fields of the same names.
    /// </summary>
    public List<GameObject> SpielerCharakter;
    public int Geschlecht;
    /// <summary>
    /// NachUpdate sets InventarAußenFollow.AußenInventarAktiv on this object to true whenever an
    /// item is shown, and to false only when the hand is emptied.
    /// </summary>
    public GameObject AußenInventar;
    public GameObject Ego_Objekt;
    //AnzahlObjekte Lokal zwischen spieler und Ego öffentlich sync
    [PunRPC]
    public void RPC_Sync_AnzahlObjekte_Lokal(int RPC_AnzahlTL_Lokal, int RPC_AnzahlFlinten_Lokal, int RPC_AnzahlEMF_Lokal, int RPC_AnzahlSalz_Lokal, int RPC_AnzahlKreide_Lokal, int RPC_AnzahlBMelder_Lokal, int RPC_AnzahlThermo_Lokal, int RPC_AnzahlFZ_Lokal, int RPC_AnzahlBenzin_Lokal, int RPC_AnzahlSchaufel_Lokal, int RPC_AnzahlKatana_Lokal, int RPC_AnzahlExoBuch_Lokal, int RPC_AnzahlRadio_Lokal, int RPC_AnzahlWeihwasser_Lokal, int RPC_AnzahlMesser_Lokal, int RPC_AnzahlAlk_Lokal, int RPC_AnzahlTeppich_Lokal, int RPC_AnzahlDosen_Lokal, int RPC_AnzahlModeheft_Lokal, int RPC_AnzahlKoffer_Lokal)
    {
        // Receives the count broadcast of Sync_AnzahlObjekte_Lokal and copies the twenty values
        // into this copy's fields. Photon passes the arguments by position, so the parameter order
        // must match the sender's argument list exactly, or counts land on the wrong item.
        AnzahlTL_Lokal = RPC_AnzahlTL_Lokal;
        AnzahlFlinten_Lokal = RPC_AnzahlFlinten_Lokal;
        AnzahlEMF_Lokal = RPC_AnzahlEMF_Lokal;
        AnzahlSalz_Lokal = RPC_AnzahlSalz_Lokal;
        AnzahlKreide_Lokal = RPC_AnzahlKreide_Lokal;
        AnzahlBMelder_Lokal = RPC_AnzahlBMelder_Lokal;
        AnzahlThermo_Lokal = RPC_AnzahlThermo_Lokal;
        AnzahlFZ_Lokal = RPC_AnzahlFZ_Lokal;
        AnzahlBenzin_Lokal = RPC_AnzahlBenzin_Lokal;
        AnzahlSchaufel_Lokal = RPC_AnzahlSchaufel_Lokal;
        AnzahlKatana_Lokal = RPC_AnzahlKatana_Lokal;
        AnzahlExoBuch_Lokal = RPC_AnzahlExoBuch_Lokal;
        AnzahlRadio_Lokal = RPC_AnzahlRadio_Lokal;
        AnzahlWeihwasser_Lokal = RPC_AnzahlWeihwasser_Lokal;
        AnzahlMesser_Lokal = RPC_AnzahlMesser_Lokal;
        AnzahlAlk_Lokal = RPC_AnzahlAlk_Lokal;
        AnzahlTeppich_Lokal = RPC_AnzahlTeppich_Lokal;
        AnzahlDosen_Lokal = RPC_AnzahlDosen_Lokal;
        AnzahlModeheft_Lokal = RPC_AnzahlModeheft_Lokal;
        AnzahlKoffer_Lokal = RPC_AnzahlKoffer_Lokal;
    }

    /// <summary>
    /// Only the owning client loads the counts from DataToSave, with "0" as the fallback for a
    /// missing key, and then broadcasts them. The other copies get their values only from the RPC.
    /// int.Parse throws a FormatException for a stored value that is not an integer, which ends the
    /// method before anything is sent.
    /// </summary>
    public void Sync_AnzahlObjekte_Lokal()
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
        AnzahlTL_Lokal = int.Parse(DataToSave.Load("AnzahlTL", "0"));
        AnzahlFlinten_Lokal = int.Parse(DataToSave.Load("AnzahlFlinten", "0"));
        AnzahlEMF_Lokal = int.Parse(DataToSave.Load("AnzahlEMF", "0"));
        AnzahlSalz_Lokal = int.Parse(DataToSave.Load("AnzahlSalz", "0"));
        AnzahlKreide_Lokal = int.Parse(DataToSave.Load("AnzahlKreide", "0"));
        AnzahlBMelder_Lokal = int.Parse(DataToSave.Load("AnzahlBMelder", "0"));
        AnzahlThermo_Lokal = int.Parse(DataToSave.Load("AnzahlThermo", "0"));
        AnzahlFZ_Lokal = int.Parse(DataToSave.Load("AnzahlFZ", "0"));
        AnzahlBenzin_Lokal = int.Parse(DataToSave.Load("AnzahlBenzin", "0"));
        AnzahlSchaufel_Lokal = int.Parse(DataToSave.Load("AnzahlSchaufel", "0"));
        AnzahlKatana_Lokal = int.Parse(DataToSave.Load("AnzahlKatana", "0"));
        AnzahlExoBuch_Lokal = int.Parse(DataToSave.Load("AnzahlExoBuch", "0"));
        AnzahlRadio_Lokal = int.Parse(DataToSave.Load("AnzahlRadio", "0"));
        AnzahlWeihwasser_Lokal = int.Parse(DataToSave.Load("AnzahlWeihwasser", "0"));
        AnzahlMesser_Lokal = int.Parse(DataToSave.Load("AnzahlMesser", "0"));
        AnzahlAlk_Lokal = int.Parse(DataToSave.Load("AnzahlAlk", "0"));
        AnzahlTeppich_Lokal = int.Parse(DataToSave.Load("AnzahlTeppich", "0"));
        AnzahlDosen_Lokal = int.Parse(DataToSave.Load("AnzahlDosen", "0"));
        AnzahlModeheft_Lokal = int.Parse(DataToSave.Load("AnzahlModeheft", "0"));
        AnzahlKoffer_Lokal = int.Parse(DataToSave.Load("AnzahlKoffer", "0"));
        
        // AllBufferedViaServer routes the call through the server to every client, the sender
        // included, and keeps it in the room buffer, so players who join later also receive these
        // counts.
        transform.GetComponent<PhotonView>().RPC("RPC_Sync_AnzahlObjekte_Lokal", RpcTarget.AllBufferedViaServer, AnzahlTL_Lokal, 
             AnzahlFlinten_Lokal, AnzahlEMF_Lokal, AnzahlSalz_Lokal, AnzahlKreide_Lokal, AnzahlBMelder_Lokal,
              AnzahlThermo_Lokal, AnzahlFZ_Lokal, AnzahlBenzin_Lokal, AnzahlSchaufel_Lokal, AnzahlKatana_Lokal,
               AnzahlExoBuch_Lokal, AnzahlRadio_Lokal, AnzahlWeihwasser_Lokal, AnzahlMesser_Lokal, AnzahlAlk_Lokal,
                AnzahlTeppich_Lokal,AnzahlDosen_Lokal, AnzahlModeheft_Lokal, AnzahlKoffer_Lokal);
        }
    }
    /// <summary>
    /// Each item has a Besitz_ flag, an Außen_ and an Ego_ model, and an InHand_ flag. NachUpdate
    /// shows or hides both models from the InHand_ flag, which is written only locally by the owner
    /// or through RPC_Gegenstand_InHand.
    /// </summary>
    public bool Besitz_Taschenlampe;
    public GameObject Außen_Taschenlampe;
    public GameObject Ego_Taschenlampe;
    public bool InHand_TL;
    /// <summary>
    /// TL_AN is the normal beam and TL_AN_UV is the UV beam. NachUpdate never leaves both true
    /// while the flashlight is in hand; when both are set, the normal beam wins.
    /// </summary>
    public bool TL_AN;
    public bool TL_AN_UV;
    /// <summary>
    /// Second flashlight that uses the left arm. NachUpdate activates this model and
    /// TL_links_aussen from TL_InHand_Links, which only RPC_InHand_TL_links changes.
    /// </summary>
    public GameObject TL_links;
    public GameObject TL_links_aussen;
    public bool TL_InHand_Links;
    /// <summary>
    /// Holds "TL", "TL_Links" or "TL_UV", chosen in NachUpdate from the three *_Soll_An flags. It
    /// keeps its last value while none of them is true.
    /// </summary>
    public string AktiveTL;
    /// <summary>
    /// Set by the hunt check in NachUpdate and by TL_Verbieten. While true, NachUpdate does not
    /// switch either beam on, but a beam that is already lit is not switched off by this flag
    /// alone.
    /// </summary>
    public bool TL_Verboten;

    /// <summary>
    /// Normal and UV beam objects. TL_LichtKegelUV has a child Light that is always enabled and
    /// disabled together with its own Light.
    /// </summary>
    public GameObject TL_LichtKegel;
    public GameObject TL_LichtKegelUV;
    public GameObject TL_LichtAußen;
    public GameObject TL_LichtAußenUV;
    /// <summary>
    /// These three are written only by RPC_Soll_An and read only when NachUpdate picks AktiveTL.
    /// </summary>
    public bool TL_Soll_An;
    public bool TL_UV_Soll_An;
    public bool TL_Links_Soll_An;
    //Taschenlampe
    public bool Besitz_Flinte;
    public GameObject Außen_Flinte;
    public GameObject Ego_Flinte;
    public bool InHand_Flinte;
    //Flinte
    public GameObject Flinte_Feuerspawn;
    public GameObject FeuerObj_Buffer_Zum_Löschen_1;
    public GameObject FeuerObj_Buffer_Zum_Löschen_2;
    public bool Besitz_EMF;
    public GameObject Außen_EMF;
    public GameObject Ego_EMF;
    public bool InHand_EMF;
    /// <summary>
    /// Number of lit lamps, from 0 to 5, set through EMFSynchro and RPC_EMF_Level. NachUpdate
    /// leaves the lamps unchanged for any other value.
    /// </summary>
    public int EMF_Stufe;
    public bool EMF_AnOderAus;
    /// <summary>
    /// NachUpdate reads EMF_An[0] to decide whether to swap these two groups, so EMF_An needs at
    /// least one entry while the EMF is held.
    /// </summary>
    public List<GameObject> EMF_An;
    public List<GameObject> EMF_Aus;
    /// <summary>
    /// Lit variants of lamps 1 to 5. For each lamp n, NachUpdate switches these against the
    /// matching EMF_Lampe_n_Aus list.
    /// </summary>
    public List<GameObject> EMF_Lampe_1_An;
    public List<GameObject> EMF_Lampe_2_An;
    public List<GameObject> EMF_Lampe_3_An;
    public List<GameObject> EMF_Lampe_4_An;
    public List<GameObject> EMF_Lampe_5_An;

    public List<GameObject> EMF_Lampe_1_Aus;
    public List<GameObject> EMF_Lampe_2_Aus;
    public List<GameObject> EMF_Lampe_3_Aus;
    public List<GameObject> EMF_Lampe_4_Aus;
    public List<GameObject> EMF_Lampe_5_Aus;
    //EMF
    public bool Besitz_Salz;
    public GameObject Außen_Salz;
    public GameObject Ego_Salz;
    public bool InHand_Salz;
    //Salz
    public bool Besitz_Thermo;
    public GameObject Außen_Thermo;
    public GameObject Ego_Thermo;
    public bool InHand_Thermo;
    public bool Besitz_Kreide;
    public GameObject Außen_Kreide;
    public GameObject Ego_Kreide;
    public bool InHand_Kreide;
    //Kreide
    public bool Besitz_BMelder;
    public GameObject Außen_BMelder;
    public GameObject Ego_BMelder;
    public bool InHand_BMelder;
    //BMeler
    public bool Besitz_FZ;
    public GameObject Außen_FZ;
    public GameObject Ego_FZ;
    public bool InHand_FZ;
    /// <summary>
    /// Toggled by FZBenutzen and copied to other clients by RPC_FZ_AN.
    /// </summary>
    public bool FZ_An;
    public bool Besitz_Benzin;
    public GameObject Außen_Benzin;
    public GameObject Ego_Benzin;
    public bool InHand_Benzin;
    public bool Besitz_Schaufel;
    public GameObject Außen_Schaufel;
    public GameObject Ego_Schaufel;
    public bool InHand_Schaufel;
    public bool Besitz_Katana;
    public GameObject Außen_Katana;
    public GameObject Ego_Katana;
    public bool InHand_Katana;
    public bool Besitz_Exobuch;
    public GameObject Außen_Exobuch;
    public GameObject Ego_Exobuch;
    public bool InHand_Exobuch;
    public bool Besitz_Radio;
    public GameObject Außen_Radio;
    public GameObject Ego_Radio;
    public bool InHand_Radio;
    public GameObject RadioErgebnis;
    public bool Besitz_Weihwasser;
    public GameObject Außen_Weihwasser;
    public GameObject Ego_Weihwasser;
    public bool InHand_Weihwasser;
    public bool Besitz_Messer;
    public GameObject Außen_Messer;
    public GameObject Ego_Messer;
    public bool InHand_Messer;
    public bool Besitz_Alk;
    public GameObject Außen_Alk;
    public GameObject Ego_Alk;
    public bool InHand_Alk;
    public bool Besitz_Teppich;
    public GameObject Außen_Teppich;
    public GameObject Ego_Teppich;
    public bool InHand_Teppich;
    public bool Besitz_Koffer;
    public GameObject Außen_Koffer;
    public GameObject Ego_Koffer;
    public bool InHand_Koffer;
    public GameObject AlleStellenKoffer;
    public bool Besitz_VideoCam;
    public GameObject Außen_VideoCam;
    public GameObject Ego_VideoCam;
    public bool InHand_VideoCam;
    /// <summary>
    /// NachUpdate activates this only on the owner's copy, and only while the video camera is in
    /// hand.
    /// </summary>
    public GameObject VideoKamCam;
    public int CamTargetNummer;
    /// <summary>
    /// Clip pools for Soundspieler. Case 0 uses Schaufelerde and case 1 uses Schaufelsarg.
    /// </summary>
    public List<AudioClip> Schaufelerde;
    public List<AudioClip> Schaufelsarg;
    public AudioSource schaufelsound;
    /// <summary>
    /// The caller picks the random clip index, so every client plays the same clip. Fall 0 draws
    /// from Schaufelerde, Fall 1 draws from Schaufelsarg, and any other value sends nothing.
    /// </summary>
    public void Soundspieler(int Fall)
    {
        if (Fall == 0)
        {
        // The integer overload of Random.Range excludes its upper bound, so 4 clips give an index
        // from 0 to 3. An empty list gives 0, which the receiver's bounds check then rejects.
        int SpielerAkkuRED = UnityEngine.Random.Range(0, Schaufelerde.Count);
        PV.RPC("RPC_Soundspieler", RpcTarget.AllViaServer, SpielerAkkuRED, Fall);
        }
        if (Fall == 1)
        {
        int SpielerAkkuRED = UnityEngine.Random.Range(0, Schaufelsarg.Count);
        PV.RPC("RPC_Soundspieler", RpcTarget.AllViaServer, SpielerAkkuRED, Fall);
        }
    }

    /// <summary>
    /// Runs on every client. An out-of-range index returns without playing anything. A clip that
    /// arrives while schaufelsound is still playing is dropped, so digging sounds never stack on
    /// one source.
    /// </summary>
    [PunRPC]
    public void RPC_Soundspieler(int Sound, int Fall)
    {
        if (Fall == 0)
        {
            if (Sound < 0 || Sound >= Schaufelerde.Count)
            {
                return;
            }
            if (!schaufelsound.isPlaying)
            {
                schaufelsound.PlayOneShot(Schaufelerde[Sound]);
            }
        }
        if (Fall == 1)
        {
            if (Sound < 0 || Sound >= Schaufelsarg.Count)
            {
                return;
            }
            if (!schaufelsound.isPlaying)
            {
                schaufelsound.PlayOneShot(Schaufelsarg[Sound]);
            }
        }
    }
    /// <summary>
    /// Set to false in Start and to true at the end of the first pass of Inventarsuche, whether or
    /// not that pass found the matching layer.
    /// </summary>
    public bool InventarSucheAbgeschlossen;
    //Video Cam
    public Transform Inventar_Außen_Obj;
    public Transform[] Liste_Inventar_Außen;
    /// <summary>
    /// Names of the items the player holds, checked with Contains and removed with Remove, which
    /// deletes only the first match. The drop code and InventarNachLadenAktualisieren both depend
    /// on these exact spellings.
    /// </summary>
    public List<string> Inventar;
    public bool GeladenesInventarErhalten;
    /// <summary>
    /// The order of this list defines the slot numbers. Slot n shows Inventarslots[n-1], and
    /// InventarInfoSenden and TextEinblenden identify each entry by its GameObject name.
    /// </summary>
    public List<GameObject> Inventarslots;

    /// <summary>
    /// 0 means empty hand; 1 to Inventar.Count select Inventarslots[slot-1]. The input code in
    /// InventarInfoSenden keeps it in that range.
    /// </summary>
    public int Aktiver_Inventarslot;
    public int Aktiver_Inventarslot_Zugriff;
    public GameObject Aktives_Objekt;
    /// <summary>
    /// Start sets this to 5. It caps only scrolling up; the number keys reach slot 5 on their own
    /// checks.
    /// </summary>
    public int Maximal_Inventar_Items;
    public GameObject HandBewegung;
    public GameObject ArmPos;
    /// <summary>
    /// IK target that NachUpdate moves between the cached active and inactive poses when an item is
    /// taken or put away.
    /// </summary>
    public GameObject ArmPosTargetItem;
    public GameObject ArmPosL;
    public GameObject ArmPos_TL_Links;
    /// <summary>
    /// Cached constraint of ArmPos_TL_Links. NachUpdate refreshes it whenever it no longer matches
    /// the component on that object.
    /// </summary>
    public TwoBoneIKConstraint ArmPos_TL_Links_TwoBoneIKConstraint;
    public GameObject ArmPos_L_Koffer;
    public GameObject ArmPos_R_Koffer;
    /// <summary>
    /// The last slot that InventarInfoSenden acted on. The per-item InHand switch runs only when
    /// the slot differs from this value.
    /// </summary>
    public int Aktiver_Inventarslot_Buffer;
    /// <summary>
    /// Local poses copied from ArmPos's children. Child 0 is the active pose, child 3 the second
    /// active pose used for the shotgun, and child 1 the rest pose.
    /// </summary>
    public Vector3 ArmPosAktivPos;
    public Quaternion ArmPosAktivRot;
    public Vector3 ArmPosAktivPos2;
    public Quaternion ArmPosAktivRot2;
    public Vector3 ArmPosInktivPos;
    public Quaternion ArmPosInktivRot;
    /// <summary>
    /// Points the arm fields at the rig of the current character model and caches its poses. It
    /// needs to run again whenever movementplayer's SpielerCharakter or Geschlecht changes, because
    /// NachUpdate works on whatever these fields hold.
    /// </summary>
    public void WechselPosObj()
    {
        int Skinauswahl = this.GetComponent<movementplayer>().Geschlecht;
            // Two special values map to fixed model slots: 666 gives index 24 and 777 gives index
            // 25. Any other value is used directly, so Geschlecht 3 reads SpielerCharakter[3], and
            // the value must be a valid index.
            if (this.GetComponent<movementplayer>().Geschlecht == 666 || this.GetComponent<movementplayer>().Geschlecht == 777)
            {
                if (this.GetComponent<movementplayer>().Geschlecht == 666)
                {
                    Skinauswahl = 24;
                }
                if (this.GetComponent<movementplayer>().Geschlecht == 777)
                {
                    Skinauswahl = 25;
                }
            }
            else
            {
            Skinauswahl = this.GetComponent<movementplayer>().Geschlecht;
         }
        // Each reference comes from the RigZuweisungen component on the chosen character model.
        ArmPos = (GetComponent<movementplayer>().SpielerCharakter[Skinauswahl].transform.GetComponent<RigZuweisungen>().ArmPos);
        ArmPosTargetItem = (GetComponent<movementplayer>().SpielerCharakter[Skinauswahl].transform.GetComponent<RigZuweisungen>().ArmPosTargetItem);
        ArmPosL = (GetComponent<movementplayer>().SpielerCharakter[Skinauswahl].transform.GetComponent<RigZuweisungen>().ArmPosL);
        ArmPos_TL_Links = (GetComponent<movementplayer>().SpielerCharakter[Skinauswahl].transform.GetComponent<RigZuweisungen>().ArmPos_TL_Links);
        ArmPos_L_Koffer = (GetComponent<movementplayer>().SpielerCharakter[Skinauswahl].transform.GetComponent<RigZuweisungen>().ArmPos_L_Koffer);
        ArmPos_R_Koffer = (GetComponent<movementplayer>().SpielerCharakter[Skinauswahl].transform.GetComponent<RigZuweisungen>().ArmPos_R_Koffer);



        // ArmPos needs at least four children here, because indices 0, 1 and 3 are read.
        ArmPosAktivPos = ArmPos.transform.GetChild(0).transform.localPosition;
        ArmPosAktivRot = ArmPos.transform.GetChild(0).transform.localRotation;
        ArmPosAktivPos2 = ArmPos.transform.GetChild(3).transform.localPosition;
        ArmPosAktivRot2 = ArmPos.transform.GetChild(3).transform.localRotation;
        ArmPosInktivPos = ArmPos.transform.GetChild(1).transform.localPosition;
        ArmPosInktivRot = ArmPos.transform.GetChild(1).transform.localRotation;
    }
    private void Start()
    {
        // Everything that sends an RPC reads PV, so it is set before any other work in Start.
        PV = GetComponent<PhotonView>();
        InventarSucheAbgeschlossen = false;
        // The slot cap and the empty-hand start value are set here, not in the inspector.
        Maximal_Inventar_Items = 5;
        Aktiver_Inventarslot = 0;
        // Without an inspector-assigned ArmPos, the pose fields keep their defaults until
        // WechselPosObj fills them.
        if (ArmPos != null)
        {
            ArmPosAktivPos = ArmPos.transform.GetChild(0).transform.localPosition;
            ArmPosAktivRot = ArmPos.transform.GetChild(0).transform.localRotation;
            ArmPosAktivPos2 = ArmPos.transform.GetChild(3).transform.localPosition;
            ArmPosAktivRot2 = ArmPos.transform.GetChild(3).transform.localRotation;
            ArmPosInktivPos = ArmPos.transform.GetChild(1).transform.localPosition;
            ArmPosInktivRot = ArmPos.transform.GetChild(1).transform.localRotation;
        }
        // All seven menus are looked up through the PhotonLobby on the object named
        // "PhotonNetzwerk". If that object is missing, GameObject.Find returns null and this line
        // throws. Update repeats the lookup whenever one of the references goes null.
        Menu_Pause = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
        Menu_Join = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
        Menu_Levelauswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
        Menu_Journal = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JournalMenu.transform.GetChild(0).gameObject;
        Menu_Kauf = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KaufMenu.transform.GetChild(0).gameObject;
        Menu_Kleidung = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KleidungMenu.transform.GetChild(0).gameObject;
        Menu_AutoFarbe = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().AutofabreMenu.transform.GetChild(0).gameObject;
        // Called on every copy, but only the owner's copy loads and broadcasts the counts; the
        // others wait for the buffered RPC.
        Sync_AnzahlObjekte_Lokal();
        // Tells the object named "AutoInventar" to run CountJedenBesitzNachJoin once this player
        // exists.
        GameObject Inven = GameObject.Find("AutoInventar");
        Inven.transform.GetComponent<AutoInventar>().CountJedenBesitzNachJoin();
        }
    /// <summary>
    /// Muzzle1 and Muzzle2 are turned off locally by the inventory code. Their Außen counterparts
    /// follow through RPC_MuzzleAnpassenAussen.
    /// </summary>
    public GameObject Muzzle1;
    public GameObject Muzzle2;
    public GameObject Muzzle1_Außen;
    public GameObject Muzzle2_Außen;
    public GameObject Drop;
    public GameObject Ego_cam;

    /// <summary>
    /// Sends the flag to every client through the server, the sender included.
    /// </summary>
    public void MuzzleAnpassenAussen(bool Bool)
    {
        PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Bool);
    }
    [PunRPC]
    public void RPC_MuzzleAnpassenAussen(bool Bool)
    {
        // Both outer muzzles always take the same value; there is no way to set them separately.
        Muzzle1_Außen.gameObject.SetActive(Bool);
        Muzzle2_Außen.gameObject.SetActive(Bool);
    }

    public AudioClip ShotSound;
    public AudioSource Shot_Source;
    /// <summary>
    /// AllViaServer also plays the sound on the sender, after the round trip through the server.
    /// </summary>
    public void Play_Audio_ShotSound()
    {
        PV.RPC("RPC_Play_Audio_ShotSound", RpcTarget.AllViaServer);
    }
    [PunRPC]
    public void RPC_Play_Audio_ShotSound()
    {
        // PlayOneShot overlaps with a clip already playing on Shot_Source instead of stopping it.
        this.Shot_Source.PlayOneShot(this.ShotSound);
    }

    public AudioClip NachladenSound;
    public AudioClip ShotLeerSound;
    /// <summary>
    /// Same round trip as the shot sound, using the empty-shot clip.
    /// </summary>
    public void Play_Audio_ShotSound_Leer()
    {
        PV.RPC("RPC_Play_Audio_ShotSound_Leer", RpcTarget.AllViaServer);
    }
    [PunRPC]
    public void RPC_Play_Audio_ShotSound_Leer()
    {
        this.Shot_Source.PlayOneShot(this.ShotLeerSound);
    }
    /// <summary>
    /// Same round trip, using the reload clip, on the shared Shot_Source.
    /// </summary>
    public void Play_Audio_ShotSound_Nachladen()
    {
        PV.RPC("RPC_Play_Audio_ShotSound_Nachladen", RpcTarget.AllViaServer);
    }
    [PunRPC]
    public void RPC_Play_Audio_ShotSound_Nachladen()
    {
        this.Shot_Source.PlayOneShot(this.NachladenSound);
    }
    /// <summary>
    /// Polls every 0.1 s until TL_links_aussen is on the layer given by Spieler.LayerNummer plus 6,
    /// then puts the left flashlight away once. For each failed check it starts a new copy of
    /// itself and lets the current run finish.
    /// </summary>
    IEnumerator Inventarsuche()
    {
        yield return new WaitForSeconds(0.1f);
        if (TL_links_aussen.gameObject.layer == transform.GetComponent<Spieler>().LayerNummer + 6)
        {
            TL_Links_Benutzen(false);
        }
        else
        {
            StartCoroutine(Inventarsuche());
        }
        // The flag goes true after the first check even if the layer has not matched yet.
        if (!InventarSucheAbgeschlossen)
        {
            InventarSucheAbgeschlossen = true;
        }
    }

    /// <summary>
    /// Rebuilds slot entries from the names in Inventar using a fixed item order. For Inventar
    /// ["Salz", "Taschenlampe"] the result is [Außen_Taschenlampe, Außen_Salz], so slot 1 is the
    /// flashlight whatever order Inventar has. Entries are added to whatever Inventarslots already
    /// holds, and "Koffer" has no entry here.
    /// </summary>
    public void InventarNachLadenAktualisieren()
    {
        if (Inventar.Contains("Taschenlampe"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Taschenlampe);
        }
        if (Inventar.Contains("Flinte"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Flinte);
        }
        if (Inventar.Contains("EMF"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_EMF);
        }
        if (Inventar.Contains("Salz"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Salz);
        }
        if (Inventar.Contains("Kreide"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Kreide);
        }
        if (Inventar.Contains("BMelder"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_BMelder);
        }
        if (Inventar.Contains("Thermo"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Thermo);
        }
        if (Inventar.Contains("FZ"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_FZ);
        }
        if (Inventar.Contains("Benzin"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Benzin);
        }
        if (Inventar.Contains("Schaufel"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Schaufel);
        }
        if (Inventar.Contains("Katana"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Katana);
        }
        if (Inventar.Contains("Exobuch"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Exobuch);
        }
        if (Inventar.Contains("Radio"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Radio);
        }
        if (Inventar.Contains("Weihwasser"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Weihwasser);
        }
        if (Inventar.Contains("Messer"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Messer);
        }
        if (Inventar.Contains("Alk"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Alk);
        }
        if (Inventar.Contains("Teppich"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_Teppich);
        }
        if (Inventar.Contains("VideoCamera"))
        {
            this.Inventarslots.Add(transform.GetComponent<SteuerungInventar>().Außen_VideoCam);
        }
    }

    /// <summary>
    /// With an empty Inventar, hides every item model and returns both arm IK constraints and the
    /// target to rest.
    /// </summary>
    public void MPSteuerungInventar()
    {
        if (Inventar.Count == 0)
        {
            // Ego_Taschenlampe stands in as the sign that the item references are assigned; the
            // other models are not null-checked.
            if (Ego_Taschenlampe != null)
            {
                // The big check lets the hide pass run only when something is still visible or an
                // arm is still posed, instead of calling SetActive on every model each frame.
                if (Außen_Taschenlampe.activeSelf || Ego_Taschenlampe.activeSelf || Außen_Flinte.activeSelf || Ego_Flinte.activeSelf || Außen_EMF.activeSelf || Ego_EMF.activeSelf || Außen_Salz.activeSelf || Ego_Salz.activeSelf || Außen_Kreide.activeSelf || Ego_Kreide.activeSelf || Außen_BMelder.activeSelf || Ego_BMelder.activeSelf || Außen_Thermo.activeSelf || Ego_Thermo.activeSelf || Außen_FZ.activeSelf || Ego_FZ.activeSelf || Außen_Benzin.activeSelf || Ego_Benzin.activeSelf || Außen_Schaufel.activeSelf || Ego_Schaufel.activeSelf || Außen_Katana.activeSelf || Ego_Katana.activeSelf || Außen_Exobuch.activeSelf || Ego_Exobuch.activeSelf || Außen_Radio.activeSelf || Ego_Radio.activeSelf || Außen_Weihwasser.activeSelf || Ego_Weihwasser.activeSelf || Außen_Messer.activeSelf || Ego_Messer.activeSelf || Außen_Alk.activeSelf || Ego_Alk.activeSelf || Außen_Teppich.activeSelf || Ego_Teppich.activeSelf || Außen_Koffer.activeSelf || Ego_Koffer.activeSelf || ArmPosTargetItem.transform.localPosition != ArmPosInktivPos || ArmPosTargetItem.transform.localRotation != ArmPosInktivRot || ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight > 0 || ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight > 0)
                {
                    Außen_Taschenlampe.SetActive(false);
                    Ego_Taschenlampe.SetActive(false);
                    Außen_Flinte.SetActive(false);
                    Ego_Flinte.SetActive(false);
                    Außen_EMF.SetActive(false);
                    Ego_EMF.SetActive(false);
                    Außen_Salz.SetActive(false);
                    Ego_Salz.SetActive(false);
                    Außen_Kreide.SetActive(false);
                    Ego_Kreide.SetActive(false);
                    Außen_BMelder.SetActive(false);
                    Ego_BMelder.SetActive(false);
                    Außen_Thermo.SetActive(false);
                    Ego_Thermo.SetActive(false);
                    Außen_FZ.SetActive(false);
                    Ego_FZ.SetActive(false);
                    Außen_Benzin.SetActive(false);
                    Ego_Benzin.SetActive(false);
                    Außen_Schaufel.SetActive(false);
                    Ego_Schaufel.SetActive(false);
                    Außen_Katana.SetActive(false);
                    Ego_Katana.SetActive(false);
                    Außen_Exobuch.SetActive(false);
                    Ego_Exobuch.SetActive(false);
                    Außen_Radio.SetActive(false);
                    Ego_Radio.SetActive(false);
                    Außen_Weihwasser.SetActive(false);
                    Ego_Weihwasser.SetActive(false);
                    Außen_Messer.SetActive(false);
                    Ego_Messer.SetActive(false);
                    Außen_Alk.SetActive(false);
                    Ego_Alk.SetActive(false);
                    Außen_Teppich.SetActive(false);
                    Ego_Teppich.SetActive(false);
                    Außen_Koffer.SetActive(false);
                    Ego_Koffer.SetActive(false);


                    ArmPosTargetItem.transform.localPosition = ArmPosInktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosInktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                }
            }
        }
    }

    /// <summary>
    /// Owner-side input and state broadcast, called each frame from Update. DropGegenstand also
    /// calls it right after forcing slot 0, so the held item is released before it leaves the
    /// lists.
    /// </summary>
    public void InventarInfoSenden()
    {
        MPSteuerungInventar();
        if (Ego_Taschenlampe != null && Inventar.Count == 0)
        {
            if (Außen_Taschenlampe.activeSelf || Ego_Taschenlampe.activeSelf || Außen_Flinte.activeSelf || Ego_Flinte.activeSelf || Außen_EMF.activeSelf || Ego_EMF.activeSelf || Außen_Salz.activeSelf || Ego_Salz.activeSelf || Außen_Kreide.activeSelf || Ego_Kreide.activeSelf || Außen_BMelder.activeSelf || Ego_BMelder.activeSelf || Außen_Thermo.activeSelf || Ego_Thermo.activeSelf || Außen_FZ.activeSelf || Ego_FZ.activeSelf || Außen_Benzin.activeSelf || Ego_Benzin.activeSelf || Außen_Schaufel.activeSelf || Ego_Schaufel.activeSelf || Außen_Katana.activeSelf || Ego_Katana.activeSelf || Außen_Exobuch.activeSelf || Ego_Exobuch.activeSelf || Außen_Radio.activeSelf || Ego_Radio.activeSelf || Außen_Weihwasser.activeSelf || Ego_Weihwasser.activeSelf || Außen_Messer.activeSelf || Ego_Messer.activeSelf || Außen_Alk.activeSelf || Ego_Alk.activeSelf || Außen_Teppich.activeSelf || Ego_Teppich.activeSelf || Außen_Koffer.activeSelf || Ego_Koffer.activeSelf)
            {
                Außen_Taschenlampe.SetActive(false);
                Ego_Taschenlampe.SetActive(false);
                Außen_Flinte.SetActive(false);
                Ego_Flinte.SetActive(false);
                Außen_EMF.SetActive(false);
                Ego_EMF.SetActive(false);
                Außen_Salz.SetActive(false);
                Ego_Salz.SetActive(false);
                Außen_Kreide.SetActive(false);
                Ego_Kreide.SetActive(false);
                Außen_BMelder.SetActive(false);
                Ego_BMelder.SetActive(false);
                Außen_Thermo.SetActive(false);
                Ego_Thermo.SetActive(false);
                Außen_FZ.SetActive(false);
                Ego_FZ.SetActive(false);
                Außen_Benzin.SetActive(false);
                Ego_Benzin.SetActive(false);
                Außen_Schaufel.SetActive(false);
                Ego_Schaufel.SetActive(false);
                Außen_Katana.SetActive(false);
                Ego_Katana.SetActive(false);
                Außen_Exobuch.SetActive(false);
                Ego_Exobuch.SetActive(false);
                Außen_Radio.SetActive(false);
                Ego_Radio.SetActive(false);
                Außen_Weihwasser.SetActive(false);
                Ego_Weihwasser.SetActive(false);
                Außen_Messer.SetActive(false);
                Ego_Messer.SetActive(false);
                Außen_Alk.SetActive(false);
                Ego_Alk.SetActive(false);
                Außen_Teppich.SetActive(false);
                Ego_Teppich.SetActive(false);
                Außen_Koffer.SetActive(false);
                Ego_Koffer.SetActive(false);
            }
        }
        if (Inventar.Count > 0)
        {
            // Slot and flashlight input is ignored while any of the seven menus is open. The slot
            // handling below still runs with the current slot.
            if (Menu_Pause.activeSelf == false && Menu_Join.activeSelf == false && Menu_Levelauswahl.activeSelf == false && Menu_Journal.activeSelf == false && Menu_Kauf.activeSelf == false && Menu_Kleidung.activeSelf == false && Menu_AutoFarbe.activeSelf == false)
            {
            // Scrolling up needs the slot to be below Maximal_Inventar_Items and the next slot to
            // exist. With 3 items on slot 3, 3 < 5 passes but 4 <= 3 fails, so the slot stays at
            // 3.
            if ((SpielerInput_Tasten.IsScrolled().y > 0 || SpielerInput_Tasten.IsPressedDown("Inventar_Up")) && Aktiver_Inventarslot < Maximal_Inventar_Items)
            {
                if (Aktiver_Inventarslot + 1 <= Inventar.Count)
                {
                    this.Aktiver_Inventarslot += 1;
                    TextEinblenden();
                }
            }
            else if (SpielerInput_Tasten.IsScrolled().y < 0 || SpielerInput_Tasten.IsPressedDown("Inventar_Down"))
            {
                if (Aktiver_Inventarslot > 0)
                {
                    this.Aktiver_Inventarslot -= 1;
                    TextEinblenden();
                }
            }

            // Each number key selects its slot only if that many items exist; otherwise it empties
            // the hand. With 2 items, key 4 sets the slot to 0.
            if (SpielerInput_Tasten.IsPressedDown("ChangeInventar_1"))
            {
                if (Inventar.Count >= 1)
                {
                    this.Aktiver_Inventarslot = 1;
                    TextEinblenden();
                }
                else
                {
                    this.Aktiver_Inventarslot = 0;
                }
            }
            if (SpielerInput_Tasten.IsPressedDown("ChangeInventar_2"))
            {
                if (Inventar.Count >= 2)
                {
                    this.Aktiver_Inventarslot = 2;
                    TextEinblenden();
                }
                else
                {
                    this.Aktiver_Inventarslot = 0;
                }
            }
            if (SpielerInput_Tasten.IsPressedDown("ChangeInventar_3"))
            {
                if (Inventar.Count >= 3)
                {
                    this.Aktiver_Inventarslot = 3;
                    TextEinblenden();
                }
                else
                {
                    this.Aktiver_Inventarslot = 0;
                }
            }
            if (SpielerInput_Tasten.IsPressedDown("ChangeInventar_4"))
            {
                if (Inventar.Count >= 4)
                {
                    this.Aktiver_Inventarslot = 4;
                    TextEinblenden();
                }
                else
                {
                    this.Aktiver_Inventarslot = 0;
                }
            }
            if (SpielerInput_Tasten.IsPressedDown("ChangeInventar_5"))
            {
                if (Inventar.Count >= 5)
                {
                    this.Aktiver_Inventarslot = 5;
                    TextEinblenden();
                }
                else
                {
                    this.Aktiver_Inventarslot = 0;
                }
            }

            // When the flashlight is listed in Spieler.VerboteneItems, the left flashlight is put
            // away. If the main beam is lit, TLBenutzen toggles it and so switches it off.
            if (TL_InHand_Links && transform.GetComponent<Spieler>().VerboteneItems.Contains("FlashlightInnen"))
            {
                TL_Links_Benutzen(false);
            }
            if (TL_AN && transform.GetComponent<Spieler>().VerboteneItems.Contains("FlashlightInnen"))
            {
                TLBenutzen();
            }
            // The left-flashlight key acts only for the owner, outside the Steuerrung menu, with
            // the item not forbidden and a "Taschenlampe" in Inventar.
            if (SpielerInput_Tasten.IsPressedDown("Taschenlampe_links"))
            {
                if (PV.IsMine == true)
                {
                    if (transform.GetComponent<Spieler>().VerboteneItems.Contains("FlashlightInnen") == false)
                    {
                        if (transform.GetComponent<Steuerrung>().MenüOffen == false)
                        {
                            if (Inventar.Contains("Taschenlampe") == true)
                            {
                                // The left flashlight can be toggled only while the main
                                // flashlight, the shotgun, the suitcase and the exorcism book are
                                // all out of hand. If the main flashlight is held, the key goes to
                                // its ObjektFunktion.UseFlashLight_extern instead.
                                if (InHand_Flinte == false && InHand_TL == false && InHand_Koffer == false && InHand_Exobuch == false)
                                {
                                    if (!TL_InHand_Links)
                                    {
                                        TL_Links_Benutzen(true);
                                    }
                                    else
                                    {
                                        TL_Links_Benutzen(false);
                                    }
                                }
                                else
                                {
                                    if (InHand_TL == true)
                                    {
                                        Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().UseFlashLight_extern();
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }


        // The main flashlight, the shotgun and the exorcism book push the left flashlight away
        // whenever any of them is held on a non-empty slot.
        if (Aktiver_Inventarslot > 0)
        {
            if (InHand_TL || InHand_Flinte || InHand_Exobuch)
            {
                if (TL_InHand_Links)
                {
                    if (PV.IsMine == true)
                    {
                        TL_Links_Benutzen(false);
                    }
                }
            }
            if (Aktiver_Inventarslot != Aktiver_Inventarslot_Buffer)
            {//Alle Objekte setzen InHand NUR EINMAL bei Änderung des Wertes
                // Each item is recognised by the exact GameObject name of its Inventarslots entry.
                // Renaming an item object in the scene breaks its selection here and its label in
                // TextEinblenden. Only the matching flag ends up true, and an RPC goes out only
                // for a flag that actually changes.
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "FlashlightAußen")
                {
                    if(!InHand_TL)
                    {
                    InHand_TL = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_TL", InHand_TL);
                    }
                }
                else
                {
                    if (InHand_TL == true)
                    {
                        InHand_TL = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_TL", InHand_TL);
                    }
                    // Leaving the flashlight slot with either beam lit sets its
                    // ObjektFunktion.TL_Benutzung back to 0.
                    if (TL_AN == true)
                    {
                        Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().TL_Benutzung = 0;
                    }
                    if (TL_AN_UV)
                    {
                        Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().TL_Benutzung = 0;
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "FlinteAußen")
                {
                    if(!InHand_Flinte)
                    {
                    InHand_Flinte = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Flinte", InHand_Flinte);
                    }
                }
                else
                {
                    if (InHand_Flinte == true)
                    {
                        InHand_Flinte = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Flinte", InHand_Flinte);
                        // Putting the shotgun away also hides the first-person muzzles and tells
                        // every client to hide the outer ones.
                        if (Muzzle1.activeSelf == true)
                        {
                            Muzzle1.gameObject.SetActive(false);
                            // Muzzle1 was just deactivated, so false is sent and every client
                            // hides both outer muzzles.
                            PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
                        }
                        if (Muzzle2.activeSelf == true)
                        {
                            Muzzle2.gameObject.SetActive(false);
                            // Muzzle1 is inactive by this point in either case, so this also sends
                            // false.
                            PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
                        }
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "EMFAußen")
                {
                    if(!InHand_EMF)
                    {
                    InHand_EMF = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_EMF", InHand_EMF);
                    }
                }
                else
                {
                    if (InHand_EMF == true)
                    {
                        InHand_EMF = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_EMF", InHand_EMF);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "SalzAußen")
                {
                    if(!InHand_Salz)
                    {
                        InHand_Salz = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Salz", InHand_Salz);
                    }
                }
                else
                {
                    if (InHand_Salz == true)
                    {
                        InHand_Salz = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Salz", InHand_Salz);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "KreideBoxAußen")
                {
                    if(!InHand_Kreide)
                    {
                        InHand_Kreide = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Kreide", InHand_Kreide);
                    }
                }
                else
                {
                    if (InHand_Kreide == true)
                    {
                        InHand_Kreide = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Kreide", InHand_Kreide);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "BewegungsmelderAußen")
                {
                    if(!InHand_BMelder)
                    {
                        InHand_BMelder = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_BMelder", InHand_BMelder);
                    }
                }
                else
                {
                    if (InHand_BMelder == true)
                    {
                        InHand_BMelder = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_BMelder", InHand_BMelder);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "ThermometerAußen")
                {
                    if(!InHand_Thermo)
                    {
                        InHand_Thermo = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Thermo", InHand_Thermo);
                    }
                }
                else
                {
                    if (InHand_Thermo == true)
                    {
                        InHand_Thermo = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Thermo", InHand_Thermo);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "FeuerzeugAußen")
                {
                    if(!InHand_FZ)
                    {
                        InHand_FZ = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_FZ", InHand_FZ);
                    }
                }
                else
                {
                    if (InHand_FZ == true)
                    {
                        InHand_FZ = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_FZ", InHand_FZ);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "BenzinAußen")
                {
                    if(!InHand_Benzin)
                    {
                        InHand_Benzin = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Benzin", InHand_Benzin);
                    }
                }
                else
                {
                    if (InHand_Benzin == true)
                    {
                        InHand_Benzin = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Benzin", InHand_Benzin);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "SchaufelAußen")
                {
                    if(!InHand_Schaufel)
                    {
                        InHand_Schaufel = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Schaufel", InHand_Schaufel);
                    }
                }
                else
                {
                    if (InHand_Schaufel == true)
                    {
                        InHand_Schaufel = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Schaufel", InHand_Schaufel);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "KatanaAußen")
                {
                    if(!InHand_Katana)
                    {
                        InHand_Katana = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Katana", InHand_Katana);
                    }
                }
                else
                {
                    if (InHand_Katana == true)
                    {
                        InHand_Katana = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Katana", InHand_Katana);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "ExoBuchAußen")
                {
                    if(!InHand_Exobuch)
                    {
                        InHand_Exobuch = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Exobuch", InHand_Exobuch);
                    }
                }
                else
                {
                    if (InHand_Exobuch == true)
                    {
                        InHand_Exobuch = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Exobuch", InHand_Exobuch);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "RadioAußen")
                {
                    if(!InHand_Radio)
                    {
                        InHand_Radio = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Radio", InHand_Radio);
                    }
                }
                else
                {
                    if (InHand_Radio == true)
                    {
                        InHand_Radio = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Radio", InHand_Radio);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "WeihwasserAußen")
                {
                    if(!InHand_Weihwasser)
                    {
                        InHand_Weihwasser = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Weihwasser", InHand_Weihwasser);
                    }
                }
                else
                {
                    if (InHand_Weihwasser == true)
                    {
                        InHand_Weihwasser = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Weihwasser", InHand_Weihwasser);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "MesserAußen")
                {
                    if(!InHand_Messer)
                    {
                        InHand_Messer = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Messer", InHand_Messer);
                    }
                }
                else
                {
                    if (InHand_Messer == true)
                    {
                        InHand_Messer = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Messer", InHand_Messer);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "AlkAußen")
                {
                    if(!InHand_Alk)
                    { 
                        InHand_Alk = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Alk", InHand_Alk);
                    }
                }
                else
                {
                    if (InHand_Alk == true)
                    {
                        InHand_Alk = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Alk", InHand_Alk);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "TeppichAußen")
                {
                    if(!InHand_Teppich)
                    {
                        InHand_Teppich = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Teppich", InHand_Teppich);
                    }
                }
                else
                {
                    if (InHand_Teppich == true)
                    {
                        InHand_Teppich = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Teppich", InHand_Teppich);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "KofferAußen")
                {
                    if(!InHand_Koffer)
                    {
                        InHand_Koffer = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Koffer", InHand_Koffer);
                        // The suitcase also reports its new in-hand state to the scene's
                        // MediaMother whenever its flag changes on a slot switch.
                        FindObjectOfType<MediaMother>().KofferinHandSynchro(InHand_Koffer);
                    }
                }
                else
                {
                    if (InHand_Koffer == true)
                    {
                        InHand_Koffer = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Koffer", InHand_Koffer);
                        FindObjectOfType<MediaMother>().KofferinHandSynchro(InHand_Koffer);
                    }
                }
                if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "VideoCameraAußen")
                {
                    if(!InHand_VideoCam)
                    {
                        InHand_VideoCam = true;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_VideoCam", InHand_VideoCam);
                    }
                }
                else
                {
                    if (InHand_VideoCam == true)
                    {
                        InHand_VideoCam = false;
                        PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_VideoCam", InHand_VideoCam);
                        // Putting the video camera away resets AußenInventarAktiv on the
                        // first-person camera's InventarAußenFollow to true.
                        if (Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv == false)
                        {
                            Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                        }
                    }
                }
            }
        }

        // Runs every frame while the empty hand is selected, but it sends an RPC only for a flag
        // that is still true, so after the first frame it sends nothing.
        if (Aktiver_Inventarslot == 0)
        {
            if (Aktiver_Inventarslot == 0)
            {//Objekte die nicht jedesmal zurückgesetzt werden müssen
                if (InHand_TL == true)
                {
                    InHand_TL = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_TL", InHand_TL);
                }
                if (TL_AN == true)
                {
                    Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().TL_Benutzung = 0;
                }
                if (TL_AN_UV)
                {
                    Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().TL_Benutzung = 0;
                }
                if (InHand_Flinte == true)
                {
                    InHand_Flinte = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Flinte", InHand_Flinte);
                }
                if (InHand_EMF == true)
                {
                    InHand_EMF = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_EMF", InHand_EMF);
                }
                if (InHand_Kreide == true)
                {
                    InHand_Kreide = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Kreide", InHand_Kreide);
                }
                if (InHand_Salz == true)
                {
                    InHand_Salz = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Salz", InHand_Salz);
                }
                if (InHand_BMelder == true)
                {
                    InHand_BMelder = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_BMelder", InHand_BMelder);
                }
                if (InHand_Thermo == true)
                {
                    InHand_Thermo = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Thermo", InHand_Thermo);
                }
                if (InHand_FZ == true)
                {
                    InHand_FZ = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_FZ", InHand_FZ);
                }
                if (InHand_Benzin == true)
                {
                    InHand_Benzin = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Benzin", InHand_Benzin);
                }
                if (InHand_Schaufel == true)
                {
                    InHand_Schaufel = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Schaufel", InHand_Schaufel);
                }
                if (InHand_Katana == true)
                {
                    InHand_Katana = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Katana", InHand_Katana);
                }
                if (InHand_Exobuch == true)
                {
                    InHand_Exobuch = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Exobuch", InHand_Exobuch);
                }
                if (InHand_Radio == true)
                {
                    InHand_Radio = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Radio", InHand_Radio);
                }
                if (InHand_Weihwasser == true)
                {
                    InHand_Weihwasser = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Weihwasser", InHand_Weihwasser);
                }
                if (InHand_Messer == true)
                {
                    InHand_Messer = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Messer", InHand_Messer);
                }
                if (InHand_Alk == true)
                {
                    InHand_Alk = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Alk", InHand_Alk);
                }
                if (InHand_Teppich == true)
                {
                    InHand_Teppich = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Teppich", InHand_Teppich);
                }
                if (InHand_Koffer == true)
                {
                    InHand_Koffer = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Koffer", InHand_Koffer);
                }
                if (InHand_VideoCam == true)
                {
                    InHand_VideoCam = false;
                    PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_VideoCam", InHand_VideoCam);
                }
                // The first-person camera's AußenInventarAktiv is forced back to true with the
                // empty hand, the same way it is when the video camera is put away.
                if (Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv == false)
                {
                    Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
                // With the hand empty, any shown muzzle is hidden locally and, through the RPC, on
                // every client.
                if (Muzzle1.activeSelf == true)
                {
                    Muzzle1.gameObject.SetActive(false);
                    PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
                }
                if (Muzzle2.activeSelf == true)
                {
                    Muzzle2.gameObject.SetActive(false);
                    PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
                }
            }
        }
            // The buffer is updated only after the switch above has run, so that switch fires once
            // per slot change. A return to the same slot after a detour through another slot fires
            // it again.
            if (Aktiver_Inventarslot_Buffer != Aktiver_Inventarslot)
            {
                Aktiver_Inventarslot_Buffer = Aktiver_Inventarslot;
            }
        }
        else
        {//Inventarleer wenn vorher noch nicht was da war
            // Inventar is empty, so every in-hand flag that is still set is cleared and broadcast,
            // whatever slot number is stored.
            if (InHand_TL == true)
            {
                InHand_TL = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_TL", InHand_TL);
            }
            if (TL_AN == true)
            {
                Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().TL_Benutzung = 0;
            }
            if (TL_AN_UV)
            {
                Ego_Taschenlampe.transform.GetComponent<ObjektFunktion>().TL_Benutzung = 0;
            }
            if (InHand_Flinte == true)
            {
                InHand_Flinte = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Flinte", InHand_Flinte);
            }
            if (InHand_EMF == true)
            {
                InHand_EMF = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_EMF", InHand_EMF);
            }
            if (InHand_Kreide == true)
            {
                InHand_Kreide = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Kreide", InHand_Kreide);
            }
            if (InHand_Salz == true)
            {
                InHand_Salz = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Salz", InHand_Salz);
            }
            if (InHand_BMelder == true)
            {
                InHand_BMelder = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_BMelder", InHand_BMelder);
            }
            if (InHand_Thermo == true)
            {
                InHand_Thermo = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Thermo", InHand_Thermo);
            }
            if (InHand_FZ == true)
            {
                InHand_FZ = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_FZ", InHand_FZ);
            }
            if (InHand_Benzin == true)
            {
                InHand_Benzin = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Benzin", InHand_Benzin);
            }
            if (InHand_Schaufel == true)
            {
                InHand_Schaufel = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Schaufel", InHand_Schaufel);
            }
            if (InHand_Katana == true)
            {
                InHand_Katana = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Katana", InHand_Katana);
            }
            if (InHand_Exobuch == true)
            {
                InHand_Exobuch = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Exobuch", InHand_Exobuch);
            }
            if (InHand_Radio == true)
            {
                InHand_Radio = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Radio", InHand_Radio);
            }
            if (InHand_Weihwasser == true)
            {
                InHand_Weihwasser = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Weihwasser", InHand_Weihwasser);
            }
            if (InHand_Messer == true)
            {
                InHand_Messer = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Messer", InHand_Messer);
            }
            if (InHand_Alk == true)
            {
                InHand_Alk = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Alk", InHand_Alk);
            }
            if (InHand_Teppich == true)
            {
                InHand_Teppich = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Teppich", InHand_Teppich);
            }
            if(InHand_Koffer == true)
            {
                InHand_Koffer = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_Koffer", InHand_Koffer);
            }
            if (InHand_VideoCam == true)
            {
                InHand_VideoCam = false;
                PV.RPC("RPC_Gegenstand_InHand", RpcTarget.AllViaServer, "InHand_VideoCam", InHand_VideoCam);
            }
            if (Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv == false)
            {
                Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
            }
            if (Muzzle1.activeSelf == true)
            {
                Muzzle1.gameObject.SetActive(false);
                PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
            }
            if (Muzzle2.activeSelf == true)
            {
                Muzzle2.gameObject.SetActive(false);
                PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
            }
        }
    }


    /// <summary>
    /// Clears the label, then starts deepl_integration.TranslateString with the English text and
    /// the label's Text component. That inner coroutine runs on its own, so this one finishes after
    /// one frame without waiting for the text to arrive.
    /// </summary>
    public IEnumerator TextEinblendenViaDeepl(string Was)
    {
        EinblendungGegenstand_Obj.transform.GetChild(0).transform.GetComponent<Text>().text = "";
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Was, EinblendungGegenstand_Obj.transform.GetChild(0).transform.GetComponent<Text>()));
        yield return new WaitForEndOfFrame();
    }
    public GameObject EinblendungGegenstand_Obj;
    public bool EinblendungGegenstand_Blende;
    public GameObject InventarAussenObj;
    /// <summary>
    /// Shows the name of the selected slot's item. It is called only when the input code changes
    /// the slot, not every frame.
    /// </summary>
    public void TextEinblenden()
    {
        EinblendungGegenstand_Obj.transform.GetChild(0).transform.GetComponent<Text>().text = "";
        if (Aktiver_Inventarslot!=0)
        {
            // The item is identified by the same GameObject names that the slot switch in
            // InventarInfoSenden uses.
            if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "FlashlightAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("Flashlight"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "FlinteAußen")
            {
                // The shotgun label depends on its ObjektFunktion.MunitionsArt. 0 and 1 have
                // texts; any other value leaves the label empty.
                if (Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt == 0)
                {
                    StartCoroutine(TextEinblendenViaDeepl("Shotgun (salt munition)"));
                }
                if (Ego_Flinte.transform.GetComponent<ObjektFunktion>().MunitionsArt == 1)
                {
                    StartCoroutine(TextEinblendenViaDeepl("Shotgun (silver munition)"));
                }
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "EMFAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("EMF device"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "SalzAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("salt"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "KreideBoxAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("chalk"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "BewegungsmelderAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("motion detector"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "ThermometerAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("thermometer"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "FeuerzeugAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("lighter"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "BenzinAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("gasoline"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "SchaufelAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("shovel"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "KatanaAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("katana"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "ExoBuchAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("exorcism book"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "RadioAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("ghostbox"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "WeihwasserAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("holy water"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "MesserAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("knife"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "AlkAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("Sake"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "TeppichAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("carpet"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "KofferAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("videocamera"));
            }
            else if (Inventarslots[Aktiver_Inventarslot - 1].gameObject.name == "VideoCameraAußen")
            {
                StartCoroutine(TextEinblendenViaDeepl("videocamera"));
            }
        }
        else
        {
            // For the empty hand the display object is renamed and its Sprache_Text is disabled
            // and enabled again in the same call, so any enable-time handling in that component
            // runs once more, after the rename.
            EinblendungGegenstand_Obj.gameObject.name = "nichtsgarnichts";
            EinblendungGegenstand_Obj.transform.GetChild(0).transform.GetComponent<Sprache_Text>().enabled = false;
            EinblendungGegenstand_Obj.transform.GetChild(0).transform.GetComponent<Sprache_Text>().enabled = true;
        }
        // The fade-in animation is triggered for both the item case and the empty-hand case.
        EinblendungGegenstand_Obj.transform.GetChild(0).transform.GetComponent<Animator>().SetTrigger("Einblenden");
    }

    /// <summary>
    /// Owner input runs first and render state second, so in the same frame NachUpdate already sees
    /// the flags the owner just set locally.
    /// </summary>
    private void Update()
    {
        // Unity's == null is also true for destroyed objects, so all seven menus are looked up
        // again whenever any of them was destroyed or never found.
        if (Menu_Pause == null || Menu_Join == null || Menu_Levelauswahl == null || Menu_Journal == null || Menu_Kauf == null || Menu_Kleidung == null || Menu_AutoFarbe == null)
        {
            Menu_Pause = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
            Menu_Join = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JoinHUD;
            Menu_Levelauswahl = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().Zeitung;
            Menu_Journal = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().JournalMenu.transform.GetChild(0).gameObject;
            Menu_Kauf = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KaufMenu.transform.GetChild(0).gameObject;
            Menu_Kleidung = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().KleidungMenu.transform.GetChild(0).gameObject;
            Menu_AutoFarbe = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().AutofabreMenu.transform.GetChild(0).gameObject;
        }
        // Only the owner reads input and broadcasts; remote copies change only through the RPCs.
        if (PV.IsMine)
        {
            InventarInfoSenden();
        }
        // Runs on every copy of the player, owned or remote, turning the synced flags into visible
        // models and lights.
        NachUpdate();
    }

    public GameObject Menu_Pause;
    public GameObject Menu_Join;
    public GameObject Menu_Kauf;
    public GameObject Menu_Journal;
    public GameObject Menu_AutoFarbe;
    public GameObject Menu_Kleidung;
    public GameObject Menu_Levelauswahl;
    public GameObject GeistObj;
    /// <summary>
    /// On the owner these come from DataToSave. On every other client they come from the buffered
    /// RPC_Sync_AnzahlObjekte_Lokal.
    /// </summary>
    public int AnzahlTL_Lokal;
    public int AnzahlFlinten_Lokal;
    public int AnzahlEMF_Lokal;
    public int AnzahlSalz_Lokal;
    public int AnzahlKreide_Lokal;
    public int AnzahlBMelder_Lokal;
    public int AnzahlThermo_Lokal;
    public int AnzahlFZ_Lokal;
    public int AnzahlBenzin_Lokal;
    public int AnzahlSchaufel_Lokal;
    public int AnzahlKatana_Lokal;
    public int AnzahlExoBuch_Lokal;
    public int AnzahlRadio_Lokal;
    public int AnzahlWeihwasser_Lokal;
    public int AnzahlMesser_Lokal;
    public int AnzahlAlk_Lokal;
    public int AnzahlTeppich_Lokal;
    public int AnzahlDosen_Lokal;
    public int AnzahlModeheft_Lokal;
    public int AnzahlKoffer_Lokal;
    public IEnumerator TLFlackertBeiJagd()
    {
        yield return null;
    }
    /// <summary>
    /// Applies the flag state to models, lights and IK on every copy. Most blocks first check
    /// whether the model is already in the wanted state, so the actual switch happens only on the
    /// frame the flag changes.
    /// </summary>
    private void NachUpdate()
    {
        if (PV.IsMine || (!PV.IsMine))
        {
            // The hunt lookup runs only outside the menu and loading scenes; inside them the
            // flashlight is never blocked.
            if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart" && SceneManager.GetActiveScene().name != "Loading")
            {
                // The ghost is looked up by the tag "Geist" on every frame in which none has been
                // found yet.
                if (GeistObj == null)
                {
                    GeistObj = GameObject.FindGameObjectWithTag("Geist");
                }
                else
                {
                    // The flashlight is blocked only when the ghost is hunting and its
                    // DeaktiviertTL is set. TL_Verboten is written locally on each copy here, not
                    // through RPC_TL_Verbieten.
                    if (GeistObj.transform.GetComponent<Geist>().JagdModus == true && GeistObj.transform.GetComponent<Geist>().DeaktiviertTL == true)
                    {//Taschenlampe bei Jagd deaktivieren, da Bug mit Animation Events
                        if (TL_Verboten == false)
                        {
                            TL_Verboten = true;
                        }
                    }
                    else if (GeistObj.transform.GetComponent<Geist>().JagdModus == false && TL_Verboten == true)
                    {
                        TL_Verboten = false;
                    }
                }
            }
            else
            {
                if (TL_Verboten == true)
                {
                    TL_Verboten = false;
                }
            }
            // The left-flashlight block acts only while TL_links is still inactive. Frame 1 after
            // TL_InHand_Links turns true with an out-of-date cache: only the constraint is cached
            // and the main beams are switched off. Frame 2: weight 1 and both models shown. From
            // then on the block is skipped.
            if (TL_InHand_Links == true)
            {
                if (TL_links.activeSelf == false)
                {
                    if (ArmPos_TL_Links_TwoBoneIKConstraint != ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>())
                    {
                        ArmPos_TL_Links_TwoBoneIKConstraint = ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>();//Ist TL_Links an, nachher kopieren wenn nicht
                    }
                    else
                    {
                        if (ArmPos_TL_Links_TwoBoneIKConstraint.weight < 1 || TL_links.gameObject.activeSelf == false || TL_links_aussen.gameObject.activeSelf == false)
                        {//steht auf einer Null oder Obj. Aus oder TLAußen aus -> Wechsel
                            if (ArmPos_TL_Links_TwoBoneIKConstraint != ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>())
                            {
                                ArmPos_TL_Links_TwoBoneIKConstraint = ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>();//Ist TL_Links an, nachher kopieren wenn nicht
                            }
                            ArmPos_TL_Links_TwoBoneIKConstraint.weight = 1;
                            TL_links.SetActive(true);
                            TL_links_aussen.SetActive(true);
                        }
                    }
                    // While the left flashlight is being brought up, TL_AN is set true and
                    // TL_AN_UV false locally on this copy, and the main normal and UV lights are
                    // switched off below.
                    if (TL_AN == false)
                    {
                        TL_AN = true;
                    }
                    if (TL_AN_UV == true)
                    {
                        TL_AN_UV = false;
                    }
                    if (TL_LichtKegel.activeSelf == true)
                    {
                        TL_LichtKegel.transform.GetComponent<Light>().enabled = false;
                        TL_LichtKegel.gameObject.SetActive(false);
                        TL_LichtAußen.gameObject.SetActive(false);
                    }
                    if (TL_LichtAußenUV.activeSelf == true || TL_LichtKegelUV.transform.GetComponent<Light>().enabled == true || TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled == true)
                    {
                        TL_LichtKegelUV.transform.GetComponent<Light>().enabled = false;
                        TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled = false;
                        TL_LichtAußenUV.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // This mirrors the case above when the left flashlight is put away. It also runs
                // every frame, but changes something only while weight or either model is still
                // on.
                if (ArmPos_TL_Links_TwoBoneIKConstraint != ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>())
                {
                    ArmPos_TL_Links_TwoBoneIKConstraint = ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>();//Ist TL_Links an, nachher kopieren wenn nicht
                }
                else
                {
                    if (ArmPos_TL_Links_TwoBoneIKConstraint.weight > 0 || TL_links.gameObject.activeSelf == true || TL_links_aussen.gameObject.activeSelf == true)
                    {//steht nicht auf einer Null, Aussenlicht an oder LichtObj an
                        if (ArmPos_TL_Links_TwoBoneIKConstraint != ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>())
                        {
                            ArmPos_TL_Links_TwoBoneIKConstraint = ArmPos_TL_Links.transform.GetComponent<TwoBoneIKConstraint>();//Ist TL_Links an, nachher kopieren wenn nicht
                        }
                        ArmPos_TL_Links_TwoBoneIKConstraint.weight = 0;
                        TL_links.SetActive(false);
                        TL_links_aussen.SetActive(false);
                    }
                }
            }
            // The three checks run in order, so when several *_Soll_An flags are true, the last
            // one wins: "TL_UV" beats "TL_Links", which beats "TL".
            if (TL_Soll_An == true)
            {
                if (AktiveTL != "TL")
                {
                    AktiveTL = "TL";
                }
            }
            if (TL_Links_Soll_An == true)
            {
                if (AktiveTL != "TL_Links")
                {
                    AktiveTL = "TL_Links";
                }
            }
            if (TL_UV_Soll_An == true)
            {
                if (AktiveTL != "TL_UV")
                {
                    AktiveTL = "TL_UV";
                }
            }
            // Unlike the other items, the flashlight sets its models, IK pose and aim on every
            // frame it is held, not just once.
            if (InHand_TL == true)
            {
                Außen_Taschenlampe.gameObject.SetActive(true);
                Ego_Taschenlampe.gameObject.SetActive(true);
                ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim_L(false);
                ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                //TL        
                if (TL_AN == true)
                {
                    if (TL_AN_UV == true)
                    {
                        TL_AN_UV = false;
                    }
                    if (TL_Verboten == false)
                    {
                        if (TL_LichtAußen.activeSelf == false)
                        {
                            TL_LichtKegel.transform.GetComponent<Light>().enabled = true;
                            TL_LichtAußen.gameObject.SetActive(true);
                        }
                        if (TL_LichtKegel.activeSelf == false)
                        {
                            TL_LichtKegel.gameObject.SetActive(true);
                        }
                    }
                }
                else
                {
                    if (TL_LichtAußen.activeSelf == true)
                    {
                        TL_LichtKegel.transform.GetComponent<Light>().enabled = false;
                        TL_LichtAußen.gameObject.SetActive(false);
                    }
                }
                // The UV beam clears TL_AN and lights the UV cone, its child Light and the outer
                // UV light together, unless the flashlight is blocked.
                if (TL_AN_UV == true)
                {
                    if (TL_AN == true)
                    {
                        TL_AN = false;
                    }
                    if (TL_Verboten == false)
                    {
                        if (TL_LichtAußenUV.activeSelf == false || TL_LichtKegelUV.transform.GetComponent<Light>().enabled == false || TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled == false)
                        {

                            TL_LichtKegelUV.transform.GetComponent<Light>().enabled = true;
                            TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled = true;
                            TL_LichtAußenUV.gameObject.SetActive(true);
                        }
                    }
                }
                else
                {
                    if (TL_LichtAußenUV.activeSelf == true)
                    {
                        TL_LichtKegelUV.transform.GetComponent<Light>().enabled = false;
                        TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled = false;
                        TL_LichtAußenUV.gameObject.SetActive(false);
                    }
                }
                // With neither beam flagged, any leftover normal or UV light is switched off in
                // one pass.
                if (TL_AN == false && TL_AN_UV == false)
                {
                    if (TL_LichtAußenUV.activeSelf == true || TL_LichtAußen.activeSelf == true)
                    {
                        TL_LichtKegel.transform.GetComponent<Light>().enabled = false;
                        TL_LichtKegelUV.transform.GetComponent<Light>().enabled = false;
                        TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled = false;
                        TL_LichtAußenUV.gameObject.SetActive(false);
                        TL_LichtAußen.gameObject.SetActive(false);
                    }
                }
            }



            else
            {
                // Flashlight not held: both models are hidden and all three Lights are disabled
                // whenever any of them is still on.
                if (Ego_Taschenlampe.gameObject.activeSelf == true || Außen_Taschenlampe.activeSelf == true || TL_LichtKegel.transform.GetComponent<Light>().enabled == true || TL_LichtKegelUV.transform.GetComponent<Light>().enabled == true || TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled == true)
                {
                    Ego_Taschenlampe.gameObject.SetActive(false);
                    Außen_Taschenlampe.gameObject.SetActive(false);
                    TL_LichtKegel.transform.GetComponent<Light>().enabled = false;
                    TL_LichtKegelUV.transform.GetComponent<Light>().enabled = false;
                    TL_LichtKegelUV.transform.GetChild(0).transform.GetComponent<Light>().enabled = false;
                }
            }
            // The first frame the EMF is held, both models are shown, the right arm goes to the
            // active pose with full IK weight, and the left arm is released.
            if (InHand_EMF == true)
            {
                if (Ego_EMF.gameObject.activeSelf == false)
                {
                    Ego_EMF.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_EMF.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
                // Level 0 shows the unlit variant of all five lamps. From level 1 up, lamps 1 to n
                // show their lit variant, and the lamps above n show neither variant.
                if (EMF_Stufe == 0)
                {
                    foreach (GameObject Objekt in EMF_Lampe_1_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_1_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                }
                // Level 1 example: only lamp 1 is lit, and lamps 2 to 5 have both their lit and
                // unlit objects hidden.
                if (EMF_Stufe == 1)
                {
                    foreach (GameObject Objekt in EMF_Lampe_1_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_1_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                }
                if (EMF_Stufe == 2)
                {
                    foreach (GameObject Objekt in EMF_Lampe_1_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_1_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                }
                // Level 3 example: lamps 1 to 3 show lit, lamps 4 and 5 show nothing.
                if (EMF_Stufe == 3)
                {
                    foreach (GameObject Objekt in EMF_Lampe_1_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_1_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                }
                if (EMF_Stufe == 4)
                {
                    foreach (GameObject Objekt in EMF_Lampe_1_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_1_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_An)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                }
                // Level 5 lights all five lamps. The level changes only through EMFSynchro and
                // RPC_EMF_Level.
                if (EMF_Stufe == 5)
                {
                    foreach (GameObject Objekt in EMF_Lampe_1_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_1_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_2_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_3_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_4_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_An)
                    {
                        Objekt.transform.gameObject.SetActive(true);
                    }
                    foreach (GameObject Objekt in EMF_Lampe_5_Aus)
                    {
                        Objekt.transform.gameObject.SetActive(false);
                    }
                }
                // Swaps the EMF_An and EMF_Aus groups only when the state of EMF_An[0] disagrees
                // with EMF_AnOderAus, so unchanged frames do nothing.
                if (EMF_AnOderAus == true)
                {
                    if (EMF_An[0].gameObject.activeSelf == false)
                    {
                        foreach (GameObject Objekt in EMF_An)
                        {
                            Objekt.transform.gameObject.SetActive(true);
                        }
                        foreach (GameObject Objekt in EMF_Aus)
                        {
                            Objekt.transform.gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    if (EMF_An[0].gameObject.activeSelf == true)
                    {
                        foreach (GameObject Objekt in EMF_An)
                        {
                            Objekt.transform.gameObject.SetActive(false);
                        }
                        foreach (GameObject Objekt in EMF_Aus)
                        {
                            Objekt.transform.gameObject.SetActive(true);
                        }
                    }
                }
            }
            else
            {
                // Both EMF models are hidden together once the EMF leaves the hand.
                if (Ego_EMF.gameObject.activeSelf == true)
                {
                    Ego_EMF.gameObject.SetActive(false);
                    Außen_EMF.gameObject.SetActive(false);
                }
            }
            // The shotgun uses the second active pose from ArmPos child 3, full IK weight on both
            // arms, and no arm aim, so it is held with two hands.
            if (InHand_Flinte == true)
            {
                if (Ego_Flinte.activeSelf == false)
                {
                    Ego_Flinte.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos2;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot2;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(false);
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim_L(false);
                    Außen_Flinte.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Flinte.gameObject.activeSelf == true)
                {
                    Ego_Flinte.gameObject.SetActive(false);
                    Außen_Flinte.gameObject.SetActive(false);
                }
                // Putting the shotgun away also hides its cartridge-eject effect, checked on every
                // frame in which the shotgun is not held.
                if (Ego_Flinte.transform.GetComponent<ObjektFunktion>().CartridgeEjectEffect.activeSelf == true)
                {
                    Ego_Flinte.transform.GetComponent<ObjektFunktion>().CartridgeEjectEffect.gameObject.SetActive(false);
                }
            }
            // Same pattern as the EMF: on the first frame the Ego_ model is inactive, both models
            // are shown, the right-arm IK goes to the active pose at weight 1, the left arm is
            // released, and aim is turned on. The same applies to chalk, thermometer, motion
            // detector, lighter, gasoline, shovel, holy water, knife, sake and carpet below.
            if (InHand_Salz == true)
            {
                if (Ego_Salz.gameObject.activeSelf == false)
                {
                    Ego_Salz.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Salz.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                // Hiding checks only the Ego_ model; the Außen_ model is assumed to follow it.
                if (Ego_Salz.gameObject.activeSelf == true)
                {
                    Ego_Salz.gameObject.SetActive(false);
                    Außen_Salz.gameObject.SetActive(false);
                }
            }
            if (InHand_Kreide == true)
            {
                if (Ego_Kreide.gameObject.activeSelf == false)
                {
                    Ego_Kreide.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Kreide.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Kreide.gameObject.activeSelf == true)
                {
                    Ego_Kreide.gameObject.SetActive(false);
                    Außen_Kreide.gameObject.SetActive(false);
                }
            }
            if (InHand_Thermo == true)
            {
                if (Ego_Thermo.gameObject.activeSelf == false)
                {
                    Ego_Thermo.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Thermo.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Thermo.gameObject.activeSelf == true)
                {
                    Ego_Thermo.gameObject.SetActive(false);
                    Außen_Thermo.gameObject.SetActive(false);
                }
            }
            if (InHand_BMelder == true)
            {
                if (Ego_BMelder.gameObject.activeSelf == false)
                {
                    Ego_BMelder.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_BMelder.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_BMelder.gameObject.activeSelf == true)
                {
                    Ego_BMelder.gameObject.SetActive(false);
                    Außen_BMelder.gameObject.SetActive(false);
                }
            }
            if (InHand_FZ == true)
            {
                if (Ego_FZ.gameObject.activeSelf == false)
                {
                    Ego_FZ.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_FZ.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_FZ.gameObject.activeSelf == true)
                {
                    Ego_FZ.gameObject.SetActive(false);
                    Außen_FZ.gameObject.SetActive(false);
                }
            }
            if (InHand_Benzin == true)
            {
                if (Ego_Benzin.gameObject.activeSelf == false)
                {
                    Ego_Benzin.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Benzin.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Benzin.gameObject.activeSelf == true)
                {
                    Ego_Benzin.gameObject.SetActive(false);
                    Außen_Benzin.gameObject.SetActive(false);
                }
            }
            if (InHand_Schaufel == true)
            {
                if (Ego_Schaufel.gameObject.activeSelf == false)
                {
                    Ego_Schaufel.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Schaufel.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Schaufel.gameObject.activeSelf == true)
                {
                    Ego_Schaufel.gameObject.SetActive(false);
                    Außen_Schaufel.gameObject.SetActive(false);
                }
            }
            // The katana is shown like a one-handed item, but with arm aim turned off.
            if (InHand_Katana == true)
            {
                if (Ego_Katana.gameObject.activeSelf == false)
                {
                    Ego_Katana.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(false);
                    Außen_Katana.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
                // While the animator's base layer is in "2Hand-Sword-Attack2", the right-arm IK on
                // Player's SteuerungInventar is set to weight 0 so the animation drives the arm.
                // Once the state ends, the weight goes back to 1.
                if (Player.GetComponent<movementplayer>().Anim.GetCurrentAnimatorStateInfo(0).IsName("2Hand-Sword-Attack2"))
                {
                    Player.GetComponent<SteuerungInventar>().ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                }
                else
                {
                    if (Player.GetComponent<SteuerungInventar>().ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight == 0)
                    {
                        Player.GetComponent<SteuerungInventar>().ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    }
                }
            }
            else
            {
                if (Ego_Katana.gameObject.activeSelf == true)
                {
                    Ego_Katana.gameObject.SetActive(false);
                    Außen_Katana.gameObject.SetActive(false);
                }
            }
            // The exorcism book also turns off the left-arm aim; the left flashlight is pushed out
            // of hand by InventarInfoSenden while the book is held.
            if (InHand_Exobuch == true)
            {
                if (Ego_Exobuch.gameObject.activeSelf == false)
                {
                    Ego_Exobuch.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim_L(false);
                    Außen_Exobuch.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Exobuch.gameObject.activeSelf == true)
                {
                    Ego_Exobuch.gameObject.SetActive(false);
                    Außen_Exobuch.gameObject.SetActive(false);
                }
            }
            if (InHand_Radio == true)
            {
                if (Ego_Radio.gameObject.activeSelf == false)
                {
                    Ego_Radio.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Radio.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    // The radio's keywordRecognizer2 is started when the radio is first shown, if
                    // one exists and is not already running. This runs on every copy that shows
                    // the radio.
                    if (Ego_Radio.transform.GetComponent<RadioStimmerkennung>().keywordRecognizer2 != null && Ego_Radio.transform.GetComponent<RadioStimmerkennung>().keywordRecognizer2.IsRunning == false)
                    {
                        Ego_Radio.transform.GetComponent<RadioStimmerkennung>().keywordRecognizer2.Start();
                    }
                }
            }
            else
            {
                if (Ego_Radio.gameObject.activeSelf == true)
                {
                    Ego_Radio.gameObject.SetActive(false);
                    Außen_Radio.gameObject.SetActive(false);
                    // Putting the radio away stops the recognizer if it is running.
                    if (Ego_Radio.transform.GetComponent<RadioStimmerkennung>().keywordRecognizer2 != null && Ego_Radio.transform.GetComponent<RadioStimmerkennung>().keywordRecognizer2.IsRunning == true)
                    {
                        Ego_Radio.transform.GetComponent<RadioStimmerkennung>().keywordRecognizer2.Stop();
                    }
                }
            }
            if (InHand_Weihwasser == true)
            {
                if (Ego_Weihwasser.gameObject.activeSelf == false)
                {
                    Ego_Weihwasser.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Weihwasser.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Weihwasser.gameObject.activeSelf == true)
                {
                    Ego_Weihwasser.gameObject.SetActive(false);
                    Außen_Weihwasser.gameObject.SetActive(false);
                }
            }
            if (InHand_Messer == true)
            {
                if (Ego_Messer.gameObject.activeSelf == false)
                {
                    Ego_Messer.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Messer.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Messer.gameObject.activeSelf == true)
                {
                    Ego_Messer.gameObject.SetActive(false);
                    Außen_Messer.gameObject.SetActive(false);
                }
            }
            if (InHand_Alk == true)
            {
                if (Ego_Alk.gameObject.activeSelf == false)
                {
                    Ego_Alk.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Alk.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Alk.gameObject.activeSelf == true)
                {
                    Ego_Alk.gameObject.SetActive(false);
                    Außen_Alk.gameObject.SetActive(false);
                }
            }
            if (InHand_Teppich == true)
            {
                if (Ego_Teppich.gameObject.activeSelf == false)
                {
                    Ego_Teppich.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Teppich.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                if (Ego_Teppich.gameObject.activeSelf == true)
                {
                    Ego_Teppich.gameObject.SetActive(false);
                    Außen_Teppich.gameObject.SetActive(false);
                }
            }
            // The suitcase poses both arms through its own pair of Koffer constraints instead of
            // ArmPos, and releases ArmPosL.
            if (InHand_Koffer == true)
            {
                if (Ego_Koffer.gameObject.activeSelf == false)
                {
                    Ego_Koffer.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos_R_Koffer.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    ArmPos_L_Koffer.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_Koffer.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                }
            }
            else
            {
                // The suitcase is also cleaned up when its model is already hidden but either
                // Koffer constraint still has weight.
                if (Ego_Koffer.gameObject.activeSelf == true || ArmPos_L_Koffer.transform.GetComponent<TwoBoneIKConstraint>().weight > 0 || ArmPos_R_Koffer.transform.GetComponent<TwoBoneIKConstraint>().weight > 0)
                {
                    Ego_Koffer.gameObject.SetActive(false);
                    Außen_Koffer.gameObject.SetActive(false);
                    ArmPos_L_Koffer.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    ArmPos_R_Koffer.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                }
            }
            // The video camera is shown like a one-handed item. Its extra camera object is turned
            // on only on the owner's copy.
            if (InHand_VideoCam == true)
            {
                if (Ego_VideoCam.gameObject.activeSelf == false)
                {
                    Ego_VideoCam.gameObject.SetActive(true);
                    ArmPosTargetItem.transform.localPosition = ArmPosAktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosAktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 1;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(true);
                    Außen_VideoCam.gameObject.SetActive(true);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    if (PV.IsMine == true)
                    {
                        VideoKamCam.SetActive(true);
                    }
                }
            }
            else
            {
                if (Ego_VideoCam.gameObject.activeSelf == true)
                {//die Kamera dient auch als Zoom. Anstelle des Scopes wird die Position getauscht
                    // Putting the camera away also disables the extra camera, restores the
                    // first-person camera's AußenInventarAktiv and turns off
                    // ObjektFunktion.KameraZoom.
                    Ego_VideoCam.gameObject.SetActive(false);
                    Außen_VideoCam.gameObject.SetActive(false);
                    VideoKamCam.SetActive(false);
                    if (Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv == false)
                    {
                        Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    }
                    Ego_VideoCam.gameObject.transform.GetComponent<ObjektFunktion>().KameraZoom = false;
                }
            }
            // With no item held and the right-arm IK still weighted, both arms return to rest, aim
            // is turned off and AußenInventar is marked inactive. The first-person camera's
            // AußenInventarAktiv is set back to true.
            if (InHand_TL == false && InHand_EMF == false && InHand_Flinte == false && InHand_Kreide == false && InHand_Salz == false && InHand_BMelder == false && InHand_Thermo == false && InHand_FZ == false && InHand_Benzin == false && InHand_Schaufel == false && InHand_Katana == false && InHand_Exobuch == false && InHand_Radio == false && InHand_Weihwasser == false && InHand_Messer == false && InHand_Alk == false && InHand_Teppich == false && InHand_Koffer == false && InHand_VideoCam == false)
            {
                if (ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight > 0)
                {
                    ArmPosTargetItem.transform.localPosition = ArmPosInktivPos;
                    ArmPosTargetItem.transform.localRotation = ArmPosInktivRot;
                    ArmPos.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    ArmPosL.transform.GetComponent<TwoBoneIKConstraint>().weight = 0;
                    InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim(false);
                    AußenInventar.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = false;
                    if (Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv == false)
                    {
                        Ego_cam.transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
                    }
                    if (Muzzle1.activeSelf == true)
                    {
                        Muzzle1.gameObject.SetActive(false);
                        // This block runs on every copy, so only the owner sends the muzzle RPC;
                        // otherwise each client would broadcast it again.
                        if (PV.IsMine == true)
                        {
                            PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
                        }
                    }
                    if (Muzzle2.activeSelf == true)
                    {
                        Muzzle2.gameObject.SetActive(false);
                        if (PV.IsMine == true)
                        {
                            PV.RPC("RPC_MuzzleAnpassenAussen", RpcTarget.AllViaServer, Muzzle1.activeSelf);
                        }
                    }
                }
            }

        }

    }
    public bool DropAktuellenGegenstand;

    public void Soll_An_Funktion(string Was, bool Bool)
    {
    }

    //Öffentliche PhotonView Funktionen 08.02.2023
    #region
    public void RenameDropExtern(int ViewID, string NewName, int Munition, int vieIDAlterBesitzer, int Munitionsart, int Skin, int Maxmuni)
    {
        // Sends RPC_RenameDrop to every client through the server, so each copy of the drop gets
        // the same name, owner and ammo.
        PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, ViewID, NewName, Munition, vieIDAlterBesitzer, Munitionsart, Skin, Maxmuni);
    }
    /// <summary>
    /// Fills a dropped item's Drop data on one client from the view IDs sent by the dropper.
    /// </summary>
    [PunRPC]
    public void RPC_RenameDrop(int ViewID, string NewName, int Munition, int vieIDAlterBesitzer, int Munitionsart, int Skin, int Maxmuni)
    {
        // GetPhotonView returns null for an ID that has no view on this client. In that case, or
        // when the drop has no Drop component, the call does nothing.
        PhotonView DropView = PhotonNetwork.GetPhotonView(ViewID);
        PhotonView BesitzerView = PhotonNetwork.GetPhotonView(vieIDAlterBesitzer);
        if (DropView == null || BesitzerView == null || DropView.GetComponent<Drop>() == null)
        {
            return;
        }
        GameObject INSTANTIATE_OUT;
        INSTANTIATE_OUT = DropView.gameObject;

        INSTANTIATE_OUT.gameObject.name = NewName;
        INSTANTIATE_OUT.transform.GetComponent<Drop>().AlterBesitzer = BesitzerView.gameObject;
        INSTANTIATE_OUT.transform.GetComponent<Drop>().MunitionsArt = Munitionsart;
        INSTANTIATE_OUT.transform.GetComponent<Drop>().Maxmunition = Maxmuni;
        INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
        // Ammo values of 665 or more are not applied. Callers send 666 for the motion detector and
        // the exorcism book, which keep the Munition their Drop component already has.
        if (Munition < 665)
        {
            INSTANTIATE_OUT.transform.GetComponent<Drop>().Munition = Munition;
            INSTANTIATE_OUT.gameObject.GetComponent<Drop>().MunitionVonObjFnk();
        }
        // Marked as synced even when the ammo value was skipped.
        INSTANTIATE_OUT.transform.GetComponent<Drop>().MuntionGesyncht = true;
    }

    /// <summary>
    /// Takes an item out of the inventory and spawns its network drop. When DropNachTod is true,
    /// the drop is placed at NextPoint's x and z with the Drop object's height; otherwise it is
    /// placed at the Drop object's position. The prefab name is "Drops" combined with Bezeichnung,
    /// except for a lit lighter.
    /// </summary>
    public void DropGegenstand(string Bezeichnung, GameObject Gegenstand, int MuntionAnzahl, bool FZ_Bool, bool DropNachTod, Vector3 NextPoint, int MunitionsArt, int Skin, int Maxmunition)
    {
        if (DropNachTod == true)
        {
            if (Bezeichnung == "FZ")
            {
                // The slot is forced to 0 and InventarInfoSenden runs before the item leaves
                // Inventar and Inventarslots. This clears the in-hand flags while the slot lists
                // are still intact.
                Aktiver_Inventarslot = 0;
                InventarInfoSenden();
                Inventar.Remove(Bezeichnung);
                Inventarslots.Remove(Gegenstand);
                // FZ_Bool selects the lit lighter prefab "FZ_an" instead of the plain "FZ" prefab.
                // Both are named "Feuerzeug".
                if (FZ_Bool == true)
                {
                    // The spawning client sets the Drop fields locally, and the RPC below repeats
                    // them on every client, itself included.
                    GameObject INSTANTIATE_OUT = PhotonNetwork.Instantiate(Path.Combine("Drops", "FZ_an"), new Vector3(NextPoint.x, this.Drop.transform.position.y, NextPoint.z), Quaternion.LookRotation(Player.transform.position), 0, null);
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;
                    string Ange = "Feuerzeug";
                    INSTANTIATE_OUT.gameObject.name = Ange;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Munition = MuntionAnzahl;
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().MunitionVonObjFnk();

                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                else
                {
                    GameObject INSTANTIATE_OUT = PhotonNetwork.Instantiate(Path.Combine("Drops", Bezeichnung), new Vector3(NextPoint.x, this.Drop.transform.position.y, NextPoint.z), Quaternion.LookRotation(Player.transform.position), 0, null);
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;
                    string Ange = "Feuerzeug";
                    INSTANTIATE_OUT.gameObject.name = Ange;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Munition = MuntionAnzahl;
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().MunitionVonObjFnk();

                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
            }
            else
            {
                // For the lighter, Remove runs without a check; here Contains guards both
                // removals. Remove would return false in either case if the item was missing.
                Aktiver_Inventarslot = 0;
                InventarInfoSenden();
                if (Inventar.Contains(Bezeichnung) == true)
                {
                    Inventar.Remove(Bezeichnung);
                }
                if (Inventarslots.Contains(Gegenstand))
                {
                    Inventarslots.Remove(Gegenstand);
                }
                GameObject INSTANTIATE_OUT = PhotonNetwork.Instantiate(Path.Combine("Drops", Bezeichnung), new Vector3(NextPoint.x, this.Drop.transform.position.y, NextPoint.z), Quaternion.LookRotation(Player.transform.position), 0, null);
                INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                if (Bezeichnung == "Flinte")
                {
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                // The motion detector drop is renamed "Bewegungsmelder" and sent with 666, so
                // RPC_RenameDrop leaves its Munition unchanged.
                if (Bezeichnung == "BMelder")
                {
                    string Ange = "Bewegungsmelder";
                    INSTANTIATE_OUT.gameObject.name = Ange;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, 666, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                else
                {
                    INSTANTIATE_OUT.gameObject.name = Bezeichnung;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }

                // The exorcism book drop is renamed "ExoBuch" and also sent with 666.
                if (Bezeichnung == "Exobuch")
                {
                    string Ange = "ExoBuch";
                    INSTANTIATE_OUT.gameObject.name = Ange;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, 666, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                else if (Bezeichnung != "BMelder")
                {
                    INSTANTIATE_OUT.gameObject.name = Bezeichnung;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
            }
        }
        else
        {
            // Normal drop while alive, placed at the Drop object's position. In this path
            // MuntionGesyncht is also set locally right after the RPC is sent.
            if (Bezeichnung == "FZ")
            {
                Aktiver_Inventarslot = 0;
                InventarInfoSenden();
                Inventar.Remove(Bezeichnung);
                Inventarslots.Remove(Gegenstand);
                if (FZ_Bool == true)
                {
                    GameObject INSTANTIATE_OUT = PhotonNetwork.Instantiate(Path.Combine("Drops", "FZ_an"), new Vector3(this.Drop.transform.position.x, this.Drop.transform.position.y, this.Drop.transform.position.z), Quaternion.LookRotation(Player.transform.position), 0, null);
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;
                    string Ange = "Feuerzeug";
                    INSTANTIATE_OUT.gameObject.name = Ange;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Munition = MuntionAnzahl;
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().MunitionVonObjFnk();

                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().MuntionGesyncht = true;
                }
                else
                {
                    GameObject INSTANTIATE_OUT = PhotonNetwork.Instantiate(Path.Combine("Drops", Bezeichnung), new Vector3(this.Drop.transform.position.x, this.Drop.transform.position.y, this.Drop.transform.position.z), Quaternion.LookRotation(Player.transform.position), 0, null);
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;
                    string Ange = "Feuerzeug";
                    INSTANTIATE_OUT.gameObject.name = Ange;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Munition = MuntionAnzahl;
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().MunitionVonObjFnk();

                    INSTANTIATE_OUT.gameObject.GetComponent<Drop>().AlterBesitzer = Player.gameObject;

                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().MuntionGesyncht = true;
                }
            }
            else
            {
                Aktiver_Inventarslot = 0;
                InventarInfoSenden();
                if (Inventar.Contains(Bezeichnung) == true)
                {
                    Inventar.Remove(Bezeichnung);
                }
                if (Inventarslots.Contains(Gegenstand))
                {
                    Inventarslots.Remove(Gegenstand);
                }
                GameObject INSTANTIATE_OUT = PhotonNetwork.Instantiate(Path.Combine("Drops", Bezeichnung), new Vector3(this.Drop.transform.position.x, this.Drop.transform.position.y, this.Drop.transform.position.z), Quaternion.LookRotation(Player.transform.position), 0, null);
                // For the EMF, FZ_Bool is passed to Drop_EMF.DeviceToggle as the device's on/off
                // state.
                if (Bezeichnung == "EMF")
                {
                    INSTANTIATE_OUT.gameObject.name = Bezeichnung;
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                    INSTANTIATE_OUT.gameObject.GetComponent<Drop_EMF>().DeviceToggle(FZ_Bool);
                }
                if (Bezeichnung == "Flinte")
                {
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                if (Bezeichnung == "BMelder")
                {
                    string Ange = "Bewegungsmelder";
                    INSTANTIATE_OUT.gameObject.name = Ange;
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, 666, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                else
                {
                    INSTANTIATE_OUT.gameObject.name = Bezeichnung;
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }

                if (Bezeichnung == "Exobuch")
                {
                    string Ange = "ExoBuch";
                    INSTANTIATE_OUT.gameObject.name = Ange;
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Ange, 666, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                else if (Bezeichnung != "BMelder")
                {
                    INSTANTIATE_OUT.gameObject.name = Bezeichnung;
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().Skin = Skin;
                    PV.RPC("RPC_RenameDrop", RpcTarget.AllViaServer, INSTANTIATE_OUT.gameObject.transform.GetComponent<PhotonView>().ViewID, Bezeichnung, MuntionAnzahl, gameObject.GetComponent<PhotonView>().ViewID, MunitionsArt, Skin, Maxmunition);
                }
                INSTANTIATE_OUT.transform.GetComponent<Drop>().MuntionGesyncht = true;
                // A dropped video camera gets the first free camera number from the scene's
                // MediaMother and is registered with it through KameraSynch.
                if (Bezeichnung == "VideoCamera")
                {
                    MediaMother Medientisch = FindObjectOfType<MediaMother>();
                    // 0 if Kamera1 is empty, otherwise 1 if Kamera2 is empty, otherwise 2. With
                    // Kamera1 set and Kamera2 empty, the number is 1.
                    INSTANTIATE_OUT.transform.GetComponent<Drop>().RenderTextureNummer = Medientisch.Kamera1 == null ? 0 : Medientisch.Kamera2 == null ? 1 : 2;
                    Medientisch.KameraSynch(INSTANTIATE_OUT.transform.GetComponent<PhotonView>().ViewID, INSTANTIATE_OUT.transform.GetComponent<Drop>().RenderTextureNummer, false, INSTANTIATE_OUT.transform.GetComponent<PhotonView>().ViewID);
                }
            }
        }
    }
    /// <summary>
    /// Owner only. Flips the normal beam and sends the new value to every client.
    /// </summary>
    public void TLBenutzen()
    {
        if (PV.IsMine)
        {
            TL_AN = !TL_AN;
            PV.RPC("RPC_TL_LichtAN", RpcTarget.AllViaServer, TL_AN);
        }
    }
    /// <summary>
    /// Owner only. TL_AN is cleared locally without an RPC; the other copies clear it themselves
    /// when NachUpdate sees the UV flag set while the flashlight is in hand.
    /// </summary>
    public void TLBenutzenUV()
    {
        if (PV.IsMine)
        {
            if (TL_AN)
            {
                TL_AN = false;
            }
            TL_AN_UV = !TL_AN_UV;
            PV.RPC("RPC_TL_LichtAN_UV", RpcTarget.AllViaServer, TL_AN_UV);
        }
    }
    /// <summary>
    /// Unlike the flashlight toggles, this has no owner check. Any copy that calls it flips its own
    /// value and broadcasts it.
    /// </summary>
    public void FZBenutzen()
    {
        FZ_An = !FZ_An;
        PV.RPC("RPC_FZ_AN", RpcTarget.AllViaServer, FZ_An);
    }
    /// <summary>
    /// Stores the level locally and sends it to every client. The sender gets the same value again
    /// through the server.
    /// </summary>
    public void EMFSynchro(int EMF_Level)
    {
        EMF_Stufe = EMF_Level;
        PV.RPC("RPC_EMF_Level", RpcTarget.AllViaServer, EMF_Stufe);
    }
    /// <summary>
    /// Same pattern as EMFSynchro, for the EMF's on/off flag.
    /// </summary>
    public void EMF_einschalten(bool EMFIstAnOderAus)
    {
        EMF_AnOderAus = EMFIstAnOderAus;
        PV.RPC("RPC_EMF_Einschalten", RpcTarget.AllViaServer, EMF_AnOderAus);
    }
    /// <summary>
    /// Toggles the block and broadcasts it. In a game scene where a ghost exists and is not
    /// hunting, NachUpdate resets a true value to false on the next frame.
    /// </summary>
    public void TL_Verbieten()
    {
        TL_Verboten = !TL_Verboten;
        PV.RPC("RPC_TL_Verbieten", RpcTarget.AllViaServer, TL_Verboten);
    }
    [PunRPC]
    void RPC_TL_Verbieten(bool RPCBool)
    {
        // Overwrites the local value. NachUpdate's hunt check can change it again on the following
        // frame.
        TL_Verboten = RPCBool;

    }
    //Funktion für RPCs
    [PunRPC]
    void RPC_EMF_Einschalten(bool RPCBool)
    {
        // These receivers only copy the sent value. The visible change happens in NachUpdate on
        // this copy's next frame.
        EMF_AnOderAus = RPCBool;
    }
    [PunRPC]
    void RPC_EMF_Level(int RPCInt)
    {
        EMF_Stufe = RPCInt;
    }
    [PunRPC]
    void RPC_TL_LichtAN(bool RPCBool)
    {
        TL_AN = RPCBool;
    }
    [PunRPC]
    void RPC_TL_LichtAN_UV(bool RPCBool)
    {
        TL_AN_UV = RPCBool;
    }
    [PunRPC]
    void RPC_FZ_AN(bool RPCBool)
    {
        FZ_An = RPCBool;
    }
    /// <summary>
    /// Sets the left-flashlight flag on every client. Switching it on also plays TL_links's
    /// AudioSource, if it has one with a clip assigned.
    /// </summary>
    [PunRPC]
    void RPC_InHand_TL_links(bool RPCBool)
    {
        TL_InHand_Links = RPCBool;
        if (RPCBool == true)
        {
            if (TL_links.transform.GetComponent<AudioSource>())
            {
                if (TL_links.transform.GetComponent<AudioSource>().clip != null)
                {
                    TL_links.transform.GetComponent<AudioSource>().Play();
                }
            }
        }
    }
    /// <summary>
    /// Fires the "Schwert" trigger on Player's movementplayer Animator on every client.
    /// </summary>
    [PunRPC]
    public void RPC_TriggerSchwert()
    {
        Player.GetComponent<movementplayer>().Anim.SetTrigger("Schwert");

    }
    /// <summary>
    /// Maps the sent name to its InHand_* field. A name that matches none of the listed strings is
    /// ignored, so senders must use these exact spellings.
    /// </summary>
    [PunRPC]
    void RPC_Gegenstand_InHand(string GegenstandStr, bool BOOL)
    {
        if (GegenstandStr == "InHand_TL")
        {
            InHand_TL = BOOL;
        }
        if (GegenstandStr == "InHand_EMF")
        {
            InHand_EMF = BOOL;
        }
        if (GegenstandStr == "InHand_Flinte")
        {
            InHand_Flinte = BOOL;
        }
        if (GegenstandStr == "InHand_Salz")
        {
            InHand_Salz = BOOL;
        }
        if (GegenstandStr == "InHand_Kreide")
        {
            InHand_Kreide = BOOL;
        }
        if (GegenstandStr == "InHand_Thermo")
        {
            InHand_Thermo = BOOL;
        }
        if (GegenstandStr == "InHand_BMelder")
        {
            InHand_BMelder = BOOL;
        }
        if (GegenstandStr == "InHand_FZ")
        {
            InHand_FZ = BOOL;
        }
        if (GegenstandStr == "InHand_Benzin")
        {
            InHand_Benzin = BOOL;
        }
        if (GegenstandStr == "InHand_Schaufel")
        {
            InHand_Schaufel = BOOL;
        }
        if (GegenstandStr == "InHand_Katana")
        {
            InHand_Katana = BOOL;
        }
        if (GegenstandStr == "InHand_Exobuch")
        {
            InHand_Exobuch = BOOL;
        }
        if (GegenstandStr == "InHand_Radio")
        {
            InHand_Radio = BOOL;
        }
        if (GegenstandStr == "InHand_Weihwasser")
        {
            InHand_Weihwasser = BOOL;
        }
        if (GegenstandStr == "InHand_Messer")
        {
            InHand_Messer = BOOL;
        }
        if (GegenstandStr == "InHand_Alk")
        {
            InHand_Alk = BOOL;
        }
        if (GegenstandStr == "InHand_Teppich")
        {
            InHand_Teppich = BOOL;
        }
        if (GegenstandStr == "InHand_Koffer")
        {
            InHand_Koffer = BOOL;
        }
        if (GegenstandStr == "InHand_VideoCam")
        {
            InHand_VideoCam = BOOL;
        }
    }

    /// <summary>
    /// Sets one of the three *_Soll_An flags by name. Unknown names are ignored.
    /// </summary>
    [PunRPC]
    public void RPC_Soll_An(string Was, bool Bool)
    {
        if (Was == "TL_Soll_An")
        {
            TL_Soll_An = Bool;
        }
        if (Was == "TL_UV_Soll_An")
        {
            TL_UV_Soll_An = Bool;
        }
        if (Was == "TL_Links_Soll_An")
        {
            TL_Links_Soll_An = Bool;
        }
    }
    #endregion
    /// <summary>
    /// Broadcasts the left flashlight's new state, then sets the left-arm aim locally. The aim call
    /// affects only the calling client; other copies follow through NachUpdate's IK handling.
    /// </summary>
    public void TL_Links_Benutzen(bool AnOderAus)
    {
        if (AnOderAus)
        {
            PV.RPC("RPC_InHand_TL_links", RpcTarget.AllViaServer, true);
            // Bringing up the left flashlight while the UV beam is on calls TLBenutzenUV, which
            // toggles UV off on the owner's client.
            if (TL_AN_UV)
            {
                TLBenutzenUV();
            }
        }
        else
        {
            PV.RPC("RPC_InHand_TL_links", RpcTarget.AllViaServer, false);
        }
        InventarAussenObj.transform.GetComponent<AimConstraintAdder>().AktiviereArmeAim_L(AnOderAus);
    }
    /// <summary>
    /// Sends the sword trigger to every client, the caller included, through the server.
    /// </summary>
    public void TriggerSchwert()
    {
        PV.RPC("RPC_TriggerSchwert", RpcTarget.AllViaServer);
    }
}
