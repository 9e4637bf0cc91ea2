/*
 * Runs a shop in which each Kaufe_ method buys one unit of one item type for the player. A
 * purchase first calls PreiseFinden, which parses every price from text in the item's UI, and then
 * BesitzZählen, which takes item counts from the lists on the AutoInventar component and the
 * balance from the Spieler component. The purchase goes ahead only if the balance covers the price
 * and the count is below its maximum. It then adds the item through AutoInventar, deducts the
 * price on Spieler and refreshes the inventory display. Every Kaufe_ call ends by starting a
 * coroutine that recounts and saves the balance at the end of the frame, and some calls also
 * report a task number to a Tutorial object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond snapshots: prices, counts and balance are all reread from other
/// components on each purchase, so the public fields act as caches that the next call overwrites.
/// </summary>
public class Kaufen : MonoBehaviour
{
    //Referenzen zu den Objekten
    #region References
    public GameObject AutoInventar;
    /// <summary>
    /// Each item GameObject needs at least four children, and the fourth (index 3) must hold a UI
    /// Text whose text is the item's price written as a plain integer.
    /// </summary>
    public GameObject Flinte;
    public GameObject EMF;
    public GameObject Thermo;
    public GameObject TL;
    public GameObject BMelder;
    public GameObject Kreide;
    public GameObject Salz;
    public GameObject Schaufel;
    public GameObject Benzin;
    public GameObject FZ;
    public GameObject Katana;
    public GameObject ExoBuch;
    public GameObject Radio;
    public GameObject Weihwasser;
    public GameObject Messer;
    public GameObject Alk;
    public GameObject Teppich;
    public GameObject Dosen;
    public GameObject Modeheft;
    public GameObject Koffer;
    /// <summary>
    /// Must carry a Spieler component, whose Kontostand field is the balance that purchases deduct
    /// from. When this is null, BesitzZählen leaves Spieler_Kontostand unchanged and skips saving.
    /// </summary>
    public GameObject Benutzer;
    #endregion 
    //Geldbetrag des Spielers
    #region Kontostand
    public int Spieler_Kontostand;
    #endregion 
    //Preise der Objekte
    #region Preise
    public int Preis_Flinte;
    /// <summary>
    /// Any Inspector value here is overwritten by PreiseFinden at the start of every purchase, so
    /// the price shown in the item's UI text is the one charged.
    /// </summary>
    public int Preis_EMF;
    public int Preis_Thermo;
    public int Preis_TL;
    public int Preis_BMelder;
    public int Preis_Kreide;
    public int Preis_Salz;
    public int Preis_Schaufel;
    public int Preis_Benzin;
    public int Preis_FZ;
    public int Preis_Katana;
    public int Preis_ExoBuch;
    public int Preis_Radio;
    public int Preis_Weihwasser;
    public int Preis_Messer;
    public int Preis_Alk;
    public int Preis_Teppich;
    public int Preis_Dosen;
    public int Preis_Modeheft;
    public int Preis_Koffer;
    #endregion 
    //Maximalanzahl der Objekte (werden hier eingestellt)
    #region Max_Anzahl
    public int Max_Anzahl_Flinte = 1;
    /// <summary>
    /// The buy check is Anzahl &lt; Max_Anzahl. With a maximum of 6, a player owning 5 can buy once
    /// more to reach 6, and at 6 every further purchase is refused.
    /// </summary>
    public int Max_Anzahl_EMF = 6;
    public int Max_Anzahl_Thermo = 6;
    public int Max_Anzahl_TL = 6;
    public int Max_Anzahl_BMelder = 6;
    public int Max_Anzahl_Kreide = 6;
    public int Max_Anzahl_Salz = 6;
    public int Max_Anzahl_Schaufel = 3;
    public int Max_Anzahl_Benzin = 1;
    public int Max_Anzahl_FZ = 6;
    public int Max_Anzahl_Katana = 3;
    public int Max_Anzahl_ExoBuch = 1;
    public int Max_Anzahl_Radio = 6;
    public int Max_Anzahl_Weihwasser = 3;
    public int Max_Anzahl_Messer = 3;
    public int Max_Anzahl_Alk = 1;
    public int Max_Anzahl_Teppich = 1;
    public int Max_Anzahl_Dosen = 1;
    public int Max_Anzahl_Modeheft = 1;
    public int Max_Anzahl_Koffer = 3;
    #endregion
    //Anzahl der Objekte
    #region Anzahl
    public int Anzahl_Flinte;
    /// <summary>
    /// These counts are never incremented here; each one is replaced by the Count of the matching
    /// AutoInventar list whenever BesitzZählen runs.
    /// </summary>
    public int Anzahl_EMF;
    public int Anzahl_Thermo;
    public int Anzahl_TL;
    public int Anzahl_BMelder;
    public int Anzahl_Kreide;
    public int Anzahl_Salz;
    public int Anzahl_Schaufel;
    public int Anzahl_Benzin;
    public int Anzahl_FZ;
    public int Anzahl_Katana;
    public int Anzahl_ExoBuch;
    public int Anzahl_Radio;
    public int Anzahl_Weihwasser;
    public int Anzahl_Messer;
    public int Anzahl_Alk;
    public int Anzahl_Teppich;
    public int Anzahl_Dosen;
    public int Anzahl_Modeheft;
    public int Anzahl_Koffer;
    #endregion
    public List<GameObject> Anzahl_Obj;
    //Besitz zählen
    public void BesitzZählen()
    {
        #region Anzahl_BerechnungAuto
        // Each count is copied straight from the Count of the matching list. All twenty lists must
        // therefore exist on the AutoInventar component by the time this runs, and if a list
        // changes later, the count here stays stale until the next call.
        Anzahl_Flinte = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Flinte.Count;
        Anzahl_EMF = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_EMF.Count;
        Anzahl_Thermo = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Thermo.Count;
        Anzahl_TL = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_TL.Count;
        Anzahl_BMelder = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_BMelder.Count;
        Anzahl_Kreide = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Kreide.Count;
        Anzahl_Salz = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Salz.Count;
        Anzahl_Schaufel = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Schaufel.Count;
        Anzahl_Benzin = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Benzin.Count;
        Anzahl_FZ = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_FZ.Count;
        Anzahl_Katana = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Katana.Count;
        Anzahl_ExoBuch = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_ExoBuch.Count;
        Anzahl_Radio = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Radio.Count;
        Anzahl_Weihwasser = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Weihwasser.Count;
        Anzahl_Messer = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Messer.Count;
        Anzahl_Alk = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Alk.Count;
        Anzahl_Teppich = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Teppich.Count;
        Anzahl_Dosen = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Dosen.Count;
        Anzahl_Modeheft = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Modeheft.Count;
        Anzahl_Koffer = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Koffer.Count;
        #endregion 
        // Only the balance read and the save depend on Benutzer. The counts above are refreshed
        // even when no player object is assigned.
        if (Benutzer != null)
        {
            // Takes the Spieler balance as the authoritative value and caches it locally for the
            // comparisons in the Kaufe_ methods.
            Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;


            // Writes the balance as a string under the key "Geld" on every call, including calls
            // where it has not changed. During a purchase, the save that happens here runs before
            // the deduction, so the new balance is stored by the deferred call from
            // WarteDannBesitzZählen.
            DataToSave.Save("Geld", Spieler_Kontostand.ToString());
        }
    }
    //Preise finden
    public void PreiseFinden()
    {
        // int.Parse accepts only a plain integer. A text of "250" gives 250, while text with a
        // currency sign or spaces inside, or an empty text, throws a FormatException and stops the
        // purchase before any balance check.
        Preis_Flinte = int.Parse(Flinte.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_EMF = int.Parse(EMF.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Thermo = int.Parse(Thermo.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_TL = int.Parse(TL.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_BMelder = int.Parse(BMelder.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Kreide = int.Parse(Kreide.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Salz = int.Parse(Salz.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Schaufel = int.Parse(Schaufel.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Benzin = int.Parse(Benzin.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_FZ = int.Parse(FZ.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Katana = int.Parse(Katana.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_ExoBuch = int.Parse(ExoBuch.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Radio = int.Parse(Radio.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Weihwasser = int.Parse(Weihwasser.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Messer = int.Parse(Messer.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Alk = int.Parse(Alk.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Teppich = int.Parse(Teppich.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Dosen = int.Parse(Dosen.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Modeheft = int.Parse(Modeheft.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
        Preis_Koffer = int.Parse(Koffer.transform.GetChild(3).transform.GetComponent<UnityEngine.UI.Text>().text);
    }
    //Besitz zählen (verzögert)
    public IEnumerator WarteDannBesitzZählen()
    {
        // Defers the recount until after everything else in the current frame has run, so changes
        // made to the inventory lists later in the same frame are included in the counts and the
        // saved balance.
        yield return new WaitForEndOfFrame();
        BesitzZählen();
    }
    /// <summary>
    /// Every Kaufe_ method follows the same order: read prices, read counts and balance, check both
    /// limits, buy, deduct, redisplay, then schedule a recount. For example, with balance 500,
    /// price 300, 0 owned and maximum 1, the balance becomes 200; a second call sees a count of 1,
    /// fails 1 &lt; 1 and changes nothing.
    /// </summary>
    public void Kaufe_Flinte()
    {
        // Prices are reparsed on every call, so an edited price text takes effect on the very next
        // purchase.
        PreiseFinden();
        // Refreshes the count and balance just before the checks, so the limits are tested against
        // current inventory and money rather than values from an earlier purchase.
        BesitzZählen();
        // A balance exactly equal to the price is enough, and leaves the balance at zero.
        if (Spieler_Kontostand >= Preis_Flinte)
        {
            if (Anzahl_Flinte < Max_Anzahl_Flinte)
            {
                // The item is added before the money is taken, and the count limit is checked only
                // here, against the snapshot taken at the start of the call.
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Flinte();

                // Computes the new balance from the local snapshot and writes it back to the
                // Spieler component. Spieler_Kontostand must therefore be fresh from BesitzZählen,
                // or the deduction would start from an old value.
                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Flinte;
                // Rereads the balance from Spieler so the cached copy matches what was just
                // written.
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                // Redraws the inventory after it has changed. The call sits inside both checks, so
                // a refused purchase leaves the display as it was.
                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        // Starts the coroutine whether or not anything was bought, so every button press ends with
        // a recount and a save of the balance.
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow as Kaufe_Flinte, followed by a tutorial report.
    /// </summary>
    public void Kaufe_EMF()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_EMF)
        {
            if (Anzahl_EMF < Max_Anzahl_EMF)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_EMF();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_EMF;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        // GameObject.Find runs twice; when no object named "Tutorial" exists, the report is
        // skipped. The report comes after the purchase checks and outside them, so it runs even
        // when the balance or the limit blocked the purchase.
        if (GameObject.Find("Tutorial"))
        {
            // Passes task number 8 to the Tutorial component.
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(8);
        }
    }
    /// <summary>
    /// Same purchase flow, but reports tutorial task 9.
    /// </summary>
    public void Kaufe_Thermo()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Thermo)
        {
            if (Anzahl_Thermo < Max_Anzahl_Thermo)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Thermo();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Thermo;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        if (GameObject.Find("Tutorial"))
        {
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(9);
        }
    }
    /// <summary>
    /// Same purchase flow for TL, with up to 6 allowed by default.
    /// </summary>
    public void Kaufe_TL()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_TL)
        {
            if (Anzahl_TL < Max_Anzahl_TL)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_TL();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_TL;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        if (GameObject.Find("Tutorial"))
        {
            // Passes task number 3 to the Tutorial component, under the same conditions as in
            // Kaufe_EMF.
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(3);
        }
    }
    /// <summary>
    /// Same purchase flow without any tutorial report.
    /// </summary>
    public void Kaufe_BMelder()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_BMelder)
        {
            if (Anzahl_BMelder < Max_Anzahl_BMelder)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_BMelder();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_BMelder;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Kreide, with no tutorial report.
    /// </summary>
    public void Kaufe_Kreide()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Kreide)
        {
            if (Anzahl_Kreide < Max_Anzahl_Kreide)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Kreide();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Kreide;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Salz, which reports tutorial task 4 afterwards.
    /// </summary>
    public void Kaufe_Salz()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Salz)
        {
            if (Anzahl_Salz < Max_Anzahl_Salz)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Salz();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Salz;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        if (GameObject.Find("Tutorial"))
        {
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(4);
        }
    }
    /// <summary>
    /// Same purchase flow for Schaufel, limited to 3 by default, which reports tutorial task 5.
    /// </summary>
    public void Kaufe_Schaufel()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Schaufel)
        {
            if (Anzahl_Schaufel < Max_Anzahl_Schaufel)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Schaufel();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Schaufel;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        if (GameObject.Find("Tutorial"))
        {
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(5);
        }
    }
    /// <summary>
    /// Same purchase flow for Benzin, limited to 1 by default, so only the first purchase goes
    /// through until the inventory list shrinks.
    /// </summary>
    public void Kaufe_Benzin()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Benzin)
        {
            if (Anzahl_Benzin < Max_Anzahl_Benzin)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Benzin();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Benzin;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        if (GameObject.Find("Tutorial"))
        {
            // Passes task number 6 to the Tutorial component.
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(6);
        }
    }
    /// <summary>
    /// Same purchase flow for FZ, which reports tutorial task 7.
    /// </summary>
    public void Kaufe_FZ()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_FZ)
        {
            if (Anzahl_FZ < Max_Anzahl_FZ)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_FZ();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_FZ;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
        if (GameObject.Find("Tutorial"))
        {
            GameObject.Find("Tutorial").transform.GetComponent<Tutorial>().AufgabeErledigt(7);
        }
    }
    /// <summary>
    /// Same purchase flow for Katana, limited to 3 by default, with no tutorial report.
    /// </summary>
    public void Kaufe_Katana()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Katana)
        {
            if (Anzahl_Katana < Max_Anzahl_Katana)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Katana();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Katana;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for ExoBuch.
    /// </summary>
    public void Kaufe_ExoBuch()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_ExoBuch)
        {
            if (Anzahl_ExoBuch < Max_Anzahl_ExoBuch)
            {
                // The AutoInventar method called here is named Kaufe_Exo, unlike the other methods
                // that mirror the item name, so a rename on either side must keep this call in
                // step.
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Exo();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_ExoBuch;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Radio, limited to 6 by default.
    /// </summary>
    public void Kaufe_Radio()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Radio)
        {
            if (Anzahl_Radio < Max_Anzahl_Radio)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Radio();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Radio;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Weihwasser, limited to 3 by default.
    /// </summary>
    public void Kaufe_Weihwasser()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Weihwasser)
        {
            if (Anzahl_Weihwasser < Max_Anzahl_Weihwasser)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Weihwasser();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Weihwasser;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Messer, limited to 3 by default.
    /// </summary>
    public void Kaufe_Messer()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Messer)
        {
            if (Anzahl_Messer < Max_Anzahl_Messer)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Messer();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Messer;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Alk, limited to 1 by default.
    /// </summary>
    public void Kaufe_Alk()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Alk)
        {
            if (Anzahl_Alk < Max_Anzahl_Alk)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Alk();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Alk;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Teppich, limited to 1 by default.
    /// </summary>
    public void Kaufe_Teppich()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Teppich)
        {
            if (Anzahl_Teppich < Max_Anzahl_Teppich)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Teppich();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Teppich;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Dosen, limited to 1 by default.
    /// </summary>
    public void Kaufe_Dosen()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Dosen)
        {
            if (Anzahl_Dosen < Max_Anzahl_Dosen)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Dosen();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Dosen;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Modeheft, limited to 1 by default.
    /// </summary>
    public void Kaufe_Modeheft()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Modeheft)
        {
            if (Anzahl_Modeheft < Max_Anzahl_Modeheft)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Modeheft();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Modeheft;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        StartCoroutine(WarteDannBesitzZählen());
    }
    /// <summary>
    /// Same purchase flow for Koffer, limited to 3 by default.
    /// </summary>
    public void Kaufe_Koffer()
    {
        PreiseFinden();
        BesitzZählen();
        if (Spieler_Kontostand >= Preis_Koffer)
        {
            if (Anzahl_Koffer < Max_Anzahl_Koffer)
            {
                AutoInventar.transform.GetComponent<AutoInventar>().Kaufe_Koffer();

                Benutzer.transform.GetComponent<Spieler>().Kontostand = Spieler_Kontostand - Preis_Koffer;
                Spieler_Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand;

                AutoInventar.transform.GetComponent<AutoInventar>().DisplayInventar();
            }
        }
        // As in every other Kaufe_ method, the deferred recount here is what stores the balance
        // after the deduction under "Geld".
        StartCoroutine(WarteDannBesitzZählen());
    }
}
