/*
 * Controls the overlay over a player whose HP has fallen, deciding between a timed countdown and
 * ending that player's life at once. StartFunktionen must run first: it finds the local player and
 * sets ArztAnwesend, which NachArztCheck then reads. If ArztAnwesend is true, StartCountdown
 * shrinks a fill bar over about 21 seconds and checks HP each second through CheckeObCountDown,
 * which hides the overlay as soon as HP is above zero. Update keeps the overlay facing the local
 * player's camera, and OnDisable puts the fill bar back to full.
 */
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;

public class ToterSpielerEinblendungSkript : MonoBehaviour
{
    /// <summary>
    /// The player this overlay belongs to; its Spieler and PhotonView components are read and
    /// changed throughout.
    /// </summary>
    public GameObject DieserSpieler;
    /// <summary>
    /// Set by LokalenSpielerFinden; while it is null, Update does not rotate the overlay.
    /// </summary>
    public GameObject LokalerSpieler;
    /// <summary>
    /// Fill bar whose x scale shows the countdown, going from 1 down to 0 in steps of 0.05.
    /// </summary>
    public GameObject FillObj;
    private bool CountDownLäuft;
    /// <summary>
    /// Only ever incremented here, once per countdown second, so one full run adds 21.
    /// </summary>
    public int Countdown;
    /// <summary>
    /// Enabled when the countdown starts and disabled once the player finally dies.
    /// </summary>
    public BoxCollider TotCollider;
    /// <summary>
    /// True only when some Player-tagged object other than DieserSpieler has role 1 and is not
    /// gestorben.
    /// </summary>
    public bool ArztAnwesend;

    public void StartFunktionen()
    {
        LokalenSpielerFinden();
        ArztAnwesend = false;
        GameObject[] AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        foreach(GameObject Player in AlleSpieler)
        {
            // The log below fires for every role-1 player, including this one or a dead one, but
            // only a living role-1 player other than DieserSpieler sets the flag.
            if (Player.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT == 1)
            {    
                Debug.Log("Ein Arzt wurde gefunden!! Arzt: " + Player.transform.GetComponent<Spieler>().Spielername + " (Photon ID: " + Player.transform.GetComponent<PhotonView>() + ")");
                if(Player != DieserSpieler)
                {
                    if (!Player.transform.GetComponent<Spieler>().gestorben)
                    {
                        ArztAnwesend = true;
                    }
                }
            }
        }
        // Hands the result to the Spieler component; the flag also stays on this script for
        // NachArztCheck.
        DieserSpieler.transform.GetComponent<Spieler>().ArztAnwesendFkt(ArztAnwesend);
    }
    
    public void NachArztCheck()
    {
        if (ArztAnwesend)
        {
            Debug.Log("NachArztCheck: Arztanwesend ist true");
            StartCoroutine(StartCountdown());
        }
        else
        {
            Debug.Log("NachArztCheck: Arztanwesend ist false");
            DieserSpieler.transform.GetComponent<Spieler>().heilbar = false;
            // Only the client that owns this player's PhotonView calls WirklichSterben; every
            // other client just hides the overlay.
            if(DieserSpieler.transform.GetComponent<PhotonView>().IsMine) DieserSpieler.transform.GetComponent<Spieler>().WirklichSterben();
            TotCollider.enabled = false;
            this.gameObject.SetActive(false);
            Debug.Log("ToterSpielerEinblendung deaktiviert, weil kein Arzt vor Ort ist");
        }
    }

    public void LokalenSpielerFinden()
    {
        int Anzahl = GameObject.FindGameObjectsWithTag("Player").Length;
        // With one or no Player objects the search is skipped and LokalerSpieler stays null; once
        // a player is found, it is kept and no further search runs.
        if (Anzahl > 1 && LokalerSpieler == null)
        {
            GameObject[] Index = GameObject.FindGameObjectsWithTag("Player");
            foreach (GameObject Spieler in Index)
            {
                // If more than one view reports IsMine, the last one in the array wins.
                if (Spieler.transform.GetComponent<PhotonView>().IsMine)
                {
                    LokalerSpieler = Spieler;
                }
            }
        }
    }

    private void Update()
    {
        if(LokalerSpieler != null)
        {
            // The target takes the camera's x and z but this overlay's own y, so LookAt turns it
            // only around the vertical axis and it stays upright.
            Vector3 targetPostition = new Vector3(LokalerSpieler.transform.GetComponent<Spieler>().Kamera.transform.position.x,
                this.transform.position.y,
                LokalerSpieler.transform.GetComponent<Spieler>().Kamera.transform.position.z);
            this.transform.LookAt(targetPostition);
        }
    }

    public void CheckeObCountDown()
    {
        // HP above zero ends the countdown: deactivating the GameObject also stops Unity
        // coroutines running on this behaviour, then Leben is called on the Spieler.
        if (DieserSpieler.transform.GetComponent<Spieler>().HP > 0)
        {
            StopCoroutine(StartCountdown());
            DieserSpieler.transform.GetComponent<Spieler>().heilbar = true;
            gameObject.SetActive(false);
            Debug.LogError("ToterSpielerEinblendung deaktiviert, weil keine Ahnung...");
            DieserSpieler.transform.GetComponent<Spieler>().Leben();
            Debug.Log("Spieler Animator: CheckeObCountDown aus ToterSpielerEinblendungSkript: Spieler hat über 0 HP");
        }
        else
        {
            Debug.Log("Spieler Animator: CheckeObCountDown aus ToterSpielerEinblendungSkript: Spieler hat nicht über 0 HP");
        }
    }
    
    public IEnumerator StartCountdown()
    {
        // Each step below sets the fill, waits one second, counts and checks HP; the fill goes 1,
        // 0.95, … 0.00 over 21 steps, so a full run lasts about 21 seconds.
        TotCollider.enabled = true;
        FillObj.transform.localScale = new Vector3(1f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.95f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.90f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.85f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.80f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.75f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.70f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.65f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.60f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.55f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.50f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.45f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.40f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.35f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.30f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.25f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.20f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.15f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.10f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.05f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        FillObj.transform.localScale = new Vector3(0.00f, 1f, 1f);
        yield return new WaitForSeconds(1);
        Countdown++;
        CheckeObCountDown();
        // Reached only if no earlier check found HP above zero; this last check guards the final
        // second.
        if (DieserSpieler.transform.GetComponent<Spieler>().HP > 0) yield break;
        DieserSpieler.transform.GetComponent<Spieler>().heilbar = false;
        if(DieserSpieler.transform.GetComponent<PhotonView>().IsMine) DieserSpieler.transform.GetComponent<Spieler>().WirklichSterben();
        this.gameObject.SetActive(false);
        Debug.Log("ToterSpielerEinblendung deaktiviert, weil Countdown vorbei");
        TotCollider.enabled = false;
        Debug.Log("Spieler Animator: WirklichSterben aus ToterSpielerEinblendungSkript");
        yield return null;
    }

    private void OnDisable()
    {
        // Resets the fill to full whenever the overlay is hidden, so the next countdown starts
        // from a full bar.
        FillObj.transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
