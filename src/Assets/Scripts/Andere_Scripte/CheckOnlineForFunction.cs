/*
 * Asks a web endpoint whether a feature is switched on and shows or hides the VerteckBar objects
 * to match. OnEnable starts a coroutine that sends a GET request to URL. On success the response
 * is split into records, and the record whose key equals Was decides the visibility. On failure
 * the error is only logged and no object is touched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
public class CheckOnlineForFunction : MonoBehaviour
{
    public string URL = "https://events.example/Events/ConnCheckOnlineForFunction.php";
    public string Was;
    public List<GameObject> VerteckBar;
    public void OnEnable()
    {
        // Each enable sends a new request, so turning the object off and on again asks the server
        // again and reapplies visibility.
        StartCoroutine(GetRequest(URL));
    }

    IEnumerator GetRequest(string uri)
    {
        // The using block disposes the request once the coroutine leaves it, after the response
        // has been handled.
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            yield return webRequest.SendWebRequest();
            // Only the last path segment of the URL, the file name after the final slash, is kept
            // as a prefix for log messages.
            string[] pages = uri.Split('/');
            int page = pages.Length - 1;

            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    Debug.LogError(pages[page] + ": Error: " + webRequest.error);
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    Debug.LogError(pages[page] + ": HTTP Error: " + webRequest.error);
                    break;
                case UnityWebRequest.Result.Success:
                    // The body is a list of records separated by '*', each a key and a flag joined
                    // by '#'. For example, "A#0*B#1" with Was "B" shows every VerteckBar object.
                    string[] _SpielerChecken = webRequest.downloadHandler.text.Split('*');
                    if (_SpielerChecken.Length > 0)
                    {
                        foreach (var item in _SpielerChecken)
                        {
                            string[] _Spieler_ID_Check_2 = item.Split('#');
                            // The loop does not stop at a match, so if several records carry Was,
                            // the last one decides. Records with another key leave the objects as
                            // they are.
                            if(_Spieler_ID_Check_2[0]== Was)
                            {
                                if (_Spieler_ID_Check_2[1]=="0")
                                {
                                    foreach (var obj in VerteckBar)
                                    {
                                        obj.SetActive(false);
                                    }
                                }
                                else
                                {
                                    foreach (var obj in VerteckBar)
                                    {
                                        obj.SetActive(true);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        
                        foreach (var obj in VerteckBar)
                        {
                            obj.SetActive(false);
                        }
                        
                    }

                    break;
            }
        }
    }
}
