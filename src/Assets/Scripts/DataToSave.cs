/*
 * Keeps settings, progress and purchase flags as string key/value pairs in the DataDictionary of a
 * MonoBehaviour, backed by a file that SaveSystem reads and writes. Static Save and Load reach the
 * instance on the object tagged "SaveSystem". Save goes through AddToDataDictionary, which updates
 * the dictionary, writes the component to disk and starts SetupWait; two frames later, SetupWait
 * swaps in the dictionary read back from the file. The static BeforeSetup readers go to the file
 * directly, and WaitThenDelete and PlayerPrefsToPPP fill many keys through Save.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DataToSave : MonoBehaviour
{
    /// <summary>
    /// In-memory store for every saved value, keyed by the same strings passed to Save and Load;
    /// values are always text, so a number like 700 is held as "700" and callers parse it
    /// themselves. The initializer's instance is replaced in Start and then again by SetupWait with
    /// the dictionary from the loaded file.
    /// </summary>
    public Dictionary<string, string> DataDictionary = new Dictionary<string, string>();

    private void Start()
    {
        // Starts from an empty store, so until SetupWait has run, Load sees no keys and returns
        // the caller's defaults.
        DataDictionary = new Dictionary<string, string>();
        // Steam is initialized before the store is used, because PlayerPrefsToPPP asks
        // SteamFriends for the persona name as its default player name.
        Steamworks.SteamAPI.Init();

        // Loading is deferred through the coroutine rather than done here, so the file contents
        // arrive only after two frames have ended.
        Setup();
    }

    private void Update()
    {
    }

    /// <summary>
    /// Entry point for (re)loading the file into the store; AddToDataDictionary also calls it after
    /// every write, so each Save schedules one more reload coroutine.
    /// </summary>
    public void Setup()
    {
        StartCoroutine(SetupWait());
    }

    /// <summary>
    /// Reads the language name straight from the save file, bypassing the component, so it works
    /// before SetupWait has filled DataDictionary; each call loads the file again. Returns
    /// "English" when there is no save data or the key "Spiel_Sprache" is absent.
    /// </summary>
    public static string GetLangBeforeSetup()
    {
        SaveDate data = SaveSystem.LoadData();

        if (data != null)
        {
            int anzahl = data.DataDictionary.Count;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic = data.DataDictionary;

            if (!dic.ContainsKey("Spiel_Sprache"))
            {
                return "English";
            }
            else
            {
                return dic["Spiel_Sprache"];
            }
        }
        else
        {
            return "English";
        }
    }

    /// <summary>
    /// Same pattern as GetLangBeforeSetup, but for the short language code under
    /// "Spiel_Sprache_Kurz", with "EN" as the fallback for a missing file or key.
    /// </summary>
    public static string GetLangBeforeSetupKürzel()
    {
        SaveDate data = SaveSystem.LoadData();

        if (data != null)
        {
            int anzahl = data.DataDictionary.Count;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic = data.DataDictionary;

            if (!dic.ContainsKey("Spiel_Sprache_Kurz"))
            {
                return "EN";
            }
            else
            {
                return dic["Spiel_Sprache_Kurz"];
            }
        }
        else
        {
            return "EN";
        }
    }

    /// <summary>
    /// Returns the stored "AllgemeinLaut" value as text straight from the file, or "1" when there
    /// is no save data or no such key; callers must parse the string themselves.
    /// </summary>
    public static string GetVolumeBeforeSetup()
    {
        SaveDate data = SaveSystem.LoadData();

        if (data != null)
        {
            int anzahl = data.DataDictionary.Count;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic = data.DataDictionary;

            if (!dic.ContainsKey("AllgemeinLaut"))
            {
                return "1";
            }
            else
            {
                return dic["AllgemeinLaut"];
            }
        }
        else
        {
            return "1";
        }
    }

    /// <summary>
    /// Coroutine that replaces the store with the dictionary from the save file. Until it finishes,
    /// DataDictionary still holds the previous contents (an empty dictionary right after Start).
    /// </summary>
    public IEnumerator SetupWait()
    {
        // Two end-of-frame waits mean the file is read only after the current and the next frame
        // have finished rendering; reads made before then should use the BeforeSetup helpers.
        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();

        // A null result means no save data could be loaded; the store is then left as it is, so a
        // first run keeps the empty dictionary from Start.
        SaveDate data = SaveSystem.LoadData();
        //darf nach jedem, nicht nur LAN start aufgerufen werden, da sonst das DataDictionary nicht geladen wird

        if (data != null)
        {

            // Needs an object tagged "SaveSystem" carrying a DataToSave; the loaded dictionary is
            // written to that component, which may differ from the one running this coroutine.
            if(GameObject.FindGameObjectWithTag("SaveSystem").transform.GetComponent<DataToSave>().DataDictionary != null)
            {
                // The store becomes the loaded dictionary as a whole, so any key written in memory
                // but absent from the file is dropped at this point.
                GameObject.FindGameObjectWithTag("SaveSystem").transform.GetComponent<DataToSave>().DataDictionary = data.DataDictionary;
                yield return new WaitForEndOfFrame();

                int anzahl = data.DataDictionary.Count;
            }
            else
            {
                // Reached only when save data exists but the tagged component's dictionary is
                // null.
                Debug.LogError("NeuesSpeicherSystem:Kein DataDictionary vorhanden");
            }
        }
    }
    
    /// <summary>
    /// Static entry for resetting the save; when no object tagged "SaveSystem" exists, nothing
    /// happens and no error is logged.
    /// </summary>
    public static void DeleteSaveGame()
    {
        if(GameObject.FindGameObjectWithTag("SaveSystem") != null)
        {
            GameObject.FindGameObjectWithTag("SaveSystem").transform.GetComponent<DataToSave>().DeleteGo();
        }
    }

    /// <summary>
    /// Runs the reset as a coroutine on this instance, so it stops if this object is disabled or
    /// destroyed.
    /// </summary>
    public void DeleteGo()
    {
        StartCoroutine(WaitThenDelete());
    }

    /// <summary>
    /// Resets the listed keys to starting values, for example "Geld" to "700" and "XP" to "0"; it
    /// overwrites entries rather than removing the file. Keys not listed here, such as
    /// "SpielerName" and "Spiel_Sprache_Kurz", keep their stored values. Every Save call runs
    /// synchronously before the first yield, and each one writes the file and schedules a reload.
    /// </summary>
    public IEnumerator WaitThenDelete()
    {
        
            Save("XP", "0");
            Save("Geld", "700");
            Save("Tutorial_Abgeschlossen", "0");

            Save("Outfit", "Top(schwarz)");
            Save("Outfit_Gekauft_1", "0");
            Save("Outfit_Gekauft_2", "0");
            Save("Outfit_Gekauft_3", "0");
            Save("Outfit_Gekauft_4", "0");
            Save("Outfit_Gekauft_5", "0");
            Save("Outfit_Gekauft_6", "0");
            Save("Outfit_Gekauft_7", "0");
            Save("Outfit_Gekauft_8", "0");
            Save("Outfit_Gekauft_9", "0");
            Save("Outfit_Gekauft_10", "0");
            Save("Outfit_Gekauft_11", "0");
            Save("Outfit_Gekauft_12", "0");
            Save("Outfit_Gekauft_13", "0");
            Save("Outfit_Gekauft_14", "0");
            Save("Outfit_Gekauft_15", "0");
            Save("Outfit_Gekauft_16", "0");
            Save("Outfit_Gekauft_17", "0");
            Save("Outfit_Gekauft_18", "0");
            Save("Outfit_Gekauft_19", "0");
            Save("Outfit_Gekauft_20", "0");
            Save("Outfit_Gekauft_21", "0");
            Save("Outfit_Gekauft_22", "0");
            Save("Outfit_Gekauft_23", "0");
            Save("Outfit_Gekauft_24", "0");

            // These defaults match those used by the BeforeSetup readers and by PlayerPrefsToPPP,
            // e.g. "English" for the language and 1 for "AllgemeinLaut".
            Save("Spiel_Sprache", "English");
            Save("AllgemeinLaut", 1.ToString());
            Save("MusikLaut", "0.8");
            Save("MausEmpfindlichkeit", 100.ToString());

            Save("forwardKey", "W");
            Save("backwardKey", "S");
            Save("leftKey", "A");
            Save("rightKey", "D");
            Save("runKey", "LeftShift");
            Save("flashKey", "T");
            Save("dropKey", "G");
            Save("journalKey", "J");
            Save("rightClick", "Mouse1");
            Save("danceKey", "X");

            Save("Skalierung", "100");
            Save("Grafik_ASO", 1.ToString());
            Save("Grafik_allgemein", 3.ToString());
            Save("Grafik_Schatten", 3.ToString());
            Save("Grafik_GodRays", 0.ToString());
            Save("Fadenkreuz_Size", "0.5");
            Save("Fadenkreuz_Symbol", 0.ToString());
            Save("Fadenkreuz_Farbe", 1.ToString());
            Save("Hover_Text", 1.ToString());
            Save("Hover_Symbol", 1.ToString());

            // Event statistics are reset to an empty string, not removed from the store.
            Save("EventStats", "");

            Save("Kill_Demon", 0.ToString());
            Save("Kill_Geist", 0.ToString());
            Save("Kill_Dschinn", 0.ToString());
            Save("Kill_Nonne", 0.ToString());
            Save("Kill_Nachtmahr", 0.ToString());
            Save("Kill_Poltergeist", 0.ToString());
            Save("Kill_Wiedergaenger", 0.ToString());
            Save("Kill_Shojo", 0.ToString());
            Save("Kill_YukiOnna", 0.ToString());
            Save("Kill_Banshee", 0.ToString());
            Save("Kill_Buruburu", 0.ToString());
            Save("Kill_Domowoj", 0.ToString());
            Save("Kill_BabaYaga", 0.ToString());
            Save("Kill_Drak", 0.ToString());
            Save("Kill_Phantom", 0.ToString());
            Save("Kill_Formwandler", 0.ToString());
            Save("Kill_Arachne", 0.ToString());
            Save("Kill_Ghul", 0.ToString());

            Save("Experte_Demon", 0.ToString());
            Save("Experte_Geist", 0.ToString());
            Save("Experte_Dschinn", 0.ToString());
            Save("Experte_Nonne", 0.ToString());
            Save("Experte_Nachtmahr", 0.ToString());
            Save("Experte_Poltergeist", 0.ToString());
            Save("Experte_Wiedergaenger", 0.ToString());
            Save("Experte_Shojo", 0.ToString());
            Save("Experte_YukiOnna", 0.ToString());
            Save("Experte_Banshee", 0.ToString());
            Save("Experte_Buruburu", 0.ToString());
            Save("Experte_Domowoj", 0.ToString());
            Save("Experte_BabaYaga", 0.ToString());
            Save("Experte_Drak", 0.ToString());
            Save("Experte_Phantom", 0.ToString());
            Save("Experte_Formwandler", 0.ToString());
            Save("Experte_Arachne", 0.ToString());
            Save("Experte_Ghul", 0.ToString());

            Save("AnzahlTL", "0");
            Save("AnzahlFlinten", "0");
            Save("AnzahlEMF", "0");
            Save("AnzahlSalz", "0");
            Save("AnzahlKreide", "0");
            Save("AnzahlBMelder", "0");
            Save("AnzahlThermo", "0");
            Save("AnzahlFZ", "0");
            Save("AnzahlBenzin", "0");
            Save("AnzahlSchaufel", "0");
            Save("AnzahlKatana", "0");
            Save("AnzahlExoBuch", "0");
            Save("AnzahlRadio", "0");
            Save("AnzahlWeihwasser", "0");
            Save("AnzahlMesser", "0");
            Save("AnzahlAlk", "0");
            Save("AnzahlTeppich", "0");
            Save("AnzahlDosen", "0");
            Save("AnzahlModeheft", "0");
            Save("AnzahlKoffer", "0");

            Save("Spieler_AnzahlTL", "0");
            Save("Spieler_AnzahlFlinten", "0");
            Save("Spieler_AnzahlEMF", "0");
            Save("Spieler_AnzahlSalz", "0");
            Save("Spieler_AnzahlThermo", "0");
            Save("Spieler_AnzahlKreide", "0");
            Save("Spieler_AnzahlBMelder", "0");
            Save("Spieler_AnzahlFZ", "0");
            Save("Spieler_AnzahlBenzin", "0");
            Save("Spieler_AnzahlSchaufel", "0");
            Save("Spieler_AnzahlKatana", "0");
            Save("Spieler_AnzahlExoBuch", "0");
            Save("Spieler_AnzahlRadio", "0");
            Save("Spieler_AnzahlWeihwasser", "0");
            Save("Spieler_AnzahlMesser", "0");
            Save("Spieler_AnzahlAlk", "0");
            Save("Spieler_AnzahlTeppich", "0");
            Save("Spieler_AnzahlDosen", "0");
            Save("Spieler_AnzahlModeheft", "0");
            Save("Spieler_AnzahlKoffer", "0");

        // These entries sit outside the block above but are part of the same reset, run before the
        // coroutine yields.
        Save("Autofarbe_Benutzt", "0");
        Save("Autofarbe_Gekauft_1", "0");
        Save("Autofarbe_Gekauft_2", "0");
        Save("Autofarbe_Gekauft_3", "0");
        Save("Autofarbe_Gekauft_4", "0");
        Save("Autofarbe_Gekauft_5", "0");
        Save("Autofarbe_Gekauft_6", "0");
        Save("Autofarbe_Gekauft_7", "0");
        Save("Autofarbe_Gekauft_8", "0");
        Save("Autofarbe_Gekauft_9", "0");
        Save("Autofarbe_Gekauft_10", "0");

        // The only yield; all resets above are already saved when the coroutine first pauses here.
        yield return null;
        
    }

    /// <summary>
    /// Copies values from Unity PlayerPrefs into the store, once. Some PlayerPrefs keys differ from
    /// store keys: "Spielername" becomes "SpielerName" and "xp_speichern" becomes "XP". Each value
    /// is read with its own default and converted to text.
    /// </summary>
    public void PlayerPrefsToPPP()
    {
        // GetInt returns 0 when the flag was never set, so a fresh install counts as not yet
        // copied; values 0 and 1 both trigger the copy.
        if (PlayerPrefs.GetInt("PPP_Datei_Erstellt", 0) == 0 || PlayerPrefs.GetInt("PPP_Datei_Erstellt", 0) == 1)
        {
            // Used only as the fallback when PlayerPrefs has no "Spielername"; this needs the
            // Steam API started in Start.
            string standardName = Steamworks.SteamFriends.GetPersonaName();
            Save("SpielerName", PlayerPrefs.GetString("Spielername", standardName));
            Save("XP", PlayerPrefs.GetInt("xp_speichern", 0).ToString());
            Save("Geld", PlayerPrefs.GetInt("Geld", 0).ToString());
            Save("Tutorial_Abgeschlossen", PlayerPrefs.GetInt("Tutorial_Abgeschlossen", 0).ToString());

            Save("Outfit", PlayerPrefs.GetString("Outfit", "Top(schwarz)"));
            Save("Outfit_Gekauft_1", PlayerPrefs.GetInt("Outfit_Gekauft_1", 0).ToString());
            Save("Outfit_Gekauft_2", PlayerPrefs.GetInt("Outfit_Gekauft_2", 0).ToString());
            Save("Outfit_Gekauft_3", PlayerPrefs.GetInt("Outfit_Gekauft_3", 0).ToString());
            Save("Outfit_Gekauft_4", PlayerPrefs.GetInt("Outfit_Gekauft_4", 0).ToString());
            Save("Outfit_Gekauft_5", PlayerPrefs.GetInt("Outfit_Gekauft_5", 0).ToString());
            Save("Outfit_Gekauft_6", PlayerPrefs.GetInt("Outfit_Gekauft_6", 0).ToString());
            Save("Outfit_Gekauft_7", PlayerPrefs.GetInt("Outfit_Gekauft_7", 0).ToString());
            Save("Outfit_Gekauft_8", PlayerPrefs.GetInt("Outfit_Gekauft_8", 0).ToString());
            Save("Outfit_Gekauft_9", PlayerPrefs.GetInt("Outfit_Gekauft_9", 0).ToString());
            Save("Outfit_Gekauft_10", PlayerPrefs.GetInt("Outfit_Gekauft_10", 0).ToString());
            Save("Outfit_Gekauft_11", PlayerPrefs.GetInt("Outfit_Gekauft_11", 0).ToString());
            Save("Outfit_Gekauft_12", PlayerPrefs.GetInt("Outfit_Gekauft_12", 0).ToString());
            Save("Outfit_Gekauft_13", PlayerPrefs.GetInt("Outfit_Gekauft_13", 0).ToString());
            Save("Outfit_Gekauft_14", PlayerPrefs.GetInt("Outfit_Gekauft_14", 0).ToString());
            Save("Outfit_Gekauft_15", PlayerPrefs.GetInt("Outfit_Gekauft_15", 0).ToString());
            Save("Outfit_Gekauft_16", PlayerPrefs.GetInt("Outfit_Gekauft_16", 0).ToString());
            Save("Outfit_Gekauft_17", PlayerPrefs.GetInt("Outfit_Gekauft_17", 0).ToString());
            Save("Outfit_Gekauft_18", PlayerPrefs.GetInt("Outfit_Gekauft_18", 0).ToString());
            Save("Outfit_Gekauft_19", PlayerPrefs.GetInt("Outfit_Gekauft_19", 0).ToString());
            Save("Outfit_Gekauft_20", PlayerPrefs.GetInt("Outfit_Gekauft_20", 0).ToString());
            Save("Outfit_Gekauft_21", PlayerPrefs.GetInt("Outfit_Gekauft_21", 0).ToString());
            Save("Outfit_Gekauft_22", PlayerPrefs.GetInt("Outfit_Gekauft_22", 0).ToString());
            Save("Outfit_Gekauft_23", PlayerPrefs.GetInt("Outfit_Gekauft_23", 0).ToString());
            Save("Outfit_Gekauft_24", PlayerPrefs.GetInt("Outfit_Gekauft_24", 0).ToString());

            Save("Spiel_Sprache", PlayerPrefs.GetString("Spiel_Sprache", "English"));
            // Floats are turned into text with float.ToString, which uses the current culture, so
            // the decimal separator in the stored text depends on the machine; WaitThenDelete
            // writes the literal "0.8" instead.
            Save("AllgemeinLaut", PlayerPrefs.GetFloat("AllgemeinLaut", 1).ToString());
            Save("MusikLaut", PlayerPrefs.GetFloat("MusikLaut", 0.8f).ToString());
            Save("MausEmpfindlichkeit", PlayerPrefs.GetFloat("MausEmpfindlichkeit", 100).ToString());

            Save("forwardKey", PlayerPrefs.GetString("forwardKey", "W"));
            Save("backwardKey", PlayerPrefs.GetString("backwardKey", "S"));
            Save("leftKey", PlayerPrefs.GetString("leftKey", "A"));
            Save("rightKey", PlayerPrefs.GetString("rightKey", "D"));
            Save("runKey", PlayerPrefs.GetString("runKey", "LeftShift"));
            Save("flashKey", PlayerPrefs.GetString("flashKey", "T"));
            Save("dropKey", PlayerPrefs.GetString("dropKey", "G"));
            Save("journalKey", PlayerPrefs.GetString("journalKey", "J"));
            Save("rightClick", PlayerPrefs.GetString("rightClick", "Mouse1"));
            Save("danceKey", PlayerPrefs.GetString("danceKey", "X"));

            Save("Skalierung", PlayerPrefs.GetFloat("Skalierung", 100).ToString());
            Save("Grafik_ASO", PlayerPrefs.GetInt("Grafik_ASO", 1).ToString());
            Save("Grafik_allgemein", PlayerPrefs.GetInt("Grafik_allgemein", 3).ToString());
            Save("Grafik_Schatten", PlayerPrefs.GetInt("Grafik_Schatten", 3).ToString());
            Save("Grafik_GodRays", PlayerPrefs.GetInt("Grafik_GodRays", 0).ToString());
            Save("Fadenkreuz_Size", PlayerPrefs.GetFloat("Fadenkreuz_Size", 0.5f).ToString());
            Save("Fadenkreuz_Symbol", PlayerPrefs.GetInt("Fadenkreuz_Symbol", 0).ToString());
            Save("Fadenkreuz_Farbe", PlayerPrefs.GetInt("Fadenkreuz_Farbe", 1).ToString());
            Save("Hover_Text", PlayerPrefs.GetInt("Hover_Text", 1).ToString());
            Save("Hover_Symbol", PlayerPrefs.GetInt("Hover_Symbol", 1).ToString());

            Save("EventStats", PlayerPrefs.GetString("EventStats", ""));

            Save("Kill_Demon", PlayerPrefs.GetInt("Kill_Demon", 0).ToString());
            Save("Kill_Geist", PlayerPrefs.GetInt("Kill_Geist", 0).ToString());
            Save("Kill_Dschinn", PlayerPrefs.GetInt("Kill_Dschinn", 0).ToString());
            Save("Kill_Nonne", PlayerPrefs.GetInt("Kill_Nonne", 0).ToString());
            Save("Kill_Nachtmahr", PlayerPrefs.GetInt("Kill_Nachtmahr", 0).ToString());
            Save("Kill_Poltergeist", PlayerPrefs.GetInt("Kill_Poltergeist", 0).ToString());
            Save("Kill_Wiedergaenger", PlayerPrefs.GetInt("Kill_Wiedergaenger", 0).ToString());
            Save("Kill_Shojo", PlayerPrefs.GetInt("Kill_Shojo", 0).ToString());
            Save("Kill_YukiOnna", PlayerPrefs.GetInt("Kill_YukiOnna", 0).ToString());
            Save("Kill_Banshee", PlayerPrefs.GetInt("Kill_Banshee", 0).ToString());
            Save("Kill_Buruburu", PlayerPrefs.GetInt("Kill_Buruburu", 0).ToString());
            Save("Kill_Domowoj", PlayerPrefs.GetInt("Kill_Domowoj", 0).ToString());
            Save("Kill_BabaYaga", PlayerPrefs.GetInt("Kill_BabaYaga", 0).ToString());
            Save("Kill_Drak", PlayerPrefs.GetInt("Kill_Drak", 0).ToString());
            Save("Kill_Phantom", PlayerPrefs.GetInt("Kill_Phantom", 0).ToString());
            Save("Kill_Formwandler", PlayerPrefs.GetInt("Kill_Formwandler", 0).ToString());
            Save("Kill_Arachne", PlayerPrefs.GetInt("Kill_Arachne", 0).ToString());
            Save("Kill_Ghul", PlayerPrefs.GetInt("Kill_Ghul", 0).ToString());

            Save("Experte_Demon", PlayerPrefs.GetInt("Experte_Demon", 0).ToString());
            Save("Experte_Geist", PlayerPrefs.GetInt("Experte_Geist", 0).ToString());
            Save("Experte_Dschinn", PlayerPrefs.GetInt("Experte_Dschinn", 0).ToString());
            Save("Experte_Nonne", PlayerPrefs.GetInt("Experte_Nonne", 0).ToString());
            Save("Experte_Nachtmahr", PlayerPrefs.GetInt("Experte_Nachtmahr", 0).ToString());
            Save("Experte_Poltergeist", PlayerPrefs.GetInt("Experte_Poltergeist", 0).ToString());
            Save("Experte_Wiedergaenger", PlayerPrefs.GetInt("Experte_Wiedergaenger", 0).ToString());
            Save("Experte_Shojo", PlayerPrefs.GetInt("Experte_Shojo", 0).ToString());
            Save("Experte_YukiOnna", PlayerPrefs.GetInt("Experte_YukiOnna", 0).ToString());
            Save("Experte_Banshee", PlayerPrefs.GetInt("Experte_Banshee", 0).ToString());
            Save("Experte_Buruburu", PlayerPrefs.GetInt("Experte_Buruburu", 0).ToString());
            Save("Experte_Domowoj", PlayerPrefs.GetInt("Experte_Domowoj", 0).ToString());
            Save("Experte_BabaYaga", PlayerPrefs.GetInt("Experte_BabaYaga", 0).ToString());
            Save("Experte_Drak", PlayerPrefs.GetInt("Experte_Drak", 0).ToString());
            Save("Experte_Phantom", PlayerPrefs.GetInt("Experte_Phantom", 0).ToString());
            Save("Experte_Formwandler", PlayerPrefs.GetInt("Experte_Formwandler", 0).ToString());
            Save("Experte_Arachne", PlayerPrefs.GetInt("Experte_Arachne", 0).ToString());
            Save("Experte_Ghul", PlayerPrefs.GetInt("Experte_Ghul", 0).ToString());

            Save("AnzahlTL", PlayerPrefs.GetInt("AnzahlTL", 0).ToString());
            Save("AnzahlFlinten", PlayerPrefs.GetInt("AnzahlFlinten", 0).ToString());
            Save("AnzahlEMF", PlayerPrefs.GetInt("AnzahlEMF", 0).ToString());
            Save("AnzahlSalz", PlayerPrefs.GetInt("AnzahlSalz", 0).ToString());
            Save("AnzahlKreide", PlayerPrefs.GetInt("AnzahlKreide", 0).ToString());
            Save("AnzahlBMelder", PlayerPrefs.GetInt("AnzahlBMelder", 0).ToString());
            Save("AnzahlThermo", PlayerPrefs.GetInt("AnzahlThermo", 0).ToString());
            Save("AnzahlFZ", PlayerPrefs.GetInt("AnzahlFZ", 0).ToString());
            Save("AnzahlBenzin", PlayerPrefs.GetInt("AnzahlBenzin", 0).ToString());
            Save("AnzahlSchaufel", PlayerPrefs.GetInt("AnzahlSchaufel", 0).ToString());
            Save("AnzahlKatana", PlayerPrefs.GetInt("AnzahlKatana", 0).ToString());
            Save("AnzahlExoBuch", PlayerPrefs.GetInt("AnzahlExoBuch", 0).ToString());
            Save("AnzahlRadio", PlayerPrefs.GetInt("AnzahlRadio", 0).ToString());
            Save("AnzahlWeihwasser", PlayerPrefs.GetInt("AnzahlWeihwasser", 0).ToString());
            Save("AnzahlMesser", PlayerPrefs.GetInt("AnzahlMesser", 0).ToString());
            Save("AnzahlAlk", PlayerPrefs.GetInt("AnzahlAlk", 0).ToString());
            Save("AnzahlTeppich", PlayerPrefs.GetInt("AnzahlTeppich", 0).ToString());
            Save("AnzahlDosen", PlayerPrefs.GetInt("AnzahlDosen", 0).ToString());
            Save("AnzahlModeheft", PlayerPrefs.GetInt("AnzahlModeheft", 0).ToString());
            Save("AnzahlKoffer", PlayerPrefs.GetInt("AnzahlKoffer", 0).ToString());

            Save("Spieler_AnzahlTL", PlayerPrefs.GetInt("Spieler_AnzahlTL", 0).ToString());
            Save("Spieler_AnzahlFlinten", PlayerPrefs.GetInt("Spieler_AnzahlFlinten", 0).ToString());
            Save("Spieler_AnzahlEMF", PlayerPrefs.GetInt("Spieler_AnzahlEMF", 0).ToString());
            Save("Spieler_AnzahlSalz", PlayerPrefs.GetInt("Spieler_AnzahlSalz", 0).ToString());
            Save("Spieler_AnzahlThermo", PlayerPrefs.GetInt("Spieler_AnzahlThermo", 0).ToString());
            Save("Spieler_AnzahlKreide", PlayerPrefs.GetInt("Spieler_AnzahlKreide", 0).ToString());
            Save("Spieler_AnzahlBMelder", PlayerPrefs.GetInt("Spieler_AnzahlBMelder", 0).ToString());
            Save("Spieler_AnzahlFZ", PlayerPrefs.GetInt("Spieler_AnzahlFZ", 0).ToString());
            Save("Spieler_AnzahlBenzin", PlayerPrefs.GetInt("Spieler_AnzahlBenzin", 0).ToString());
            Save("Spieler_AnzahlSchaufel", PlayerPrefs.GetInt("Spieler_AnzahlSchaufel", 0).ToString());
            Save("Spieler_AnzahlKatana", PlayerPrefs.GetInt("Spieler_AnzahlKatana", 0).ToString());
            Save("Spieler_AnzahlExoBuch", PlayerPrefs.GetInt("Spieler_AnzahlExoBuch", 0).ToString());
            Save("Spieler_AnzahlRadio", PlayerPrefs.GetInt("Spieler_AnzahlRadio", 0).ToString());
            Save("Spieler_AnzahlWeihwasser", PlayerPrefs.GetInt("Spieler_AnzahlWeihwasser", 0).ToString());
            Save("Spieler_AnzahlMesser", PlayerPrefs.GetInt("Spieler_AnzahlMesser", 0).ToString());
            Save("Spieler_AnzahlAlk", PlayerPrefs.GetInt("Spieler_AnzahlAlk", 0).ToString());
            Save("Spieler_AnzahlTeppich", PlayerPrefs.GetInt("Spieler_AnzahlTeppich", 0).ToString());
            Save("Spieler_AnzahlDosen", PlayerPrefs.GetInt("Spieler_AnzahlDosen", 0).ToString());
            Save("Spieler_AnzahlModeheft", PlayerPrefs.GetInt("Spieler_AnzahlModeheft", 0).ToString());
            Save("Spieler_AnzahlKoffer", PlayerPrefs.GetInt("Spieler_AnzahlKoffer", 0).ToString());

            Save("Autofarbe_Benutzt", PlayerPrefs.GetInt("Autofarbe_Benutzt", 0).ToString());
            Save("Autofarbe_Gekauft_1", PlayerPrefs.GetInt("Autofarbe_Gekauft_1", 0).ToString());
            Save("Autofarbe_Gekauft_2", PlayerPrefs.GetInt("Autofarbe_Gekauft_2", 0).ToString());
            Save("Autofarbe_Gekauft_3", PlayerPrefs.GetInt("Autofarbe_Gekauft_3", 0).ToString());
            Save("Autofarbe_Gekauft_4", PlayerPrefs.GetInt("Autofarbe_Gekauft_4", 0).ToString());
            Save("Autofarbe_Gekauft_5", PlayerPrefs.GetInt("Autofarbe_Gekauft_5", 0).ToString());
            Save("Autofarbe_Gekauft_6", PlayerPrefs.GetInt("Autofarbe_Gekauft_6", 0).ToString());
            Save("Autofarbe_Gekauft_7", PlayerPrefs.GetInt("Autofarbe_Gekauft_7", 0).ToString());
            Save("Autofarbe_Gekauft_8", PlayerPrefs.GetInt("Autofarbe_Gekauft_8", 0).ToString());
            Save("Autofarbe_Gekauft_9", PlayerPrefs.GetInt("Autofarbe_Gekauft_9", 0).ToString());
            Save("Autofarbe_Gekauft_10", PlayerPrefs.GetInt("Autofarbe_Gekauft_10", 0).ToString());

            // Setting the flag to 2 stops later calls from copying again; it is written only after
            // every Save above has run, so a copy interrupted before this line is repeated next
            // time.
            PlayerPrefs.SetInt("PPP_Datei_Erstellt", 2);


        }
    }

    /// <summary>
    /// Inserts or overwrites one entry in the dictionary of the component on the "SaveSystem"
    /// object, then persists and reloads. With "Geld" and "750", a missing key is added and an
    /// existing one is replaced; both paths log for "Geld" and "XP" only.
    /// </summary>
    public void AddToDataDictionary(string Key, string Wert)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        // The dictionary is fetched from the tagged object, not taken from this instance; when
        // Save calls this method, both are the same component.
        dic = GameObject.FindGameObjectWithTag("SaveSystem").transform.GetComponent<DataToSave>().DataDictionary;

        if (dic != null)
        {

            if(dic.ContainsKey(Key) == false)
            {
                dic.Add(Key, Wert);
                if(Key == "Geld")
                {
                    Debug.Log("NeuesSpeicherSystem: neuer Eintrag: " + Key + " mit Wert " + Wert + " wurde gespeichert");
                }
                if(Key == "XP")
                {
                    Debug.Log("XPBoost: speichere XP: " + Wert + " (eigentliches Speichern in DataDictionary)");
                }
                // Writes the component to disk right after each single change, then Setup
                // schedules a reload from the file two frames later; the in-memory entry is
                // already in place, so Load sees the new value immediately.
                SaveSystem.SaveData(this);
                Setup();
            }
            else
            {
                dic[Key] = Wert;
                if (Key == "Geld")
                {
                    Debug.Log("NeuesSpeicherSystem: vorhandener Eintrag: " + Key + " mit Wert " + Wert + " wurde aktualisiert");
                }
                if (Key == "XP")
                {
                    Debug.Log("XPBoost: speichere XP: " + Wert + " (eigentliches Speichern in DataDictionary)");
                }
                // Same persist-then-reload sequence as in the branch for new keys.
                SaveSystem.SaveData(this);
                Setup();
            }

        }
        else
        {
            // Nothing is stored or written when the dictionary is null.
            Debug.LogError("NeuesSpeicherSystem: Kein DataDictionary vorhanden");
        }
    }

    /// <summary>
    /// Static write used across the game; a missing "SaveSystem" object makes the write silently do
    /// nothing. The "XP" log line below is printed even in that case.
    /// </summary>
    public static void Save(string Bezeichnung, string Standard)
    {
        if(GameObject.FindGameObjectWithTag("SaveSystem") != null)
        {
            GameObject.FindGameObjectWithTag("SaveSystem").transform.GetComponent<DataToSave>().AddToDataDictionary(Bezeichnung, Standard);
        }

        if (Bezeichnung == "XP")
        {
            Debug.Log("XPBoost: speichere XP: " + Standard + " (eigentliches Speichern)");
        }
    }


    /// <summary>
    /// Passes straight through to SaveSystem.BackupSaveGame; it does not touch DataDictionary.
    /// </summary>
    public static void BackupSaveFile()
    {
        SaveSystem.BackupSaveGame();
    }


    /// <summary>
    /// Returns the stored text for a key, or Standard when the key is absent; Load("Geld", "700")
    /// before any save gives "700". With no object tagged "SaveSystem" it returns null, not
    /// Standard, so callers parsing the result must handle null separately.
    /// </summary>
    public static string Load(string Bezeichnung, string Standard)
    {
        // The new dictionary is only a placeholder; it is replaced by the component's dictionary
        // before use.
        Dictionary<string, string> dic = new Dictionary<string, string>();

        if(GameObject.FindGameObjectWithTag("SaveSystem") != null)
        {
            dic = GameObject.FindGameObjectWithTag("SaveSystem").transform.GetComponent<DataToSave>().DataDictionary;

            // Only "Geld" lookups are logged, on both the default and the loaded path.
            if (dic.ContainsKey(Bezeichnung) == false)
            {
                if (Bezeichnung == "Geld")
                {
                    Debug.Log("NeuesSpeicherSystem Load returning (nicht geladen, nehme Standard): " + Bezeichnung + ": " + Standard);
                }
                return Standard;
            }
            else
            {

                if (Bezeichnung == "Geld")
                {
                    Debug.Log("NeuesSpeicherSystem Load returning (korrekt geladen): " + Bezeichnung + ": " + dic[Bezeichnung]);
                }

                return dic[Bezeichnung];
            }
        }
        else
        {
            
            // Null here means the save object is missing, which is different from a missing key.
            return null;
        }

    }

}
