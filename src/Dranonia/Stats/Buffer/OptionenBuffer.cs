/*
 * Loads saved audio, graphics and controller options at start and applies them to the music
 * player, the AudioListener, the ambient occlusion component and the controller cursor. While a
 * main menu scene is active, Update rereads both volumes every frame, so values saved elsewhere
 * take effect at once. SchattenQuali is shared: OptionenGrafikControll writes it, and Lichtupdate
 * steps it through 0, 1 and then a target level across end-of-frame waits. TriggerUsable_LichtTyp
 * turns true three seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionenBuffer : MonoBehaviour
{
    public float WertFKSizeSoll;
    public float WertWertMusik;
    public float WertAllgemein;
    public GameObject MusikGO;
    public GameObject PauseMenü;
    public bool geladenes_Verarbeitet;
    public int Quali;
    public int SchattenQuali;
    public int LichtTyp;
    public ASO2Api.ASOApi aso;
    public bool TriggerUsable_LichtTyp;
    void Start()
    {
        MusikGO = GameObject.Find("MusikPlayer");
        WertWertMusik = float.Parse(DataToSave.Load("MusikLaut", 0.8f.ToString()));
        WertAllgemein = float.Parse(DataToSave.Load("AllgemeinLaut", "1"));
        LichtTyp = int.Parse(DataToSave.Load("BetterLight", "0"));
        // The default is 1, so ambient occlusion and its auto level are on unless a different
        // number was saved; any value other than 1 turns both off.
        if (int.Parse(DataToSave.Load("Grafik_ASO", "1")) == 1)
        {
            aso.autoLevel = true;
            aso.transform.GetComponent<ASO>().enabled = true;
        }
        else
        {
            aso.autoLevel = false;
            aso.transform.GetComponent<ASO>().enabled = false;
        }
        // Runs on its own; TriggerUsable_LichtTyp stays false for the first three seconds.
        StartCoroutine(WarteDannUsable_LichtTyp());
        AudioListener.volume = WertAllgemein;
        MusikGO.transform.GetComponent<AudioSource>().volume = WertWertMusik;
        Quali = int.Parse(DataToSave.Load("Grafik_allgemein", "3"));
        // When the read gives 3, including a missing key, 3 is written back, so the key is stored
        // from then on; other values stay as they are. The shadow key below follows the same rule.
        if (int.Parse(DataToSave.Load("Grafik_allgemein", "3")) == 3)
        {
            DataToSave.Save("Grafik_allgemein", "3");
        }
        SchattenQuali = int.Parse(DataToSave.Load("Grafik_Schatten", "3"));
        if(int.Parse(DataToSave.Load("Grafik_Schatten", "3")) == 3)
        {
            DataToSave.Save("Grafik_Schatten", "3");
        }

        // Only "1" turns controller cursor mode on and only "0" turns it off; the cursor component
        // sits on the first child of ControllerMouseCursorParent, and nothing happens when that
        // object is absent.
        if (DataToSave.Load("UseController", "0") == "1")
        {
            if (GameObject.Find("ControllerMouseCursorParent"))
            {
                GameObject.Find("ControllerMouseCursorParent").transform.GetChild(0).transform.GetComponent<ControllerMouseCursor>().Controller = true;

            }
        }
        else
        {
            if (GameObject.Find("ControllerMouseCursorParent") && DataToSave.Load("UseController", "0") == "0")
            {
                GameObject.Find("ControllerMouseCursorParent").transform.GetChild(0).transform.GetComponent<ControllerMouseCursor>().Controller = false;

            }
        }
    }

    public IEnumerator WarteDannUsable_LichtTyp()
    {
        yield return new WaitForSeconds(3f);
        TriggerUsable_LichtTyp = true;
    }
    /// <summary>
    /// Example with QualiS 2: SchattenQuali goes 0, then 1, then 2 over three end-of-frame waits;
    /// the last two waits change nothing.
    /// </summary>
    public IEnumerator WarteDannBack(int QualiS)
    {
        yield return new WaitForEndOfFrame();
        SchattenQuali = 0;
        yield return new WaitForEndOfFrame();
        SchattenQuali = 1;
        yield return new WaitForEndOfFrame();
        SchattenQuali = QualiS;
        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();


    }
    public void Lichtupdate(int QualiS)
    {
        StartCoroutine(WarteDannBack(QualiS));
    }
    /// <summary>
    /// Replays the 0, 1, target sequence with the current SchattenQuali as target.
    /// </summary>
    public void LichtUpdateRemote()
    {
        Lichtupdate(SchattenQuali);
    }

    // Update is called once per frame
    void Update()
    {
        // Only in the two main menu scenes; a missing MusikPlayer is searched for again before the
        // volumes are reapplied.
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (MusikGO == null)
            {
                MusikGO = GameObject.Find("MusikPlayer");
            }

            
            WertWertMusik = float.Parse(DataToSave.Load("MusikLaut", 0.8f.ToString()));
            WertAllgemein = float.Parse(DataToSave.Load("AllgemeinLaut", "1"));
            AudioListener.volume = WertAllgemein;
            MusikGO.transform.GetComponent<AudioSource>().volume = WertWertMusik;


            // --------Geladener Kram---------
            if (PauseMenü.transform.GetComponent<Pause>().geladen == true && geladenes_Verarbeitet != true)
            {
                // Set on the first frame Pause reports geladen and never reset, so this branch
                // runs once.
                geladenes_Verarbeitet = true;



            }




        }
    }


    
}
