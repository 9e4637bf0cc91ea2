using UnityEngine;
using UnityEngine.Windows.Speech;

// Sitzt auf dem Radio in der Hand (RadioInnen): eigene Spracherkennung des Radios mit den Ghostbox-Fragen,
// läuft nur, solange das Radio in der Hand ist (SteuerungInventar startet und stoppt keywordRecognizer2)
public class RadioStimmerkennung : MonoBehaviour
{
    public KeywordRecognizer keywordRecognizer2;

    void OnEnable()
    {
        if (keywordRecognizer2 == null)
        {
            //dieselben Fragen wie die Ghostbox-Erkennung des Levels
            GameObject StimmerkennungLVL = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().StimmerkennungLVLObj;
            keywordRecognizer2 = new KeywordRecognizer(StimmerkennungLVL.transform.GetComponent<StimmerkennungLvL>().KeyWordListe.ToArray(), ConfidenceLevel.Medium);
            keywordRecognizer2.OnPhraseRecognized += WortErkannt;
        }
    }

    //die erkannte Frage erscheint mit dem Sprecher auf dem Bildschirm des Radios
    private void WortErkannt(PhraseRecognizedEventArgs Sprache)
    {
        transform.GetChild(32).transform.GetComponent<RadioErgebnis>().TextAnzeigenString(Sprache.text, transform.GetComponent<ObjektFunktion>().Player.transform.GetComponent<Spieler>().Spielername);
    }

    void OnDestroy()
    {
        keywordRecognizer2.Dispose();
    }
}
