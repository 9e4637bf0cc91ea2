/*
 * Swings a door by rotating its parent object around the local Y axis between CloseRot and
 * OpenRot, which lies 90 degrees to the side that invertiert picks. While HandDrauf is set,
 * FixedUpdate turns the parent by summed mouse movement. The sign of that turn is fixed once per
 * grab by WinkelBerechnenBeimGreifen, from the grab angle and from SpielerVorTür, which
 * PlayerPosErmitteln sets. Coroutines and the Drehen and DrehenZu flags ease the door toward an
 * end angle, and FixedUpdate clamps it between both angles and plays the closing sound. The owner
 * of the parent's PhotonView runs the opening coroutines, and an object named Geist entering the
 * trigger can push the door, report EMF and show a fingerprint.
 */
using UnityEngine;
using System.Collections;
using Photon.Pun;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Start expects several things in place: a parent with a PhotonView and a DoorClosed component, a
/// BoxCollider on this object, and VorTrigger and HinterTrigger objects that each hold a TürGriff.
/// Start reads or writes all of these.
/// </summary>
public class door : MonoBehaviourPunCallbacks
{
    /// <summary>
    /// Sets which way mouse movement turns the door during a grab. Vor adds the summed mouse input
    /// to the parent's world Y rotation, and Hinter subtracts it.
    /// </summary>
    public enum Orientation
    {
        Vor,
        Hinter
    }

    /// <summary>
    /// Player currently using the door. Update and FixedUpdate clear it, together with HandDrauf,
    /// as soon as that player's Mausblick on child index 1 reports MausFreeze false.
    /// </summary>
    public GameObject Benutzer;
    public GameObject GanzesLevel;
    public PhotonView PV;
    /// <summary>
    /// The parent's local Y angle at Start, taken as the closed position. OpenRot is derived from
    /// it, and this class never changes either value after Start.
    /// </summary>
    public float CloseRot;
    public float OpenRot;
    /// <summary>
    /// The parent's local Y angle, copied every FixedUpdate. OnTriggerEnter compares it to OpenRot
    /// with exact float equality.
    /// </summary>
    public float CurrentRot;
    /// <summary>
    /// Chooses a 90 instead of a 110 degree swing. Start sets it true before reading it.
    /// </summary>
    public bool KleinerWinkel;
    /// <summary>
    /// Degrees of rotation per unit of summed mouse input during a grab. Start sets it to 2.
    /// </summary>
    public float speed;
    /// <summary>
    /// FixedUpdate writes 90 here while the door is closed and 0 while it is open, and sets
    /// direction to up or down to match.
    /// </summary>
    public float angle;
    public Vector3 direction;
    public AudioClip DoorClose;
    public AudioClip DoorCreek;
    public AudioClip DoorClosed;
    public AudioSource Tür;
    public AudioSource TürBewegen;
    /// <summary>
    /// Set while an easing step runs. It is cleared after a coroutine's one-second wait, on
    /// reaching either end angle, or when the angle did not change between Update and the end of
    /// FixedUpdate. While it is set, FixedUpdate keeps starting TürSoundBewegung; otherwise
    /// TürBewegen is paused.
    /// </summary>
    public bool DoorInUse;
    /// <summary>
    /// Snapshots of the parent's Y angle. DoorWinkel1 is taken in Update, and DoorWinkel2 is
    /// overwritten at the end of FixedUpdate; equal values mean the door did not turn between the
    /// two.
    /// </summary>
    public float DoorWinkel1;
    public float DoorWinkel2;
    /// <summary>
    /// The player holding the door. It must be non-null while HandDrauf is set and during the grab
    /// angle and position checks, and it is set to null on release.
    /// </summary>
    public GameObject Player;
    /// <summary>
    /// The grandparent's local Y rotation, rounded to whole degrees in Start. PlayerPosErmitteln
    /// only acts on the exact values 0, 90, 180 and 270.
    /// </summary>
    public float WinkelZurWelt;
    public bool WinkelZurWeltErhalten = false;
    public float PlayerPos;
    public float DoorPos;
    public float RahmenPos;
    /// <summary>
    /// Drehen asks FixedUpdate to keep easing toward OpenRot, and DrehenZu toward CloseRot.
    /// DrehenZu wins, because it clears Drehen on each step.
    /// </summary>
    public bool Drehen;
    public bool DrehenZu;
    /// <summary>
    /// Locked flag. It blocks grabbing, EasyOpenDoor and pushes by Geist, and it makes Update
    /// switch Tür to the DoorClosed clip.
    /// </summary>
    public bool verschlossen;
    public Vector3 PosMaus;
    /// <summary>
    /// When set, the door opens toward negative Y angles. This flips OpenRot, the clamp tests in
    /// FixedUpdate and which side counts as in front.
    /// </summary>
    public bool invertiert;
    public List<GameObject> Rahmen;

    public GameObject FingerAbdruckObj;

    /// <summary>
    /// True while a player holds the door. FixedUpdate then turns the door by mouse input, and the
    /// opening coroutines skip their movement.
    /// </summary>
    public bool HandDrauf;
    public bool BenutzungMöglich;
    public GameObject MausFreezeObj;

    /// <summary>
    /// Makes WinkelBerechnenBeimGreifen run once per grab. It is cleared when the interact key is
    /// released.
    /// </summary>
    public bool WinkelBerechnet;
    public float MausXPosAufScreen;
    public float MausXPosAufScreen_Debug;
    public float MausYPosAufScreen_Debug;
    public float MausPosSumme_Debug;
    public float WinkelUnterschied_Debug;

    public bool SpielerVorTür;

    public GameObject VorTrigger;
    public GameObject HinterTrigger;

    /// <summary>
    /// Handle whose rotation and position feed the grab angle and the front/back test.
    /// </summary>
    public GameObject Griff;
    /// <summary>
    /// Update sets this once the door leaves CloseRot toward the open side, and FixedUpdate clears
    /// it on reaching CloseRot. TürSound only plays while it is set, so the closing sound fires
    /// once per return to closed.
    /// </summary>
    public bool offen;

    private float mouseX;

    public GameObject SpracheObj;

    public Orientation orientation;

    /// <summary>
    /// Local position of this object at Start. FixedUpdate puts the object back there whenever it
    /// has moved, so only the parent's rotation moves the door.
    /// </summary>
    public Vector3 StartPosition;

    /// <summary>
    /// Marks that Update has already locked and closed the door for the current JagdModus phase, so
    /// MoveDoor(1, 1) is called once per phase.
    /// </summary>
    public bool DoorCloseWegenJagd;

    public GameObject Kreatur;

    public bool EingangsDoor;

    public Animator anim;

    void Start()
    {
        speed = 2f;
        StartPosition = this.transform.localPosition;
        // The parent carries the PhotonView, the rotation and the DoorClosed component; this
        // object only holds the leaf.
        PV = this.transform.parent.transform.GetComponent<PhotonView>();
        angle = transform.parent.gameObject.transform.rotation.eulerAngles.y;
        offen = false;

        // Tür starts with DoorClose; Update switches the clip whenever verschlossen changes.
        Tür.clip = DoorClose;
        TürBewegen.clip = DoorCreek;

        DoorInUse = false;

        // Starts the creak clip and pauses it at once, so TürBewegen begins in a paused state.
        TürBewegen.Play();
        TürBewegen.Pause();

        // Gives both handle triggers a reference back to this door.
        VorTrigger.transform.GetComponent<TürGriff>().DoorObj = transform.gameObject;
        HinterTrigger.transform.GetComponent<TürGriff>().DoorObj = transform.gameObject;

        // Adds a new Animator to the parent at runtime and hands it to DoorClosed, which supplies
        // its controller. The bool parameter name is used exactly as spelled here.
        Animator animator = transform.parent.gameObject.AddComponent(typeof(Animator)) as Animator;
        anim = animator;
        transform.parent.GetComponent<DoorClosed>().anim = animator;

        anim.runtimeAnimatorController = transform.parent.GetComponent<DoorClosed>().animController;
        anim.SetBool("invertriert", invertiert);

        // PhotonTransformView on the parent lets Photon synchronize the rotation that the owner
        // drives.
        transform.parent.gameObject.AddComponent(typeof(PhotonTransformView));

        // KleinerWinkel is forced true here, so OpenRot ends up as CloseRot plus or minus 90. For
        // example, CloseRot 180 gives OpenRot 270 on a normal door and 90 when invertiert is set.
        KleinerWinkel = true;
        CloseRot = transform.parent.localEulerAngles.y;

        gameObject.AddComponent<MovementSound>().tür = true;

        if (invertiert)
        {
            if (KleinerWinkel)
            {
                OpenRot = CloseRot - 90f;
            }
            else
            {
                OpenRot = CloseRot - 110f;
            }
        }
        else
        {
            if (KleinerWinkel)
            {
                OpenRot = CloseRot + 90f;
            }
            else
            {
                OpenRot = CloseRot + 110f;
            }
        }

        // Rounded so that PlayerPosErmitteln can compare with exact values; a grandparent angle of
        // 89.7 becomes 90.
        WinkelZurWelt = Mathf.Round(this.transform.parent.gameObject.transform.parent.gameObject.transform.localRotation.eulerAngles.y);
        FingerAbdruckObj.SetActive(false);

        // Only the master client rolls the random opening, so the roll happens on one client.
        if (PhotonNetwork.IsMasterClient)
        {
            RandomDoorsOpen();
        }

        // Moves the mesh renderers of this object and its active children onto layer 18.
        foreach (MeshRenderer meshRenderer in transform.GetComponentsInChildren<MeshRenderer>(false))
        {
            if (meshRenderer.gameObject.layer != 18)
            {
                meshRenderer.gameObject.layer = 18;
            }
        }

        // Adds a trigger copy of the first BoxCollider found, with the same size and center, so
        // that OnTriggerEnter can fire for the door's volume.
        Vector3 BoxSizeOrg = this.transform.GetComponent<BoxCollider>().size;
        Vector3 BoxCenterOrg = this.transform.GetComponent<BoxCollider>().center;
        BoxCollider box = this.gameObject.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = BoxSizeOrg;
        box.center = BoxCenterOrg;
    }

    /// <summary>
    /// Random.value lies between 0 and 1, so roughly half of the calls start OpenDoor; the rest
    /// leave the door closed.
    /// </summary>
    public void RandomDoorsOpen()
    {
        if (Random.value > 0.5)
        {
            StartCoroutine(OpenDoor());
        }
    }

    /// <summary>
    /// Eases the parent toward OpenRot over several frames. This only happens on the client owning
    /// the parent's PhotonView, and only if no one holds the door. In either case the owner then
    /// waits one second and clears DoorInUse.
    /// </summary>
    public IEnumerator OpenDoor()
    {
        if (this.transform.parent.GetComponent<PhotonView>().IsMine)
        {
            if (!HandDrauf)
            {
                float elapsedTime = 0;
                float waitTime = 3f;

                // Each frame lerps from the current angle with t = elapsed / 3, so the step grows
                // over time. At 1.5 s, half of the remaining angle is covered per frame; from 3 s
                // on, t is clamped to 1 and the angle lands on OpenRot. The loop ends once the
                // rounded shortest difference is 0, that is, within half a degree.
                while (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, OpenRot)) != 0f)
                {
                    DoorInUse = true;
                    Drehen = true;

                    // Only Y moves; x and z are lerped onto themselves and keep their values.
                    transform.parent.localEulerAngles = new Vector3(Mathf.LerpAngle(transform.parent.localEulerAngles.x, transform.parent.localEulerAngles.x, elapsedTime / waitTime), Mathf.LerpAngle(transform.parent.localEulerAngles.y, OpenRot, elapsedTime / waitTime), Mathf.LerpAngle(transform.parent.localEulerAngles.z, transform.parent.localEulerAngles.z, elapsedTime / waitTime));

                    elapsedTime += Time.deltaTime;

                    // Yielding null resumes on the next frame, so Time.deltaTime is the frame
                    // time.
                    yield return null;
                }
            }

            yield return new WaitForSeconds(1f);
            DoorInUse = false;
        }

        yield return null;
    }

    /// <summary>
    /// Follows the same steps as OpenDoor, with the same owner check, and skips the movement while
    /// HandDrauf is set.
    /// </summary>
    public IEnumerator OpenDoor_Player()
    {
        if (this.transform.parent.GetComponent<PhotonView>().IsMine)
        {
            if (!HandDrauf)
            {
                float elapsedTime = 0;
                float waitTime = 3f;

                while (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, OpenRot)) != 0f)
                {
                    DoorInUse = true;
                    Drehen = true;

                    transform.parent.localEulerAngles = new Vector3(Mathf.LerpAngle(transform.parent.localEulerAngles.x, transform.parent.localEulerAngles.x, elapsedTime / waitTime), Mathf.LerpAngle(transform.parent.localEulerAngles.y, OpenRot, elapsedTime / waitTime), Mathf.LerpAngle(transform.parent.localEulerAngles.z, transform.parent.localEulerAngles.z, elapsedTime / waitTime));

                    elapsedTime += Time.deltaTime;

                    yield return null;
                }
            }

            yield return new WaitForSeconds(1f);
            DoorInUse = false;
        }

        yield return null;
    }

    /// <summary>
    /// Mirror of OpenDoor_Player that eases toward CloseRot. It uses the same owner and HandDrauf
    /// checks and the same three-second ramp.
    /// </summary>
    public IEnumerator CloseDoor_Player()
    {
        if (this.transform.parent.GetComponent<PhotonView>().IsMine)
        {
            if (!HandDrauf)
            {
                float elapsedTime = 0;
                float waitTime = 3f;

                while (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, CloseRot)) != 0f)
                {
                    DoorInUse = true;
                    Drehen = true;

                    transform.parent.localEulerAngles = new Vector3(Mathf.LerpAngle(transform.parent.localEulerAngles.x, transform.parent.localEulerAngles.x, elapsedTime / waitTime), Mathf.LerpAngle(transform.parent.localEulerAngles.y, CloseRot, elapsedTime / waitTime), Mathf.LerpAngle(transform.parent.localEulerAngles.z, transform.parent.localEulerAngles.z, elapsedTime / waitTime));

                    elapsedTime += Time.deltaTime;

                    yield return null;
                }
            }

            yield return new WaitForSeconds(1f);
            DoorInUse = false;
        }

        yield return null;
    }

    /// <summary>
    /// Takes a single lerp step toward CloseRot with t = Time.deltaTime rather than looping. It
    /// also sets DrehenZu, so FixedUpdate keeps closing the door until it is within half a degree.
    /// It has no ownership check.
    /// </summary>
    public IEnumerator CloseDoor()
    {
        if (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, CloseRot)) != 0f)
        {
            DoorInUse = true;
            DrehenZu = true;
            transform.parent.localEulerAngles = new Vector3(Mathf.LerpAngle( transform.parent.localEulerAngles.x, transform.parent.localEulerAngles.x, Time.deltaTime), Mathf.LerpAngle(transform.parent.localEulerAngles.y, CloseRot, Time.deltaTime), Mathf.LerpAngle(transform.parent.localEulerAngles.z, transform.parent.localEulerAngles.z, Time.deltaTime));
        }

        yield return new WaitForSeconds(1f);
        DoorInUse = false;
    }

    /// <summary>
    /// Plays the current Tür clip once if nothing is playing on Tür and the door was open, then
    /// clears offen. Repeated starts from FixedUpdate's closed clamp therefore stay silent until
    /// the door opens again. The clip is DoorClose or DoorClosed, as set by Update.
    /// </summary>
    public IEnumerator TürSound()
    {
        if (!Tür.isPlaying && offen)
        {
            Tür.PlayOneShot(Tür.clip, 1f);
            offen = false;
            yield return new WaitForSeconds(5f);
        }
        else
        {
            yield return new WaitForSeconds(5f);
        }
    }

    public IEnumerator TürSoundBewegung()
    {
        if (!TürBewegen.isPlaying)
        {
            yield return new WaitForSeconds(5f);
        }
        else
        {
            yield return new WaitForSeconds(5f);
        }
    }

    /// <summary>
    /// Runs once per grab. It picks orientation from the angle between the handle's and the
    /// player's rotations and from SpielerVorTür, then writes the matching open and close words
    /// into the player's left and right hover texts.
    /// </summary>
    public void WinkelBerechnenBeimGreifen() //Die Tür interagiert mit der Maus
    {
        WinkelBerechnet = true;

        Quaternion fromRotation = Griff.transform.rotation;
        Quaternion fromRotation1 = Player.transform.rotation;

        // Quaternion.Angle returns 0 to 180 degrees. The threshold is 110 when the player is in
        // front of an inverted door or behind a normal one, and 50 otherwise. For a normal door
        // with SpielerVorTür true, rot 30 gives Hinter and rot 70 gives Vor. A rot exactly on the
        // threshold matches neither test and keeps the previous orientation.
        float rot = Quaternion.Angle(fromRotation, fromRotation1);

        WinkelUnterschied_Debug = rot;

        if (invertiert)
        {
            if (SpielerVorTür)
            {
                if (rot > 110f)
                {
                    orientation = Orientation.Hinter;
                }

                if (rot < 110f)
                {
                    orientation = Orientation.Vor;
                }
            }
            else
            {
                if (rot > 50f)
                {
                    orientation = Orientation.Hinter;
                }

                if (rot < 50f)
                {
                    orientation = Orientation.Vor;
                }
            }
        }
        else
        {
            if (SpielerVorTür)
            {
                if (rot > 50f)
                {
                    orientation = Orientation.Vor;
                }

                if (rot < 50f)
                {
                    orientation = Orientation.Hinter;
                }
            }
            else
            {
                if (rot > 110f)
                {
                    orientation = Orientation.Vor;
                }

                if (rot < 110f)
                {
                    orientation = Orientation.Hinter;
                }
            }
        }

        // Vor on an inverted door, and Hinter on a normal one, put open on the left and close on
        // the right; the other two cases swap them. The language comes from
        // spracheinstellungen.Sprache, and any value other than the four compared leaves the texts
        // unchanged.
        if (orientation.ToString() == "Vor")
        {
            if (invertiert)
            {
                // Each text is only assigned when it differs from the wanted word.
                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "öffnen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "öffnen";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "schließen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "schließen";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "English")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "open")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "open";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "close")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "close";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "открыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "открыть";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "закрыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "закрыть";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "abrir")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "abrir";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "cerrar")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "cerrar";
                    }
                }
            }
            else
            {
                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "schließen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "schließen";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "öffnen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "öffnen";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "English")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "close")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "close";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "open")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "open";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "закрыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "закрыть";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "открыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "открыть";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "cerrar")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "cerrar";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "abrir")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "abrir";
                    }
                }
            }
        }

        // Mirrors the Vor branch, with the labels of the two door types exchanged.
        if (orientation.ToString() == "Hinter")
        {
            if (invertiert)
            {
                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "schließen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "schließen";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "öffnen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "öffnen";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "English")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "close")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "close";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "open")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "open";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "закрыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "закрыть";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "открыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "открыть";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "cerrar")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "cerrar";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "abrir")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "abrir";
                    }
                }
            }
            else
            {
                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "öffnen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "öffnen";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "schließen")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "schließen";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "English")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "open")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "open";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "close")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "close";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "открыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "открыть";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "закрыть")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "закрыть";
                    }
                }

                if (SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
                {
                    if (Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text != "abrir")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextLinks.transform.GetComponent<Text>().text = "abrir";
                    }

                    if (Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text != "cerrar")
                    {
                        Player.transform.GetComponent<HoverTextSchrift>().TextRechts.transform.GetComponent<Text>().text = "cerrar";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decides SpielerVorTür from the sign of x+y+z of the vector from the handle to the player,
    /// read differently for each WinkelZurWelt. Any angle other than 0, 90, 180 or 270 leaves the
    /// flag as it was.
    /// </summary>
    public void PlayerPosErmitteln()
    {
        if (WinkelZurWelt == 270f)
        {
            // Example for 270 on a normal door: a player at (2, 1, 0) and a handle at (0, 1.5, 0)
            // give (2, -0.5, 0), whose sum is 1.5, so SpielerVorTür becomes true. With invertiert
            // set it would become false. A sum of exactly 0 counts as the non-negative side.
            Vector3 fromRotation1 = Player.transform.position - Griff.transform.position;

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z >= 0f)
            {
                if (invertiert)
                {
                    SpielerVorTür = false;
                }
                else
                {
                    SpielerVorTür = true;
                }
            }

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z < 0f)
            {
                if (invertiert)
                {
                    SpielerVorTür = true;
                }
                else
                {
                    SpielerVorTür = false;
                }
            }
        }

        // At 90 degrees, the meaning of the sign is reversed compared with 270 and 0.
        if (WinkelZurWelt == 90f)
        {
            Vector3 fromRotation1 = Player.transform.position - Griff.transform.position;

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z >= 0f)
            {
                if (invertiert)
                {
                    SpielerVorTür = true;
                }
                else
                {
                    SpielerVorTür = false;
                }
            }

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z < 0f)
            {
                if (invertiert)
                {
                    SpielerVorTür = false;
                }
                else
                {
                    SpielerVorTür = true;
                }
            }
        }

        if (WinkelZurWelt == 0f)
        {
            Vector3 fromRotation1 = Player.transform.position - Griff.transform.position;

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z >= 0f)
            {
                if (invertiert)
                {
                    SpielerVorTür = false;
                }
                else
                {
                    SpielerVorTür = true;
                }
            }

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z < 0f)
            {
                if (invertiert)
                {
                    SpielerVorTür = true;
                }
                else
                {
                    SpielerVorTür = false;
                }
            }
        }

        // At 180 degrees the result does not depend on invertiert: a non-negative sum gives false
        // and a negative one gives true.
        if (WinkelZurWelt == 180f)
        {
            Vector3 fromRotation1 = Player.transform.position - Griff.transform.position;

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z >= 0f)
            {
                SpielerVorTür = false;
            }

            if (fromRotation1.x + fromRotation1.y + fromRotation1.z < 0f)
            {
                SpielerVorTür = true;
            }
        }
    }

    /// <summary>
    /// Runs every frame. It finds the language object if missing and picks the Tür clip from
    /// verschlossen. It also handles JagdModus on the entrance door, marks the door open, records
    /// the angle for the stillness check, and drops HandDrauf once its user no longer freezes the
    /// mouse.
    /// </summary>
    void Update()
    {
        // Searched by name every frame until found.
        if (SpracheObj == null)
        {
            SpracheObj = GameObject.Find("Spracheinstellungen");
        }

        // The clip decides what TürSound plays: DoorClosed while locked, DoorClose otherwise.
        if (verschlossen)
        {
            if (Tür.clip != DoorClosed)
            {
                Tür.clip = DoorClosed;
            }
        }
        else
        {
            if (Tür.clip != DoorClose)
            {
                Tür.clip = DoorClose;
            }
        }

        // Only entrance doors react to JagdModus. On the first frame it is on, the door is locked
        // and DoorClosed.MoveDoor(1, 1) is called once. Once JagdModus is off, the lock,
        // DoorCloseWegenJagd and DrehenZu are cleared.
        if (EingangsDoor)
        {
            // The Geist-tagged object is searched for every frame until one exists.
            if (Kreatur == null)
            {
                Kreatur = GameObject.FindGameObjectWithTag("Geist");
            }
            else
            {
                if (!DoorCloseWegenJagd)
                {
                    if (Kreatur.transform.GetComponent<Geist>().JagdModus)
                    {
                        if (!verschlossen)
                        {
                            verschlossen = true;
                        }

                        if (!DoorCloseWegenJagd)
                        {
                            DoorCloseWegenJagd = true;
                        }

                        transform.parent.GetComponent<DoorClosed>().MoveDoor(1, 1);
                    }
                }

                if (!Kreatur.transform.GetComponent<Geist>().JagdModus)
                {
                    if (verschlossen)
                    {
                        verschlossen = false;
                    }

                    if (DoorCloseWegenJagd)
                    {
                        DoorCloseWegenJagd = false;
                    }

                    if (DrehenZu)
                    {
                        DrehenZu = false;
                    }
                }
            }
        }

        mouseX = SpielerInput_Tasten.IsMovedValue().x;

        // DeltaAngle gives the signed shortest difference, from -180 to 180. With CloseRot 0, a
        // normal door at 10 gives 10 > 0, so offen is set; an inverted door at 350 gives -10 < 0.
        // offen is only set here, and FixedUpdate clears it at CloseRot.
        if (invertiert)
        {
            if (Mathf.DeltaAngle(CloseRot, transform.parent.gameObject.transform.localRotation.eulerAngles.y) < 0f)
            {
                offen = true;
            }
        }
        else
        {
            if (Mathf.DeltaAngle(CloseRot, transform.parent.gameObject.transform.localRotation.eulerAngles.y) > 0f)
            {
                offen = true;
            }
        }

        // Both get the current angle; DoorWinkel2 is read again at the end of FixedUpdate to
        // detect movement.
        DoorWinkel1 = transform.parent.gameObject.transform.localRotation.eulerAngles.y;
        DoorWinkel2 = transform.parent.gameObject.transform.localRotation.eulerAngles.y;

        // The first child serves as the point the player's mouse is frozen to during a grab.
        if (MausFreezeObj == null)
        {
            MausFreezeObj = transform.GetChild(0).gameObject;
        }

        // Child index 1 of the user must hold a Mausblick component.
        if(Benutzer != null)
        {
            if (!Benutzer.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreeze)
            {
                HandDrauf = false;
                Benutzer = null;
            }
        }
        else
        {
            if (HandDrauf)
            {
                HandDrauf = false;
            }
        }
    }

    /// <summary>
    /// Returns the angle in degrees of the XY vector from b to a, from -180 to 180 as Atan2 gives.
    /// For example, a = (1, 1, 0) and b = (0, 0, 0) give 45.
    /// </summary>
    float AngleBetweenTwoPoints(Vector3 a, Vector3 b)
    {
        return Mathf.Atan2(a.y - b.y, a.x - b.x) * Mathf.Rad2Deg;
    }

    /// <summary>
    /// Takes ownership of the parent's PhotonView for the local player when another client holds
    /// it. This lets the owner-only coroutines and the rotation sync run from this client.
    /// </summary>
    public void NeuerBesitzer()
    {
        if (!PV.IsMine)
        {
            PV.TransferOwnership(PhotonNetwork.LocalPlayer);
        }
    }

    /// <summary>
    /// Runs on each physics step. It pins the leaf position, applies mouse turning during a grab,
    /// and ends the grab on interact release. It also continues easing through Drehen and DrehenZu,
    /// clamps the angle to the range between CloseRot and OpenRot with sounds, and updates the
    /// open-state helpers.
    /// </summary>
    void FixedUpdate()
    {
        // Resets any drift of the leaf, so it stays at its starting local position under the
        // rotating parent.
        if (transform.localPosition != StartPosition)
        {
            transform.localPosition = StartPosition;
        }

        CurrentRot = transform.parent.gameObject.transform.localRotation.eulerAngles.y;

        // A grab does nothing while the door is locked.
        if (HandDrauf)
        {
            if (!verschlossen)
            {
                if (!WinkelBerechnet)
                {
                    WinkelBerechnenBeimGreifen();
                }

                // On each step, the player's mouse freeze point follows MausFreezeObj as the door
                // turns.
                Player.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreezePos = MausFreezeObj.transform.position;

                float MauskoordsY = SpielerInput_Tasten.IsMovedValue().y;
                float MauskoordsX = SpielerInput_Tasten.IsMovedValue().x;
                // X and Y input are added, so moving along either axis turns the door. For
                // example, input (3, -1) sums to 2, and times speed 2 gives a 4 degree world Y
                // turn: positive for Vor, negative for Hinter.
                float MauskoordsSumm = MauskoordsY + MauskoordsX;

                MausPosSumme_Debug = MauskoordsSumm;

                MausXPosAufScreen_Debug = SpielerInput_Tasten.IsMovedValue().x;
                MausYPosAufScreen_Debug = SpielerInput_Tasten.IsMovedValue().y;

                if (Cursor.visible)
                {
                    Cursor.visible = false;
                }

                if (orientation.ToString() == "Hinter")
                {
                    gameObject.transform.parent.gameObject.transform.Rotate(0f, -MauskoordsSumm * speed, 0f, Space.World);
                }
                else
                {
                    if (orientation.ToString() == "Vor")
                    {
                        gameObject.transform.parent.gameObject.transform.Rotate(0f, MauskoordsSumm * speed, 0f, Space.World);
                    }
                }

                // Releasing interact ends the grab, unfreezes the player's mouse and drops Player.
                // It also lets the next grab recompute the orientation.
                if (SpielerInput_Tasten.IsPressedUp("interagieren"))
                {
                    HandDrauf = false;
                    BenutzungMöglich = true;

                    Player.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreeze = false;
                    Player.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreezePos = new Vector3(0f, 0f, 0f);
                    Player = null;

                    WinkelBerechnet = false;
                }
            }
        }

        // The same release handling runs whether or not the door is locked or held. A release
        // therefore frees a remaining Player's mouse and clears WinkelBerechnet.
        if (SpielerInput_Tasten.IsPressedUp("interagieren"))
        {
            if (HandDrauf)
            {
                HandDrauf = false;
            }

            if (!BenutzungMöglich)
            {
                BenutzungMöglich = true;
            }

            if (Player != null)
            {
                Player.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreeze = false;
                Player.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreezePos = new Vector3(0f, 0f, 0f);
                Player = null;
            }

            if (WinkelBerechnet)
            {
                WinkelBerechnet = false;
            }
        }

        // With Drehen set, no hand on the door and a user present, each step covers Time.deltaTime
        // of the remaining angle toward OpenRot; with a step of 0.02 s, that is about 2 percent.
        // Within half a degree, Drehen is cleared, and the user is dropped if their mouse is no
        // longer frozen.
        if (Drehen && !HandDrauf && Benutzer != null)
        {
            if (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, OpenRot)) != 0f)
            {
                transform.parent.localEulerAngles = new Vector3(Mathf.LerpAngle(transform.parent.localEulerAngles.x, transform.parent.localEulerAngles.x, Time.deltaTime), Mathf.LerpAngle(transform.parent.localEulerAngles.y, OpenRot, Time.deltaTime), Mathf.LerpAngle(transform.parent.localEulerAngles.z, transform.parent.localEulerAngles.z, Time.deltaTime));
            }
            else
            {
                Drehen = false;

                if (Benutzer != null)
                {
                    if (!Benutzer.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreeze)
                    {
                        HandDrauf = false;
                        Benutzer = null;
                    }
                }
                else
                {
                    if (HandDrauf)
                    {
                        HandDrauf = false;
                    }
                }
            }
        }
        else
        {
            // A hand on the door cancels the automatic opening.
            if (Drehen && HandDrauf && Benutzer != null)
            {
                Drehen = false;
            }

            if (Benutzer != null)
            {
                if (!Benutzer.transform.GetChild(1).transform.GetComponent<Mausblick>().MausFreeze)
                {
                    HandDrauf = false;
                    Benutzer = null;
                }
            }
            else
            {
                if (HandDrauf)
                {
                    HandDrauf = false;
                }
            }
        }

        // DrehenZu overrides Drehen and eases toward CloseRot in the same way until within half a
        // degree.
        if (DrehenZu)
        {
            if (Drehen)
            {
                Drehen = false;
            }

            if (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, CloseRot)) != 0f)
            {
                transform.parent.localEulerAngles = new Vector3(Mathf.LerpAngle(transform.parent.localEulerAngles.x, transform.parent.localEulerAngles.x, Time.deltaTime), Mathf.LerpAngle(transform.parent.localEulerAngles.y, CloseRot, Time.deltaTime), Mathf.LerpAngle(transform.parent.localEulerAngles.z, transform.parent.localEulerAngles.z, Time.deltaTime));
            }
            else
            {
                DrehenZu = false;
            }
        }

        // Clamping applies only when the parent is named Door or DoorInvert.
        if (transform.parent.gameObject.name == "Door" || transform.parent.gameObject.name == "DoorInvert")
        {
            if (invertiert)
            {
                // Example for an inverted door with CloseRot 0 and OpenRot -90. A parent at 5
                // gives DeltaAngle 5 >= 0, so the door snaps to CloseRot and TürSound starts. A
                // parent at 260 gives -100 < -90, so it snaps to OpenRot. Sitting exactly at
                // CloseRot also matches the first test and re-snaps on each step.
                if (Mathf.DeltaAngle(CloseRot, transform.parent.gameObject.transform.localRotation.eulerAngles.y) >= 0f)
                {
                    transform.parent.gameObject.transform.localEulerAngles = new Vector3(0f, CloseRot, 0f);
                    StartCoroutine(TürSound());
                    offen = false;
                    DoorInUse = false;
                }

                if (Mathf.DeltaAngle(CloseRot, transform.parent.gameObject.transform.localRotation.eulerAngles.y) < OpenRot - CloseRot)
                {
                    transform.parent.gameObject.transform.localEulerAngles = new Vector3(0f, OpenRot, 0f);
                    DoorInUse = false;
                }

                // While DoorInUse is set, the movement coroutine is started on every step;
                // otherwise the creak source is paused.
                if (DoorInUse)
                {
                    StartCoroutine(TürSoundBewegung());
                }
                else
                {
                    TürBewegen.Pause();
                }
            }
            else
            {
                // Normal door with CloseRot 0 and OpenRot 90: a DeltaAngle of 0 or less snaps the
                // door shut and starts TürSound, and a value above 90 snaps it to OpenRot.
                if (Mathf.DeltaAngle(CloseRot, transform.parent.gameObject.transform.localRotation.eulerAngles.y) <= 0f)
                {
                    transform.parent.gameObject.transform.localEulerAngles = new Vector3(0f, CloseRot, 0f);
                    StartCoroutine(TürSound());
                    offen = false;
                    DoorInUse = false;
                }

                if (Mathf.DeltaAngle(CloseRot, transform.parent.gameObject.transform.localRotation.eulerAngles.y) > OpenRot - CloseRot)
                {
                    transform.parent.gameObject.transform.localEulerAngles = new Vector3(0f, OpenRot, 0f);
                    DoorInUse = false;
                }

                if (DoorInUse)
                {
                    StartCoroutine(TürSoundBewegung());
                }
                else
                {
                    TürBewegen.Pause();
                }
            }
        }

        if (!offen)
        {
            angle = 90f;
            direction = Vector3.up;
        }
        if (offen)
        {
            angle = 0f;
            direction = -Vector3.up;
        }

        // DoorWinkel1 came from the last Update; if the angle is unchanged since then, DoorInUse
        // is cleared.
        DoorWinkel2 = transform.parent.gameObject.transform.localRotation.eulerAngles.y;
        if (DoorWinkel1 == DoorWinkel2)
        {
            DoorInUse = false;
        }
    }

    /// <summary>
    /// Hides the fingerprint after the given number of seconds, if it is still shown.
    /// OnTriggerEnter starts it with 60 or 30.
    /// </summary>
    public IEnumerator EntferneFingerPrintNachZeit(int Sekunden)
    {
        yield return new WaitForSeconds(Sekunden);

        if (FingerAbdruckObj.activeSelf)
        {
            FingerAbdruckObj.SetActive(false);
        }
    }

    /// <summary>
    /// Takes ownership, then toggles the door through DoorClosed.MoveDoor. The first argument is 0
    /// while the door is not within half a degree of OpenRot, and 1 once it is there. Nothing moves
    /// while the door is locked.
    /// </summary>
    public void EasyOpenDoor()
    {
        NeuerBesitzer();

        transform.parent.GetComponent<DoorClosed>().SetzeTrigger = false;

        if (!verschlossen)
        {
            if (!transform.parent.GetComponent<DoorClosed>().SetzeTrigger)
            {
                if (Mathf.Round(Mathf.DeltaAngle(transform.parent.localEulerAngles.y, OpenRot)) != 0f)
                {
                    transform.parent.GetComponent<DoorClosed>().MoveDoor(0, 0);
                }
                else
                {
                    transform.parent.GetComponent<DoorClosed>().MoveDoor(1, 0);
                }
            }
        }
    }

    /// <summary>
    /// Reacts only to an object named exactly Geist, and only while the door is unlocked and not
    /// held.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "Geist")
        {
            if (!verschlossen)
            {
                if (!HandDrauf)
                {
                    // Uses exact float comparison: any CurrentRot not identical to OpenRot leads
                    // to MoveDoor(0, 0), the same call EasyOpenDoor makes for a door that is not
                    // yet open.
                    if (CurrentRot != OpenRot)
                    {
                        transform.parent.GetComponent<DoorClosed>().MoveDoor(0, 0);
                        // When a player steers the Geist, the EMF report comes from the client
                        // owning that player's PhotonView; otherwise it comes from the master
                        // client. Random.Range with integers excludes the upper bound, so Wert is
                        // 5 to 99.
                        if (other.gameObject.transform.GetComponent<Geist>().GesteuertVonSpieler == true)
                        {
                            if (other.gameObject.transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().IsMine)
                            {
                                if (other.gameObject.transform.GetComponent<Geist>().ReagiertAufEMF)
                                {
                                    int Wert = Random.Range(5, 100);
                                    other.gameObject.transform.GetComponent<Geist>().ZeigeEMFJetzt(Wert, true, transform.position.x, transform.position.y, transform.position.z);
                                }
                            }
                        }
                        else
                        {
                            if (PhotonNetwork.IsMasterClient)
                            {
                                if (other.gameObject.transform.GetComponent<Geist>().ReagiertAufEMF)
                                {
                                    int Wert = Random.Range(5, 100);
                                    other.gameObject.transform.GetComponent<Geist>().ZeigeEMFJetzt(Wert, true, transform.position.x, transform.position.y, transform.position.z);
                                }
                            }
                        }
                    }

                    // Schwierigkeitsgrad 1 leaves the fingerprint shown, 2 hides it after 60
                    // seconds and 3 after 30; other values show nothing. A timer starts only when
                    // the print was hidden, so further touches do not restart it.
                    if (other.transform.GetComponent<Geist>().GibtFingerabdruck)
                    {
                        if (other.transform.GetComponent<Geist>().Schwierigkeitsgrad == 1)
                        {
                            if (FingerAbdruckObj.activeSelf == false)
                            {
                                FingerAbdruckObj.SetActive(true);
                            }
                        }

                        if (other.transform.GetComponent<Geist>().Schwierigkeitsgrad == 2)
                        {
                            if (FingerAbdruckObj.activeSelf == false)
                            {
                                FingerAbdruckObj.SetActive(true);
                                StartCoroutine(EntferneFingerPrintNachZeit(60));
                            }
                        }

                        if (other.transform.GetComponent<Geist>().Schwierigkeitsgrad == 3)
                        {
                            if (FingerAbdruckObj.activeSelf == false)
                            {
                                FingerAbdruckObj.SetActive(true);
                                StartCoroutine(EntferneFingerPrintNachZeit(30));
                            }
                        }
                    }
                }
            }
        }
    }
}
