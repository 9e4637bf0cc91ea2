/*
 * Hides its own GameObject one second after every enable, so each re-enable shows it for one more
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnEnableAusblendenNachSek : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(AusblendenNachSek());
    }

    public IEnumerator AusblendenNachSek()
    {
        yield return new WaitForSeconds(1f);
        this.gameObject.SetActive(false);
    }
}
