using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the journal's text fields from saved stats. Most values are shown as stored. Time values
/// are shown in whole minutes, and frequency lists are shown as their most frequent entry.
/// </summary>
public class StatsJournal : MonoBehaviour
{

    public Text MA_1, MA_2, MA_3, MA_4, MA_5, MA_6, MA_7, MA_8, MA_9, MA_10;
    public Text MU_1, MU_2, MU_3, MU_4;
    public Text MS_1, MS_2, MS_3, MS_4, MS_5, MS_6, MS_7, MS_8, MS_9;
    public Text PS_1, PS_2, PS_3, PS_4, PS_5;

    private void OnEnable()
    {
        // Reloads on every enable, so stats saved while the journal was closed appear when it
        // opens.
        StatistikAnpassen();
    }


    public void StatistikAnpassen()
    {
        /*
        StatNew_1	-	Anzahl Tode
        StatNew_2	-	Anzahl Siege
        StatNew_3	-	Überlebenszeit
        StatNew_4	-	Schnellster Sieg
        StatNew_5	-	Besiegte Krteaturen
        StatNew_6	-	Tötete Kreatur
        StatNew_7	-	Angegriffene Aliens
        StatNew_8	-	Angegriffene Gegner
        StatNew_9	-	Lieblingsspawn
        StatNew_10	-	Lieblingsmap
        StatNew_11	-	Lieblings Waffe
        StatNew_12	-	Waffe im Gesamt gewechselt
        StatNew_13	-	Waffe gesucht
        StatNew_14	-	Todesschuesse
        StatNew_15	-	Spiele in Gesamt
        StatNew_16	-	Gespielte Spiele als Alien
        StatNew_17	-	Gespielte Spiele als Mensch
        StatNew_18	-	Granaten geworfen
        StatNew_19	-	Münzen eingesammelt
        StatNew_20	-	Screenshots gemacht
        StatNew_21	-	Überlebt als Alien
        StatNew_22	-	Reden als Alien
        StatNew_23	-	Missionen beendet
        StatNew_24	-	Flüche
        StatNew_25	-	Shouts
        StatNew_26	-	Lieblingsrolle
        StatNew_27	-	Schreie der Klasse
        StatNew_28	-	Zombies gerufen
        */

        MA_1.text = DataToSave.Load("StatNew_1", "0");
        MA_2.text = DataToSave.Load("StatNew_2", "0");

        // "-" is the unset placeholder that DeleteStats writes, and it is shown as is. Otherwise
        // the stored seconds are divided by 60 as integers, e.g. "150" gives "2 min.".
        if (DataToSave.Load("StatNew_3", "-") != "-")
        {
            MA_3.text = (int.Parse(DataToSave.Load("StatNew_3", "0")) / 60).ToString() + " min.";
        }
        else
        {
            MA_3.text = DataToSave.Load("StatNew_3", "-");
        }

        // Same rule as survival time: "-" is shown as is, otherwise seconds become whole minutes,
        // e.g. "90" gives "1 min.".
        if (DataToSave.Load("StatNew_4", "-") != "-")
        {
            MA_4.text = (int.Parse(DataToSave.Load("StatNew_4", "999999999")) / 60).ToString() + " min.";
        }
        else
        {
            MA_4.text = DataToSave.Load("StatNew_4", "-");
        }
        

        // MostCount returns "0" for the "-" placeholder or an empty list, so int.Parse gets "0"
        // rather than "-".
        MA_5.text = gameObject.transform.GetComponent<Stats>().KreaturIntToString(int.Parse(StatsLogger.MostCount(DataToSave.Load("StatNew_5", "-"))));
        MA_6.text = gameObject.transform.GetComponent<Stats>().KreaturIntToString(int.Parse(StatsLogger.MostCount(DataToSave.Load("StatNew_6", "-"))));
        MA_7.text = DataToSave.Load("StatNew_7", "0");
        MA_8.text = DataToSave.Load("StatNew_8", "0");

        // Spawn and map keys go to MapToString as strings, without int.Parse.
        MA_9.text = gameObject.transform.GetComponent<Stats>().MapToString(StatsLogger.MostCount(DataToSave.Load("StatNew_9", "-")));
        MA_10.text = gameObject.transform.GetComponent<Stats>().MapToString(StatsLogger.MostCount(DataToSave.Load("StatNew_10", "-")));

        MU_1.text = StatsLogger.MostCount(DataToSave.Load("StatNew_11", "-"));
        MU_2.text = DataToSave.Load("StatNew_12", "0");
        MU_3.text = DataToSave.Load("StatNew_13", "0");
        MU_4.text = DataToSave.Load("StatNew_14", "0");

        MS_1.text = DataToSave.Load("StatNew_15", "0");
        MS_2.text = DataToSave.Load("StatNew_16", "0");
        MS_3.text = DataToSave.Load("StatNew_17", "0");
        MS_4.text = DataToSave.Load("StatNew_18", "0");
        MS_5.text = DataToSave.Load("StatNew_19", "0");
        MS_6.text = DataToSave.Load("StatNew_20", "0");
        MS_7.text = DataToSave.Load("StatNew_21", "0");
        // This key resets to "0", not "-", so zero is the unset check. Values under 60 still show
        // as "0 min.", e.g. "59".
        if (DataToSave.Load("StatNew_22", "0") != "0")
        {
            MS_8.text = (int.Parse(DataToSave.Load("StatNew_22", "0")) / 60).ToString() + " min.";
        }
        else
        {
            MS_8.text = DataToSave.Load("StatNew_22", "0");
        }      
        MS_9.text = DataToSave.Load("StatNew_23", "0");

        PS_1.text = DataToSave.Load("StatNew_24", "0");
        PS_2.text = DataToSave.Load("StatNew_25", "0");
        PS_3.text = gameObject.transform.GetComponent<Stats>().RolleZuString(int.Parse(StatsLogger.MostCount(DataToSave.Load("StatNew_26", "-"))));
        PS_4.text = DataToSave.Load("StatNew_27", "0");
        PS_5.text = DataToSave.Load("StatNew_28", "0");



    }
}
