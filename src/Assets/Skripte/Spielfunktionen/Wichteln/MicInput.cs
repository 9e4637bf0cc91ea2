/*
 * Reads the local player's microphone and turns its recent peak level into the size of the
 * LautheitOBJ sphere. Every tenth frame, Update calls UpdateNachXFrames, but only in a scene whose
 * name contains "Haus" and while the Spieler's Raum is neither empty nor "Draußen".
 * UpdateNachXFrames samples LevelMax, maps the value onto one of five step sizes and starts
 * SizeAnpassen, which grows the sphere and shrinks it back after Abglinkgzeit seconds. Recording
 * is started in OnEnable and on regaining focus, and stopped on focus loss, disable and destroy.
 * Only the owner of the PhotonView measures or records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MicInput : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it; holds the last squared peak from LevelMax.
    /// </summary>
    public static float MicLoudness;

    private string _device;
    public double Lautheit;
    public float MindestLautheit;

    public GameObject LautheitOBJ;
    public float Max_Size;
    public float Min_Size;
    public float SollSize;
    public float Abglinkgzeit;
    public float AktuelleSize;
    public float Stufe1;
    public float Stufe2;
    public float Stufe3;
    public float Stufe4;
    public float Stufe5;

    public bool SpielerTot;

    private AudioClip _clipRecord;
    private bool _isInitialized;
    private int _sampleWindow = 128;

    //mic initialization
    void InitMic()
    {
        if (_device == null)
        {
            if (Microphone.devices.Length == 0)
            {
                return;
            }

            _device = Microphone.devices[0];
        }

        // If no device exists the method returns before this line, leaving _clipRecord null.
        // Otherwise it records into a looping 999-second clip at 44100 Hz.
        _clipRecord = Microphone.Start(_device, true, 999, 44100);
    }

    void StopMicrophone()
    {
        if (_device != null)
        {
            Microphone.End(_device);
        }
    }

    //get data from microphone into audioclip
    float LevelMax()
    {
        float levelMax = 0;
        float[] waveData = new float[_sampleWindow];
        // Starting the window _sampleWindow + 1 samples behind the write position keeps the read
        // within already recorded data. At the start of a recording, and just after the position
        // wraps, this is negative and the level is 0.
        int micPosition = Microphone.GetPosition(null) - (_sampleWindow + 1); // null means the first microphone
        if (micPosition < 0)
        {
            return 0;
        }

        _clipRecord.GetData(waveData, micPosition);
        // Getting a peak on the last 128 samples
        for (int i = 0; i < _sampleWindow; i++)
        {
            // Squaring makes negative amplitudes count as peaks too, so the result lies in 0..1
            // for samples in -1..1.
            float wavePeak = waveData[i] * waveData[i];
            if (levelMax < wavePeak)
            {
                levelMax = wavePeak;
            }
        }

        return levelMax;
    }

    public void UpdateNachXFrames()
    {
        if (this.gameObject.GetComponent<PhotonView>().IsMine)
        {
            if (!SpielerTot)
            {
                MicLoudness = LevelMax();
                // Example: a peak sample of 0.015 squares to 0.000225, times 100 gives 0.0225,
                // rounds to 0.02, and times 100 gives Lautheit 2, which selects Stufe2.
                Lautheit = System.Math.Round(MicLoudness * 100, 2) * 100;
            }

            if (SpielerTot)
            {
                Lautheit = 0;
                if (LautheitOBJ.transform.GetComponent<SphereCollider>().enabled)
                {
                    LautheitOBJ.transform.GetComponent<SphereCollider>().enabled = false;
                }
            }

            if (!SpielerTot)
            {
                if (!LautheitOBJ.transform.GetComponent<SphereCollider>().enabled)
                {
                    LautheitOBJ.transform.GetComponent<SphereCollider>().enabled = true;
                }
            }


            if (Lautheit >= MindestLautheit)
            {
                // If MindestLautheit is 2 or more, Stufe1 can never be chosen.
                if (Lautheit >= MindestLautheit && Lautheit < 2)
                {
                    SollSize = Stufe1;
                }

                if (Lautheit >= 2 && Lautheit < 3)
                {
                    SollSize = Stufe2;
                }

                if (Lautheit >= 3 && Lautheit < 4)
                {
                    SollSize = Stufe3;
                }

                if (Lautheit >= 4 && Lautheit < 5)
                {
                    SollSize = Stufe4;
                }

                if (Lautheit >= 5)
                {
                    SollSize = Stufe5;
                }

                // A new coroutine starts on every call. SizeAnpassen only changes the scale when
                // the target exceeds AktuelleSize.
                StartCoroutine(SizeAnpassen(SollSize));
            }
            else
            {
                SollSize = Min_Size;
                StartCoroutine(SizeAnpassen(SollSize));
            }
        }
    }

    private void Update()
    {
        if (this.gameObject.transform.GetComponent<PhotonView>().IsMine)
        {
            // Time.frameCount % 10 limits measuring to every tenth frame.
            if (SceneManager.GetActiveScene().name.Contains("Haus") &&
                transform.GetComponent<Spieler>().Raum != "" &&
                transform.GetComponent<Spieler>().Raum != "Draußen" && Time.frameCount % 10 == 0)
            {
                UpdateNachXFrames();
            }
        }


        // The collider is disabled only when the scale is exactly 0.1, compared as a float.
        if (LautheitOBJ.transform.localScale.x != .1f)
        {
            if (!LautheitOBJ.transform.GetComponent<SphereCollider>().enabled)
            {
                LautheitOBJ.transform.GetComponent<SphereCollider>().enabled = true;
            }
        }
        else
        {
            if (LautheitOBJ.transform.GetComponent<SphereCollider>().enabled)
            {
                LautheitOBJ.transform.GetComponent<SphereCollider>().enabled = false;
            }
        }
    }


    public IEnumerator SizeAnpassen(float Soll)
    {
        if (LautheitOBJ.layer != 12)
        {
            LautheitOBJ.layer = 12;
        }

        if (Soll > AktuelleSize)
        {
            LautheitOBJ.transform.localScale = new Vector3(Soll, Soll, Soll);
            AktuelleSize = Soll;
            // During the wait, AktuelleSize holds Soll, so smaller targets are ignored. A larger
            // one starts a second growth, but this coroutine still resets the sphere to Min_Size
            // when its own wait ends.
            yield return new WaitForSeconds(Abglinkgzeit);
            LautheitOBJ.transform.localScale = new Vector3(Min_Size, Min_Size, Min_Size);
            AktuelleSize = Min_Size;
        }

        yield return null;
    }

    //start mic when scene loads
    void OnEnable()
    {
        if (LautheitOBJ.layer != 12)
        {
            LautheitOBJ.layer = 12;
        }

        if (this.gameObject.GetComponent<PhotonView>().IsMine)
        {
            InitMic();
            _isInitialized = true;
        }
    }

    //stop mic when loading new scene
    void OnDisable()
    {
        StopMicrophone();
    }

    void OnDestroy()
    {
        StopMicrophone();
    }

    void OnApplicationFocus(bool focus)
    {
        if (this.gameObject.GetComponent<PhotonView>().IsMine)
        {
            // _isInitialized keeps repeated focus gains from restarting the microphone. It is set
            // even when no device was found.
            if (focus && !_isInitialized)
            {
                InitMic();
                _isInitialized = true;
            }

            if (!focus)
            {
                StopMicrophone();
                _isInitialized = false;
            }
        }
    }
}
