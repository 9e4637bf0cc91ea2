/*
 * Downloads the current job events, keeps those that are open now and shows the first one.
 * CheckForJobs starts GetRequest, which splits the response into jobs on '~' and into fields on
 * '*'. It keeps jobs not yet marked in DataToSave whose date window contains the current time
 * taken two hours ahead of UTC. It copies the first kept job into the public fields that
 * BillyComputerInput reads when a job starts. UI texts are filled through deepl_integration
 * TranslateString coroutines, and at the end Billy's Jobs_Verfügar mirrors
 * JobEventFindetJetztStatt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class BillyJobs : MonoBehaviour
{
    /// <summary>
    /// Status of the job shown last; all three are recomputed only after a successful, non-empty
    /// response that yields at least one job.
    /// </summary>
    public bool JobEventFindetJetztStatt;
    public bool JobEventBereitsStattgefunden;
    public bool JobEventFindetBaldStatt;
    public string Event_Name;
    public string Event_Beschreibung;
    public string Event_Type;
    public string Von_Datum;
    public string Bis_Datum;
    public int Event_Reward;
    /// <summary>
    /// Forbidden item names of the shown job, with duplicates removed, in the order they appear in
    /// field 5.
    /// </summary>
    public List<string> Verbotenes_Item;
    public int Event_Creature;
    public string Event_Map;
    public int Schwierigkeit;
    /// <summary>
    /// Raw job strings that passed the DataToSave and date-window filters; the first entry is the
    /// one shown.
    /// </summary>
    public List<string> AlleJobs_List;
    /// <summary>
    /// Every job string from the last response whose name field is not empty, whatever its dates.
    /// </summary>
    public List<string> Aktueller_Job_List_Alles;
    /// <summary>
    /// Counter text "1 / N", where N is the number of open jobs.
    /// </summary>
    public string Anzahl_Jobs;

    public Text Event_Name_Obj;
    public Text Event_Beschreibung_Obj;
    public Text Event_Reward_Obj;
    public Text Verbotenes_Item_Obj;
    public Text Event_Map_Obj;
    public Text Event_Diff_Obj;
    public Text Anzahl_Jobs_Obj;

    public GameObject BillyObj;


    public void CheckForJobs()
    {
        // Uses the uri field, which as a public serialized field can hold an inspector value
        // instead of its initializer.
        StartCoroutine(GetRequest(uri));
    }

    public string uri = "https://jobs.example/Events/ConnJobs.php";

    IEnumerator GetRequest(string uri)
    {
       // The using block disposes the request after the coroutine resumes and the response has
       // been read.
       using (UnityEngine.Networking.UnityWebRequest webRequest = UnityEngine.Networking.UnityWebRequest.Get(uri))
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            switch (webRequest.result)
            {
                // The three error results change nothing: lists, fields and flags keep their
                // earlier values, and the final Jobs_Verfügar step still runs with the old flag.
                case UnityEngine.Networking.UnityWebRequest.Result.ConnectionError:
                    break;
                case UnityEngine.Networking.UnityWebRequest.Result.DataProcessingError:
                    break;
                case UnityEngine.Networking.UnityWebRequest.Result.ProtocolError:
                    break;
                case UnityEngine.Networking.UnityWebRequest.Result.Success:
                    // An empty body also leaves the earlier lists in place instead of clearing
                    // them.
                    if(webRequest.downloadHandler.text != "")
                    {
                        AlleJobs_List.Clear();
                        Aktueller_Job_List_Alles.Clear();
                        string[] Jobs_List = webRequest.downloadHandler.text.Split('~');
                        
                        List<string> Klare_Liste = new List<string>();
                        foreach(var once in Jobs_List)
                        {
                            // A trailing or doubled '~' gives an entry with an empty name field,
                            // which is dropped here.
                            if (once.Split('*')[0] != "")
                            {Aktueller_Job_List_Alles.Add(once); Klare_Liste.Add(once);}
                        }

                        foreach(var one in Klare_Liste)
                        {
                            if (one.Split('*')[0] != "")
                            {
                                // Jobs whose name is stored in DataToSave with any value other
                                // than "0" are skipped.
                                if (DataToSave.Load(one.Split('*')[0], "0") == "0")
                                {
                                    // Both lists are filled in the same loop, so the index in
                                    // Klare_Liste points to the same string in
                                    // Aktueller_Job_List_Alles.
                                    string[] Alles = Aktueller_Job_List_Alles[Klare_Liste.IndexOf(one)].Split('*');
                                    
                                    string[] AlsOb = Alles[2].Split('-');
                                    string[] AlsOb1 = Alles[3].Split('-');

                                    // Fields 2 and 3 must be year-month-day numbers split by '-'.
                                    // A malformed date throws, which ends the coroutine before
                                    // Jobs_Verfügar is set. The DateTime is midnight at the start
                                    // of that day.
                                    DateTime Von = new DateTime(int.Parse(AlsOb[0]), int.Parse(AlsOb[1]), int.Parse(AlsOb[2]));
                                    DateTime Bis = new DateTime(int.Parse(AlsOb1[0]), int.Parse(AlsOb1[1]), int.Parse(AlsOb1[2]));

                                    // Inclusive window on a clock two hours ahead of UTC: a job is
                                    // listed from midnight of its start day until midnight at the
                                    // start of its end day, so it is already gone during the end
                                    // day itself.
                                    if (DateTime.UtcNow.AddHours(2) >= Von)
                                    {
                                        if (DateTime.UtcNow.AddHours(2) <= Bis)
                                        {
                                            AlleJobs_List.Add(one);
                                        }
                                    }
                                }
                            }
                        }
                    
                        // With no open jobs this shows "1 / 0".
                        Anzahl_Jobs = ("1 / " + AlleJobs_List.Count.ToString());
                        Anzahl_Jobs_Obj.text = Anzahl_Jobs;

                        if (AlleJobs_List.Count > 0)
                        {
                            // The first open job needs all ten fields (indices 0 to 9), or an
                            // index error ends the coroutine.
                            string[] Einzel_Job_Info = AlleJobs_List[0].Split('*');
                                
                            Event_Name = Einzel_Job_Info[0];
                            Event_Type = Einzel_Job_Info[1];
                            Von_Datum = Einzel_Job_Info[2];
                            Bis_Datum = Einzel_Job_Info[3];
                            Event_Beschreibung = Einzel_Job_Info[4];
                    
                            // Field 5 holds the forbidden items separated by '#'.
                            string[] Items = Einzel_Job_Info[5].Split('#');
                            
                            // Cleared and refilled with Contains checks, so an item listed twice
                            // appears once.
                            if(Verbotenes_Item.Count > 0) { Verbotenes_Item.Clear(); }
                            foreach(var item in Items)
                            {
                                if(!Verbotenes_Item.Contains(item))
                                Verbotenes_Item.Add(item);
                            }

                            Event_Map = Einzel_Job_Info[6];
                            Event_Reward = int.Parse(Einzel_Job_Info[7]);
                            Event_Creature = int.Parse(Einzel_Job_Info[8]);
                            Schwierigkeit = int.Parse(Einzel_Job_Info[9]);

                                if(Event_Diff_Obj != null)
                                {
                                    // Difficulty 1, 2 and 3 map to Rookie, Hunter and Winchester;
                                    // any other value leaves the text as it was.
                                    if(Schwierigkeit == 1)
                                    {StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Rookie", Event_Diff_Obj));}

                                    if(Schwierigkeit == 2)
                                    {StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Hunter", Event_Diff_Obj));}

                                    if(Schwierigkeit == 3)
                                    {StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Winchester", Event_Diff_Obj));}
                                }

                                if(Event_Reward_Obj != null)
                                {
                                    // A reward of 500 is shown as "500,-".
                                    Event_Reward_Obj.text = (Event_Reward.ToString() + ",-");
                                }

                                if(Event_Name_Obj != null)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Event_Name, Event_Name_Obj));
                                }
                            
                                if(Event_Beschreibung_Obj != null)
                                {
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Event_Beschreibung, Event_Beschreibung_Obj));
                                }

                                if(Verbotenes_Item_Obj != null)
                                {
                                    // Turns the item keys into readable names before translation;
                                    // for example, "SalzInnen#EMFInnen" becomes "SalzInnen,
                                    // EMFInnen" and then "Salt, EMF device". Keys not in this list
                                    // stay unchanged.
                                    string Alles = Einzel_Job_Info[5].Replace("#", ", ");

                                    string Cool = Alles.Replace("FlashlightInnen", "Flashlight");
                                    string Cool1 = Cool.Replace("FlinteInnen", "Shotgun");
                                    string Cool2 = Cool1.Replace("BewegungsmelderInnen", "Motion detector");
                                    string Cool3 = Cool2.Replace("SalzInnen", "Salt");
                                    string Cool4 = Cool3.Replace("KreideBoxInnen", "Chalk");
                                    string Cool5 = Cool4.Replace("EMFInnen", "EMF device");
                                    string Cool6 = Cool5.Replace("ThermometerInnen", "Thermometer");
                                    string Cool7 = Cool6.Replace("FeuerzeugInnen", "Lighter");
                                    string Cool8 = Cool7.Replace("BenzinInnen", "Gasoline");
                                    string Cool9 = Cool8.Replace("SchaufelInnen", "Shovel");
                                    string Cool10 = Cool9.Replace("KatanaInnen", "Katana");
                                    string Cool11 = Cool10.Replace("ExoBuchInnen", "Exorcism-Book");
                                    string Cool12 = Cool11.Replace("RadioInnen", "Ghostbox");
                                    string Cool13 = Cool12.Replace("MesserInnen", "Knife");
                                    string Cool14 = Cool13.Replace("WeihwasserInnen", "Holy Water");
                                    string Cool15 = Cool14.Replace("AlkInnen", "Sake");
                                    string Cool16 = Cool15.Replace("TeppichInnen", "Carpet");
                                    string Cool17 = Cool16.Replace("KofferInnen", "Suitcase");
                                    string Cool18 = Cool17.Replace("VideoCameraInnen", "Videocamera");
                                    string Cool19 = Cool18.Replace("Sicherungskasten", "Fuse box");
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Cool19, Verbotenes_Item_Obj));
                                }

                                if(Event_Map_Obj != null)
                                {
                                    // Map keys not listed below leave Maps empty, and that empty
                                    // string is what gets translated.
                                    string Maps = "";
                                    if(Event_Map == "Haus1")
                                    {Maps = "Stretford Isle";}

                                    if(Event_Map == "Haus2")
                                    {Maps = "Dawsbury Estate";}

                                    if(Event_Map == "Haus3")
                                    {Maps = "Bradfordshire Street";}

                                    if(Event_Map == "Haus4")
                                    {Maps = "Bradfordshire Street";}

                                    if(Event_Map == "Haus5")
                                    {Maps = "Abandoned Factory";}

                                    if(Event_Map == "Haus6")
                                    {Maps = "Salisbury Street";}

                                    if(Event_Map == "Haus7")
                                    {Maps = "Mysteria Lane";}

                                    if(Event_Map == "Haus8")
                                    {Maps = "Lehnitz Sanatoriums";}

                                    if(Event_Map == "Haus9")
                                    {Maps = "Trumbo Street 13";}

                                    if(Event_Map == "Haus10")
                                    {Maps = "St Cuthbert Monastery";}

                                    if(Event_Map == "Haus11")
                                    {Maps = "Trumbo Street 14";}

                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Maps, Event_Map_Obj));
                                }

                                string[] SplitVonDatum = Einzel_Job_Info[2].Split('-');
                                string[] SplitBisDatum = Einzel_Job_Info[3].Split('-');

                                DateTime DatumVon = new DateTime(int.Parse(SplitVonDatum[0]), int.Parse(SplitVonDatum[1]), int.Parse(SplitVonDatum[2]));
                                DateTime DatumBis = new DateTime(int.Parse(SplitBisDatum[0]), int.Parse(SplitBisDatum[1]), int.Parse(SplitBisDatum[2]));
                                            
                                // Compares with a clock one hour ahead of UTC against midnight at
                                // the start of the end day.
                                if(DateTime.UtcNow.AddHours(1) >= DatumBis)
                                {JobEventBereitsStattgefunden = true;}
                                else
                                {JobEventBereitsStattgefunden = false;}

                                // This is the same window test that filtered AlleJobs_List, run
                                // again on the current time, so for the first listed job it is
                                // normally true.
                                if (DateTime.UtcNow.AddHours(2) >= DatumVon)
                                {
                                    if(DateTime.UtcNow.AddHours(2) <= DatumBis)
                                    { JobEventFindetJetztStatt = true; }
                                    else
                                    { JobEventFindetJetztStatt = false; }
                                }
                                else
                                {JobEventFindetJetztStatt = false;}

                                // True only while the start day's midnight has not yet passed on
                                // the UTC+2 clock.
                                if(DateTime.UtcNow.AddHours(2) <= DatumVon)
                                {
                                    JobEventFindetBaldStatt = true;
                                }
                                else
                                { JobEventFindetBaldStatt = false; }
                                   
                                // This break leaves the switch, the same place the final break
                                // reaches.
                                if(JobEventFindetJetztStatt == true)
                                { break; }
                            
                        }
                        else
                        {
                            // Reached when the response has jobs but none is open, so Billy is
                            // told no job is available.
                            JobEventFindetJetztStatt = false;
                        }
                    
                    }

                    break;
            }
        }

        // Runs after every result, including errors. BillyObj must carry BillyScript.
        if (JobEventFindetJetztStatt == true)
        {BillyObj.transform.GetComponent<BillyScript>().Jobs_Verfügar = true;}
        else
        {BillyObj.transform.GetComponent<BillyScript>().Jobs_Verfügar = false;}
    }
}
