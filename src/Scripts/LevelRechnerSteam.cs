/*
 * Reads the saved XP total, derives a player level from it, and reports level achievements to
 * Steam, but only when the Steam API initialises at Start. Every level from 2 up to the current
 * one is unlocked in one pass, capped at Level_10, followed by a single StoreStats call.
 */
using UnityEngine;
using Steamworks;

public class LevelRechnerSteam : MonoBehaviour
{
    public int xpgeladen;
    public int spielerlevel;


    void Start()
    {
        // int.Parse throws if the stored text is not an integer, which would end Start before any
        // Steam call.
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));


        // Without a successful initialisation no level or achievement is computed, so spielerlevel
        // keeps its Inspector value.
        if (SteamAPI.Init() == true)
        {
            BerechnungLevelSteam();
        }
    }


    public void BerechnungLevelSteam()
    {
        // This achievement is set and stored on every call, before and independent of the XP
        // check.
        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_17");
        SteamUserStats.StoreStats();



        // One level per 150 XP, starting at 1: xp 150 gives 300 / 150 = 2, xp 449 gives 599 / 150
        // = 3. Below 150 the level is fixed at 1, which also covers negative XP, where integer
        // division would yield 0 or less.
        if (xpgeladen >= 150)
        {
            spielerlevel = ((xpgeladen + 150) / 150);
        }
        else
        {
            spielerlevel = 1;
        }


        // Each branch re-sets all lower level achievements too, so a player who skipped levels
        // between sessions still receives every one up to the current level. Level 1 sets none.
        if (spielerlevel == 2)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 3)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 4)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 5)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.SetAchievement("Level_5");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 6)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.SetAchievement("Level_5");
            SteamUserStats.SetAchievement("Level_6");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 7)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.SetAchievement("Level_5");
            SteamUserStats.SetAchievement("Level_6");
            SteamUserStats.SetAchievement("Level_7");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 8)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.SetAchievement("Level_5");
            SteamUserStats.SetAchievement("Level_6");
            SteamUserStats.SetAchievement("Level_7");
            SteamUserStats.SetAchievement("Level_8");
            SteamUserStats.StoreStats();
        }

        if (spielerlevel == 9)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.SetAchievement("Level_5");
            SteamUserStats.SetAchievement("Level_6");
            SteamUserStats.SetAchievement("Level_7");
            SteamUserStats.SetAchievement("Level_8");
            SteamUserStats.SetAchievement("Level_9");
            SteamUserStats.StoreStats();
        }

        // Levels above 10 are treated as 10; no higher achievement is set.
        if (spielerlevel >= 10)
        {
            SteamUserStats.SetAchievement("Level_2");
            SteamUserStats.SetAchievement("Level_3");
            SteamUserStats.SetAchievement("Level_4");
            SteamUserStats.SetAchievement("Level_5");
            SteamUserStats.SetAchievement("Level_6");
            SteamUserStats.SetAchievement("Level_7");
            SteamUserStats.SetAchievement("Level_8");
            SteamUserStats.SetAchievement("Level_9");
            SteamUserStats.SetAchievement("Level_10");
            SteamUserStats.StoreStats();
        }
    }

}
