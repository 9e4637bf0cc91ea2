/*
 * Keeps its object across scene loads and listens for audio until an object tagged Player exists.
 * Then it turns its AudioListener off and deactivates the object after one second. OnEnable turns
 * the listener back on whenever the object is reactivated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZweiteCam : MonoBehaviour
{
  public GameObject[] AlleSpieler;
  
  // Start is called before the first frame update
  void Start()
  {
    DontDestroyOnLoad(gameObject);
    transform.GetComponent<AudioListener>().enabled = true;
  }

  // Update is called once per frame
  void Update()
  {
    AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
    if (AlleSpieler.Length != 0)
    {
      transform.GetComponent<AudioListener>().enabled = false;
      StartCoroutine(KameraAusblenden());
     
    }
  }

  public void OnEnable()
  {
    transform.GetComponent<AudioListener>().enabled = true;
  }

  IEnumerator KameraAusblenden()
  {
    yield return new WaitForSeconds(1);
    gameObject.SetActive(false);
  }
}
