/*
 * Keeps player statistics as strings through DataToSave, with no instance state because every
 * member is static. Counter stats hold an integer string that SaveStatsZahlen loads, raises by one
 * and writes back. Frequency stats hold a list of "name*count-" entries that SaveStatsFrequent
 * extends or increments, and MostCount later reduces such a list to the single name with the
 * highest count for display. DeleteStats writes the starting placeholders back: "0" for counters
 * and "-" for lists and time values.
 */
using System.Collections.Generic;
using UnityEngine;

public class StatsLogger : MonoBehaviour
{
    public static void SaveStats(string Stat, string Parameter)
    {

        // An empty key is skipped, so nothing is saved under a blank name.
        if (Stat != "") { DataToSave.Save(Stat, Parameter); }



    }

    public static void DeleteStats()
    {
        // Each of the 28 keys gets the same placeholder its reader expects: "-" marks a time or
        // frequency list that has no entry yet.
        DataToSave.Save("StatNew_1", "0");
        DataToSave.Save("StatNew_2", "0");
        DataToSave.Save("StatNew_3", "-");
        DataToSave.Save("StatNew_4", "-");
        DataToSave.Save("StatNew_5", "-");
        DataToSave.Save("StatNew_6", "-");
        DataToSave.Save("StatNew_7", "0");
        DataToSave.Save("StatNew_8", "0");
        DataToSave.Save("StatNew_9", "-");
        DataToSave.Save("StatNew_10", "-");
        DataToSave.Save("StatNew_11", "-");
        DataToSave.Save("StatNew_12", "0");
        DataToSave.Save("StatNew_13", "0");
        DataToSave.Save("StatNew_14", "0");
        DataToSave.Save("StatNew_15", "0");
        DataToSave.Save("StatNew_16", "0");
        DataToSave.Save("StatNew_17", "0");
        DataToSave.Save("StatNew_18", "0");
        DataToSave.Save("StatNew_19", "0");
        DataToSave.Save("StatNew_20", "0");
        DataToSave.Save("StatNew_21", "0");
        DataToSave.Save("StatNew_22", "0");
        DataToSave.Save("StatNew_23", "0");
        DataToSave.Save("StatNew_24", "0");
        DataToSave.Save("StatNew_25", "0");
        DataToSave.Save("StatNew_26", "-");
        DataToSave.Save("StatNew_27", "0");
        DataToSave.Save("StatNew_28", "0");
    }

    public static void SaveStatsZahlen(string WasSollGeSpeichertWerden, string StandardWert)
    {
        // The stored or default value must be an integer string, because int.Parse throws on
        // anything else, such as the "-" placeholder.
        int a = int.Parse(DataToSave.Load(WasSollGeSpeichertWerden, StandardWert)) + 1;
        DataToSave.Save(WasSollGeSpeichertWerden, a.ToString());
    }

    public static void SaveStatsFrequent(string WasSollGeSpeichertWerden, string StandardWert, string InputVar)
    {
        // "-" is the empty-list marker; any other value is read as entries of the form
        // "name*count-".
        string EintragAlt = DataToSave.Load(WasSollGeSpeichertWerden, StandardWert);

        if (EintragAlt != "-")
        {
            string[] KleinsteStrings = EintragAlt.Split('-');
            string EintragNeu = "";

            // Prefixing "-" lets the first entry match like the rest, and the trailing "*" stops
            // "1" from matching inside "12*3-".
            if (("-" + EintragAlt).Contains("-" + InputVar + "*"))
            {
                // The list is rebuilt entry by entry in its original order; the Split leaves an
                // empty piece after the final "-", which is skipped.
                foreach (string kleinstesString in KleinsteStrings)
                {
                    if (kleinstesString != "")
                    {
                        string[] Strings = kleinstesString.Split('*');

                        if (Strings[0] == InputVar.ToString())
                        {
                            // For example, "3*2-5*1-" with InputVar "5" becomes "3*2-5*2-".
                            int MengeWert = int.Parse(Strings[1]) + 1;
                            Strings[1] = MengeWert.ToString();

                            if (EintragNeu == "")
                            {
                                EintragNeu = Strings[0] + "*" + Strings[1] + "-";
                            }
                            else { EintragNeu = EintragNeu + Strings[0] + "*" + Strings[1] + "-"; }

                        }
                        else
                        {
                            EintragNeu = EintragNeu + kleinstesString + "-";
                        }
                    }
                }
            }
            else
            {
                // A new name is appended with count 1, so "3*2-" with "7" becomes "3*2-7*1-".
                EintragNeu = EintragAlt + InputVar.ToString() + "*1-";
            }

            Debug.Log("StatsNew: KleinsteStringsGeteilt: " + EintragNeu);
            DataToSave.Save(WasSollGeSpeichertWerden, EintragNeu);
        }
        else
        {
            Debug.Log("StatsNew: KleinsteStringsGeteilt: " + InputVar + "*1-");
            // The first entry replaces the "-" marker outright.
            DataToSave.Save(WasSollGeSpeichertWerden, InputVar.ToString() + "*1-");
        }
    }

    /// <summary>
    /// Maps outfit indices 0 to 23, plus the two extra codes below, to display labels; any other
    /// value returns an empty string.
    /// </summary>
    public static string OutFitIntToString(int INT)
    {
        if (INT == 4) { return "Hemd(blau)"; }
        if (INT == 5) { return "Hemd(gestreift)"; }
        if (INT == 6) { return "Jacke"; }
        if (INT == 7) { return "Anzug"; }
        if (INT == 0) { return "Top(schwarz)"; }
        if (INT == 1) { return "Party-Outfit"; }
        if (INT == 2) { return "Bikerjacke"; }
        if (INT == 3) { return "Top(pink)"; }
        if (INT == 8) { return "Top(grün)"; }
        if (INT == 9) { return "Abendkleid"; }
        if (INT == 10) { return "Top(weiß)"; }
        if (INT == 11) { return "Top(leo)"; }
        if (INT == 12) { return "Hemd(blau) 2"; }
        if (INT == 13) { return "Anzug 2"; }
        if (INT == 14) { return "Shirt"; }
        if (INT == 15) { return "Hemd(gestreift) 2"; }
        if (INT == 16) { return "Top(asymmetrisch)"; }
        if (INT == 17) { return "Kleid(lila)"; }
        if (INT == 18) { return "Top(Schmetterling)"; }
        if (INT == 19) { return "Kleid(schwarzrot)"; }
        if (INT == 20) { return "Jeansjacke"; }
        if (INT == 21) { return "Anzug 3"; }
        if (INT == 22) { return "Hemd(blau) 3"; }
        if (INT == 23) { return "Hemd(gestreift) 3"; }

        if (INT == 666) { return "Hemd(blau)"; }
        if (INT == 777) { return "Hemd(blau)"; }


        


        return "";
    }
      /// <summary>
      /// Returns the name with the highest count in a "name*count-" list, or "0" when no entry is
      /// found, for example for "-" or "".
      /// </summary>
      public static string MostCount(string String)
    {
        // For example, "3*2-5*4-" splits into "3*2", "5*4" and an empty piece, and the method
        // returns "5".
        string[] strings = String.Split('-');

        Dictionary<string, int> AlleEintraege = new Dictionary<string, int>();
        int AnzahlAnMost = 0;
        string EintragDerAmMeisten = "0";

        foreach (string einzelerTrenner in strings)
        {
            string[] ersteStringVordemTrenner = einzelerTrenner.Split('*');
            Debug.Log("Kreatur Test: Folgende Kreatur gefunden: " + einzelerTrenner);
            if (ersteStringVordemTrenner[0] != "" && ersteStringVordemTrenner[0] != "-")
            {
                Debug.Log("Kreatur Test: Eintrag ist nicht null oder - : " + ersteStringVordemTrenner[0]);
                // A repeated name adds one to its total instead of its stored count, while a new
                // name starts at its parsed count.
                if (AlleEintraege.ContainsKey(ersteStringVordemTrenner[0]))
                {
                    Debug.Log("Kreatur Test: AlleEintraege entählt bereits: " + einzelerTrenner + ". Anzahl vor Änderung: " + AlleEintraege[ersteStringVordemTrenner[0]].ToString());
                    AlleEintraege[ersteStringVordemTrenner[0]] += 1;
                    Debug.Log("Kreatur Test: AlleEintraege entählt bereits: " + einzelerTrenner + ". Anzahl wird geändert zu: " + AlleEintraege[ersteStringVordemTrenner[0]].ToString());
                }
                else
                {
                    // The count part must parse as an integer; a piece with no "*" has no index 1
                    // to read.
                    AlleEintraege.Add(ersteStringVordemTrenner[0], int.Parse(ersteStringVordemTrenner[1]));
                    Debug.Log("Kreatur Test: AlleEintraege entählt keine Kreatur: " + ersteStringVordemTrenner[0] + ". Eintrag wurde erstellt mit Anzahl: " + AlleEintraege[ersteStringVordemTrenner[0]].ToString());
                }




                // The comparison is strict, so on a tie the name that reached the top count first
                // is kept.
                if (AlleEintraege[ersteStringVordemTrenner[0]] > AnzahlAnMost)
                {
                    AnzahlAnMost = AlleEintraege[ersteStringVordemTrenner[0]];
                    EintragDerAmMeisten = ersteStringVordemTrenner[0];
                    Debug.Log("Kreatur Test: Kreatur: " + ersteStringVordemTrenner[0] + " ist derzeit am häufigsten: " + AlleEintraege[ersteStringVordemTrenner[0]].ToString());
                }
            }
            else { Debug.Log("Kreatur Test: Eintrag ist null oder - und wird ignoriert: " + einzelerTrenner); }



        }


        Debug.Log("Kreatur Test: Häufigste Kreatur: " + EintragDerAmMeisten);






        return EintragDerAmMeisten;
    }
}
