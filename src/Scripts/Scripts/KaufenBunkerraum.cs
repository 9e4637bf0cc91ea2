using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop logic for the bunker room furniture. Each furniture kind (Bett, Schreibtisch, Wandlampe,
/// Planze, Teppich, TV) has variants 1 to 4. Ownership is stored under
/// "Besitz_&lt;Kind&gt;_&lt;n&gt;" and placement under "Aktiv_&lt;Kind&gt;_&lt;n&gt;", both as the
/// strings "1" or "0" through DataToSave.
/// </summary>
public class KaufenBunkerraum : MonoBehaviour
{
    //Script um die einrichtung im Bunkerraum Reiter Kaufen schön

    public int Spieler_Kontostand = 0;
    public GameObject Benutzer;

    /// <summary>
    /// Must carry a BunkerParentScript, because every purchase and every deactivation ends with a
    /// call into that component. KaufeEinrichtung and DeaktiviereEinrichtung fill it by name when
    /// it is unassigned, but BesitzZählenBunkerraum and GeldFuerKaufAbziehen use it as it stands.
    /// </summary>
    public GameObject BunkerParenObj;
    public GameObject KaufenBunkerRaumObj;

    #region Preise Integer

    /// <summary>
    /// Inspector prices used for two things: the affordability check and the label text written by
    /// BesitzZählenBunkerraum. The amount actually charged is parsed back from that label, so both
    /// paths agree only after the labels have been refreshed.
    /// </summary>
    public int Preis_Bett_1;
        public int Preis_Bett_2;
        public int Preis_Bett_3;
        public int Preis_Bett_4;
    public int Preis_Schreibtisch_1;
        public int Preis_Schreibtisch_2;
        public int Preis_Schreibtisch_3;
        public int Preis_Schreibtisch_4;
    public int Preis_Wandlampe_1;
        public int Preis_Wandlampe_2;
        public int Preis_Wandlampe_3;
        public int Preis_Wandlampe_4;
    public int Preis_Planze_1;
        public int Preis_Planze_2;
        public int Preis_Planze_3;
        public int Preis_Planze_4;
    public int Preis_Teppich_1;
        public int Preis_Teppich_2;
        public int Preis_Teppich_3;
        public int Preis_Teppich_4;
    public int Preis_TV_1;
        public int Preis_TV_2;
        public int Preis_TV_3;
        public int Preis_TV_4;

    #endregion

    #region Prreise Text

    //Bett
    public GameObject Preis_Bett_1_Obj;
        public GameObject Preis_Bett_2_Obj;
        public GameObject Preis_Bett_3_Obj;
        public GameObject Preis_Bett_4_Obj;
    //Schreibtisch
    public GameObject Preis_Schreibtisch_1_Obj;
        public GameObject Preis_Schreibtisch_2_Obj;
        public GameObject Preis_Schreibtisch_3_Obj;
        public GameObject Preis_Schreibtisch_4_Obj;
    //Wandlampe
    public GameObject Preis_Wandlampe_1_Obj;
        public GameObject Preis_Wandlampe_2_Obj;
        public GameObject Preis_Wandlampe_3_Obj;
        public GameObject Preis_Wandlampe_4_Obj;
    //Planze
    public GameObject Preis_Planze_1_Obj;
        public GameObject Preis_Planze_2_Obj;
        public GameObject Preis_Planze_3_Obj;
        public GameObject Preis_Planze_4_Obj;
    //Teppich
    public GameObject Preis_Teppich_1_Obj;
        public GameObject Preis_Teppich_2_Obj;
        public GameObject Preis_Teppich_3_Obj;
        public GameObject Preis_Teppich_4_Obj;
    //TV
    public GameObject Preis_TV_1_Obj;
        public GameObject Preis_TV_2_Obj;
        public GameObject Preis_TV_3_Obj;
        public GameObject Preis_TV_4_Obj;

    #endregion

    #region Kauf_Button

    //Bett
    public GameObject Kaufen_button_Bett_1_Obj;
        public GameObject Kaufen_button_Bett_2_Obj;
        public GameObject Kaufen_button_Bett_3_Obj;
        public GameObject Kaufen_button_Bett_4_Obj;
    //Schreibtisch
    public GameObject Kaufen_button_Schreibtisch_1_Obj;
        public GameObject Kaufen_button_Schreibtisch_2_Obj;
        public GameObject Kaufen_button_Schreibtisch_3_Obj;
        public GameObject Kaufen_button_Schreibtisch_4_Obj;
    //Wandlampe
    public GameObject Kaufen_button_Wandlampe_1_Obj;
        public GameObject Kaufen_button_Wandlampe_2_Obj;
        public GameObject Kaufen_button_Wandlampe_3_Obj;
        public GameObject Kaufen_button_Wandlampe_4_Obj;
    //Planze
    public GameObject Kaufen_button_Planze_1_Obj;
        public GameObject Kaufen_button_Planze_2_Obj;
        public GameObject Kaufen_button_Planze_3_Obj;
        public GameObject Kaufen_button_Planze_4_Obj;
    //Teppich
    public GameObject Kaufen_button_Teppich_1_Obj;
        public GameObject Kaufen_button_Teppich_2_Obj;
        public GameObject Kaufen_button_Teppich_3_Obj;
        public GameObject Kaufen_button_Teppich_4_Obj;
    //TV
    public GameObject Kaufen_button_TV_1_Obj;
        public GameObject Kaufen_button_TV_2_Obj;
        public GameObject Kaufen_button_TV_3_Obj;
        public GameObject Kaufen_button_TV_4_Obj;

    #endregion

    /// <summary>
    /// Writes each variant's price label. Owned variants show 0 and unowned ones show their
    /// inspector price. The purchase code later parses these labels to get the amount to charge, so
    /// this must run before a purchase for the charge to match the current prices.
    /// </summary>
    public void BesitzZählenBunkerraum()
    {
        //Bett
        if (DataToSave.Load("Besitz_Bett_1", "1") == "1")
        {
             // Variant 1 of Bett, Schreibtisch and Wandlampe is read with default "1". With no
             // saved value it counts as owned and shows "0,-". The other variants, and every
             // Planze, Teppich and TV variant, default to "0" and show their price.
             PreiseAnpassen(Preis_Bett_1_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Bett_1_Obj, Preis_Bett_1);
        }
        if (DataToSave.Load("Besitz_Bett_2", "0") == "1")
        {
            PreiseAnpassen(Preis_Bett_2_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Bett_2_Obj, Preis_Bett_2);
        }
        if (DataToSave.Load("Besitz_Bett_3", "0") == "1")
        {
             PreiseAnpassen(Preis_Bett_3_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Bett_3_Obj, Preis_Bett_3);
        }
        if (DataToSave.Load("Besitz_Bett_4", "0") == "1")
        {
             PreiseAnpassen(Preis_Bett_4_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Bett_4_Obj, Preis_Bett_4);
        }

        //Schreibtisch
        if (DataToSave.Load("Besitz_Schreibtisch_1", "1") == "1")
        {
            // Same default as the Bett_1 check: with no saved value this desk counts as owned.
            PreiseAnpassen(Preis_Schreibtisch_1_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Schreibtisch_1_Obj, Preis_Schreibtisch_1);
        }
        if (DataToSave.Load("Besitz_Schreibtisch_2", "0") == "1")
        {
            PreiseAnpassen(Preis_Schreibtisch_2_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Schreibtisch_2_Obj, Preis_Schreibtisch_2);
        }
        if (DataToSave.Load("Besitz_Schreibtisch_3", "0") == "1")
        {
            PreiseAnpassen(Preis_Schreibtisch_3_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Schreibtisch_3_Obj, Preis_Schreibtisch_3);
        }
        if (DataToSave.Load("Besitz_Schreibtisch_4", "0") == "1")
        {
            PreiseAnpassen(Preis_Schreibtisch_4_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Schreibtisch_4_Obj, Preis_Schreibtisch_4);
        }

        //Wandlampe
        if (DataToSave.Load("Besitz_Wandlampe_1", "1") == "1")
        {
             // Same default again: Wandlampe_1 counts as owned until a "0" is stored under its
             // key.
             PreiseAnpassen(Preis_Wandlampe_1_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Wandlampe_1_Obj, Preis_Wandlampe_1);
        }
        if (DataToSave.Load("Besitz_Wandlampe_2", "0") == "1")
        {
            PreiseAnpassen(Preis_Wandlampe_2_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Wandlampe_2_Obj, Preis_Wandlampe_2);
        }
        if (DataToSave.Load("Besitz_Wandlampe_3", "0") == "1")
        {
             PreiseAnpassen(Preis_Wandlampe_3_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Wandlampe_3_Obj, Preis_Wandlampe_3);
        }
        if (DataToSave.Load("Besitz_Wandlampe_4", "0") == "1")
        {
            PreiseAnpassen(Preis_Wandlampe_4_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Wandlampe_4_Obj, Preis_Wandlampe_4);
        }

        //Planze
        if (DataToSave.Load("Besitz_Planze_1", "0") == "1")
        {
            // Unlike the other kinds, Planze_1 defaults to not owned, so its price is shown from
            // the start.
            PreiseAnpassen(Preis_Planze_1_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Planze_1_Obj, Preis_Planze_1);
        }
        if (DataToSave.Load("Besitz_Planze_2", "0") == "1")
        {
             PreiseAnpassen(Preis_Planze_2_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Planze_2_Obj, Preis_Planze_2);
        }
        if (DataToSave.Load("Besitz_Planze_3", "0") == "1")
        {
            PreiseAnpassen(Preis_Planze_3_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Planze_3_Obj, Preis_Planze_3);
        }
        if (DataToSave.Load("Besitz_Planze_4", "0") == "1")
        {
            PreiseAnpassen(Preis_Planze_4_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Planze_4_Obj, Preis_Planze_4);
        }

        //Teppich
        if (DataToSave.Load("Besitz_Teppich_1", "0") == "1")
        {
            PreiseAnpassen(Preis_Teppich_1_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Teppich_1_Obj, Preis_Teppich_1);
        }
        if (DataToSave.Load("Besitz_Teppich_2", "0") == "1")
        {
            PreiseAnpassen(Preis_Teppich_2_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Teppich_2_Obj, Preis_Teppich_2);
        }
        if (DataToSave.Load("Besitz_Teppich_3", "0") == "1")
        {
            PreiseAnpassen(Preis_Teppich_3_Obj, 0);
        }
        else
        {
            PreiseAnpassen(Preis_Teppich_3_Obj, Preis_Teppich_3);
        }
        if (DataToSave.Load("Besitz_Teppich_4", "0") == "1")
        {
            PreiseAnpassen(Preis_Teppich_4_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_Teppich_4_Obj, Preis_Teppich_4);
        }

        //TV
        if (DataToSave.Load("Besitz_TV_1", "0") == "1")
        {
             PreiseAnpassen(Preis_TV_1_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_TV_1_Obj, Preis_TV_1);
        }
        if (DataToSave.Load("Besitz_TV_2", "0") == "1")
        {
            PreiseAnpassen(Preis_TV_2_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_TV_2_Obj, Preis_TV_2);
        }
        if (DataToSave.Load("Besitz_TV_3", "0") == "1")
        {
             PreiseAnpassen(Preis_TV_3_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_TV_3_Obj, Preis_TV_3);
        }
        if (DataToSave.Load("Besitz_TV_4", "0") == "1")
        {
             PreiseAnpassen(Preis_TV_4_Obj, 0);
        }
        else
        {
             PreiseAnpassen(Preis_TV_4_Obj, Preis_TV_4);
        }
    }
    

    /// <summary>
    /// Label format shared with the purchase code, which strips ",-" and parses the rest. For
    /// example, a price of 250 becomes "250,-" and is charged as 250, while an owned item becomes
    /// "0,-" and is charged as 0. The object must carry a UnityEngine.UI.Text; otherwise
    /// GetComponent returns null and the assignment throws.
    /// </summary>
    public void PreiseAnpassen(GameObject PreisObj, int Preis)
    {
        PreisObj.transform.GetComponent<Text>().text = Preis.ToString() + ",-";
    }

    /// <summary>
    /// Forwards the deduction to the bunker parent. The balance itself is not changed here, and
    /// Spieler_Kontostand stays stale until KontoStandAnpassen runs again.
    /// </summary>
    public void GeldFuerKaufAbziehen(int Abzug)
    {
        BunkerParenObj.transform.GetComponent<BunkerParentScript>().Geldabziehen(Abzug);
    }
    /// <summary>
    /// Refreshes the cached balance each time the shop object is enabled, so the first checks after
    /// opening use the current value.
    /// </summary>
    private void OnEnable()
    {
        KontoStandAnpassen();
    }

    /// <summary>
    /// Reads the balance from the Spieler component on Benutzer. Without a Benutzer the cached
    /// value is left untouched rather than reset.
    /// </summary>
    public void KontoStandAnpassen()
    {
        if (Benutzer != null)
        {
            Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;
        }
    }
    /// <summary>
    /// Buys or re-activates one variant, with Einrichtung given as "&lt;Kind&gt;_&lt;n&gt;", for
    /// example "TV_3". The branches are independent ifs, but the strings differ, so at most one
    /// runs. An unknown string matches none, and the method still refreshes the labels and restarts
    /// the bunker. When funds are short nothing is saved, but the refresh and restart still happen.
    /// </summary>
    public void KaufeEinrichtung (string Einrichtung)
    {

        // Balance is refreshed first so the affordability checks below compare against the current
        // value and not the one cached at OnEnable.
        KontoStandAnpassen();
        // GameObject.Find only finds active objects, so this lookup stays null if "LvLStartBunker"
        // is inactive or missing. The later GetComponent calls on it would then throw.
        if (BunkerParenObj == null)
        {
            BunkerParenObj = GameObject.Find("LvLStartBunker");
        }
       
        // KaufenBunkerRaumObj is only looked up here; the rest of this method does not read it.
        if (KaufenBunkerRaumObj == null)
        {
            KaufenBunkerRaumObj = GameObject.Find("KaufenBunkerRaum");
        }

        #region Bett postion

        if (Einrichtung == "Bett_1")
        {
            
                // Uses the same default "1" as the label code. The purchase path therefore only
                // runs once "0" has been stored explicitly for Bett_1. With no saved value, the
                // else branch re-activates it for free.
                if (DataToSave.Load("Besitz_Bett_1", "1") == "0")
                {
                    // The check allows an exact balance, because of >=. It compares the inspector
                    // price, while the deduction below uses the number shown on the label.
                    if (Spieler_Kontostand >= Preis_Bett_1) //Checkt ob der Spieler genung Geld für den Preis hat
                    {
                        // The label must hold only an integer followed by ",-", as PreiseAnpassen
                        // writes it. Any other text makes int.Parse throw, and then nothing below
                        // is saved.
                        GeldFuerKaufAbziehen(int.Parse(Preis_Bett_1_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    // Ownership is saved only after the deduction call has returned, so a throw
                    // during the deduction leaves the item unowned.
                    DataToSave.Save("Besitz_Bett_1", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    // Within a kind, variants replace each other. Activating one writes "0" to the
                    // other three, so at most one bed is active after this.
                    DataToSave.Save("Aktiv_Bett_1", "1"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Bett_2", "0");
                    DataToSave.Save("Aktiv_Bett_3", "0");
                    DataToSave.Save("Aktiv_Bett_4", "0");
                }

                }

                else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
                {
                    // Already-owned path: no charge, and the same activation pattern as a
                    // purchase. Rewriting Besitz here also stores "1" for variant 1, whose
                    // ownership was only a load default until now.
                    DataToSave.Save("Besitz_Bett_1", "1");
                    DataToSave.Save("Aktiv_Bett_1", "1");
                    DataToSave.Save("Aktiv_Bett_2", "0");
                    DataToSave.Save("Aktiv_Bett_3", "0");
                    DataToSave.Save("Aktiv_Bett_4", "0");
                }
            
        }

        // Variants 2 to 4 of Bett, Schreibtisch, Wandlampe and TV follow the same pattern, with
        // default "0" and the chosen variant set to "1" while the others in the kind are set to
        // "0".
        if (Einrichtung == "Bett_2")
        {

            if (DataToSave.Load("Besitz_Bett_2", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Bett_2) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Bett_2_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Bett_2", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Bett_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Bett_2", "1");
                    DataToSave.Save("Aktiv_Bett_3", "0");
                    DataToSave.Save("Aktiv_Bett_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Bett_2", "1");
                DataToSave.Save("Aktiv_Bett_1", "0");
                DataToSave.Save("Aktiv_Bett_2", "1");
                DataToSave.Save("Aktiv_Bett_3", "0");
                DataToSave.Save("Aktiv_Bett_4", "0");
            }

        }

        if (Einrichtung == "Bett_3")
        {

            if (DataToSave.Load("Besitz_Bett_3", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Bett_3) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Bett_3_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Bett_3", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Bett_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Bett_2", "0");
                    DataToSave.Save("Aktiv_Bett_3", "1");
                    DataToSave.Save("Aktiv_Bett_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Bett_3", "1");
                DataToSave.Save("Aktiv_Bett_1", "0");
                DataToSave.Save("Aktiv_Bett_2", "0");
                DataToSave.Save("Aktiv_Bett_3", "1");
                DataToSave.Save("Aktiv_Bett_4", "0");
            }

        }

        if (Einrichtung == "Bett_4")
        {

            if (DataToSave.Load("Besitz_Bett_4", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Bett_4) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Bett_4_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Bett_4", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Bett_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Bett_2", "0");
                    DataToSave.Save("Aktiv_Bett_3", "0");
                    DataToSave.Save("Aktiv_Bett_4", "1");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Bett_4", "1");
                DataToSave.Save("Aktiv_Bett_1", "0");
                DataToSave.Save("Aktiv_Bett_2", "0");
                DataToSave.Save("Aktiv_Bett_3", "0");
                DataToSave.Save("Aktiv_Bett_4", "1");
            }

        }

        #endregion

        #region Schreibtisch postion

        if (Einrichtung == "Schreibtisch_1")
        {

            if (DataToSave.Load("Besitz_Schreibtisch_1", "1") == "0")
            {
                if (Spieler_Kontostand >= Preis_Schreibtisch_1) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Schreibtisch_1_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Schreibtisch_1", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Schreibtisch_1", "1"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                    DataToSave.Save("Aktiv_Schreibtisch_3", "0");
                    DataToSave.Save("Aktiv_Schreibtisch_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Schreibtisch_1", "1");
                DataToSave.Save("Aktiv_Schreibtisch_1", "1");
                DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                DataToSave.Save("Aktiv_Schreibtisch_3", "0");
                DataToSave.Save("Aktiv_Schreibtisch_4", "0");
            }

        }

        // Schreibtisch_2 also touches another kind: buying or re-activating it clears
        // Aktiv_Planze_1. Planze_1 in turn clears Aktiv_Schreibtisch_2, so the two are never both
        // active through this method.
        if (Einrichtung == "Schreibtisch_2")
        {

            if (DataToSave.Load("Besitz_Schreibtisch_2", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Schreibtisch_2) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Schreibtisch_2_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Schreibtisch_2", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Schreibtisch_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Schreibtisch_2", "1");
                    DataToSave.Save("Aktiv_Schreibtisch_3", "0");
                    DataToSave.Save("Aktiv_Schreibtisch_4", "0");
                    // Cross-kind exclusion with Planze_1. Keep it in sync with the matching write
                    // in the Planze_1 branch.
                    DataToSave.Save("Aktiv_Planze_1", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Schreibtisch_2", "1");
                DataToSave.Save("Aktiv_Schreibtisch_1", "0");
                DataToSave.Save("Aktiv_Schreibtisch_2", "1");
                DataToSave.Save("Aktiv_Schreibtisch_3", "0");
                DataToSave.Save("Aktiv_Schreibtisch_4", "0");
                // Same cross-kind exclusion on the already-owned path.
                DataToSave.Save("Aktiv_Planze_1", "0");
            }

        }

        if (Einrichtung == "Schreibtisch_3")
        {

            if (DataToSave.Load("Besitz_Schreibtisch_3", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Schreibtisch_3) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Schreibtisch_3_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Schreibtisch_3", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Schreibtisch_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                    DataToSave.Save("Aktiv_Schreibtisch_3", "1");
                    DataToSave.Save("Aktiv_Schreibtisch_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Schreibtisch_3", "1");
                DataToSave.Save("Aktiv_Schreibtisch_1", "0");
                DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                DataToSave.Save("Aktiv_Schreibtisch_3", "1");
                DataToSave.Save("Aktiv_Schreibtisch_4", "0");
            }

        }

        if (Einrichtung == "Schreibtisch_4")
        {

            if (DataToSave.Load("Besitz_Schreibtisch_4", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Schreibtisch_4) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Schreibtisch_4_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Schreibtisch_4", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Schreibtisch_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                    DataToSave.Save("Aktiv_Schreibtisch_3", "0");
                    DataToSave.Save("Aktiv_Schreibtisch_4", "1");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Schreibtisch_4", "1");
                DataToSave.Save("Aktiv_Schreibtisch_1", "0");
                DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                DataToSave.Save("Aktiv_Schreibtisch_3", "0");
                DataToSave.Save("Aktiv_Schreibtisch_4", "1");
            }

        }

        #endregion

        #region Wandlampen postion

        if (Einrichtung == "Wandlampe_1")
        {

            if (DataToSave.Load("Besitz_Wandlampe_1", "1") == "0")
            {
                if (Spieler_Kontostand >= Preis_Wandlampe_1) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Wandlampe_1_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Wandlampe_1", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Wandlampe_1", "1"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Wandlampe_2", "0");
                    DataToSave.Save("Aktiv_Wandlampe_3", "0");
                    DataToSave.Save("Aktiv_Wandlampe_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Wandlampe_1", "1");
                DataToSave.Save("Aktiv_Wandlampe_1", "1");
                DataToSave.Save("Aktiv_Wandlampe_2", "0");
                DataToSave.Save("Aktiv_Wandlampe_3", "0");
                DataToSave.Save("Aktiv_Wandlampe_4", "0");
            }

        }

        if (Einrichtung == "Wandlampe_2")
        {

            if (DataToSave.Load("Besitz_Wandlampe_2", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Wandlampe_2) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Wandlampe_2_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Wandlampe_2", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Wandlampe_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Wandlampe_2", "1");
                    DataToSave.Save("Aktiv_Wandlampe_3", "0");
                    DataToSave.Save("Aktiv_Wandlampe_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Wandlampe_2", "1");
                DataToSave.Save("Aktiv_Wandlampe_1", "0");
                DataToSave.Save("Aktiv_Wandlampe_2", "1");
                DataToSave.Save("Aktiv_Wandlampe_3", "0");
                DataToSave.Save("Aktiv_Wandlampe_4", "0");
            }

        }

        if (Einrichtung == "Wandlampe_3")
        {

            if (DataToSave.Load("Besitz_Wandlampe_3", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Wandlampe_3) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Wandlampe_3_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Wandlampe_3", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Wandlampe_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Wandlampe_2", "0");
                    DataToSave.Save("Aktiv_Wandlampe_3", "1");
                    DataToSave.Save("Aktiv_Wandlampe_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Wandlampe_3", "1");
                DataToSave.Save("Aktiv_Wandlampe_1", "0");
                DataToSave.Save("Aktiv_Wandlampe_2", "0");
                DataToSave.Save("Aktiv_Wandlampe_3", "1");
                DataToSave.Save("Aktiv_Wandlampe_4", "0");
            }

        }

        if (Einrichtung == "Wandlampe_4")
        {

            if (DataToSave.Load("Besitz_Wandlampe_4", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Wandlampe_4) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Wandlampe_4_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Wandlampe_4", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Wandlampe_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Wandlampe_2", "0");
                    DataToSave.Save("Aktiv_Wandlampe_3", "0");
                    DataToSave.Save("Aktiv_Wandlampe_4", "1");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Wandlampe_4", "1");
                DataToSave.Save("Aktiv_Wandlampe_1", "0");
                DataToSave.Save("Aktiv_Wandlampe_2", "0");
                DataToSave.Save("Aktiv_Wandlampe_3", "0");
                DataToSave.Save("Aktiv_Wandlampe_4", "1");
            }

        }

        #endregion

        #region Planze postion

        // Plants are not mutually exclusive among themselves; only Planze_1 clears another key
        // (Aktiv_Schreibtisch_2). Planze_2 to 4 just set their own active flag and leave every
        // other plant and kind as it was.
        if (Einrichtung == "Planze_1")
        {

            if (DataToSave.Load("Besitz_Planze_1", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Planze_1) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Planze_1_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Planze_1", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Planze_1", "1"); //Aktiviert diese Einrichtung im Bunker
                    // Counterpart to the Aktiv_Planze_1 write in the Schreibtisch_2 branch.
                    DataToSave.Save("Aktiv_Schreibtisch_2", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Planze_1", "1");
                DataToSave.Save("Aktiv_Planze_1", "1");
                DataToSave.Save("Aktiv_Schreibtisch_2", "0");
            }

        }

        // Activates only this plant and leaves other plants active, so several plants can be
        // placed at once.
        if (Einrichtung == "Planze_2")
        {

            if (DataToSave.Load("Besitz_Planze_2", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Planze_2) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Planze_2_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Planze_2", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Planze_2", "1"); //Aktiviert diese Einrichtung im Bunker

                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Planze_2", "1");
                DataToSave.Save("Aktiv_Planze_2", "1");

            }

        }

        if (Einrichtung == "Planze_3")
        {

            if (DataToSave.Load("Besitz_Planze_3", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Planze_3) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Planze_3_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Planze_3", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Planze_3", "1"); //Aktiviert diese Einrichtung im Bunker

                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Planze_3", "1");
                DataToSave.Save("Aktiv_Planze_3", "1");

            }

        }

        if (Einrichtung == "Planze_4")
        {

            if (DataToSave.Load("Besitz_Planze_4", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Planze_4) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Planze_4_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Planze_4", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Planze_4", "1"); //Aktiviert diese Einrichtung im Bunker

                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Planze_4", "1");
                DataToSave.Save("Aktiv_Planze_4", "1");

            }

        }
        #endregion

        #region Tepich postion

        // Carpets exclude each other in pairs: 1 with 3, and 2 with 4. Activating one clears only
        // its partner, so for example Teppich_1 and Teppich_2 can be active together.
        if (Einrichtung == "Teppich_1")
        {

            if (DataToSave.Load("Besitz_Teppich_1", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Teppich_1) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Teppich_1_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Teppich_1", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Teppich_1", "1"); //Aktiviert diese Einrichtung im Bunker
                    // Pair partner of Teppich_1. Teppich_2 and Teppich_4 are not touched.
                    DataToSave.Save("Aktiv_Teppich_3", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Teppich_1", "1");
                DataToSave.Save("Aktiv_Teppich_1", "1");
                DataToSave.Save("Aktiv_Teppich_3", "0");
            }

        }

        // Second carpet pair: Teppich_2 clears only Teppich_4.
        if (Einrichtung == "Teppich_2")
        {

            if (DataToSave.Load("Besitz_Teppich_2", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Teppich_2) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Teppich_2_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Teppich_2", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Teppich_2", "1"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Teppich_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Teppich_2", "1");
                DataToSave.Save("Aktiv_Teppich_2", "1");
                DataToSave.Save("Aktiv_Teppich_4", "0");
            }

        }

        // Teppich_3 clears Teppich_1, the reverse of the Teppich_1 branch.
        if (Einrichtung == "Teppich_3")
        {

            if (DataToSave.Load("Besitz_Teppich_3", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Teppich_3) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Teppich_3_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Teppich_3", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Teppich_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Teppich_3", "1");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Teppich_3", "1");
                DataToSave.Save("Aktiv_Teppich_1", "0");
                DataToSave.Save("Aktiv_Teppich_3", "1");
            }

        }

        // Teppich_4 clears Teppich_2, the reverse of the Teppich_2 branch.
        if (Einrichtung == "Teppich_4")
        {

            if (DataToSave.Load("Besitz_Teppich_4", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_Teppich_4) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_Teppich_4_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_Teppich_4", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_Teppich_2", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_Teppich_4", "1");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_Teppich_4", "1");
                DataToSave.Save("Aktiv_Teppich_2", "0");
                DataToSave.Save("Aktiv_Teppich_4", "1");
            }

        }
        #endregion

        #region TV postion

        if (Einrichtung == "TV_1")
        {

            if (DataToSave.Load("Besitz_TV_1", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_TV_1) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_TV_1_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_TV_1", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_TV_1", "1"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_TV_2", "0");
                    DataToSave.Save("Aktiv_TV_3", "0");
                    DataToSave.Save("Aktiv_TV_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_TV_1", "1");
                DataToSave.Save("Aktiv_TV_1", "1");
                DataToSave.Save("Aktiv_TV_2", "0");
                DataToSave.Save("Aktiv_TV_3", "0");
                DataToSave.Save("Aktiv_TV_4", "0");
            }

        }

        if (Einrichtung == "TV_2")
        {

            if (DataToSave.Load("Besitz_TV_2", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_TV_2) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_TV_2_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_TV_2", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_TV_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_TV_2", "1");
                    DataToSave.Save("Aktiv_TV_3", "0");
                    DataToSave.Save("Aktiv_TV_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_TV_2", "1");
                DataToSave.Save("Aktiv_TV_1", "0");
                DataToSave.Save("Aktiv_TV_2", "1");
                DataToSave.Save("Aktiv_TV_3", "0");
                DataToSave.Save("Aktiv_TV_4", "0");
            }

        }

        if (Einrichtung == "TV_3")
        {

            if (DataToSave.Load("Besitz_TV_3", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_TV_3) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_TV_3_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_TV_3", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_TV_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_TV_2", "0");
                    DataToSave.Save("Aktiv_TV_3", "1");
                    DataToSave.Save("Aktiv_TV_4", "0");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_TV_3", "1");
                DataToSave.Save("Aktiv_TV_1", "0");
                DataToSave.Save("Aktiv_TV_2", "0");
                DataToSave.Save("Aktiv_TV_3", "1");
                DataToSave.Save("Aktiv_TV_4", "0");
            }

        }

        if (Einrichtung == "TV_4")
        {

            if (DataToSave.Load("Besitz_TV_4", "0") == "0")
            {
                if (Spieler_Kontostand >= Preis_TV_4) //Checkt ob der Spieler genung Geld für den Preis hat
                {
                    GeldFuerKaufAbziehen(int.Parse(Preis_TV_4_Obj.transform.GetComponent<Text>().text.Replace(",-", ""))); //Zieht de Preis dem Spieler vom Kontostand Ab
                    DataToSave.Save("Besitz_TV_4", "1"); //Speichert dass der Spieler dieses Item nun besitzt.
                    DataToSave.Save("Aktiv_TV_1", "0"); //Aktiviert diese Einrichtung im Bunker
                    DataToSave.Save("Aktiv_TV_2", "0");
                    DataToSave.Save("Aktiv_TV_3", "0");
                    DataToSave.Save("Aktiv_TV_4", "1");
                }

            }

            else //Wenn der Spieler bereits besitz, dann wird der kaufen butten akivirt und allesndere auf deaktiviert.
            {
                DataToSave.Save("Besitz_TV_4", "1");
                DataToSave.Save("Aktiv_TV_1", "0");
                DataToSave.Save("Aktiv_TV_2", "0");
                DataToSave.Save("Aktiv_TV_3", "0");
                DataToSave.Save("Aktiv_TV_4", "1");
            }

        }
        #endregion


        // Re-reads the balance after a possible deduction so the cached value reflects the charge
        // before the next purchase.
        KontoStandAnpassen();

        // Labels are rewritten after the Besitz writes so a just-bought item shows "0,-". A
        // repeated click therefore parses 0, and in any case it takes the already-owned path.
        BesitzZählenBunkerraum();

        // Runs last so the bunker rebuild reads the Aktiv and Besitz values saved above. It is
        // reached on every call, including failed checks and unknown names.
        BunkerParenObj.transform.GetComponent<BunkerParentScript>().RestartBunker();
    }

    /// <summary>
    /// Clears the active flag of one variant. Ownership is not checked and not changed, so a
    /// variant can be re-activated later through KaufeEinrichtung without charge. Unknown names
    /// change nothing but still restart the bunker. Labels and balance are not touched here.
    /// </summary>
    public void DeaktiviereEinrichtung(string Einrichtung)
    {

        // Same name lookup as in KaufeEinrichtung. The restart at the end needs a
        // BunkerParentScript on this object.
        if (BunkerParenObj == null)
        {
            BunkerParenObj = GameObject.Find("LvLStartBunker");
        }
        

        #region Bett position
        if (Einrichtung == "Bett_1")
        {

            DataToSave.Save("Aktiv_Bett_1", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Bett_2")
        {

            DataToSave.Save("Aktiv_Bett_2", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Bett_3")
        {

            DataToSave.Save("Aktiv_Bett_3", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Bett_4")
        {

            DataToSave.Save("Aktiv_Bett_4", "0"); // Deaktiviert dieses Objeckt

        }
        #endregion

        #region Schreibtisch position

        if (Einrichtung == "Schreibtisch_1")
        {
            DataToSave.Save("Aktiv_Schreibtisch_1", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Schreibtisch_2")
        {
            DataToSave.Save("Aktiv_Schreibtisch_2", "0"); // Deaktiviert dieses Objeckt
        }

        if (Einrichtung == "Schreibtisch_3")
        {
            DataToSave.Save("Aktiv_Schreibtisch_3", "0"); // Deaktiviert dieses Objeckt
        }

        if (Einrichtung == "Schreibtisch_4")
        {

            DataToSave.Save("Aktiv_Schreibtisch_4", "0"); // Deaktiviert dieses Objeckt

        }
        #endregion

        #region Wandlampe position
        if (Einrichtung == "Wandlampe_1")
        {
            DataToSave.Save("Aktiv_Wandlampe_1", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Wandlampe_2")
        {

            DataToSave.Save("Aktiv_Wandlampe_2", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Wandlampe_3")
        {

            DataToSave.Save("Aktiv_Wandlampe_3", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Wandlampe_4")
        {

            DataToSave.Save("Aktiv_Wandlampe_4", "0"); // Deaktiviert dieses Objeckt

        }
        #endregion

        #region Planze position

        if (Einrichtung == "Planze_1")
        {
            DataToSave.Save("Aktiv_Planze_1", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Planze_2")
        {

            DataToSave.Save("Aktiv_Planze_2", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Planze_3")
        {

            DataToSave.Save("Aktiv_Planze_3", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Planze_4")
        {

            DataToSave.Save("Aktiv_Planze_4", "0"); // Deaktiviert dieses Objeckt

        }
        #endregion

        #region Teppich position

        if (Einrichtung == "Teppich_1")
        {
            DataToSave.Save("Aktiv_Teppich_1", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Teppich_2")
        {

            DataToSave.Save("Aktiv_Teppich_2", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Teppich_3")
        {

            DataToSave.Save("Aktiv_Teppich_3", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "Teppich_4")
        {

            DataToSave.Save("Aktiv_Teppich_4", "0"); // Deaktiviert dieses Objeckt

        }
        #endregion

        #region TV postion

        if (Einrichtung == "TV_1")
        {
            DataToSave.Save("Aktiv_TV_1", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "TV_2")
        {

            DataToSave.Save("Aktiv_TV_2", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "TV_3")
        {

            DataToSave.Save("Aktiv_TV_3", "0"); // Deaktiviert dieses Objeckt

        }

        if (Einrichtung == "TV_4")
        {

            DataToSave.Save("Aktiv_TV_4", "0"); // Deaktiviert dieses Objeckt

        }

        #endregion

        // Restart after the write so the bunker reflects the cleared flag.
        BunkerParenObj.transform.GetComponent<BunkerParentScript>().RestartBunker();
    }
    

}
