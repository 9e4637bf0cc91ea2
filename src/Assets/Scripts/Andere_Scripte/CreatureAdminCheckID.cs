/*
 * Shows its first child only for a listed set of Steam accounts. Start hides the child and builds
 * the allow list. Update runs CheckCheck every 60th frame, which reads the current user's Steam ID
 * and shows the child only when that ID is in ErlaubteSteamIDs.
 */
using Steamworks;
using System.Collections.Generic;
using UnityEngine;

public class CreatureAdminCheckID : MonoBehaviour
{
    public List<CSteamID> ErlaubteSteamIDs;
    public CSteamID ID_Renmero;
    public CSteamID ID_Fensabex;
    public CSteamID ID_Mod_1;
    public CSteamID ID_Mod_2;
    public CSteamID ID_Mod_3;

    public bool ToggleBar;
    public bool Toggle;
    private void Start()
    {
        ChildAnAus(false);
        // The two mod IDs are added unconditionally; the two other single IDs only when they
        // differ from CSteamID(0).
        ErlaubteSteamIDs.Add(ID_Mod_2);
        ErlaubteSteamIDs.Add(ID_Mod_3);
        if (ID_Renmero != new CSteamID(0))
        {
            ErlaubteSteamIDs.Add(ID_Renmero);
        }
        if (ID_Fensabex != new CSteamID(0))
        {
            ErlaubteSteamIDs.Add(ID_Fensabex);
        }
    }

    /// <summary>
    /// Sets the first child's active state to BOOL, skipping redundant SetActive calls; the object
    /// needs at least one child.
    /// </summary>
    public void ChildAnAus(bool BOOL)
    {
        if (BOOL)
        {
            if (!this.transform.GetChild(0).gameObject.activeSelf)
            {
                this.transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        else
        {
            if (this.transform.GetChild(0).gameObject.activeSelf)
            {
                this.transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// With ToggleBar on, Toggle works as a switch: false always hides the child, and true applies
    /// the same ID check as with ToggleBar off. A failed SteamAPI.Init hides the child.
    /// </summary>
    public void CheckCheck()
    {
        if (ToggleBar)
        {
            if (Toggle)
            {
                if (SteamAPI.Init())
                {
                    if (ErlaubteSteamIDs.Contains(SteamUser.GetSteamID()))
                    {
                        ChildAnAus(true);
                    }
                    else
                    {
                        ChildAnAus(false);
                    }
                }
                else
                {
                    ChildAnAus(false);
                }
            }
            else
            {
                if (SteamAPI.Init())
                {
                    ChildAnAus(false);
                }
                else
                {
                    ChildAnAus(false);
                }
            }
        }
        else
        {
            if (SteamAPI.Init())
            {
                if (ErlaubteSteamIDs.Contains(SteamUser.GetSteamID()))
                {
                    ChildAnAus(true);
                }
                else
                {
                    ChildAnAus(false);
                }
            }
            else
            {
                ChildAnAus(false);
            }
        }
    }

    private void Update()
    {
        // Runs on frames whose count divides by 60, such as 60, 120 and 180, so a change to the
        // toggles shows up after up to 59 frames.
        if (Time.frameCount % 60 == 0)
        {
            CheckCheck();           
        }            
    }
}
