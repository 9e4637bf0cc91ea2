/*
 * Shows the ten evidence UI objects of a page-turning book only while the book is open on the
 * evidence page. Update reads the current page from the Demo component on BuchSeite each frame and
 * passes the direction of any turn to UpdatePage. UpdatePage copies the selected ghost label into
 * AuswahlAufSeite. Off the evidence page it hides all ten objects at once; on that page it starts
 * UpdatePageDelayed, which shows them after DauerBisEinblenden seconds on a forward turn and at
 * once on a backward turn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Photon.Pun;

public class Beweise : MonoBehaviour
{
    public GameObject SeiteBeweise;
    /// <summary>
    /// Seconds to wait before the objects appear after a forward turn onto the evidence page; zero
    /// still defers them by at least one frame.
    /// </summary>
    public float DauerBisEinblenden;
    public GameObject EMF;
    public GameObject EMF5;
    public GameObject  Temperatur;
    public GameObject Minusgrade;
    public GameObject BMelder;
    public GameObject Ghostbox;
    public GameObject FingerPrint;
    public GameObject Orb;
    public GameObject TextBereich;
    public GameObject Geisttyp;
    public GameObject AuswahlAufSeite;
    public string AuswahlAufSeiteString;
    /// <summary>
    /// Page read from the Demo component every frame; AlteSeite keeps the page of the last handled
    /// turn, so each turn is detected only once.
    /// </summary>
    public int AktuelleSeite;
    public int AlteSeite;
    public GameObject BuchSeite;
    /// <summary>
    /// Index of the book page that carries the evidence objects; any page above it forces them
    /// hidden.
    /// </summary>
    public int BeweiseSeite;

    void Update()
    {
            AktuelleSeite = BuchSeite.transform.GetComponent<Demo>().currentPage;

            //Page
            if (AlteSeite != AktuelleSeite)
            {
                // Only the direction matters: a jump from page 1 to page 4 counts as one forward
                // turn, and it gets the delayed fade-in if it lands on BeweiseSeite.
                if (AlteSeite < AktuelleSeite)
                { UpdatePage(true); }
                else
                { UpdatePage(false); }

				// Stored after UpdatePage, so the next frame sees no difference and the turn is
				// not handled again.
				AlteSeite = AktuelleSeite;
            }

            //Page Close close
            if (AktuelleSeite > BeweiseSeite)
            {
                if (EMF.activeSelf || EMF5.activeSelf || Temperatur.activeSelf ||
                Minusgrade.activeSelf || BMelder.activeSelf || Ghostbox.activeSelf ||
                FingerPrint.activeSelf || Orb.activeSelf || TextBereich.activeSelf || 
                Geisttyp.activeSelf)
                {
                    
                    UpdatePage(false);
                } 	
            } 		
	}

    
    /// <summary>
    /// Reads the UI Text on Geisttyp's second child (index 1), so Geisttyp needs at least two
    /// children and that child needs a Text.
    /// </summary>
    public void GeistAufSeiteAnpassen()
    {
        AuswahlAufSeiteString = Geisttyp.transform.GetChild(1).transform.GetComponent<Text>().text;
        AuswahlAufSeite.transform.GetComponent<Text>().text = AuswahlAufSeiteString;
    }


        public void UpdatePage(bool Bool)
        {
            AuswahlAufSeiteString = Geisttyp.transform.GetChild(1).transform.GetComponent<Text>().text;
            AuswahlAufSeite.transform.GetComponent<Text>().text = AuswahlAufSeiteString;

            

            // Showing goes through the coroutine so that forward turns can wait; hiding needs no
            // delay and happens right here.
            if (AktuelleSeite == BeweiseSeite)
            {
                

                StartCoroutine(UpdatePageDelayed(Bool));
            }
            else
            {
                    EMF.SetActive(false);
                    EMF5.SetActive(false);
                    Temperatur.SetActive(false);
                    Minusgrade.SetActive(false);
                    BMelder.SetActive(false);
                    Ghostbox.SetActive(false);
                    FingerPrint.SetActive(false);
                    Orb.SetActive(false);
                    TextBereich.SetActive(false);
                    Geisttyp.SetActive(false);
            }
        }

        /// <summary>
        /// Bool is true for a forward turn. The page test runs before the wait, so it sees the page
        /// at the moment of the turn and is not repeated after the delay.
        /// </summary>
        public IEnumerator UpdatePageDelayed(bool Bool)
        {
            AuswahlAufSeiteString = Geisttyp.transform.GetChild(1).transform.GetComponent<Text>().text;
            AuswahlAufSeite.transform.GetComponent<Text>().text = AuswahlAufSeiteString;

            if (Bool)
            {
                if (AktuelleSeite == BeweiseSeite)
                {
                    AuswahlAufSeiteString = Geisttyp.transform.GetChild(1).transform.GetComponent<Text>().text;
                    AuswahlAufSeite.transform.GetComponent<Text>().text = AuswahlAufSeiteString;

                    
                    
                

                    // Gives the forward page-turn time to finish before the objects appear.
                    yield return new WaitForSeconds(DauerBisEinblenden);
                    
                    
                    EMF.SetActive(true);
                    EMF5.SetActive(true);
                    Temperatur.SetActive(true);
                    Minusgrade.SetActive(true);
                    Ghostbox.SetActive(true);
                    FingerPrint.SetActive(true);
                    Orb.SetActive(true);
                    BMelder.SetActive(true);
                    TextBereich.SetActive(true);
                    Geisttyp.SetActive(true);
                }
                else
                {
                    yield return new WaitForSeconds(DauerBisEinblenden);
                    
                    EMF.SetActive(false);
                    EMF5.SetActive(false);
                    Temperatur.SetActive(false);
                    Minusgrade.SetActive(false);
                    BMelder.SetActive(false);
                    Ghostbox.SetActive(false);
                    FingerPrint.SetActive(false);
                    Orb.SetActive(false);
                    TextBereich.SetActive(false);
                    Geisttyp.SetActive(false);
                }

            }
            else
            {
                // A backward turn onto the evidence page shows the objects without any wait.
                if (AktuelleSeite == BeweiseSeite)
                {
                    AuswahlAufSeiteString = Geisttyp.transform.GetChild(1).transform.GetComponent<Text>().text;
                    AuswahlAufSeite.transform.GetComponent<Text>().text = AuswahlAufSeiteString;


                    EMF.SetActive(true);
                    EMF5.SetActive(true);
                    Temperatur.SetActive(true);
                    Minusgrade.SetActive(true);
                    Ghostbox.SetActive(true);
                    FingerPrint.SetActive(true);
                    Orb.SetActive(true);
                    BMelder.SetActive(true);
                    TextBereich.SetActive(true);
                    Geisttyp.SetActive(true);
                }
                else
                {
                    EMF.SetActive(false);
                    EMF5.SetActive(false);
                    Temperatur.SetActive(false);
                    Minusgrade.SetActive(false);
                    BMelder.SetActive(false);
                    Ghostbox.SetActive(false);
                    FingerPrint.SetActive(false);
                    Orb.SetActive(false);
                    TextBereich.SetActive(false);
                    Geisttyp.SetActive(false);
                }
            }

            yield return new WaitForEndOfFrame();
        }
        
}
