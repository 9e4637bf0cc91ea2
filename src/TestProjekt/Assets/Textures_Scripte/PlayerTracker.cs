/*
 * Gathers saved progress, the Steam identity and hardware, OS, screen, drive and install-path
 * details into public string fields, then posts them as a form to URL. Start runs the
 * gather-then-send pair once. Update repeats it whenever the active scene name differs from
 * AktuelleMap, so each scene change sends a fresh entry, and the first frame usually sends again
 * because AktuelleMap starts unset. Update also keeps a smoothed frame time whose FPS readings go
 * into Var_Screen at the next gather. Sending is skipped when Steam did not initialise, which is
 * marked by Var_SteamID holding the text "null".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Steamworks;
using System;
using System.IO;
using UnityEngine.SceneManagement;

public class PlayerTracker : MonoBehaviour
{
    //SpielerName //SteamID //GeldVerbleibend //Level
    public string AktuelleMap;
    public string Var_SteamID; //Steam64 ID 
    public string Var_SpielerName; //Steam Name 
    public string Var_Geld; //XP(=Geld) 
    public int xpgeladen;
    public string Var_Level;
    public string Var_Errungenschaften; //Abgeschlossene Events 
    public string Var_ZuletztGespielt_Datum;
    public string Var_ZuletztGespielt_Uhrzeit;
    public string Var_RAM; //24GB, 32, 48, 64, etc 
    public string Var_CPU; //AmdCPU + CPUcores + SpeedGhz 
    public string Var_GraKa; //Karte + GraKamemory + typ 
    public string Var_OS; //Win10, WinXp, etc 
    public string Var_Screen; //Auflösung 1080p, 720p, 480p, Fenster, VR 
    public string Var_Drive; //Anzahl der HDDs + Freier Speicherplatz 
    public string Var_Sprache; //DE 
    public string Var_InstallationsPfad_persistent; //persistentDataPath 
    public string Var_InstallationsPfad; //dataPath 
    public string Var_InstallationsPfad_Zusammengefasst; 
    public string Var_Version;

    //FPS
    public float FPS_Aktuell;
    /// <summary>
    /// Highest smoothed FPS seen since this component started; it is never lowered.
    /// </summary>
    public float FPS_Max;
    public float deltaTime = 0.0f;

    /// <summary>
    /// Public, so a value set in the inspector replaces this default.
    /// </summary>
    public string URL = "https://tracker.example/Events/PlayerAchievements.php";

    // Use this for initialization
    void Start()
    {
        // The gather must come first, because PlayerTrackerEintrag passes the current field
        // values.
        SammleDaten();
        PlayerTrackerEintrag();
    }


    /// <summary>
    /// Overwrites the Var_ fields from saved data, Steam and SystemInfo; it sends nothing itself.
    /// </summary>
    public void SammleDaten()
    {
        Var_Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

        // When Init fails, the text "null" is stored, and PlayerTrackerEintrag checks for that
        // text to skip sending.
        if (SteamAPI.Init()) //Prüfen, ob SteamAPI funktioniert (wegen Public-Release)
        {
            Var_SteamID = (SteamUser.GetSteamID()).m_SteamID.ToString(); //Wenn Steam läuft
        }
        else
        {
            Var_SteamID = "null"; //Wenn Steam nicht läuft
        }

        // systemMemorySize is in megabytes, and integer division truncates, so 16384 MB becomes
        // "16".
        Var_RAM = (SystemInfo.systemMemorySize / 1000).ToString();

        Var_CPU = SystemInfo.processorType + "\n(Frequenz: " + SystemInfo.processorFrequency + ")\n(Threads: " + SystemInfo.processorCount + ")";

        Var_GraKa = SystemInfo.graphicsDeviceName + " (" + SystemInfo.graphicsDeviceVendor + ") Speicher: " + SystemInfo.graphicsMemorySize + " Typ: " + SystemInfo.graphicsDeviceType;

        Var_OS = SystemInfo.operatingSystem;

        // Takes the FPS values from Update as they are at this call; at the call from Start,
        // before any Update, both still hold their initial values.
        Var_Screen = Screen.currentResolution + " (FPS: " + FPS_Aktuell + ", FPS-Max: " + FPS_Max + ")";


        Var_InstallationsPfad = UnityEngine.Application.dataPath;
        Var_InstallationsPfad_persistent = UnityEngine.Application.persistentDataPath;
        Var_InstallationsPfad_Zusammengefasst = Var_InstallationsPfad + "\n(" + Var_InstallationsPfad_persistent + ")";

        // Counts all drives, including drives that are not ready and so get no line below.
        Var_Drive = "Anzahl der Festplatten: " + DriveInfo.GetDrives().Length + "\n";
        foreach (DriveInfo Drives in DriveInfo.GetDrives())
        {
            if (!Drives.IsReady)
            {
                continue;
            }
            // Bytes times 1e-9 gives decimal gigabytes, so 500,000,000,000 bytes shows as 500GB.
            Var_Drive += Drives.VolumeLabel + " (frei: " + (Drives.TotalFreeSpace * 0.000000001f) + "GB /" + (Drives.TotalSize * 0.000000001f) + "GB) \n";
        }

        string Var_SpielerName_Steam = SteamFriends.GetPersonaName();
        // The Steam display name is used only when no "SpielerName" is saved.
        Var_SpielerName = DataToSave.Load("SpielerName", Var_SpielerName_Steam) + " (" + Var_Sprache + ")";

        Var_Geld = DataToSave.Load("Geld", "0");

        // int.Parse throws on a saved XP value that is not a whole number, which ends this method
        // before the remaining fields are set.
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));
        // The level is 1 + XP/150 with integer division: 150 gives 300/150 = 2, and 449 gives
        // 599/150 = 3. For 0 to 149 the formula would also give 1, and the else branch keeps
        // negative XP at level 1 as well.
        if (xpgeladen >= 150)
        {
            Var_Level = ((xpgeladen + 150) / 150) + " (XP: " + xpgeladen + ")";
        }
        else
        {
            Var_Level = "1" + " (XP: " + xpgeladen + ")";
        }

        Var_Errungenschaften = DataToSave.Load("EventStats", ""); //Lese Save nach EventStats, wenn nicht vorhanden = ""


        // This is a fixed two-hour offset from UTC, not the machine's time zone, so daylight
        // saving is not applied.
        System.DateTime DateTimeUTC2 = System.DateTime.UtcNow.AddHours(2);
        Var_ZuletztGespielt_Datum = DateTimeUTC2.Day + "." + DateTimeUTC2.Month + "." + DateTimeUTC2.Year;
        // Parts are not zero-padded, so five past nine is written as "9:5".
        Var_ZuletztGespielt_Uhrzeit = DateTimeUTC2.Hour + ":" + DateTimeUTC2.Minute;

        Var_Version = UnityEngine.Application.version;//Version aus Unity-Player-Settings lesen
    }


    // Update is called once per frame
    void Update()
    {
        // Only a change of name counts, so reloading the same scene sends nothing.
        if (AktuelleMap != SceneManager.GetActiveScene().name)
        {
            AktuelleMap = SceneManager.GetActiveScene().name;
            SammleDaten();
            PlayerTrackerEintrag();
        }

        // Exponential moving average: each frame closes 10% of the gap to the newest frame time,
        // so 0.020 followed by a 0.010 frame becomes 0.019.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        // deltaTime starts at 0, so the first reading is based on a tenth of a frame time: a 0.016
        // s frame gives 0.0016 and 625 FPS, which FPS_Max then keeps.
        FPS_Aktuell = 1.0f / deltaTime;

        if (FPS_Aktuell > FPS_Max)
        {
            FPS_Max = FPS_Aktuell;
        }
    }


    public void PlayerTrackerEintrag()
    {
        // Compares against the text "null" set in SammleDaten, not against a null reference.
        if (Var_SteamID != "null")
        {
            // Values are passed as arguments, so later changes to the fields do not alter a
            // request that has already started.
            StartCoroutine(FKTPlayerTrackerEintrag(Var_SteamID, Var_SpielerName, Var_Geld, Var_Level, Var_Errungenschaften, Var_ZuletztGespielt_Datum, Var_ZuletztGespielt_Uhrzeit, Var_RAM, Var_CPU, Var_GraKa, Var_OS, Var_Screen, Var_Drive, Var_InstallationsPfad_Zusammengefasst, Var_Version));
        }
    }


    /// <summary>
    /// Builds a form with one field per argument, posts it to URL and waits until the request
    /// finishes; nothing is done with the response.
    /// </summary>
    public IEnumerator FKTPlayerTrackerEintrag(string Var_SteamIDX,
        string Var_SpielerNameX,
        string Var_GeldX,
        string Var_LevelX,
        string Var_ErrungenschaftenX,
        string Var_ZuletztGespielt_DatumX,
        string Var_ZuletztGespielt_UhrzeitX,
        string Var_RAMX,
        string Var_CPUX,
        string Var_GraKaX,
        string Var_OSX,
        string Var_ScreenX,
        string Var_DriveX,
        string Var_InstallationsPfad_ZusammengefasstX,
        string Var_VersionX
        )
    {
        WWWForm SQLForm = new WWWForm();

        SQLForm.AddField("SteamID_Post", Var_SteamIDX);
        SQLForm.AddField("SpielerName_Post", Var_SpielerNameX);
        SQLForm.AddField("Geld_Post", Var_GeldX);
        SQLForm.AddField("Level_Post", Var_LevelX);
        SQLForm.AddField("Errungenschaften_Post", Var_ErrungenschaftenX);
        SQLForm.AddField("ZuletztGespielt_Datum_Post", Var_ZuletztGespielt_DatumX);
        SQLForm.AddField("ZuletztGespielt_Uhrzeit_Post", Var_ZuletztGespielt_UhrzeitX);
        SQLForm.AddField("RAM_POST", Var_RAMX);
        SQLForm.AddField("CPU_POST", Var_CPUX);
        SQLForm.AddField("GraKa_POST", Var_GraKaX);
        SQLForm.AddField("OS_POST", Var_OSX);
        SQLForm.AddField("Bildschirm_POST", Var_ScreenX);
        SQLForm.AddField("Drive_POST", Var_DriveX);
        SQLForm.AddField("DriveInstall_POST", Var_InstallationsPfad_ZusammengefasstX);
        SQLForm.AddField("Game_Version_POST", Var_VersionX);


        var www = new WWW(URL, SQLForm);

        yield return www;
    }
}
