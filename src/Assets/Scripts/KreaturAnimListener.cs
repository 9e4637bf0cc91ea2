/*
 * Relays an attack animation event: it notifies static subscribers, then triggers the attack on
 * the object tagged Geist.
 */
using UnityEngine;
using System;


public class KreaturAnimListener : MonoBehaviour
{
    public static Action OnAttackAnimation;
    
    void Start()
    {
        
    }


    public void KreaturAttack()
    {
        // ?.Invoke does nothing when no handler is subscribed.
        OnAttackAnimation?.Invoke();
        GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().Attacke();
    }
}
