using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// Der Fazit-Bildschirm nach dem Auftrag (Objekt "Fazit", Kind 0 ist die Anzeige): fortschritt füllt die Texte,
// der Kontostand zählt vom alten zum neuen Stand hoch
public class Fazit : MonoBehaviour
{
    public int AlterKontostand;
    public int NeuerKontostand;

    //Seite Jäger
    public Text Ref_AlterKontostand;
    public Text Ref_Typ;
    public Text Ref_Geist_Aggro;
    public Text Ref_Geist_Bewegung;
    public Text Ref_Geist_Typ;
    public Text Ref_Geist_Schwierigkeit;
    public Text Ref_Geist_Name;
    public Text Ref_GeistErledigt;
    public Text Ref_EMF;
    public Text Ref_EMF5;
    public Text Ref_Temp;
    public Text Ref_Minus;
    public Text Ref_BMelder;
    public Text Ref_Ghostbox;
    public Text Ref_Fingerprint;
    public Text Ref_Orb;
    public Text Ref_Geist_ArtefakteGefunden;
    public Text Ref_Stats_Rundendauer;
    public Text Ref_Stats_Rundendauer_Shortest;
    public Text Ref_Stats_Rundendauer_Longest;
    public Text Ref_Stats_Expert;
    public Text Ref_Stats_Kill_Kill;
    public Text Ref_Stats_Map;
    public Text Ref_Stats_Role;

    //Seite Kreatur
    public Text Ref_Kill_Kreatur;
    public Text Ref_Stats_Rundendauer_Kreatur;
    public Text Ref_Stats_Rundendauer_Shortest_Kreatur;
    public Text Ref_Stats_Rundendauer_Longest_Kreatur;
    public Text Ref_Stats_Map_Kreatur;
    public Text Ref_Geist_Typ_Kreatur;
    public Text Ref_Geist_Schwierigkeit_Kreatur;
    public Text Ref_Geist_Name_Kreatur;

    public GameObject SeiteJäger;
    public GameObject SeiteKreatur;

    //Billy-Auftrag erledigt
    public GameObject BillyEventOverlay;
    public GameObject BillyEvent_Name_Obj;
    public GameObject BillyEvent_Reward_Obj;
    public AudioSource BillyStimme;
    public AudioClip BillyBelohnung; //Billy spricht über die Belohnung

    public void KontostandEinbetten()
    {
        StartCoroutine(KontostandZählen());
    }

    public IEnumerator KontostandZählen()
    {
        int Anzeige = AlterKontostand;
        int Schritt = Mathf.Max(1, Mathf.Abs(NeuerKontostand - AlterKontostand) / 50);
        Ref_AlterKontostand.text = Anzeige.ToString();
        yield return new WaitForSeconds(1f);

        while (Anzeige != NeuerKontostand)
        {
            if (Anzeige < NeuerKontostand)
            {
                Anzeige = Mathf.Min(Anzeige + Schritt, NeuerKontostand);
            }
            else
            {
                Anzeige = Mathf.Max(Anzeige - Schritt, NeuerKontostand);
            }
            Ref_AlterKontostand.text = Anzeige.ToString();
            yield return new WaitForSeconds(0.03f);
        }
    }

    public void BillyTalksAboutReward()
    {
        BillyStimme.PlayOneShot(BillyBelohnung);
    }
}
