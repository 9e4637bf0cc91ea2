/*
 * Drives one room's pinboard and workroom from the role of the room's owner. The owner is a
 * `BunkerRaum.Besitzer` holding a `RollenSpieler`. Each refresh maps `AktuelleRolle_INT` to a set
 * of role-sign materials, the one active child of `Arbeitsraum`, the door-sign text translated
 * through the parent's `deepl_integration`, and the door's `verschlossen` flag. Enabling the
 * object resets everything to the vacant state and starts a delayed poll that runs the full
 * refresh once an owner exists. A second entry point, reached via
 * `UpdateNurPinnwandRolleVonBunkerParent`, repeats only the role mapping after a delay. The expert
 * text is written separately, also after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Photon.Pun;
/// <summary>
/// Several lookups depend on scene hierarchy: `door` sits three parents above
/// `TürSchildArbeitsraum`, `DoorClosed` four parents above it, and `deepl_integration` on this
/// object's parent.
/// </summary>
public class PinnwandStats : MonoBehaviour
{
    /// <summary>
    /// Must carry a `BunkerRaum`; its `Besitzer` and `BunkerParent` are read on every refresh.
    /// </summary>
    public GameObject Raum;
    /// <summary>
    /// Its `MeshRenderer` gets one of the seven `Rollen_Mat_*` arrays as its whole materials array,
    /// chosen by role.
    /// </summary>
    public GameObject RollenZeichen;
    /// <summary>
    /// Needs a `TextMeshPro`; only `UpdatePinnWand` writes to it.
    /// </summary>
    public GameObject ExpertenTextObj;
    /// <summary>
    /// The material arrays are assigned whole, so each array's length sets how many material slots
    /// the renderer ends up with.
    /// </summary>
    public Material[] Rollen_Mat_Nichts;
    public Material[] Rollen_Mat_Arzt;
    public Material[] Rollen_Mat_Medium;
    public Material[] Rollen_Mat_Hunter;
    public Material[] Rollen_Mat_Prepper;
    public Material[] Rollen_Mat_Priester;
    public Material[] Rollen_Mat_Psychologe;
    /// <summary>
    /// Last role value read from the owner, stored after every branch has run, even when the value
    /// matched none of 0 to 6.
    /// </summary>
    public int ErkannteRolle;
    /// <summary>
    /// Must have at least seven children: indices 0 to 5 are the workplaces for roles 1 to 6, and
    /// index 6 is the vacant option.
    /// </summary>
    public GameObject Arbeitsraum;
    /// <summary>
    /// Needs a `TextMeshPro`; its ancestors carry the `door` (three levels up) and `DoorClosed`
    /// (four levels up) components.
    /// </summary>
    public GameObject TürSchildArbeitsraum;

    /// <summary>
    /// Resets to the vacant state on every enable, so a re-enabled pinboard never shows the
    /// previous owner's workroom until the poll finds an owner again.
    /// </summary>
    private void OnEnable()
    {
        // Started first, but its first check runs five seconds later, after the reset lines below
        // have already applied, so the reset cannot overwrite a detected role.
        StartCoroutine(WarteUpdatePinnWand());
        Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false); //Aktuelle Raumoption aus setzen.
        Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false);
        Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
        Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
        Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
        Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
        // Child 6 is the vacant option; with children 0 to 5 off, exactly one workroom option
        // stays visible.
        Arbeitsraum.transform.GetChild(6).gameObject.SetActive(true);
        // Translation runs as its own coroutine on the parent's `deepl_integration`, so the sign
        // text may appear some frames after the other changes.
        StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("vacant", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>())); //Wenn neuer Raum wird der Türschild umbeschriftet.
        TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = true; // Stellt die Tür auf auf verschlossen

    }
    /// <summary>
    /// Runs once after the first `OnEnable`, so the door-close retry starts only once per object
    /// lifetime, not on every re-enable.
    /// </summary>
    private void Start()
    {
        StartCoroutine(AnfangsClose());
    }

    /// <summary>
    /// Each pass checks the animator once; when it is missing, the pass waits a second, launches a
    /// fresh copy of itself and ends, so at most one waiting copy exists at a time.
    /// </summary>
    public IEnumerator AnfangsClose() //Schließt die Tür, sobald ihr Animator verfügbar ist.
    {
        
        // The `DoorClosed` component itself must exist four levels up; only its `anim` field is
        // allowed to be null here.
        if (TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.parent.transform.GetComponent<DoorClosed>().anim != null)
        {
            
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.parent.transform.GetComponent<DoorClosed>().anim.SetTrigger("close");
        }
        else
        {
            // Example: if `anim` is assigned 2.5 seconds after `Start`, the checks fall at 0, 1, 2
            // and 3 seconds, and the trigger fires on the fourth check.
            yield return new WaitForSeconds(1f);
            // A new coroutine is started rather than looping, so the current one finishes after
            // this line instead of waiting for the retry chain.
            StartCoroutine(AnfangsClose());
            
            
        }
        // Reached on both branches; it only delays the end of this coroutine by one frame.
        yield return null;
    }

    /// <summary>
    /// Each call starts an independent delayed write, so several calls within five seconds all
    /// land, in call order, and the last one stays visible.
    /// </summary>
    public void ExpertenTextAnpassung(string ExperteText)
    {
        StartCoroutine(UpdatePinnWand(ExperteText));        
    }



    public IEnumerator UpdatePinnWand(string ExperteText)
    {
        // The fixed five-second delay applies even when the text is already known at call time.
        yield return new WaitForSeconds(5f);
        ExpertenTextObj.transform.GetComponent<TextMeshPro>().text = ExperteText;
    }




    /// <summary>
    /// Polls for an owner and runs the full refresh, including the expert-status request, once one
    /// is set.
    /// </summary>
    public IEnumerator WarteUpdatePinnWand()
    {
        // Each attempt waits five seconds before checking, and a failed attempt adds two more
        // before the next copy starts its own five. Checks therefore fall at 5, 12, 19 seconds and
        // so on. An owner assigned at 6 seconds is seen at 12.
        yield return new WaitForSeconds(5f);
        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer != null)
        {
            UpdateStatsPinnwand();
        }
        else
        {
            // Extra wait between attempts; the restart then also pays the five-second wait above.
            yield return new WaitForSeconds(2f);
            StartCoroutine(WarteUpdatePinnWand());
        }
    }

    /// <summary>
    /// Same role mapping as `UpdateStatsPinnwand`, after a five-second wait. It does not null-check
    /// `Besitzer` and does not request expert status. The role-0 branch also fires the door's close
    /// trigger, which the full refresh does not.
    /// </summary>
    public IEnumerator WarteDannUpdateNurPinnwandRolle()
    {
        yield return new WaitForSeconds(5f);
        // Each branch is a separate `if` that reads the role again. A value outside 0 to 6 matches
        // no branch and leaves materials, workroom and door as they were.
        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 0)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Nichts;

            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(true); //Wenn die Rolle vacant ist, dann wird diese option auf aktiv gesetzt. 
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("vacant", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = true;

            // Needs `DoorClosed.anim` to be set by now; unlike `AnfangsClose`, this call does not
            // wait for the animator.
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.parent.transform.GetComponent<DoorClosed>().anim.SetTrigger("close");
        }
        // Role-to-child mapping: child index = role minus 1, so role 1 shows child 0 and role 6
        // shows child 5. This branch also unlocks the door.
        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Arzt;

            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(true);  // Wird die Rolle als Arzt eingesehen, dann wird der Arzt Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Doctors treatment room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Medium;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);  //Wird die Rolle als Medium eingesehen, dann wird der Medium Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Séance room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 3)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Hunter;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); // Wird die Rolle als Hunter eingesehen, dann wird der Hunter Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Hunting lodge", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 4)
        {
            // Example: role 4 selects the Prepper materials, shows child 3, hides the rest, labels
            // the sign "Storage room" and sets `verschlossen` to false.
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Prepper;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); // Wird die Rolle als Prepper eingesehen, dann wird der PrepperArbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Storage room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 5)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Priester;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); // Wird die Rolle als Priester eingesehen, dann wird der Priester Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Prayer room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Psychologe;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); //Wird die Rolle als Psychologe eingesehen, dann wird der Psychologen Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Psychologist treatment room.", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }
        // Stored after the branches, so it reflects the value last read, whichever branch applied.
        ErkannteRolle = Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT;
    }

    /// <summary>
    /// Changes nothing on this pinboard directly; it hands the "RollenBilder" request to the room's
    /// `BunkerParentScript`.
    /// </summary>
    public void UpdateNurPinnwandRolle()
    {
     Raum.transform.GetComponent<BunkerRaum>().BunkerParent.transform.GetComponent<BunkerParentScript>().PassenRollenBilderAn("RollenBilder");
    }



    /// <summary>
    /// Public wrapper so the delayed role-only refresh can be started from another component; the
    /// coroutine runs on this object.
    /// </summary>
    public void UpdateNurPinnwandRolleVonBunkerParent()
    {
        
        StartCoroutine(WarteDannUpdateNurPinnwandRolle());
    }




    /// <summary>
    /// Immediate full refresh: sets the role visuals like `WarteDannUpdateNurPinnwandRolle`, then
    /// asks the bunker parent for the owner's expert status. Callers must make sure `Besitzer` is
    /// set; `WarteUpdatePinnWand` checks this before calling.
    /// </summary>
    public void UpdateStatsPinnwand()
    {
        // The vacant branch locks the door but does not trigger the close animation, unlike the
        // delayed role-only refresh.
        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 0)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Nichts;

            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(true); //Wenn die Rolle vacant ist, dann wird diese option auf aktiv gesetzt. 
            // Sign text is English here and goes through the translation coroutine before display.
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("vacant", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = true;
        }
        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Arzt;

            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(true);  // Wird die Rolle als Arzt eingesehen, dann wird der Arzt Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Doctors treatment room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 2)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Medium;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);  //Wird die Rolle als Medium eingesehen, dann wird der Medium Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Séance room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 3)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Hunter;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); // Wird die Rolle als Hunter eingesehen, dann wird der Hunter Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Hunting lodge", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 4)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Prepper;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); // Wird die Rolle als Prepper eingesehen, dann wird der PrepperArbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Storage room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 5)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Priester;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); // Wird die Rolle als Priester eingesehen, dann wird der Priester Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Prayer room", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }

        // Role 6 shows child 5, the last workplace; child 6 stays reserved for vacant.
        if (Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 6)
        {
            RollenZeichen.transform.GetComponent<MeshRenderer>().materials = Rollen_Mat_Psychologe;
            Arbeitsraum.transform.GetChild(0).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(1).gameObject.SetActive(false); //Wird die Rolle als Psychologe eingesehen, dann wird der Psychologen Arbeitsplatz aktiv.
            Arbeitsraum.transform.GetChild(2).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(3).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(4).gameObject.SetActive(false);
            Arbeitsraum.transform.GetChild(5).gameObject.SetActive(true);
            Arbeitsraum.transform.GetChild(6).gameObject.SetActive(false);
            StartCoroutine(transform.parent.transform.GetComponent<deepl_integration>().TranslateStringTMPro("Psychologist treatment room.", TürSchildArbeitsraum.transform.GetComponent<TextMeshPro>()));
            TürSchildArbeitsraum.transform.parent.transform.parent.transform.parent.transform.GetComponent<door>().verschlossen = false;
        }
        // The owner is identified by its `PhotonView.ViewID` together with this room's object
        // name, so the owner needs a `PhotonView`. The request goes out whatever the role value
        // is, including vacant or unmatched roles.
        Raum.transform.GetComponent<BunkerRaum>().BunkerParent.transform.GetComponent<BunkerParentScript>().AskPlayerForExpertStatus(Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<PhotonView>().ViewID, Raum.name);
        // Read after the expert-status request, so it records the role as it stands once this
        // refresh is done.
        ErkannteRolle = Raum.transform.GetComponent<BunkerRaum>().Besitzer.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT;
    }
}
