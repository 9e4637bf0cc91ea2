/*
 * When a collider tagged "Trigger" enters, sets the Animator bool "TriggerKreuz" to true, whether
 * or not this object is named "LogoNew".
 */
using UnityEngine;

public class KreuzIntroScript : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Trigger")
        {
            if(gameObject.name == "LogoNew")
            {
                GetComponent<Animator>().SetBool("TriggerKreuz",true);
            } else
            {
                GetComponent<Animator>().SetBool("TriggerKreuz", true);
            }
        }
    }
}
