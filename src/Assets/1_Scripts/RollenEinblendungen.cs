using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RollenEinblendungen : MonoBehaviour
{
    public Text EinblendungText;
    public float Einblendungsdauer = 5f;
    public Color[] RollenFarben = { Color.green, Color.cyan, Color.magenta, Color.yellow }; //0 = Arzt, 1 = Psychologe, 2 = Medium, 3 = Priester

    //Werden von deepl_integration in die Spielsprache übersetzt
    public string Text_TR_Heilt = "heals";
    public string Text_TR_Beruhigt = "calms";
    public string Text_TR_Ortet = "locates";
    public string Text_TR_Exo = "exorcises";

    Coroutine LaufendeEinblendung;

    void Start()
    {
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolleEinblendung(Text_TR_Heilt, 0, gameObject));
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolleEinblendung(Text_TR_Beruhigt, 1, gameObject));
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolleEinblendung(Text_TR_Ortet, 2, gameObject));
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolleEinblendung(Text_TR_Exo, 3, gameObject));
    }

    //Blendet für eine Weile ein, was ein Spieler mit seiner Rolle getan hat ("<Actor> heilt <Passiver>"), in der Farbe der Rolle
    public void Trigger_RolleTextEinblenden(int Farbe, string Actor, string Passiver, string Text)
    {
        string[] RollenTexte = { Text_TR_Heilt, Text_TR_Beruhigt, Text_TR_Ortet, Text_TR_Exo };
        string Zeile = Actor + " " + RollenTexte[Farbe];

        if (Passiver != "")
        {
            Zeile = Zeile + " " + Passiver;
        }
        if (Text != "")
        {
            Zeile = Zeile + ": " + Text;
        }

        if (LaufendeEinblendung != null)
        {
            StopCoroutine(LaufendeEinblendung);
        }
        LaufendeEinblendung = StartCoroutine(Einblenden(Zeile, RollenFarben[Farbe]));
    }

    IEnumerator Einblenden(string Zeile, Color Farbe)
    {
        EinblendungText.text = Zeile;
        EinblendungText.color = Farbe;
        EinblendungText.gameObject.SetActive(true);

        yield return new WaitForSeconds(Einblendungsdauer);

        EinblendungText.gameObject.SetActive(false);
        LaufendeEinblendung = null;
    }
}
