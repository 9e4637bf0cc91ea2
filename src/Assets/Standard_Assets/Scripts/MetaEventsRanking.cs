/*
 * Fetches event ranking and reward data from a web server, shows the top three entries in three
 * sets of UI texts, fills an end-of-event overlay, and credits the player's saved money and event
 * history. Start reads the Steam ID and name and asks the pending-reward endpoint whether an
 * unclaimed reward is waiting. CheckRanking fetches the ranking list for display. ErhalteBelohnung
 * fetches the reward list, which sets Spieler_Ranking and SpielerHatBelohnungBereitsErhalten and
 * may then call BelohnungKriegen, which saves money and stats and posts back that the reward was
 * collected. Update refills the overlay whenever the language setting or Spieler_Ranking changes,
 * and every event value is read from a MetaEvents component on the same GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using System;
using Steamworks;
using UnityEngine.UI;

public class MetaEventsRanking : MonoBehaviour
{
    /// <summary>
    /// Endpoint fetched by CheckRanking through GetRequest; its body is split on '*' into the
    /// entries shown for places one to three.
    /// </summary>
    public string URL = "https://ranking-server.example/MetaEvents/ConnEvents_Ranking_Result.php";
    /// <summary>
    /// Endpoint fetched by GetBelohnung; the body is a '*'-separated list whose entries are read as
    /// steamID#flag, where a flag of "1" counts as already collected.
    /// </summary>
    public string URL_Belohnung = "https://ranking-server.example/MetaEvents/ConnEvents_Ranking_Belohnung.php";
    /// <summary>
    /// Endpoint posted to by EintragInsRankingBelohnungGeholt after BelohnungKriegen has credited
    /// money locally.
    /// </summary>
    public string URL_Belohnung_Kriegen = "https://ranking-server.example/MetaEvents/ConnEvents_Ranking_Belohnung_Kriegen.php";
    /// <summary>
    /// Endpoint posted to at Start with the player's Steam ID; GetReward_Pending_Start parses the
    /// reply.
    /// </summary>
    public string URL_Belohnung_Kriegen_Pending = "https://ranking-server.example/MetaEvents/ConnEvents_Ranking_Belohnung_Kriegen_Pending.php";

    //spieler 1
    public Text Spieler_1; 
    public Text Spieler_2;
    public Text Spieler_3;

    //spieler 1
    public Text Spieler_1_Pause;
    public Text Spieler_2_Pause;
    public Text Spieler_3_Pause;

    //vars
    public string Var_SteamID;
    public string Var_SpielerName;
    /// <summary>
    /// Set only from the server flag in GetBelohnung; while it is false, ErhalteBelohnung keeps
    /// starting reward fetches.
    /// </summary>
    public bool SpielerHatBelohnungBereitsErhalten = false;
    

    /// <summary>
    /// Place 1 to 3 found for this player in the reward list, or 0 when no entry matched; it picks
    /// the overlay texts and the reward amount.
    /// </summary>
    public int Spieler_Ranking;
    /// <summary>
    /// Last Spieler_Ranking that Update acted on; a difference causes one overlay refill.
    /// </summary>
    public int Spieler_Ranking_Buffer;


    //preise
    public Text Start_Preis_1;
    public Text Start_Preis_2;
    public Text Start_Preis_3;

    //preise
    public Text Pause_Preis_1;
    public Text Pause_Preis_2;
    public Text Pause_Preis_3;

    public GameObject LokalerSpieler;

    /// <summary>
    /// Raw '*'-split ranking response as last received by GetRequest.
    /// </summary>
    public string[] TextAusSeiteBuffer;

    //spieler 1
    public Text Spieler_1_Einblendung; 
    public Text Spieler_2_Einblendung;
    public Text Spieler_3_Einblendung;

    //glückwunsch
    public Text Glückwunsch;

    //einblendung
    public Text Beschreibung;
    public Text Platzierung;
    public Text Belohnung;

    //sprache
    public string EingestellteSprache;
    /// <summary>
    /// Language the overlay was last filled for; Update compares it with EingestellteSprache.
    /// </summary>
    public string EingestellteSprache_Buffer;
    public GameObject SprachObj;

    /// <summary>
    /// Holds the full EventStats text most recently written by either reward method.
    /// </summary>
    public string EventsPlusNeues_DEBUG;
    public string AktuelleMap;


    /// <summary>
    /// Waits two seconds, then appends WertText after a space unless the text already contains it.
    /// Callers start it right after a TranslateString coroutine on the same Text, so the value is
    /// added to whatever that Text holds two seconds later; the Contains check stops repeated
    /// overlay fills from appending the same value twice.
    /// </summary>
    public IEnumerator TextAnpassen(Text textcomp, string WertText)
    {
        yield return new WaitForSeconds(2f);

        if (!textcomp.text.Contains(WertText))
        {
            textcomp.text = textcomp.text + " " + WertText;
        }
        
    }

    public string GlückWunschString;

    /// <summary>
    /// Picks overlay texts from MetaEvents.Wert_Int_3. For 2, the player succeeded when Wert_Int_2
    /// - Spieler_Erfolg &lt;= 0, e.g. 10 - 12 = -2, and the reward line shows Belohnung_Wert1. For
    /// 1, Spieler_Ranking 1, 2 or 3 selects Belohnung_Wert1, 2 or 3 and Platzierung shows the place
    /// number, while 0 or less gives the no-reward texts. Any other Wert_Int_3 changes nothing.
    /// Each Text is null-checked, so a scene may leave any of them unassigned.
    /// </summary>
    public void EventAbschlussOverlayFill()
    {

        if(transform.GetComponent<MetaEvents>().Wert_Int_3 == 2)
        {
            if(transform.GetComponent<MetaEvents>().Wert_Int_2 - transform.GetComponent<MetaEvents>().Spieler_Erfolg <= 0)
            {

                //glückwunsch
                if (Glückwunsch != null)
                {
                    // The event name goes to TranslateString together with the target Text, which
                    // receives the result.
                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(transform.GetComponent<MetaEvents>().Event_Name, Glückwunsch));
                }

                //belohnung ausgeben
                if (Belohnung != null)
                {
                    // In this case the amount is written into Platzierung instead, so Belohnung is
                    // emptied.
                    Belohnung.text = "";
                }

                //beschreibung einblenden
                if (Beschreibung != null)
                {
                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Herzlichen Glückwunsch! Du hast das Event erfolgreich abgeschlossen!", Beschreibung));
                }

                //platzierung einblenden
                if (Platzierung != null)
                {
                    // The amount is formatted as the number followed by ",-", e.g. 500 gives
                    // "500,-".
                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Als Belohnung erhälst du: " + transform.GetComponent<MetaEvents>().Belohnung_Wert1.ToString() + ",-", Platzierung));
                }


                ///stats///
                StatsLogger.SaveStatsZahlen("StatNew_7", "0");

            }
            else
            {
                //glückwunsch
                if (Glückwunsch != null)
                {
                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(transform.GetComponent<MetaEvents>().Event_Name, Glückwunsch));
                }

                //beschreibung einblenden
                if (Beschreibung != null)
                {
                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Das Event ist vorbei. Du hast das Event leider nicht abgeschlossen.", Beschreibung));
                }

                //platzierung einblenden
                if (Platzierung != null)
                {
                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Für dich gibt es diesmal keine Belohnung.", Platzierung));
                }

                //belohnung ausgeben
                if (Belohnung != null)
                {
                    Belohnung.text = "";
                }
            }


        }
        else
        {

            // Only Wert_Int_3 values of 1 and 2 produce overlay text.
            if(transform.GetComponent<MetaEvents>().Wert_Int_3 == 1)
            {
                //ranking
                if (Spieler_Ranking > 0)
                {

                    //glückwunsch
                    if (Glückwunsch != null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Herzlichen Glückwunsch!", Glückwunsch));
                    }

                    if (Spieler_Ranking == 1)
                    {
                        //belohnung ausgeben
                        if (Belohnung != null)
                        {
                            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Als Belohnung erhälst du: ", Belohnung));

                            // Appends the place-1 amount to the text that TranslateString puts
                            // into Belohnung.
                            StartCoroutine(TextAnpassen(Belohnung, transform.GetComponent<MetaEvents>().Belohnung_Wert1.ToString() + ",-"));

                            // Logs Belohnung as it stands now, before TextAnpassen appends the
                            // amount two seconds later.
                            Debug.Log("Belohnung Ranking 1: " + Belohnung.text + " " + transform.GetComponent<MetaEvents>().Belohnung_Wert1.ToString() + ",-");
                        }

                        ///stats///
                        StatsLogger.SaveStatsZahlen("StatNew_7", "0");
                    }
                    else
                    {

                        // Places 2 and 3 use the same pattern with Belohnung_Wert2 and
                        // Belohnung_Wert3.
                        if(Spieler_Ranking == 2)
                        {
                            //belohnung ausgeben
                            if (Belohnung != null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Als Belohnung erhälst du: ", Belohnung));

                                StartCoroutine(TextAnpassen(Belohnung, transform.GetComponent<MetaEvents>().Belohnung_Wert2.ToString() + ",-"));

                                Debug.Log("Belohnung Ranking 2: " + Belohnung.text + " " + transform.GetComponent<MetaEvents>().Belohnung_Wert2.ToString() + ",-");
                            }

                            ///stats///
                            StatsLogger.SaveStatsZahlen("StatNew_7", "0");
                        }

                        if(Spieler_Ranking == 3)
                        {
                            //belohnung ausgeben
                            if (Belohnung != null)
                            {
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Als Belohnung erhälst du: ", Belohnung));


           
                                StartCoroutine(TextAnpassen(Belohnung, transform.GetComponent<MetaEvents>().Belohnung_Wert3.ToString() + ",-"));

                                Debug.Log("Belohnung Ranking 3: " + Belohnung.text + " " + transform.GetComponent<MetaEvents>().Belohnung_Wert3.ToString() + ",-");
                            }

                            ///stats///
                            StatsLogger.SaveStatsZahlen("StatNew_7", "0");
                        }

                       

                    }

                    //beschreibung einblenden
                    if (Beschreibung != null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Du hast das Event mit folgendem Platz abgeschlossen: ", Beschreibung));
                    }

                    //platzierung einblenden
                    if (Platzierung != null)
                    {
                        // The place is written as a plain number and not passed through
                        // TranslateString.
                        Platzierung.text = Spieler_Ranking.ToString();
                    }
                }
                else
                {
                    //glückwunsch
                    if (Glückwunsch != null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Das Event ist vorbei", Glückwunsch));
                    }

                    //beschreibung einblenden
                    if (Beschreibung != null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Du hast das Event leider nicht abgeschlossen: ", Beschreibung));

                        // Appends the event name after the sentence from TranslateString.
                        StartCoroutine(TextAnpassen(Beschreibung, transform.GetComponent<MetaEvents>().Event_Name.ToString()));
                    }

                    //platzierung einblenden
                    if (Platzierung != null)
                    {
                        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Für dich gibt es diesmal keine Belohnung.", Platzierung));
                    }

                    //belohnung ausgeben
                    if (Belohnung != null)
                    {
                        Belohnung.text = "";
                    }
                }
            }

        }

        
    }

    /// <summary>
    /// Refills the overlay on two triggers: a change in the language read from the
    /// "Spracheinstellungen" object's spracheinstellungen.Sprache, and, only when Spieler_1 is
    /// assigned, a change in Spieler_Ranking. Each buffer keeps the last value acted on, so each
    /// change causes one refill, not one per frame.
    /// </summary>
    void Update()
    {
        if (SprachObj == null)
        {
            // The lookup by name is repeated every frame until an object with that name exists.
            SprachObj = GameObject.Find("Spracheinstellungen");
        }

        if((SprachObj != null) && (EingestellteSprache != SprachObj.transform.GetComponent<spracheinstellungen>().Sprache))
        {
            EingestellteSprache = SprachObj.transform.GetComponent<spracheinstellungen>().Sprache;
        }

        if(EingestellteSprache_Buffer != EingestellteSprache)
        {
            EingestellteSprache_Buffer = EingestellteSprache;
            // Refills so that texts routed through TranslateString are produced again after the
            // language changes.
            EventAbschlussOverlayFill();
        }

        if(Spieler_1 != null)
        {
            if(Spieler_Ranking_Buffer != Spieler_Ranking)
            {
                Spieler_Ranking_Buffer = Spieler_Ranking;
                EventAbschlussOverlayFill();
            }
        }
    }

    public IEnumerator EinblendungUI()
    {
        yield return new WaitForEndOfFrame();
    }

    // Start is called before the first frame update
    void Start()
    {
        // Initialises Steamworks before SteamUser and SteamFriends are read for this user's ID and
        // persona name.
        SteamAPI.Init();

        // The numeric Steam ID as a decimal string; GetBelohnung compares server entries against
        // it.
        Var_SteamID = SteamUser.GetSteamID().m_SteamID.ToString();

        string MeinSteamName = SteamFriends.GetPersonaName();

        // A saved player name takes precedence; the Steam persona name is used only when none is
        // stored.
        Var_SpielerName = DataToSave.Load("SpielerName", MeinSteamName);

        CSteamID MeineSteamID = SteamUser.GetSteamID();

        // The ID string posted here is also the text that GetReward_Pending_Start looks for in the
        // reply.
        StartCoroutine(GetReward_Pending_Start(MeineSteamID.ToString()));
    }

    //ranking abfragen wenn shutdown-event ist
    public void CheckRanking()
    {
        // The ranking display is fetched only when Wert_Int_3 is 1.
        if (transform.GetComponent<MetaEvents>().Wert_Int_3 == 1)
        {
            StartCoroutine(GetRequest(URL));
        }
    }

    //belohnung erhalten wenn shutdown-event ist
    public void ErhalteBelohnung(string MeineSteamID)
    {
        // A fetch starts only after MetaEvents reports the event has already taken place and while
        // the received flag is false; once GetBelohnung sets the flag to true, later calls do
        // nothing.
        if (transform.GetComponent<MetaEvents>().EventBereitsStattgefunden)
        {
            if(SpielerHatBelohnungBereitsErhalten == false)
            {
                StartCoroutine(GetBelohnung(URL_Belohnung));
            }
           
        }
    }

    /// <summary>
    /// Posts the Steam ID and, if the reply contains it, splits the reply on '*': field 2, split on
    /// '#', gives the event name from its first part, and fields 3, 4 and 5 are read as place,
    /// reward amount and a received flag. Only a flag of 0 leads to BelohnungKriegen_Pending. For
    /// example, "x*y*Name#z*2*500*0" gives the name "Name", place 2, amount 500 and a credit.
    /// </summary>
    public IEnumerator GetReward_Pending_Start(string Var_SteamIDX)
    {
        // Create a download object
        WWWForm form = new WWWForm();
        form.AddField("SteamID_Post", Var_SteamIDX);

        var www = new WWW(URL_Belohnung_Kriegen_Pending, form);

        // Wait until the download is done
        yield return www;

        if (www.text.Contains(Var_SteamIDX))
        {
            string EventtName = "";
            int Platzierung = 0;
            int BelohnungInt = 0;

            string[] splitArray = www.text.Split(char.Parse("*"));
            string[] splitArray2 = splitArray[2].Split(char.Parse("#"));

            if(splitArray2.Length != 0){ EventtName = splitArray2[0]; }

            Platzierung = int.Parse(splitArray[3]);
            BelohnungInt = int.Parse(splitArray[4]);
            int Erhalten = int.Parse(splitArray[5]);


            if (Erhalten == 0)
            {
                BelohnungKriegen_Pending(Platzierung, BelohnungInt, EventtName);

            }
        }
    }

    /// <summary>
    /// Adds BelohnungX to the saved "Geld" value (700 when nothing is stored), then appends the
    /// event to the newline-separated "EventStats" history only when no name from
    /// MetaEvents.Event_Name_Array_DEBUG already occurs in it. An entry reads "Name (place)" when
    /// the place is above 0, otherwise just the name. For example, history "A (1)" with name "B"
    /// and place 2 becomes "A (1)\nB (2)".
    /// </summary>
    public void BelohnungKriegen_Pending (int PlatzierungX, int BelohnungX, string EventNameX)
    {
        string EventStatsStr = DataToSave.Load("EventStats", "");

        int Geld = int.Parse(DataToSave.Load("Geld", "700")) + BelohnungX;

        // The money is saved before the history check, so it is stored whether or not a stats line
        // is written.
        DataToSave.Save("Geld", Geld.ToString());

        int GiltBereitsErhalten = 0;

        // Contains is a substring test, so a listed name that appears anywhere in the history
        // counts as already recorded.
        foreach(string TempStr in transform.GetComponent<MetaEvents>().Event_Name_Array_DEBUG)
        {
            if (EventStatsStr.Contains(TempStr))
            {
                GiltBereitsErhalten++;
            }
        }

        if(GiltBereitsErhalten == 0)
        {
            //stats speichern
            if (EventStatsStr != "")
            {
                if(PlatzierungX > 0)
                {
                    string NeueStatswert = EventStatsStr + "\n" + EventNameX + " (" + PlatzierungX.ToString() + ")";

                    EventsPlusNeues_DEBUG = NeueStatswert;

                    DataToSave.Save("EventStats", NeueStatswert);
                }
                else
                {
                    string NeueStatswert = EventStatsStr + "\n" + EventNameX;

                    EventsPlusNeues_DEBUG = NeueStatswert;

                    DataToSave.Save("EventStats", NeueStatswert);
                }

            }
            else
            {
                if (PlatzierungX > 0)
                {
                    string NeueStatswert = EventNameX + " (" + PlatzierungX.ToString() + ")";

                    EventsPlusNeues_DEBUG = NeueStatswert;

                    DataToSave.Save("EventStats", NeueStatswert);
                }
                else
                {
                    string NeueStatswert = EventNameX;

                    EventsPlusNeues_DEBUG = NeueStatswert;

                    DataToSave.Save("EventStats", NeueStatswert);
                }
            }
        }

       
    }


    /// <summary>
    /// For Wert_Int_3 1, a Platzierung of 1, 2 or 3 adds Belohnung_Wert1, 2 or 3 to the saved money
    /// and records the event name with Spieler_Ranking in brackets, using the same history check as
    /// BelohnungKriegen_Pending. For 2, success as defined in EventAbschlussOverlayFill adds
    /// Belohnung_Wert1 and records the name without a place. Both branches then post the player
    /// with the value 1, the same "1" that GetBelohnung treats as already collected.
    /// </summary>
    public void BelohnungKriegen(int Platzierung)
    {

        if (transform.GetComponent<MetaEvents>().Wert_Int_3 == 1)
        {
            if (Platzierung > 0)
            {
                if (Platzierung == 1)
                {
                    string EventStatsStr = DataToSave.Load("EventStats", "");

                    // The money is saved before the history check, so it is stored even when the
                    // event is already in the history.
                    int Geld = int.Parse(DataToSave.Load("Geld", "700")) + transform.GetComponent<MetaEvents>().Belohnung_Wert1;

                    DataToSave.Save("Geld", Geld.ToString());

                    int GiltBereitsErhalten = 0;

                    foreach (string TempStr in transform.GetComponent<MetaEvents>().Event_Name_Array_DEBUG)
                    {
                        if (EventStatsStr.Contains(TempStr))
                        {
                            GiltBereitsErhalten++;
                        }
                    }

                    // A stats line is written only when no name from Event_Name_Array_DEBUG
                    // already occurs in the saved history.
                    if (GiltBereitsErhalten == 0)
                    {
                        //stats speichern
                        if (EventStatsStr != "")
                        {
                            string NeueStatswert = EventStatsStr + "\n" + transform.GetComponent<MetaEvents>().Event_Name + " (" + Spieler_Ranking.ToString() + ")";

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                        else
                        {
                            string NeueStatswert = transform.GetComponent<MetaEvents>().Event_Name + " (" + Spieler_Ranking.ToString() + ")";

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                    }
                }

                if (Platzierung == 2)
                {
                    string EventStatsStr = DataToSave.Load("EventStats", "");

                    int Geld = int.Parse(DataToSave.Load("Geld", "700")) + transform.GetComponent<MetaEvents>().Belohnung_Wert2;

                    DataToSave.Save("Geld", Geld.ToString());

                    int GiltBereitsErhalten = 0;

                    foreach (string TempStr in transform.GetComponent<MetaEvents>().Event_Name_Array_DEBUG)
                    {
                        if (EventStatsStr.Contains(TempStr))
                        {
                            GiltBereitsErhalten++;
                        }
                    }

                    if (GiltBereitsErhalten == 0)
                    {
                        //stats speichern
                        if (EventStatsStr != "")
                        {
                            string NeueStatswert = EventStatsStr + "\n" + transform.GetComponent<MetaEvents>().Event_Name + " (" + Spieler_Ranking.ToString() + ")";

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                        else
                        {
                            string NeueStatswert = transform.GetComponent<MetaEvents>().Event_Name + " (" + Spieler_Ranking.ToString() + ")";

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                    }
                }

                if (Platzierung == 3)
                {
                    string EventStatsStr = DataToSave.Load("EventStats", "");

                    int Geld = int.Parse(DataToSave.Load("Geld", "700")) + transform.GetComponent<MetaEvents>().Belohnung_Wert3;

                    DataToSave.Save("Geld", Geld.ToString());

                    int GiltBereitsErhalten = 0;

                    foreach (string TempStr in transform.GetComponent<MetaEvents>().Event_Name_Array_DEBUG)
                    {
                        if (EventStatsStr.Contains(TempStr))
                        {
                            GiltBereitsErhalten++;
                        }
                    }


                    if (GiltBereitsErhalten == 0)
                    {
                        //stats speichern
                        if (EventStatsStr != "")
                        {
                            string NeueStatswert = EventStatsStr + "\n" + transform.GetComponent<MetaEvents>().Event_Name + " (" + Spieler_Ranking.ToString() + ")";

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                        else
                        {
                            string NeueStatswert = transform.GetComponent<MetaEvents>().Event_Name + " (" + Spieler_Ranking.ToString() + ")";

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                    }
                }
            }


            // Posted after the place branches, whichever place matched.
            StartCoroutine(EintragInsRankingBelohnungGeholt(Var_SteamID,
                Var_SpielerName,
                1));
        }

        if (transform.GetComponent<MetaEvents>().Wert_Int_3 == 2)
        {
            if (transform.GetComponent<MetaEvents>().Wert_Int_3 == 2)
            {
                // Same success condition as the overlay: Spieler_Erfolg has reached Wert_Int_2.
                if (transform.GetComponent<MetaEvents>().Wert_Int_2 - transform.GetComponent<MetaEvents>().Spieler_Erfolg <= 0)
                {
                    string EventStatsStr = DataToSave.Load("EventStats", "");

                    int Geld = int.Parse(DataToSave.Load("Geld", "700")) + transform.GetComponent<MetaEvents>().Belohnung_Wert1;

                    DataToSave.Save("Geld", Geld.ToString());

                    int GiltBereitsErhalten = 0;

                    foreach (string TempStr in transform.GetComponent<MetaEvents>().Event_Name_Array_DEBUG)
                    {
                        if (EventStatsStr.Contains(TempStr))
                        {
                            GiltBereitsErhalten++;
                        }
                    }

                    if (GiltBereitsErhalten == 0)
                    {
                        //stats speichern
                        if (EventStatsStr != "")
                        {
                            // Entries for this event type carry no place in brackets.
                            string NeueStatswert = EventStatsStr + "\n" + transform.GetComponent<MetaEvents>().Event_Name;

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                        else
                        {
                            string NeueStatswert = transform.GetComponent<MetaEvents>().Event_Name;

                            EventsPlusNeues_DEBUG = NeueStatswert;

                            DataToSave.Save("EventStats", NeueStatswert);
                        }
                    }

                }

                // Posted whether or not the success check above passed.
                StartCoroutine(EintragInsRankingBelohnungGeholt(Var_SteamID,
                 Var_SpielerName,
                 1));
            }
        }

        

    }

    /// <summary>
    /// Sends the ID, name and reward integer as form fields and waits until the request finishes;
    /// the reply is not read.
    /// </summary>
    public IEnumerator EintragInsRankingBelohnungGeholt(string Var_SteamIDX, string Var_SpielerNameX, int Var_BelohnungX)
    {
        // Create a download object
        WWWForm form = new WWWForm();
        form.AddField("SteamID_Post", Var_SteamIDX);
        form.AddField("SpielerName_Post", Var_SpielerNameX);
        form.AddField("Belohnung_Int_Post", Var_BelohnungX);

        var www = new WWW(URL_Belohnung_Kriegen, form);

        // Wait until the download is done
        yield return www;
        
    }

    /// <summary>
    /// Reads the '*'-separated reward list, whose entries are read as "steamID#flag". For
    /// Wert_Int_3 1, entries 0, 1 and 2 are checked in order; a match with Var_SteamID sets
    /// Spieler_Ranking to 1, 2 or 3 and sets the received flag from whether the flag equals "1".
    /// For 2, a match in any entry gives rank 1. An unclaimed reward is then credited through
    /// BelohnungKriegen. For example, "111#1*222#0" with ID 222 gives rank 2 and flag false, so
    /// place 2 is credited.
    /// </summary>
    IEnumerator GetBelohnung(string uri)
    {
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            // The last path segment only labels the log messages.
            string[] pages = uri.Split('/');
            int page = pages.Length - 1;

            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    Debug.LogError(pages[page] + ": Error: " + webRequest.error);
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    Debug.LogError(pages[page] + ": HTTP Error: " + webRequest.error);
                    break;
                case UnityWebRequest.Result.Success:

                    string[] splitArray2 = webRequest.downloadHandler.text.Split(char.Parse("*"));

                    if (splitArray2.Length != 0)
                    {
                        if (this.transform.GetComponent<MetaEvents>().Wert_Int_3 == 1)
                        {
                            if (splitArray2[0] != "")
                            {
                                // Each entry is split on '#'; part 0 is compared with this
                                // player's ID and part 1 is the received flag.
                                if (splitArray2[0].Split(char.Parse("#"))[0] == Var_SteamID)
                                {
                                    if(splitArray2[0].Split(char.Parse("#"))[1] == "1")
                                    {
                                        SpielerHatBelohnungBereitsErhalten = true;
                                    }
                                    else
                                    {
                                        SpielerHatBelohnungBereitsErhalten = false;
                                    }

                                    Spieler_Ranking = 1;

                                    // The overlay is refilled as soon as a match sets the rank.
                                    EventAbschlussOverlayFill();
                                }
                            }

                            if (splitArray2.Length > 1)
                            {
                                if (splitArray2[1] != "")
                                {
                                    if (splitArray2[1].Split(char.Parse("#"))[0] == Var_SteamID)
                                    {
                                        if (splitArray2[1].Split(char.Parse("#"))[1] == "1")
                                        {
                                            SpielerHatBelohnungBereitsErhalten = true;
                                        }
                                        else
                                        {
                                            SpielerHatBelohnungBereitsErhalten = false;
                                        }

                                        Spieler_Ranking = 2;

                                        EventAbschlussOverlayFill();
                                    }
                                }

                                if (splitArray2.Length > 2)
                                {
                                    if (splitArray2[2] != "")
                                    {
                                        if (splitArray2[2].Split(char.Parse("#"))[0] == Var_SteamID)
                                        {
                                            if (splitArray2[2].Split(char.Parse("#"))[1] == "1")
                                            {
                                                SpielerHatBelohnungBereitsErhalten = true;
                                            }
                                            else
                                            {
                                                SpielerHatBelohnungBereitsErhalten = false;
                                            }

                                            Spieler_Ranking = 3;

                                            EventAbschlussOverlayFill();
                                        }
                                    }
                                }
                            }

                            // When no entry matched, the flag is set to true so nothing is
                            // credited and ErhalteBelohnung starts no further fetches.
                            if(Spieler_Ranking == 0)
                            {
                                SpielerHatBelohnungBereitsErhalten = true;
                            }

                        }


                        if (this.transform.GetComponent<MetaEvents>().Wert_Int_3 == 2)
                        {
                            foreach (string ZeilePreis in splitArray2)
                            {
                                if (ZeilePreis != "")
                                {
                                    if (ZeilePreis.Split(char.Parse("#"))[0] == Var_SteamID)
                                    {
                                        if (ZeilePreis.Split(char.Parse("#"))[1] == "1")
                                        {
                                            SpielerHatBelohnungBereitsErhalten = true;
                                        }
                                        else
                                        {
                                            SpielerHatBelohnungBereitsErhalten = false;
                                        }

                                        // For this event type any matching entry counts as rank 1,
                                        // because only success decides the reward.
                                        Spieler_Ranking = 1;

                                        EventAbschlussOverlayFill();
                                    }
                                }
                            }
                        }


                        if (this.transform.GetComponent<MetaEvents>().Wert_Int_3 == 1)
                        {
                            if (SpielerHatBelohnungBereitsErhalten == false && Spieler_Ranking > 0)
                            {
                                BelohnungKriegen(Spieler_Ranking);
                            }
                        }

                        if (this.transform.GetComponent<MetaEvents>().Wert_Int_3 == 2)
                        {
                            // Spieler_Erfolg >= Wert_Int_2 is the same success test as Wert_Int_2
                            // - Spieler_Erfolg <= 0 in the overlay.
                            if (SpielerHatBelohnungBereitsErhalten == false && transform.GetComponent<MetaEvents>().Spieler_Erfolg >= transform.GetComponent<MetaEvents>().Wert_Int_2)
                            {
                                BelohnungKriegen(Spieler_Ranking);
                            }
                        }

                        StartCoroutine(EinblendungUI());
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Splits the ranking response on '*', keeps it in TextAusSeiteBuffer, and writes entries 0 to
    /// 2 into the normal, pause and Einblendung Text for each place, with "-" for an empty or
    /// missing entry. The overlay is refilled afterwards, and request errors are only logged. For
    /// example, "A*B" shows A, B and "-" for place 3.
    /// </summary>
    IEnumerator GetRequest(string uri)
    {
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            string[] pages = uri.Split('/');
            int page = pages.Length - 1;

            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    Debug.LogError(pages[page] + ": Error: " + webRequest.error);
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    Debug.LogError(pages[page] + ": HTTP Error: " + webRequest.error);
                    break;
                case UnityWebRequest.Result.Success:

                    string[] splitArray2 = webRequest.downloadHandler.text.Split(char.Parse("*"));

                    TextAusSeiteBuffer = splitArray2;

                    if (splitArray2.Length != 0)
                    {
                        // Split always returns at least one element, so place 1 needs no length
                        // check.
                        if(Spieler_1 != null)
                        {
                            if(splitArray2[0] != "")
                            {
                                Spieler_1.text = splitArray2[0];
                            }
                            else
                            {
                                Spieler_1.text = "-";
                            }
                        }

                        if(Spieler_1_Pause != null)
                        {
                            if (splitArray2[0] != "")
                            {
                                Spieler_1_Pause.text = splitArray2[0];
                            }
                            else
                            {
                                Spieler_1_Pause.text = "-";
                            }
                        }

                        if (Spieler_1_Einblendung != null)
                        {
                            if (splitArray2[0] != "")
                            {
                                Spieler_1_Einblendung.text = splitArray2[0];
                            }
                            else
                            {
                                Spieler_1_Einblendung.text = "-";
                            }
                        }

                        // A response with only one entry sets places 2 and 3 to "-" in the else
                        // branch below.
                        if (splitArray2.Length > 1) {
                            if (Spieler_2 != null)
                            {
                                if (splitArray2[1] != "")
                                {
                                    Spieler_2.text = splitArray2[1];
                                }
                                else
                                {
                                    Spieler_2.text = "-";
                                }
                            }

                            if(Spieler_2_Pause != null)
                            {
                                if (splitArray2[1] != "")
                                {
                                    Spieler_2_Pause.text = splitArray2[1];
                                }
                                else
                                {
                                    Spieler_2_Pause.text = "-";
                                }
                            }

                            if (Spieler_2_Einblendung != null)
                            {
                                if (splitArray2[1] != "")
                                {
                                    Spieler_2_Einblendung.text = splitArray2[1];
                                }
                                else
                                {
                                    Spieler_2_Einblendung.text = "-";
                                }
                            }

                            // With exactly two entries, place 3 is set to "-".
                            if (splitArray2.Length > 2)
                            {
                                if (Spieler_3 != null)
                                {
                                    if (splitArray2[2] != "")
                                    {
                                        Spieler_3.text = splitArray2[2];
                                    }
                                    else
                                    {
                                        Spieler_3.text = "-";
                                    }
                                }
                                
                                if(Spieler_3_Pause != null)
                                {
                                    if (splitArray2[2] != "")
                                    {
                                        Spieler_3_Pause.text = splitArray2[2];
                                    }
                                    else
                                    {
                                        Spieler_3_Pause.text = "-";
                                    }
                                }

                                if (Spieler_3_Einblendung != null)
                                {
                                    if (splitArray2[2] != "")
                                    {
                                        Spieler_3_Einblendung.text = splitArray2[2];
                                    }
                                    else
                                    {
                                        Spieler_3_Einblendung.text = "-";
                                    }
                                }
                            }
                            else
                            {
                                if (Spieler_3 != null)
                                {
                                    Spieler_3.text = "-";
                                }

                                if (Spieler_3_Pause != null)
                                {
                                    Spieler_3_Pause.text = "-";
                                }

                                if (Spieler_3_Einblendung != null)
                                {
                                    Spieler_3_Einblendung.text = "-";
                                }
                            }
                        } else 
                        {
                            if (Spieler_2 != null)
                            {
                                Spieler_2.text = "-";
                            }

                            if (Spieler_2_Pause != null)
                            {
                                Spieler_2_Pause.text = "-";
                            }

                            if (Spieler_2_Einblendung != null)
                            {
                                Spieler_2_Einblendung.text = "-";
                            }

                            if (Spieler_3 != null)
                            {
                                Spieler_3.text = "-";
                            }

                            if (Spieler_3_Pause != null)
                            {
                                Spieler_3_Pause.text = "-";
                            }

                            if (Spieler_3_Einblendung != null)
                            {
                                Spieler_3_Einblendung.text = "-";
                            }
                        }

                        
                    }

                    // Runs after every successful fetch, whether or not the displayed entries
                    // changed.
                    EventAbschlussOverlayFill();
                    break;
            }
        }
    }
}
