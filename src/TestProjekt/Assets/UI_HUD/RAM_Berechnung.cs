/*
 * Each frame writes the managed memory in use and the Mono heap size, both in gibibytes, to a UI
 * text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class RAM_Berechnung : MonoBehaviour
{
    public Text text;

    private void Update()
    {
        text.text = "RAM: " + ((System.GC.GetTotalMemory(false)) / (1024.0F * 1024.0F * 1024.0F)) + "/" + ((Profiler.GetMonoHeapSizeLong()) / (1024.0F * 1024.0F * 1024.0F));
    }
}
