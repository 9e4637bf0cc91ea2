/*
 * Keeps the local localisation XML in line with a remote language table and reports downloads that
 * fail to parse. Awake starts DownloadLNG, which fetches the table and overwrites
 * StreamingAssets/LocalizationText.xml only if the body parses as XML. On a parse error it keeps
 * the old file and starts SendeEmailMitFehlerMeldung. That coroutine asks the server whether the
 * error code is already known; if not, it sends a mail request and then chains EintragInDatenBank
 * to store the report. Each step is a coroutine, so the chain spans several frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using Steamworks;
using System.Collections;

using System.Xml;

public class SprachenRessource : MonoBehaviour {


    // Start is called before the first frame update
    void Start() {

    }

    private void Awake() {
        // The download is asynchronous, so scripts that read LocalizationText.xml in the same
        // frame still see the previous file.
        StartCoroutine(DownloadLNG());
    }

    /// <summary>
    /// Reports are deduplicated by error code. The report counts as known only when the check
    /// endpoint's response body equals FehlerHafteStelle exactly, for example body "F36" for code
    /// "F36". Any other body, including an empty one, leads to a new report. SteamUserName and
    /// HexaFehler are only passed on to EintragInDatenBank.
    /// </summary>
    public IEnumerator SendeEmailMitFehlerMeldung(string Betreff, string Nachricht,string FehlerHafteStelle,string SteamUserName, bool HexaFehler) {
        
        string uri = "https://langserver.example/LNG/FehlerInLNGCheckeDatenbank.php";

        
        WWWForm form = new WWWForm();
        form.AddField("Stelle_Post", FehlerHafteStelle);
        form.AddField("Betreff_Post", Betreff);
        form.AddField("Nachricht_Post", Nachricht);

        using (var webRequest = UnityWebRequest.Post(uri, form)) {
            //Now we are checking whether we get a value from the server or not.
            yield return webRequest.SendWebRequest();

            var splitArray = uri.Split(char.Parse("/"));
            int arrayLength = splitArray.Length;
            var webPageName = webRequest.result;

            Debug.Log("SendeEmailMitFehlerMeldung: FehlerHafteStelle: " + webRequest.downloadHandler.text + " (FehlerHafteStelle im Script: " + FehlerHafteStelle + ")");

            if (webRequest.downloadHandler.text == FehlerHafteStelle) {
                Debug.Log("SendeEmailMitFehlerMeldung: Übersetzungsfehler wurde bereits gemeldet! : " + webRequest.downloadHandler.text);
            } else {
                



                //Wir senden die Email, dass ein Fehler in den Sprachdateien gefunden wurde
                //In der Email steht nur der Fehlercode. Nicht der komplette Text. Die ganzen Infos liefert der 
                //Datenbank-Eintrag unten!
                WWWForm form2 = new WWWForm();
                // Only subject and message go to the mail endpoint; the error code reaches it
                // inside the subject line built by DownloadLNG.
                form2.AddField("Nachricht_Post", Nachricht);
                form2.AddField("Betreff_Post", Betreff);
                
                WWW w = new WWW("https://langserver.example/LNG/FehlerInLNGSendeMail.php", form2);
                // The database entry is started after the mail request finishes, whether or not
                // that request succeeded.
                yield return w;
                Debug.Log("SendeEmailMitFehlerMeldung: Übersetzungsfehler gemeldet!");

                StartCoroutine(EintragInDatenBank(Nachricht, Betreff, FehlerHafteStelle, SteamUserName, HexaFehler));

            }
        }
    }

    /// <summary>
    /// Stores one report with code, subject, message and player. When HexaFehler is true, the
    /// message is replaced by a fixed German note that embeds the code, for example "Fx12". Success
    /// or failure is only logged.
    /// </summary>
    public IEnumerator EintragInDatenBank(string Nachricht, string Betreff, string FehlerHafteStelle, string SteamUserName, bool HexaFehler) {

        string meldung = "";

        if (HexaFehler == true) {
            meldung = "Ein Hexafehler in Zeile " + FehlerHafteStelle + ". Fehlermeldung kann nicht vollständig in Datenbank eingetragen werden, da es sich um einen Hexafehler handelt!";
        } else {
            meldung = Nachricht;
        }

        string uri = "https://langserver.example/LNG/FehlerInLNGEintragDatenbank.php";
        WWWForm form = new WWWForm();
        form.AddField("Stelle_Post", FehlerHafteStelle);
        form.AddField("Betreff_Post", Betreff);
        form.AddField("Nachricht_Post", meldung);
        form.AddField("MeldenderSpieler_Post", SteamUserName);

        using (var webRequestDB = UnityWebRequest.Post(uri, form)) {
            yield return webRequestDB.SendWebRequest();

            var splitArray = uri.Split(char.Parse("/"));
            int arrayLength = splitArray.Length;
            if ((UnityWebRequest.Result)webRequestDB.result == UnityWebRequest.Result.Success) {

                Debug.Log("SendeEmailMitFehlerMeldung: Übersetzungsfehler in Datenbank eingetragen!");
            } else {
                Debug.Log("SendeEmailMitFehlerMeldung: Übersetzungsfehler NICHT in Datenbank eingetragen! Fehler: " + webRequestDB.error);
            }

            Debug.Log("SendeEmailMitFehlerMeldung: Nach Eintrag: Webseite meldet: " + webRequestDB.downloadHandler.text);
        }


    }



    /// <summary>
    /// A network failure or an empty body only logs and leaves the local file untouched.
    /// </summary>
    public IEnumerator DownloadLNG() {


        //With this, you can send something to this URL to show the table. 
        string uri = "https://langserver.example/LNG/PrintLNG.php";


        using (UnityWebRequest EmailWebRequest = UnityWebRequest.Get(uri)) {
            yield return EmailWebRequest.SendWebRequest();
            
            if (EmailWebRequest.result != UnityWebRequest.Result.Success) {
                Debug.Log("Sprachen.db DownloadLNG" + EmailWebRequest.error);
            } else {
                Debug.Log("Sprachen.db DownloadLNG: Webseite erreicht!");
                if(EmailWebRequest.downloadHandler.text == "") {
                    Debug.Log("Sprachen.db DownloadLNG: Tabelle ist leer!");
                } else {
                    Debug.Log("Sprachen.db DownloadLNG: Tabelle ist nicht leer!");

                    string path = Application.dataPath;
                    // The path lies under Application.dataPath, and File.WriteAllText replaces any
                    // existing file in full.
                    path = Path.Combine(path, "StreamingAssets//LocalizationText.xml");

                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external resources referenced by
                    // the downloaded text. The parse only validates the text; the raw response
                    // string is what gets written.
                    xmlDoc.XmlResolver = null;
                    try { 
                        xmlDoc.LoadXml(EmailWebRequest.downloadHandler.text);
                        
                        Debug.Log("Übersetzung enthält keine Hexadecimal. Starte Download!");
                        File.WriteAllText(path, EmailWebRequest.downloadHandler.text);
                        Debug.Log("Sprachen.db SprachenRessource: DownloadLNG gespeichert unter: " + Application.persistentDataPath);
                    }

                    catch (XmlException e) {

                        string meldung = "XmlException Sprachdateien Fehlerhaft in Zeile: " + e.LineNumber;
                        Debug.LogError(meldung);

                        //Wir wollen den Namen des Steam-Spielers
                        string SteamSpielerName = "";

                        // With a Steam connection the player is identified by the numeric Steam ID
                        // as a decimal string; otherwise the marker KeineSteamVerbindung is used.
                        if (SteamAPI.Init()) {
                            CSteamID SteamID = SteamUser.GetSteamID();
                            SteamSpielerName = SteamID.m_SteamID.ToString();
                        } else {
                            SteamSpielerName = "KeineSteamVerbindung";
                        }

                        //Wir wollen eine Email senden, die auf den Fehler aufmerksam macht
                        string Nachrichtentext = "Es wurde ein Fehler in der Sprachen-Datenbank durch Spieler "
                            + SteamSpielerName + " festgestellt. Der Fehlercode lautet: " + e.Message + ". Der Fehler tritt in Zeile "+e.LineNumber+" auf. Es ist ein Decimal-Zeichen, welches nicht benutzt werden kann. Suche in der Datenbank nach 0x oder schaue in die localization Datei! In so einem Fall laden die Spieler die fehlerhafte Sprachdatei nicht hernuter. Dies sorgt dafür, dass die Spieler weiterhin spielen können. Allerdings kann es sein, dass neu eingefügte Texte nicht korrekt übersetzt werden!";

                        


                        string[] arrT = e.Message.Split(',');
                        string NameDerFehlerhaftenProzedur = "";
                        bool HexaFehler = false;

                        if (arrT[0].Contains("An error")) {
                            //Beispiel mit falschem Symbol: XmlException: An error occurred while parsing EntityName, line 36, position 28.
                            
                            NameDerFehlerhaftenProzedur = "F" + e.LineNumber;

                        } else {
                            NameDerFehlerhaftenProzedur = "Fx" + e.LineNumber;
                            HexaFehler = true;
                        }
                        

                        

                       


                        //Hierhin: Email senden bzw. in Datenbank speichern.
                        StartCoroutine(SendeEmailMitFehlerMeldung(
                            "[DRINGEND] Fehler in der Sprachendatenbank " + NameDerFehlerhaftenProzedur + "!", Nachrichtentext, NameDerFehlerhaftenProzedur, SteamSpielerName, HexaFehler));

                        
                    }

                    
                    
                }
         
            }

           
        }

        
    }
}
