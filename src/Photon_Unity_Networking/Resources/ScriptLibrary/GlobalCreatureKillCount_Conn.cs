/*
 * Fetches and submits a global creature kill counter over HTTP and shows it in two UI text fields.
 * Each public method starts a coroutine. One sends an empty form to the submit endpoint and
 * ignores the reply. The other downloads a star-separated reply and writes its first two fields to
 * Count and Count_Month.
 */
using System; // FÜR {GET} & {SET}
using System.Collections; // FÜR IENUMERATOR
using System.IO; // FÜR IO FILE
using System.Collections.Generic; // FÜR ARRAYLISTS
using UnityEngine; // FÜR UNITY
using UnityEngine.Networking;
using Photon.Pun;
using UnityEngine.UI;


public class GlobalCreatureKillCount_Conn : MonoBehaviour
{
    
  public Text Count;
  public Text Count_Month;

  public string URL_Abrufen = "https://game.example/MetaEvents/GlobalCreatureKillCount_Abrufen.php";
  public string URL_Eintragen = "https://game.example/MetaEvents/GlobalCreatureKillCount_Eintrag.php";


  public void GlobalKillCount_EintragVornehmen()
  {

       StartCoroutine(EintragKillCount());


  }

  public void GlobalKillCount_Abrufen()
  {

       StartCoroutine(AbfrageKillCount());


  }
  public IEnumerator EintragKillCount()
  {

          WWWForm form = new WWWForm();
          // An empty form still makes this a POST, and the reply is awaited but never read.
          WWW www = new WWW(URL_Eintragen,form);
          yield return www;
  }


  public IEnumerator AbfrageKillCount()
  {

        using (var webRequest = UnityWebRequest.Get(URL_Abrufen))
        {
  
          yield return webRequest.SendWebRequest();

          // Only the last path segment is kept, so log lines name the script file rather than the
          // whole URL.
          string[] urlParts = URL_Abrufen.Split('/');
          int lastIndex = urlParts.Length - 1;

          switch (webRequest.result)
          {        
            case UnityWebRequest.Result.ConnectionError:
            case UnityWebRequest.Result.DataProcessingError:
              Debug.LogError(urlParts[lastIndex] + ": Error: " + webRequest.error);
              break;
            case UnityWebRequest.Result.ProtocolError:
              Debug.LogError(urlParts[lastIndex] + ": HTTP Error: " + webRequest.error);
              break;
            case UnityWebRequest.Result.Success:
  
              string[] Datei;
              // The reply must hold at least one '*'; for example "1200*35" puts 1200 in Count and
              // 35 in Count_Month.
              Datei = webRequest.downloadHandler.text.Split('*');


              Count.text = Datei[0];
              Count_Month.text = Datei[1];


              break;
          }

        }





  }




}
