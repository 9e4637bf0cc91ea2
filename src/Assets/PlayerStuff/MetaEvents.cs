/*
 * Fetches the current meta event from a web endpoint, parses it into public fields and shows or
 * hides the start, pause, ranking, goal and summary panels depending on whether the event is
 * running, upcoming or over. Start initialises Steamworks, stores the local Steam ID and issues
 * the first request, and Update issues another whenever the language string on the
 * Spracheinstellungen object changes. Each parsed response ends by calling CheckRanking and then
 * Check_Ziel, which reads per-player progress rows and writes the player's clamped count and the
 * first reward into the goal texts. RankingEvent passes a score to MetaEvents_RankingEintrag only
 * while the last parsed event is running and the source fits its type.
 * MetaDatenEinsetzenNachÜbersetzung copies texts from the deepl_integration component into the
 * panels, and that component, MetaEventsRanking and MetaEvents_RankingEintrag are all expected on
 * the same GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;
using UnityEngine.Rendering.HighDefinition;

/// <summary>
/// Keeps the parsed event as public fields so that sibling components and the inspector can read
/// it. GetRequest is the only method here that assigns the event fields, and Check_Ziel is the only
/// one that assigns Spieler_Erfolg.
/// </summary>
public class MetaEvents : MonoBehaviour
{
    /// <summary>
    /// Set by GetRequest when the current UTC time plus two hours lies between the parsed start and
    /// end dates, with both bounds inclusive. RankingEvent forwards scores only while this flag is
    /// true.
    /// </summary>
    public bool EventFindetJetztStatt;
    /// <summary>
    /// Set by GetRequest once the current UTC time plus one hour has reached the end date. In the
    /// final branch of GetRequest it causes both goal panels to be hidden.
    /// </summary>
    public bool EventBereitsStattgefunden;
    /// <summary>
    /// Set when the current UTC time plus two hours is at or before the start date. At exactly the
    /// start moment this flag and EventFindetJetztStatt are both true, and the running branch wins
    /// because it is tested first.
    /// </summary>
    public bool EventFindetBaldStatt;
    /// <summary>
    /// Holds every '#'-separated piece of the first response field. Only the first piece becomes
    /// Event_Name.
    /// </summary>
    public string[] Event_Name_Array_DEBUG;
    public string Event_Name;
    public string Event_Type;
    /// <summary>
    /// Raw strings from response fields 2 and 3, read as year-month-day separated by '-'.
    /// GetRequest splits the same response fields again to build its DateTime values.
    /// </summary>
    public string Von_Datum;
    public string Bis_Datum;
    /// <summary>
    /// Local Steam ID as a decimal string. Check_Ziel matches it against the first column of each
    /// progress row, and GetRequest passes it to ErhalteBelohnung.
    /// </summary>
    public string Var_SteamID;
    public int Wert_Int_1;
    /// <summary>
    /// Goal target. Check_Ziel clamps the player's progress to this value and prints it as the
    /// denominator, so progress 25 with target 20 shows 20/20.
    /// </summary>
    public int Wert_Int_2;
    //Event_Type bestimmen, Typ 1 ist Ranking Event, Type 2 ist Ziel Events (Zb. Richte 20 Dämonen hin im Zeitraum x)
    public int Wert_Int_3;
    /// <summary>
    /// Reward values from response fields 7 to 9, each shown with a ',-' suffix. The goal texts use
    /// only Belohnung_Wert1.
    /// </summary>
    public int Belohnung_Wert1;
    public int Belohnung_Wert2;
    public int Belohnung_Wert3;
    public string Wert_String_1;
    public string Wert_String_2;
    public string Wert_String_3;
    /// <summary>
    /// Holds "Jetzt" or "Bald", depending on which branch of GetRequest ran. The value is handed on
    /// to deepl_integration.
    /// </summary>
    public string ZeitPunkt;
    /// <summary>
    /// Endpoint describing the current event. An empty body means there is no event, and most
    /// panels are then hidden.
    /// </summary>
    public string uri = "https://game.example/MetaEvents/ConnEvents.php";
    /// <summary>
    /// Endpoint returning per-player progress rows for goal events, read by Check_Ziel.
    /// </summary>
    public string url_ziel_event = "https://game.example/MetaEvents/ConnEvents_Ziel.php";
    /// <summary>
    /// The start and pause panels are addressed by child index. Child 4 gets the name, child 5 the
    /// date range, child 6 Wert_String_1 and child 7 ZeitPunkt, so reordering their children
    /// changes which text lands where.
    /// </summary>
    public GameObject StartBildschirmEinbledung;
    public GameObject PauseBildschirmEinbledung;
    public GameObject StartRankingBildschirmEinbledung;
    public GameObject PauseRankingBildschirmEinbledung;
    public GameObject StartZielBildschirmEinblendung;
    public GameObject PauseZielBildschirmEinblendung;
    /// <summary>
    /// Summary panel shown after an event. Its children 7 and 8 are switched so that child 7 is
    /// active for type 1 and child 8 for type 2.
    /// </summary>
    public GameObject FazitRankingEvent;
    public Text Preis_1;
    public Text Preis_2;
    public Text Preis_3;
    public Text Preis_1_Pause;
    public Text Preis_2_Pause;
    public Text Preis_3_Pause;
    public Text Abschluss_Ziel_Event_Preis;
    public Text Abschluss_Ziel_Event_Spielerziel;
    /// <summary>
    /// Player's progress from the last matching progress row, capped at Wert_Int_2.
    /// </summary>
    public int Spieler_Erfolg;
    public Text Start_Ziel_Spieler_Erfolg;
    public Text Pause_Ziel_Spieler_Erfolg;
    public Text Start_Ziel_Preis;
    public Text Pause_Ziel_Preis;
    /// <summary>
    /// Language string read from the Spracheinstellungen object every frame. The buffer below keeps
    /// the value last acted on, so each change triggers one new request.
    /// </summary>
    public string EingestellteSprache;
    public string EingestellteSprache_Buffer;
    /// <summary>
    /// Looked up by name on demand. While no object of that name exists, the search repeats every
    /// frame.
    /// </summary>
    public GameObject SprachObj;
    // Start is called before the first frame update
    void Start()
    {
        // Steamworks must be initialised before GetSteamID is read. The ID is stored before the
        // first request because GetRequest can pass it to ErhalteBelohnung.
        Steamworks.SteamAPI.Init();
        Var_SteamID = Steamworks.SteamUser.GetSteamID().m_SteamID.ToString();
        // Starts the first fetch. The response arrives on a later frame, so the event fields keep
        // their inspector values until then.
        CheckForEvents();
    }
    void Update()
    {
        // GameObject.Find is called only while the reference is null, which avoids a scene search
        // on every frame once the object has been found.
        if(SprachObj == null)
        {
            SprachObj = GameObject.Find("Spracheinstellungen");
        }
        if(SprachObj != null)
        {
            if(EingestellteSprache != SprachObj.transform.GetComponent<spracheinstellungen>().Sprache)
            {
                EingestellteSprache = SprachObj.transform.GetComponent<spracheinstellungen>().Sprache;
            }
        }
        // Compares against the last handled value so that a language change starts exactly one
        // request. That request and the one from Start can both be in flight during the first
        // frames.
        if(EingestellteSprache_Buffer != EingestellteSprache)
        {
            EingestellteSprache_Buffer = EingestellteSprache;
            CheckForEvents();
        }
    }

    /// <summary>
    /// Only starts the coroutine and returns at once. Results land in the fields when the response
    /// arrives, and several calls can leave several requests running, each applied when its own
    /// response completes.
    /// </summary>
    public void CheckForEvents()
    {
        StartCoroutine(GetRequest(uri));
    }

    /// <summary>
    /// Forwards Zahl to MetaEvents_RankingEintrag when the last parsed event is running and Quelle
    /// matches its type; every other combination is ignored. The refresh at the top only starts a
    /// request, so the checks below still use the state from the previous response.
    /// </summary>
    public void RankingEvent(int Zahl, string Quelle, string Objekt)
    {
        CheckForEvents();
        if(EventFindetJetztStatt == true)
        {
            // Type 1 accepts the three plain sources. The Specific source additionally needs
            // Objekt to equal Wert_String_2, so a kill of any other creature name is dropped.
            if(Wert_Int_3 == 1)
            {
                if(Quelle == "ArtefakteSammeln_Event")
                {
                    this.transform.GetComponent<MetaEvents_RankingEintrag>().MetaEvent_EintragVornehmen(Zahl);
                }
                if(Quelle == "Kill_Creature_Event")
                {
                    this.transform.GetComponent<MetaEvents_RankingEintrag>().MetaEvent_EintragVornehmen(Zahl);
                }
                if(Quelle == "Kill_Creature_Event_Specific")
                {
                    if(Objekt == Wert_String_2)
                    {
                        this.transform.GetComponent<MetaEvents_RankingEintrag>().MetaEvent_EintragVornehmen(Zahl);
                    }
                }
            }
            // Type 2 accepts the same three sources with the Ziel_ prefix, with the same
            // Wert_String_2 filter on the specific one. A type 1 source name sent during a type 2
            // event is ignored.
            if(Wert_Int_3 == 2)
            {
                if(Quelle == "Ziel_ArtefakteSammeln_Event")
                {
                    this.transform.GetComponent<MetaEvents_RankingEintrag>().MetaEvent_EintragVornehmen(Zahl);
                }
                if(Quelle == "Ziel_Kill_Creature_Event")
                {
                    this.transform.GetComponent<MetaEvents_RankingEintrag>().MetaEvent_EintragVornehmen(Zahl);
                }
                if(Quelle == "Ziel_Kill_Creature_Event_Specific")
                {
                    if(Objekt == Wert_String_2)
                    {
                        this.transform.GetComponent<MetaEvents_RankingEintrag>().MetaEvent_EintragVornehmen(Zahl);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called at the end of each parsed event response, so the goal texts use the target and reward
    /// from that same response.
    /// </summary>
    public void Check_Stand_Ziel_Event()
    {
        StartCoroutine(Check_Ziel(url_ziel_event));
    }
    /// <summary>
    /// On a connection, processing or protocol error nothing changes, and the goal texts keep their
    /// previous values.
    /// </summary>
    IEnumerator Check_Ziel(string uri)
    {
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            yield return webRequest.SendWebRequest();

            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    break;
                case UnityWebRequest.Result.Success:
                // The response is a list of rows separated by '*'. Each row holds a Steam ID and a
                // progress count separated by '#'.
                string oben = webRequest.downloadHandler.text;
                string[] ZeilenZiel = oben.Split('*');
                // All texts are first reset to zero progress and the first reward, so target 20
                // with reward 50 gives 0/20 and 50,-. A player without a row therefore still sees
                // a complete state.
                if(Start_Ziel_Spieler_Erfolg != null)
                {
                    Start_Ziel_Spieler_Erfolg.text = "0/" + Wert_Int_2.ToString();
                }
                if(Pause_Ziel_Spieler_Erfolg != null)
                {
                    Pause_Ziel_Spieler_Erfolg.text = "0/" + Wert_Int_2.ToString();
                }
                if(Start_Ziel_Preis != null)
                {
                    Start_Ziel_Preis.text = Belohnung_Wert1.ToString() + ",-";
                }
                if(Abschluss_Ziel_Event_Preis != null)
                {
                    Abschluss_Ziel_Event_Preis.text = Belohnung_Wert1.ToString() + ",-";
                }
                if(Pause_Ziel_Preis != null)
                {
                    Pause_Ziel_Preis.text = Belohnung_Wert1.ToString() + ",-";
                }
                if(Abschluss_Ziel_Event_Spielerziel != null)
                {
                    Abschluss_Ziel_Event_Spielerziel.text = "0/" + Wert_Int_2.ToString();
                }
                // If the first row is empty, the whole response is treated as having no rows.
                // Empty rows elsewhere, such as the one after a trailing '*', are skipped one by
                // one.
                if(ZeilenZiel.Length > 0 && ZeilenZiel[0] != "")
                {
                    foreach(string ProfilZiel in ZeilenZiel)
                    {
                        if(ProfilZiel != "")
                        {
                            string[] SpalteZiel = ProfilZiel.Split('#');
                            // Only rows whose first column equals the local Steam ID are used. If
                            // several rows match, the last one wins because each overwrites the
                            // texts.
                            if(SpalteZiel[0] == Var_SteamID)
                            {
                                // int.Parse throws on a non-numeric count, and a matching row
                                // without '#' has no second column. Either case ends the coroutine
                                // with the remaining rows unprocessed.
                                Spieler_Erfolg = int.Parse(SpalteZiel[1]);
                                // Progress is capped at the target, so a count of 25 against a
                                // target of 20 is stored and shown as 20.
                                if(Spieler_Erfolg >= Wert_Int_2)
                                {
                                    Spieler_Erfolg = Wert_Int_2;
                                }
                                if(Start_Ziel_Spieler_Erfolg != null)
                                {
                                    Start_Ziel_Spieler_Erfolg.text = Spieler_Erfolg.ToString() + "/" + Wert_Int_2.ToString();
                                }
                                if(Pause_Ziel_Spieler_Erfolg != null)
                                {
                                    Pause_Ziel_Spieler_Erfolg.text = Spieler_Erfolg.ToString() + "/" + Wert_Int_2.ToString();
                                }
                                if(Start_Ziel_Preis != null)
                                {
                                    Start_Ziel_Preis.text = Belohnung_Wert1.ToString() + ",-";
                                }
                                if(Pause_Ziel_Preis != null)
                                {
                                    Pause_Ziel_Preis.text = Belohnung_Wert1.ToString() + ",-";
                                }
                                // The summary goal text gets the real progress only for type 2.
                                // For other types it keeps the 0/target value set by the reset
                                // above.
                                if(Wert_Int_3 == 2)
                                {
                                    if(Abschluss_Ziel_Event_Spielerziel != null)
                                    {
                                        Abschluss_Ziel_Event_Spielerziel.text = Spieler_Erfolg.ToString() + "/" + Wert_Int_2.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Fills children 4, 6 and 7 of both panels from the Übersetzung_ fields of the
    /// deepl_integration component, skipping any panel that is null. Child 5, the date range, is
    /// written only by GetRequest and is left alone here.
    /// </summary>
    public void MetaDatenEinsetzenNachÜbersetzung()
    {
        if(StartBildschirmEinbledung != null)
        {
            StartBildschirmEinbledung.transform.GetChild(4).GetComponent<Text>().text = this.transform.GetComponent<deepl_integration>().Übersetzung_EventName;
            StartBildschirmEinbledung.transform.GetChild(6).GetComponent<Text>().text = this.transform.GetComponent<deepl_integration>().Übersetzung_Wert_String_1;
            StartBildschirmEinbledung.transform.GetChild(7).GetComponent<Text>().text = this.transform.GetComponent<deepl_integration>().Übersetzung_ZeitPunkt;
        }
        if(PauseBildschirmEinbledung != null)
        {
            PauseBildschirmEinbledung.transform.GetChild(4).GetComponent<Text>().text = this.transform.GetComponent<deepl_integration>().Übersetzung_EventName;
            PauseBildschirmEinbledung.transform.GetChild(6).GetComponent<Text>().text = this.transform.GetComponent<deepl_integration>().Übersetzung_Wert_String_1;
            PauseBildschirmEinbledung.transform.GetChild(7).GetComponent<Text>().text = this.transform.GetComponent<deepl_integration>().Übersetzung_ZeitPunkt;
        }
    }

    /// <summary>
    /// Loads the current event and applies it. Connection, processing and protocol errors fall
    /// through without changes, so the panels keep whatever state the previous response left.
    /// </summary>
    IEnumerator GetRequest(string uri)
    {
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            // Only Success does any work; both error groups just break out of the switch.
            switch (webRequest.result)
            {
                case UnityWebRequest.Result.ConnectionError:
                case UnityWebRequest.Result.DataProcessingError:
                    break;
                case UnityWebRequest.Result.ProtocolError:
                    break;
                case UnityWebRequest.Result.Success:
                // An empty body is read as no event. The start, start ranking, summary, pause,
                // pause ranking and pause goal panels are hidden, and no event fields change.
                if(webRequest.downloadHandler.text == "")
                {
                    if(StartBildschirmEinbledung != null)
                    {
                        if(StartBildschirmEinbledung.activeSelf == true)
                        {
                            StartBildschirmEinbledung.SetActive(false);
                        }
                    }
                    if(StartRankingBildschirmEinbledung != null)
                    {
                        if(StartRankingBildschirmEinbledung.activeSelf == true)
                        {
                            StartRankingBildschirmEinbledung.SetActive(false);
                        }
                    }
                    if(FazitRankingEvent != null)
                    {
                        if(FazitRankingEvent.activeSelf == true)
                        {
                            FazitRankingEvent.SetActive(false);
                        }
                    }
                    if(PauseBildschirmEinbledung != null)
                    {
                        if(PauseBildschirmEinbledung.activeSelf == true)
                        {
                            PauseBildschirmEinbledung.SetActive(false);
                        }
                    }
                    if(PauseRankingBildschirmEinbledung != null)
                    {
                        if(PauseRankingBildschirmEinbledung.activeSelf == true)
                        {
                            PauseRankingBildschirmEinbledung.SetActive(false);
                        }
                    }
                    if(PauseZielBildschirmEinblendung != null)
                    {
                        if(PauseZielBildschirmEinblendung.activeSelf == true)
                        {
                            PauseZielBildschirmEinblendung.SetActive(false);
                        }
                    }
                }
                else
                {
                    // The body must hold at least 13 '*'-separated fields: 0 name, 1 type string,
                    // 2 and 3 dates, 4 to 6 integers, 7 to 9 rewards, 10 to 12 strings. Fewer
                    // fields or a non-numeric integer field throws and stops the coroutine
                    // partway, leaving earlier fields updated and later ones from the previous
                    // response.
                    string text = webRequest.downloadHandler.text;
                    string[] Einträge = text.Split('*');
                    // Only the part of field 0 before any '#' becomes the name handed to
                    // deepl_integration.
                    string[] EinträgeDEBUG = Einträge[0].Split('#');
                    Event_Name_Array_DEBUG = EinträgeDEBUG;
                    if(EinträgeDEBUG.Length > 0)
                    {
                        Event_Name = EinträgeDEBUG[0];
                        this.transform.GetComponent<deepl_integration>().EventName = Event_Name;
                    }
                    Event_Type = Einträge[1];
                    Von_Datum = Einträge[2];
                    Bis_Datum = Einträge[3];
                    Wert_Int_1 = int.Parse(Einträge[4]);
                    Wert_Int_2 = int.Parse(Einträge[5]);
                    // Field 6 selects which ranking, goal and summary panels the branches below
                    // switch.
                    Wert_Int_3 = int.Parse(Einträge[6]);
                    Belohnung_Wert1 = int.Parse(Einträge[7]);
                    Belohnung_Wert2 = int.Parse(Einträge[8]);
                    Belohnung_Wert3 = int.Parse(Einträge[9]);
                    // Field 10 is trimmed at the first '#' in the same way as the name before it
                    // is handed to deepl_integration.
                    string[] Wert_String_1_Array = Einträge[10].Split('#');
                    if(Wert_String_1_Array.Length > 0)
                    {
                        Wert_String_1 = Wert_String_1_Array[0];
                        this.transform.GetComponent<deepl_integration>().Wert_String_1 = Wert_String_1;
                    }
                    // Wert_String_2 is the exact name RankingEvent compares Objekt against for the
                    // Specific sources.
                    Wert_String_2 = Einträge[11];
                    Wert_String_3 = Einträge[12];
                    // Each reward text is the value followed by ',-', so 150 becomes 150,-.
                    if(Preis_1 != null)
                    {
                        Preis_1.text = Belohnung_Wert1.ToString() + ",-";
                    }
                    if(Preis_2 != null)
                    {
                        Preis_2.text = Belohnung_Wert2.ToString() + ",-";
                    }
                    if(Preis_3 != null)
                    {
                        Preis_3.text = Belohnung_Wert3.ToString() + ",-";
                    }
                    if(Preis_1_Pause != null)
                    {
                        Preis_1_Pause.text = Belohnung_Wert1.ToString() + ",-";
                    }
                    if(Preis_2_Pause != null)
                    {
                        Preis_2_Pause.text = Belohnung_Wert2.ToString() + ",-";
                    }
                    if(Preis_3_Pause != null)
                    {
                        Preis_3_Pause.text = Belohnung_Wert3.ToString() + ",-";
                    }
                    // Dates are split on '-' and read as year, month and day, so both fields need
                    // three numeric parts. Both times are midnight, so the end check fires from
                    // the start of the end day.
                    string[] Start = Einträge[2].Split('-');
                    string[] End = Einträge[3].Split('-');
                    DateTime DatumStart = new DateTime(int.Parse(Start[0]),int.Parse(Start[1]),int.Parse(Start[2]),0,0,0);
                    DateTime DatumEnd = new DateTime(int.Parse(End[0]),int.Parse(End[1]),int.Parse(End[2]),0,0,0);
                    // The end check uses UTC plus one hour. Reaching it sets the ended flag and
                    // asks MetaEventsRanking for the local player's reward and the closing
                    // overlay, on every response processed after the end.
                    if(System.DateTime.UtcNow.AddHours(1) >= DatumEnd)
                    {
                        EventBereitsStattgefunden = true;
                        this.transform.GetComponent<MetaEventsRanking>().ErhalteBelohnung(Var_SteamID);
                        this.transform.GetComponent<MetaEventsRanking>().EventAbschlussOverlayFill();
                    }
                    else
                    {
                        EventBereitsStattgefunden = false;
                    }
                    // The running and upcoming checks use UTC plus two hours against the same
                    // midnight dates, with inclusive bounds.
                    if(System.DateTime.UtcNow.AddHours(2) >= DatumStart && System.DateTime.UtcNow.AddHours(2) <= DatumEnd)
                    {
                        EventFindetJetztStatt = true;
                    }
                    else
                    {
                        EventFindetJetztStatt = false;
                    }
                    if(System.DateTime.UtcNow.AddHours(2) <= DatumStart)
                    {
                        EventFindetBaldStatt = true;
                    }
                    else
                    {
                        EventFindetBaldStatt = false;
                    }
                    // The first block drives the start panels. Running shows the general panel
                    // plus the ranking or goal panel for type 1 or 2, upcoming shows only the
                    // general panel, and any other state hides all start panels including the
                    // summary panel.
                    if(EventFindetJetztStatt == true)
                    {
                        if(StartBildschirmEinbledung != null)
                        {
                            if(StartBildschirmEinbledung.activeSelf == false)
                            {
                                StartBildschirmEinbledung.SetActive(true);
                            }
                            // Set before the date text so that deepl_integration holds the
                            // matching marker by the time its translation is read back.
                            ZeitPunkt = "Jetzt";
                            this.transform.GetComponent<deepl_integration>().ZeitPunkt = ZeitPunkt;
                            // The date range is printed from the split parts in reverse order, so
                            // parts Y, M and D give D.M.Y, followed by the end date in the same
                            // form.
                            StartBildschirmEinbledung.transform.GetChild(5).GetComponent<Text>().text = Start[2] + "." + Start[1] + "." + Start[0] + " - " + End[2] + "." + End[1] + "." + End[0];
                        }
                        if(StartRankingBildschirmEinbledung != null)
                        {
                            if(Wert_Int_3 == 1)
                            {
                                if(StartRankingBildschirmEinbledung.activeSelf == false)
                                {
                                    StartRankingBildschirmEinbledung.SetActive(true);
                                    // The overlay is filled only when the ranking panel switches
                                    // from hidden to shown, not on every refresh while it stays
                                    // visible.
                                    this.transform.GetComponent<MetaEventsRanking>().EventAbschlussOverlayFill();
                                }
                            }
                            else
                            {
                                if(StartRankingBildschirmEinbledung.activeSelf == true)
                                {
                                    StartRankingBildschirmEinbledung.SetActive(false);
                                }
                            }
                        }
                        if(StartZielBildschirmEinblendung != null)
                        {
                            if(Wert_Int_3 == 2)
                            {
                                if(StartZielBildschirmEinblendung.activeSelf == false)
                                {
                                    StartZielBildschirmEinblendung.SetActive(true);
                                }
                            }
                            else
                            {
                                if(StartZielBildschirmEinblendung.activeSelf == true)
                                {
                                    StartZielBildschirmEinblendung.SetActive(false);
                                }
                            }
                        }
                    }
                    else if(EventFindetBaldStatt == true)
                    {
                        if(StartBildschirmEinbledung != null)
                        {
                            if(StartBildschirmEinbledung.activeSelf == false)
                            {
                                StartBildschirmEinbledung.SetActive(true);
                            }
                            ZeitPunkt = "Bald";
                            this.transform.GetComponent<deepl_integration>().ZeitPunkt = ZeitPunkt;
                            StartBildschirmEinbledung.transform.GetChild(5).GetComponent<Text>().text = Start[2] + "." + Start[1] + "." + Start[0] + " - " + End[2] + "." + End[1] + "." + End[0];
                        }
                        if(StartRankingBildschirmEinbledung != null)
                        {
                            if(StartRankingBildschirmEinbledung.activeSelf == true)
                            {
                                StartRankingBildschirmEinbledung.SetActive(false);
                            }
                        }
                        if(StartZielBildschirmEinblendung != null)
                        {
                            if(StartZielBildschirmEinblendung.activeSelf == true)
                            {
                                StartZielBildschirmEinblendung.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        if(StartBildschirmEinbledung != null)
                        {
                            if(StartBildschirmEinbledung.activeSelf == true)
                            {
                                StartBildschirmEinbledung.SetActive(false);
                            }
                        }
                        if(StartRankingBildschirmEinbledung != null)
                        {
                            if(StartRankingBildschirmEinbledung.activeSelf == true)
                            {
                                StartRankingBildschirmEinbledung.SetActive(false);
                            }
                        }
                        if(FazitRankingEvent != null)
                        {
                            if(FazitRankingEvent.activeSelf == true)
                            {
                                FazitRankingEvent.SetActive(false);
                            }
                        }
                        if(StartZielBildschirmEinblendung != null)
                        {
                            if(StartZielBildschirmEinblendung.activeSelf == true)
                            {
                                StartZielBildschirmEinblendung.SetActive(false);
                            }
                        }
                    }
                    // The second block repeats the same choice for the pause panels. While the
                    // event runs or is upcoming, it also hides the summary panel.
                    if(EventFindetJetztStatt == true)
                    {
                        if(PauseBildschirmEinbledung != null)
                        {
                            if(PauseBildschirmEinbledung.activeSelf == false)
                            {
                                PauseBildschirmEinbledung.SetActive(true);
                            }
                            ZeitPunkt = "Jetzt";
                            this.transform.GetComponent<deepl_integration>().ZeitPunkt = ZeitPunkt;
                            PauseBildschirmEinbledung.transform.GetChild(5).GetComponent<Text>().text = Start[2] + "." + Start[1] + "." + Start[0] + " - " + End[2] + "." + End[1] + "." + End[0];
                        }
                        if(PauseRankingBildschirmEinbledung != null)
                        {
                            if(Wert_Int_3 == 1)
                            {
                                if(PauseRankingBildschirmEinbledung.activeSelf == false)
                                {
                                    PauseRankingBildschirmEinbledung.SetActive(true);
                                    this.transform.GetComponent<MetaEventsRanking>().EventAbschlussOverlayFill();
                                }
                            }
                            else
                            {
                                if(PauseRankingBildschirmEinbledung.activeSelf == true)
                                {
                                    PauseRankingBildschirmEinbledung.SetActive(false);
                                }
                            }
                        }
                        if(PauseZielBildschirmEinblendung != null)
                        {
                            if(Wert_Int_3 == 2)
                            {
                                if(PauseZielBildschirmEinblendung.activeSelf == false)
                                {
                                    PauseZielBildschirmEinblendung.SetActive(true);
                                }
                            }
                            else
                            {
                                if(PauseZielBildschirmEinblendung.activeSelf == true)
                                {
                                    PauseZielBildschirmEinblendung.SetActive(false);
                                }
                            }
                        }
                        if(FazitRankingEvent != null)
                        {
                            if(FazitRankingEvent.activeSelf == true)
                            {
                                FazitRankingEvent.SetActive(false);
                            }
                        }
                    }
                    else if(EventFindetBaldStatt == true)
                    {
                        if(PauseBildschirmEinbledung != null)
                        {
                            if(PauseBildschirmEinbledung.activeSelf == false)
                            {
                                PauseBildschirmEinbledung.SetActive(true);
                            }
                            ZeitPunkt = "Bald";
                            this.transform.GetComponent<deepl_integration>().ZeitPunkt = ZeitPunkt;
                            PauseBildschirmEinbledung.transform.GetChild(5).GetComponent<Text>().text = Start[2] + "." + Start[1] + "." + Start[0] + " - " + End[2] + "." + End[1] + "." + End[0];
                        }
                        if(PauseRankingBildschirmEinbledung != null)
                        {
                            if(PauseRankingBildschirmEinbledung.activeSelf == true)
                            {
                                PauseRankingBildschirmEinbledung.SetActive(false);
                            }
                        }
                        if(FazitRankingEvent != null)
                        {
                            if(FazitRankingEvent.activeSelf == true)
                            {
                                FazitRankingEvent.SetActive(false);
                            }
                        }
                        if(PauseZielBildschirmEinblendung != null)
                        {
                            if(PauseZielBildschirmEinblendung.activeSelf == true)
                            {
                                PauseZielBildschirmEinblendung.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        // Neither running nor upcoming: the pause panels are hidden, and the
                        // summary panel is chosen by type. Type 0 hides it, type 1 shows it with
                        // child 7, type 2 shows it with child 8, and other values leave it as it
                        // is.
                        if(PauseBildschirmEinbledung != null)
                        {
                            if(PauseBildschirmEinbledung.activeSelf == true)
                            {
                                PauseBildschirmEinbledung.SetActive(false);
                            }
                        }
                        if(PauseRankingBildschirmEinbledung != null)
                        {
                            if(PauseRankingBildschirmEinbledung.activeSelf == true)
                            {
                                PauseRankingBildschirmEinbledung.SetActive(false);
                            }
                        }
                        // The overlay is filled before the summary panel is switched below,
                        // whatever the type.
                        this.transform.GetComponent<MetaEventsRanking>().EventAbschlussOverlayFill();
                        if(Wert_Int_3 == 0)
                        {
                            if(FazitRankingEvent != null)
                            {
                                if(FazitRankingEvent.activeSelf == true)
                                {
                                    FazitRankingEvent.SetActive(false);
                                }
                            }
                        }
                        if(Wert_Int_3 == 1)
                        {
                            if(FazitRankingEvent != null)
                            {
                                if(FazitRankingEvent.activeSelf == false)
                                {
                                    FazitRankingEvent.SetActive(true);
                                }
                                if(FazitRankingEvent.transform.GetChild(7).gameObject.activeSelf == false)
                                {
                                    FazitRankingEvent.transform.GetChild(7).gameObject.SetActive(true);
                                }
                                if(FazitRankingEvent.transform.GetChild(8).gameObject.activeSelf == true)
                                {
                                    FazitRankingEvent.transform.GetChild(8).gameObject.SetActive(false);
                                }
                            }
                        }
                        if(Wert_Int_3 == 2)
                        {
                            if(FazitRankingEvent != null)
                            {
                                if(FazitRankingEvent.activeSelf == false)
                                {
                                    FazitRankingEvent.SetActive(true);
                                }
                                if(FazitRankingEvent.transform.GetChild(7).gameObject.activeSelf == true)
                                {
                                    FazitRankingEvent.transform.GetChild(7).gameObject.SetActive(false);
                                }
                                if(FazitRankingEvent.transform.GetChild(8).gameObject.activeSelf == false)
                                {
                                    FazitRankingEvent.transform.GetChild(8).gameObject.SetActive(true);
                                }
                            }
                        }
                        // After the end, both goal panels are hidden whatever the type, and the
                        // overlay is filled once more.
                        if(EventBereitsStattgefunden == true)
                        {
                            if(Wert_Int_3 == 2)
                            {
                                if(StartZielBildschirmEinblendung != null)
                                {
                                    if(StartZielBildschirmEinblendung.activeSelf == true)
                                    {
                                        StartZielBildschirmEinblendung.SetActive(false);
                                    }
                                }
                                if(PauseZielBildschirmEinblendung != null)
                                {
                                    if(PauseZielBildschirmEinblendung.activeSelf == true)
                                    {
                                        PauseZielBildschirmEinblendung.SetActive(false);
                                    }
                                }
                            }
                            else
                            {
                                if(StartZielBildschirmEinblendung != null)
                                {
                                    if(StartZielBildschirmEinblendung.activeSelf == true)
                                    {
                                        StartZielBildschirmEinblendung.SetActive(false);
                                    }
                                }
                                if(PauseZielBildschirmEinblendung != null)
                                {
                                    if(PauseZielBildschirmEinblendung.activeSelf == true)
                                    {
                                        PauseZielBildschirmEinblendung.SetActive(false);
                                    }
                                }
                            }
                            this.transform.GetComponent<MetaEventsRanking>().EventAbschlussOverlayFill();
                        }
                        else
                        {
                            // Before the end but outside the running and upcoming windows, a type
                            // 2 event shows both goal panels.
                            if(Wert_Int_3 == 2)
                            {
                                if(StartZielBildschirmEinblendung != null)
                                {
                                    if(StartZielBildschirmEinblendung.activeSelf == false)
                                    {
                                        StartZielBildschirmEinblendung.SetActive(true);
                                    }
                                }
                                if(PauseZielBildschirmEinblendung != null)
                                {
                                    if(PauseZielBildschirmEinblendung.activeSelf == false)
                                    {
                                        PauseZielBildschirmEinblendung.SetActive(true);
                                    }
                                }
                            }
                            else
                            {
                                if(StartZielBildschirmEinblendung != null)
                                {
                                    if(StartZielBildschirmEinblendung.activeSelf == true)
                                    {
                                        StartZielBildschirmEinblendung.SetActive(false);
                                    }
                                }
                                if(PauseZielBildschirmEinblendung != null)
                                {
                                    if(PauseZielBildschirmEinblendung.activeSelf == false)
                                    {
                                        PauseZielBildschirmEinblendung.SetActive(true);
                                    }
                                }
                            }
                        }
                    }
                    // Both follow-up calls run only after every field is assigned, because
                    // Check_Ziel reads Wert_Int_2, Wert_Int_3 and Belohnung_Wert1 from this
                    // response.
                    this.transform.GetComponent<MetaEventsRanking>().CheckRanking();
                    Check_Stand_Ziel_Event();
                }
                break;
            }
        }   
    }
}
