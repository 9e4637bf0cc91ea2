using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

using Photon.Pun;
using Photon.Realtime;
using Photon.Voice.Unity;




/// <summary>
/// Fetches the live streamer list and shows each name matching the language code once, one at a
/// time, outside MainMenu and Loading.
/// </summary>
public class LiveOverlayScript : MonoBehaviour
{
    public string url;
    public string AktuelleSzene;
    public string Szene_Buffer;
    public GameObject SprachObj;
    public string Sprache;
    public string SuchSprache;
    public bool StreamInDieserSpracheGefunden;
    public string[] GefundenerStreamer;
    public List<string> Warteliste;
    public Text EinzublendenderStreamerTXT;
    public List<string> BereitsEingeblendeteStreamer;
    public bool EinblendungAktiv;
    public string URL_SearchStreams = "https://streams.example/Events/LiveStreamers.php";


    void Update()
    {
        if (SprachObj == null){
            SprachObj = GameObject.Find("Spracheinstellungen");
            return;
        }else{
            if (Sprache != SprachObj.transform.GetComponent<spracheinstellungen>().Sprache){//Sprachupdate
                Sprache = SprachObj.transform.GetComponent<spracheinstellungen>().Sprache;
                SuchSprache = SprachObj.transform.GetComponent<spracheinstellungen>().SprachKürzel;
            }
            if (url != "https://streams.example/live_EN.html"){//bekommt die URL für die Spiderseite
                url = "https://streams.example/live_EN.html";
            }
            if (AktuelleSzene != SceneManager.GetActiveScene().name){//udate der aktuellen Szene
                    AktuelleSzene = SceneManager.GetActiveScene().name;
            }
            //hier gehts zum AKTIVEN Part. Wenn die Szene nicht MainMenu ist, und die Einblendung nicht aktiv ist
            if(AktuelleSzene != "Loading"){
                // The list is fetched once per scene change, including on entering MainMenu, but
                // never while on "Loading".
                if(Szene_Buffer != AktuelleSzene){//SzenenUPDATE
                    Szene_Buffer = AktuelleSzene;
                    LiveOverlayMagic();
                }
                if(AktuelleSzene != "MainMenu"){ 
                    // EinblendungAktiv is set synchronously when the coroutine starts, so the next
                    // frame cannot start a second overlay.
                    if(EinblendungAktiv == false){//und eine Einblendung kommen soll
                        if(Warteliste.Count > 0){
                            StartCoroutine(StreamerEinblenden(Warteliste[0]));//soll ein streamer eingeblendet werden, aber nur einmal pro Streamer (vermeidung von 40 Leuten die eingeblendet wurden) 
                        }
                    }
                }
            }
        }      
    }

    public void LiveOverlayMagic(){
        // Array.Clear only empties the entries and keeps the length. The array must not be null.
        System.Array.Clear(GefundenerStreamer, 0, GefundenerStreamer.Length);//WebsiteLinks = Streamernames
        StartCoroutine(GetRequest(URL_SearchStreams));

    }

    /// <summary>
    /// Waits 5 seconds, shows the name for 5 seconds, then moves it from Warteliste to
    /// BereitsEingeblendeteStreamer.
    /// </summary>
    public IEnumerator StreamerEinblenden(string Einblendung){//Einblendung läuft an
        EinblendungAktiv = true;
        yield return new WaitForSeconds(5);//wir warten einen bisschen mit dem Einblenden
        EinzublendenderStreamerTXT.text =  Einblendung;//das, was im Array unter dieser Nummer steht soll in den Text rein
        transform.GetChild(0).gameObject.SetActive(true);//Einblendung an
        yield return new WaitForSeconds(5);
        transform.GetChild(0).gameObject.SetActive(false);//Einblendung aus
        BereitsEingeblendeteStreamer.Add(Einblendung);//soll nicht nochmal angezeigt werden.
        Warteliste.Remove(Einblendung);
        EinblendungAktiv = false;
    }

    IEnumerator GetRequest(string uri)
    {
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            switch (webRequest.result)
            {
                // Failed requests leave Warteliste and StreamInDieserSpracheGefunden as they were.
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    break;
                case UnityWebRequest.Result.Success://hier gehts richtig los.
                    if(webRequest.downloadHandler.text == ""){//Wir übernehmen die Streamernamen rüber.  StreamName / StreamLink / Viewer
                        StreamInDieserSpracheGefunden = false;
                        System.Array.Clear(GefundenerStreamer, 0, GefundenerStreamer.Length);//WebsiteLinks = Streamernames
                    }else{
                        // Entries are separated by '*', with fields separated by '#'. Field 0 is
                        // compared with SuchSprache and field 1 is queued. For example,
                        // "EN#NameA*DE#NameB*" yields "EN#NameA", "DE#NameB" and a trailing "",
                        // which is skipped.
                        GefundenerStreamer = webRequest.downloadHandler.text.Split('*');//WebsiteLinks = Streamernames

                        foreach(string Streams in GefundenerStreamer){
                            if (Streams != ""){//Die letzte Zahl ist ein "¨", welche den Array-Eintrag erweitert. Aber nur bei mehreren Einträgen. Wenn also der Eintrag Leer ist, muss an dieser Stelle nicht überprüft werden
                                if (Streams.Split('#')[0] == SuchSprache){//sucht nach Streamern in der jeweiligen Sprache
                                    StreamInDieserSpracheGefunden = true;
                                    // Checking both lists means each name is queued and shown at
                                    // most once for the lifetime of this object.
                                    if (!Warteliste.Contains(Streams.Split('#')[1]) && !BereitsEingeblendeteStreamer.Contains(Streams.Split('#')[1])){
                                         Warteliste.Add(Streams.Split('#')[1]);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case UnityWebRequest.Result.InProgress:
                    break;
                default:
                    break;
            }
        }
    }
}
