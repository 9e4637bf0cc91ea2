/*
 * Forces a full garbage collection when the object starts and each time it is enabled.
 */
using System;
using UnityEngine;

public class GarbageCollector : MonoBehaviour
{
    void  Start()
    {
        GC.Collect();
    }

    void  OnEnable()
    {
        GC.Collect();
    }
}
