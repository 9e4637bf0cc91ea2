/*
 * Keeps eighteen inspector-assigned bunker objects hidden until a matching name is reported. Each
 * time the component is enabled, all of them are deactivated, so anything shown earlier is hidden
 * again. ArtefaktEinblenden then switches on the one object whose name matches exactly.
 */
using UnityEngine;

public class ArtefakteBunkerSammlung : MonoBehaviour
{
    /// <summary>
    /// Each of these fields must be assigned in the inspector, because OnEnable and
    /// ArtefaktEinblenden use them without a null check.
    /// </summary>
    public GameObject Artefakt_1; // liste aller artefakte im bunker
    public GameObject Artefakt_2;
    public GameObject Artefakt_3;
    public GameObject Artefakt_4;
    public GameObject Artefakt_5;
    public GameObject Artefakt_6;
    public GameObject Artefakt_7;
    public GameObject Artefakt_8;
    public GameObject Artefakt_9;
    public GameObject Artefakt_10;
    public GameObject Artefakt_11;
    public GameObject Artefakt_12;
    public GameObject Artefakt_13;
    public GameObject Artefakt_14;
    public GameObject Artefakt_15;
    public GameObject Artefakt_16;
    public GameObject Artefakt_17;
    public GameObject Artefakt_18;
    /// <summary>
    /// OnEnable runs on every enable, not just the first one, so switching the object off and on
    /// again resets the display to nothing shown.
    /// </summary>
    private void OnEnable()
    {
        Artefakt_1.SetActive(false); // alle artefakt objekte werden beim aufrufen des ausganges deaktiviert
        Artefakt_2.SetActive(false);
        Artefakt_3.SetActive(false);
        Artefakt_4.SetActive(false);
        Artefakt_5.SetActive(false);
        Artefakt_6.SetActive(false);
        Artefakt_7.SetActive(false);
        Artefakt_8.SetActive(false);
        Artefakt_9.SetActive(false);
        Artefakt_10.SetActive(false);
        Artefakt_11.SetActive(false);
        Artefakt_12.SetActive(false);
        Artefakt_13.SetActive(false);
        Artefakt_14.SetActive(false);
        Artefakt_15.SetActive(false);
        Artefakt_16.SetActive(false);
        Artefakt_17.SetActive(false);
        Artefakt_18.SetActive(false);
    }
    /// <summary>
    /// Repeated calls add objects one at a time and never hide any, so several markers can be
    /// visible until the next OnEnable.
    /// </summary>
    public void ArtefaktEinblenden(string ArtefaktName) // entsprechendes artefakt beim jeweiligen artefakt finden wird als grüne markierung gezeigt
    {
        // Every if is tested on its own, but the names are all different, so at most one object is
        // switched on per call. For example, "Maske3" activates Artefakt_14. The == comparison is
        // exact and case-sensitive, so "maske3" or a name with a trailing space matches nothing
        // and changes nothing. Calling again with a name that is already active just leaves that
        // object active.
        if (ArtefaktName == "Gral")
        {
            Artefakt_1.SetActive(true);
        }
        if(ArtefaktName == "Teufelsbuch")
        {
            Artefakt_2.SetActive(true);
        }
        if(ArtefaktName == "Teddy")
        {
            Artefakt_3.SetActive(true);
        }
        if(ArtefaktName == "Spieluhr")
        {
            Artefakt_4.SetActive(true);
        }
        if(ArtefaktName == "Tagebuch")
        {
            Artefakt_5.SetActive(true);
        }
        if(ArtefaktName == "Puppe")
        {
            Artefakt_6.SetActive(true);
        }
        if(ArtefaktName == "Springteufel")
        {
            Artefakt_7.SetActive(true);
        }
        if(ArtefaktName == "Schwein")
        {
            Artefakt_8.SetActive(true);
        }
        if(ArtefaktName == "Ouija")
        {
            Artefakt_9.SetActive(true);
        }
        if(ArtefaktName == "Cowboyhut")
        {
            Artefakt_10.SetActive(true);
        }
        if(ArtefaktName == "Griechische Vase")
        {
            Artefakt_11.SetActive(true);
        }
        if(ArtefaktName == "Maske1")
        {
            Artefakt_12.SetActive(true);
        }
        if(ArtefaktName == "Maske2")
        {
            Artefakt_13.SetActive(true);
        }
        if(ArtefaktName == "Maske3")
        {
            Artefakt_14.SetActive(true);
        }
        if(ArtefaktName == "Maske4")
        {
            Artefakt_15.SetActive(true);
        }
        if(ArtefaktName == "Maske5")
        {
            Artefakt_16.SetActive(true);
        }
        if(ArtefaktName == "Maske6")
        {
            Artefakt_17.SetActive(true);
        }
        if(ArtefaktName == "Maske7")
        {
            Artefakt_18.SetActive(true);
        }
    }
}
