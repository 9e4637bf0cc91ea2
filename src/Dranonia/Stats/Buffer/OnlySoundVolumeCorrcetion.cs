/*
 * On start, applies the saved music volume (default 0.8) to the MusikPlayer AudioSource and the
 * saved overall volume (default 1) to the AudioListener.
 */
using UnityEngine;

public class OnlySoundVolumeCorrcetion : MonoBehaviour
{

    public GameObject MusikGO;
    void Start()
    {
        if (MusikGO == null)
        {
            MusikGO = GameObject.Find("MusikPlayer");
        }
        MusikGO.transform.GetComponent<AudioSource>().volume = float.Parse(DataToSave.Load("MusikLaut", 0.8f.ToString()));
        AudioListener.volume = float.Parse(DataToSave.Load("AllgemeinLaut", "1"));
    }

}
