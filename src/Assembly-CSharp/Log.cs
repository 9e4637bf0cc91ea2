/*
 * Shows a log in the Text component on this object, putting each timestamped entry above older
 * ones.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class Log : MonoBehaviour
{
    private Text  log;
    


    public void add(string str)
    {
        var obj = @"";

        // Timestamp, then the entry, then the old text, so the newest line is on top.
        obj += DateTime.Now.ToString("[HH:mm:ss] ");
        obj += str + "\n";
        obj += log.text;
        log.text = obj;
    }

    public void clear()
    {
        log.text = string.Empty;
    }

    void Awake()
    {
        // Runs before Start's first add, which needs the Text component.
        log = GetComponent<Text>();
    }


    void  Start()
    {
        add("log init!");
    }

    void  Update()
    {
    }
}
