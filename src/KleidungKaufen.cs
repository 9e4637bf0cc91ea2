/*
 * Drives the shop listing of 24 outfits. Prices are parsed from price Text labels, ownership is
 * loaded from the DataToSave keys Outfit_Gekauft_1 to Outfit_Gekauft_24, and each entry's label is
 * set to the Kaufen, imBesitz or Benutzt text with its overlay toggled. Start and OnEnable both
 * start the SpracheAnpassen coroutines, call BesitzZusammenTragenUI, and start a coroutine that
 * reruns KleidungHeftGeklickt at the end of the first frame and again seven frames later.
 * KleidungHeftGeklickt always reloads the worn outfit name from the save, so the Kleidung field
 * follows stored state. The Kleidung_* purchase methods in the Outfits part of this class call
 * both refresh methods after every purchase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class KleidungKaufen : MonoBehaviour
{
    /// <summary>
    /// The player object. The purchase methods read and change its Spieler, movementplayer and
    /// Steuerrung components.
    /// </summary>
    public GameObject Benutzer;
    /// <summary>
    /// KleidungHeftGeklickt searches this object, including inactive children, for the GeschlechtUI
    /// it updates.
    /// </summary>
    public GameObject KaufenBuchUI;

    /// <summary>
    /// Name of the worn outfit. Every KleidungHeftGeklickt call overwrites it from the "Outfit"
    /// save key, so assigning it without saving doesn't persist past the next refresh.
    /// </summary>
    public string Kleidung;

    public bool one;
    public bool two;
    public bool three;
    public bool four;

    public bool one_W;
    public bool two_W;
    public bool three_W;
    public bool four_W;

    /// <summary>
    /// Preis_N is the price of outfit N. It is parsed from Preis_N_GO on every
    /// BesitzZusammenTragenUI call and is 0 once the outfit is owned; the purchase methods compare
    /// the balance against it and subtract it.
    /// </summary>
    public int Preis_1;
    public int Preis_2;
    public int Preis_3;
    public int Preis_4;
    public int Preis_5;
    public int Preis_6;
    public int Preis_7;
    public int Preis_8;
    public int Preis_9;
    public int Preis_10;
    public int Preis_11;
    public int Preis_12;
    public int Preis_13;
    public int Preis_14;
    public int Preis_15;
    public int Preis_16;
    public int Preis_17;
    public int Preis_18;
    public int Preis_19;
    public int Preis_20;
    public int Preis_21;
    public int Preis_22;
    public int Preis_23;
    public int Preis_24;

    /// <summary>
    /// Text labels whose content must be a plain integer. For owned outfits the text is overwritten
    /// with "0", so every later parse also yields 0.
    /// </summary>
    public GameObject Preis_1_GO;
    public GameObject Preis_2_GO;
    public GameObject Preis_3_GO;
    public GameObject Preis_4_GO;
    public GameObject Preis_5_GO;
    public GameObject Preis_6_GO;
    public GameObject Preis_7_GO;
    public GameObject Preis_8_GO;
    public GameObject Preis_9_GO;
    public GameObject Preis_10_GO;
    public GameObject Preis_11_GO;
    public GameObject Preis_12_GO;
    public GameObject Preis_13_GO;
    public GameObject Preis_14_GO;
    public GameObject Preis_15_GO;
    public GameObject Preis_16_GO;
    public GameObject Preis_17_GO;
    public GameObject Preis_18_GO;
    public GameObject Preis_19_GO;
    public GameObject Preis_20_GO;
    public GameObject Preis_21_GO;
    public GameObject Preis_22_GO;
    public GameObject Preis_23_GO;
    public GameObject Preis_24_GO;

    /// <summary>
    /// Text labels that show the Kaufen, imBesitz or Benutzt text for each outfit; index N matches
    /// Outfits entry N-1.
    /// </summary>
    public GameObject Kaufen_1;
    public GameObject Kaufen_2;
    public GameObject Kaufen_3;
    public GameObject Kaufen_4;
    public GameObject Kaufen_5;
    public GameObject Kaufen_6;
    public GameObject Kaufen_7;
    public GameObject Kaufen_8;
    public GameObject Kaufen_9;
    public GameObject Kaufen_10;
    public GameObject Kaufen_11;
    public GameObject Kaufen_12;
    public GameObject Kaufen_13;
    public GameObject Kaufen_14;
    public GameObject Kaufen_15;
    public GameObject Kaufen_16;
    public GameObject Kaufen_17;
    public GameObject Kaufen_18;
    public GameObject Kaufen_19;
    public GameObject Kaufen_20;
    public GameObject Kaufen_21;
    public GameObject Kaufen_22;
    public GameObject Kaufen_23;
    public GameObject Kaufen_24;

    /// <summary>
    /// Overlays for each outfit. After KleidungHeftGeklickt, only the overlay of the worn outfit is
    /// inactive.
    /// </summary>
    public GameObject OL_Kaufen_1;
    public GameObject OL_Kaufen_2;
    public GameObject OL_Kaufen_3;
    public GameObject OL_Kaufen_4;
    public GameObject OL_Kaufen_5;
    public GameObject OL_Kaufen_6;
    public GameObject OL_Kaufen_7;
    public GameObject OL_Kaufen_8;
    public GameObject OL_Kaufen_9;
    public GameObject OL_Kaufen_10;
    public GameObject OL_Kaufen_11;
    public GameObject OL_Kaufen_12;
    public GameObject OL_Kaufen_13;
    public GameObject OL_Kaufen_14;
    public GameObject OL_Kaufen_15;
    public GameObject OL_Kaufen_16;
    public GameObject OL_Kaufen_17;
    public GameObject OL_Kaufen_18;
    public GameObject OL_Kaufen_19;
    public GameObject OL_Kaufen_20;
    public GameObject OL_Kaufen_21;
    public GameObject OL_Kaufen_22;
    public GameObject OL_Kaufen_23;
    public GameObject OL_Kaufen_24;

    /// <summary>
    /// Label texts copied into the Kaufen_N labels on each refresh; a change here shows up at the
    /// next BesitzZusammenTragenUI or KleidungHeftGeklickt call.
    /// </summary>
    public string Kaufen;
    public string Benutzt;
    public string imBesitz;

    /// <summary>
    /// Besitz_N holds 1 when outfit N was bought. It is loaded from Outfit_Gekauft_N, where a
    /// missing key gives 0.
    /// </summary>
    public int Besitz_1;
    public int Besitz_2;
    public int Besitz_3;
    public int Besitz_4;
    public int Besitz_5;
    public int Besitz_6;
    public int Besitz_7;
    public int Besitz_8;
    public int Besitz_9;
    public int Besitz_10;
    public int Besitz_11;
    public int Besitz_12;
    public int Besitz_13;
    public int Besitz_14;
    public int Besitz_15;
    public int Besitz_16;
    public int Besitz_17;
    public int Besitz_18;
    public int Besitz_19;
    public int Besitz_20;
    public int Besitz_21;
    public int Besitz_22;
    public int Besitz_23;
    public int Besitz_24;

    /// <summary>
    /// On the first activation Unity calls OnEnable before Start, so these three steps run twice
    /// and two WarteDannChangeImBesitz coroutines run side by side. Later re-enables run only
    /// OnEnable.
    /// </summary>
    private void Start()
    {
        SpracheAnpassen();

        BesitzZusammenTragenUI();

        StartCoroutine(WarteDannChangeImBesitz());
    }

    /// <summary>
    /// Parses all 24 prices first, then loads all ownership flags, then updates each entry. For
    /// example, with Preis_3_GO showing "150" and Outfit_Gekauft_3 holding "1", Preis_3 becomes 0,
    /// the label becomes "0" and Kaufen_3 shows imBesitz. Later calls parse that "0" again, so the
    /// zero sticks.
    /// </summary>
    public void BesitzZusammenTragenUI()
    {
        // int.Parse throws FormatException on text that isn't a plain integer, such as empty text
        // or a number with a currency sign. Every later step of the method is then skipped.
        Preis_1 = int.Parse(Preis_1_GO.transform.GetComponent<Text>().text);
        Preis_2 = int.Parse(Preis_2_GO.transform.GetComponent<Text>().text);
        Preis_3 = int.Parse(Preis_3_GO.transform.GetComponent<Text>().text);
        Preis_4 = int.Parse(Preis_4_GO.transform.GetComponent<Text>().text);
        Preis_5 = int.Parse(Preis_5_GO.transform.GetComponent<Text>().text);
        Preis_6 = int.Parse(Preis_6_GO.transform.GetComponent<Text>().text);
        Preis_7 = int.Parse(Preis_7_GO.transform.GetComponent<Text>().text);
        Preis_8 = int.Parse(Preis_8_GO.transform.GetComponent<Text>().text);
        Preis_9 = int.Parse(Preis_9_GO.transform.GetComponent<Text>().text);
        Preis_10 = int.Parse(Preis_10_GO.transform.GetComponent<Text>().text);
        Preis_11 = int.Parse(Preis_11_GO.transform.GetComponent<Text>().text);
        Preis_12 = int.Parse(Preis_12_GO.transform.GetComponent<Text>().text);
        Preis_13 = int.Parse(Preis_13_GO.transform.GetComponent<Text>().text);
        Preis_14 = int.Parse(Preis_14_GO.transform.GetComponent<Text>().text);
        Preis_15 = int.Parse(Preis_15_GO.transform.GetComponent<Text>().text);
        Preis_16 = int.Parse(Preis_16_GO.transform.GetComponent<Text>().text);
        Preis_17 = int.Parse(Preis_17_GO.transform.GetComponent<Text>().text);
        Preis_18 = int.Parse(Preis_18_GO.transform.GetComponent<Text>().text);
        Preis_19 = int.Parse(Preis_19_GO.transform.GetComponent<Text>().text);
        Preis_20 = int.Parse(Preis_20_GO.transform.GetComponent<Text>().text);
        Preis_21 = int.Parse(Preis_21_GO.transform.GetComponent<Text>().text);
        Preis_22 = int.Parse(Preis_22_GO.transform.GetComponent<Text>().text);
        Preis_23 = int.Parse(Preis_23_GO.transform.GetComponent<Text>().text);
        Preis_24 = int.Parse(Preis_24_GO.transform.GetComponent<Text>().text);


        // A stored value that isn't an integer also makes int.Parse throw here, which stops the
        // label updates below.
        Besitz_1 = int.Parse(DataToSave.Load("Outfit_Gekauft_1", "0"));
        Besitz_2 = int.Parse(DataToSave.Load("Outfit_Gekauft_2", "0"));
        Besitz_3 = int.Parse(DataToSave.Load("Outfit_Gekauft_3", "0"));
        Besitz_4 = int.Parse(DataToSave.Load("Outfit_Gekauft_4", "0"));
        Besitz_5 = int.Parse(DataToSave.Load("Outfit_Gekauft_5", "0"));
        Besitz_6 = int.Parse(DataToSave.Load("Outfit_Gekauft_6", "0"));
        Besitz_7 = int.Parse(DataToSave.Load("Outfit_Gekauft_7", "0"));
        Besitz_8 = int.Parse(DataToSave.Load("Outfit_Gekauft_8", "0"));
        Besitz_9 = int.Parse(DataToSave.Load("Outfit_Gekauft_9", "0"));
        Besitz_10 = int.Parse(DataToSave.Load("Outfit_Gekauft_10", "0"));
        Besitz_11 = int.Parse(DataToSave.Load("Outfit_Gekauft_11", "0"));
        Besitz_12 = int.Parse(DataToSave.Load("Outfit_Gekauft_12", "0"));
        Besitz_13 = int.Parse(DataToSave.Load("Outfit_Gekauft_13", "0"));
        Besitz_14 = int.Parse(DataToSave.Load("Outfit_Gekauft_14", "0"));
        Besitz_15 = int.Parse(DataToSave.Load("Outfit_Gekauft_15", "0"));
        Besitz_16 = int.Parse(DataToSave.Load("Outfit_Gekauft_16", "0"));
        Besitz_17 = int.Parse(DataToSave.Load("Outfit_Gekauft_17", "0"));
        Besitz_18 = int.Parse(DataToSave.Load("Outfit_Gekauft_18", "0"));
        Besitz_19 = int.Parse(DataToSave.Load("Outfit_Gekauft_19", "0"));
        Besitz_20 = int.Parse(DataToSave.Load("Outfit_Gekauft_20", "0"));
        Besitz_21 = int.Parse(DataToSave.Load("Outfit_Gekauft_21", "0"));
        Besitz_22 = int.Parse(DataToSave.Load("Outfit_Gekauft_22", "0"));
        Besitz_23 = int.Parse(DataToSave.Load("Outfit_Gekauft_23", "0"));
        Besitz_24 = int.Parse(DataToSave.Load("Outfit_Gekauft_24", "0"));

        // Only exactly 1 counts as owned. Any other number keeps the parsed price and shows the
        // Kaufen text.
        if (Besitz_1 == 1)
        {
            Kaufen_1.transform.GetComponent<Text>().text = imBesitz;
            Preis_1 = 0;
            // Writing "0" back into the price label is what keeps the price at 0 after the next
            // parse at the top of this method.
            Preis_1_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_1.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_2 == 1)
        {
            Kaufen_2.transform.GetComponent<Text>().text = imBesitz;
            Preis_2 = 0;
            Preis_2_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_2.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_3 == 1)
        {
            Kaufen_3.transform.GetComponent<Text>().text = imBesitz;
            Preis_3 = 0;
            Preis_3_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_3.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_4 == 1)
        {
            Kaufen_4.transform.GetComponent<Text>().text = imBesitz;
            Preis_4 = 0;
            Preis_4_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_4.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_5 == 1)
        {
            Kaufen_5.transform.GetComponent<Text>().text = imBesitz;
            Preis_5 = 0;
            Preis_5_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_5.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_6 == 1)
        {
            Kaufen_6.transform.GetComponent<Text>().text = imBesitz;
            Preis_6 = 0;
            Preis_6_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_6.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_7 == 1)
        {
            Kaufen_7.transform.GetComponent<Text>().text = imBesitz;
            Preis_7 = 0;
            Preis_7_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_7.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_8 == 1)
        {
            Kaufen_8.transform.GetComponent<Text>().text = imBesitz;
            Preis_8 = 0;
            Preis_8_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_8.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_9 == 1)
        {
            Kaufen_9.transform.GetComponent<Text>().text = imBesitz;
            Preis_9 = 0;
            Preis_9_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_9.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_10 == 1)
        {
            Kaufen_10.transform.GetComponent<Text>().text = imBesitz;
            Preis_10 = 0;
            Preis_10_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_10.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_11 == 1)
        {
            Kaufen_11.transform.GetComponent<Text>().text = imBesitz;
            Preis_11 = 0;
            Preis_11_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_11.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_12 == 1)
        {
            Kaufen_12.transform.GetComponent<Text>().text = imBesitz;
            Preis_12 = 0;
            Preis_12_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_12.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_13 == 1)
        {
            Kaufen_13.transform.GetComponent<Text>().text = imBesitz;
            Preis_13 = 0;
            Preis_13_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_13.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_14 == 1)
        {
            Kaufen_14.transform.GetComponent<Text>().text = imBesitz;
            Preis_14 = 0;
            Preis_14_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_14.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_15 == 1)
        {
            Kaufen_15.transform.GetComponent<Text>().text = imBesitz;
            Preis_15 = 0;
            Preis_15_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_15.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_16 == 1)
        {
            Kaufen_16.transform.GetComponent<Text>().text = imBesitz;
            Preis_16 = 0;
            Preis_16_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_16.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_17 == 1)
        {
            Kaufen_17.transform.GetComponent<Text>().text = imBesitz;
            Preis_17 = 0;
            Preis_17_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_17.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_18 == 1)
        {
            Kaufen_18.transform.GetComponent<Text>().text = imBesitz;
            Preis_18 = 0;
            Preis_18_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_18.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_19 == 1)
        {
            Kaufen_19.transform.GetComponent<Text>().text = imBesitz;
            Preis_19 = 0;
            Preis_19_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_19.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_20 == 1)
        {
            Kaufen_20.transform.GetComponent<Text>().text = imBesitz;
            Preis_20 = 0;
            Preis_20_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_20.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_21 == 1)
        {
            Kaufen_21.transform.GetComponent<Text>().text = imBesitz;
            Preis_21 = 0;
            Preis_21_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_21.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_22 == 1)
        {
            Kaufen_22.transform.GetComponent<Text>().text = imBesitz;
            Preis_22 = 0;
            Preis_22_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_22.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_23 == 1)
        {
            Kaufen_23.transform.GetComponent<Text>().text = imBesitz;
            Preis_23 = 0;
            Preis_23_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_23.transform.GetComponent<Text>().text = Kaufen;
        }
        if (Besitz_24 == 1)
        {
            Kaufen_24.transform.GetComponent<Text>().text = imBesitz;
            Preis_24 = 0;
            Preis_24_GO.transform.GetComponent<Text>().text = "0";
        }
        else
        {
            Kaufen_24.transform.GetComponent<Text>().text = Kaufen;
        }
    }

    /// <summary>
    /// Each time the shop is reopened, this rereads prices and saves and starts a fresh coroutine.
    /// Unity stops an object's coroutines when it is deactivated, so closing the shop during the
    /// wait cancels the pending refresh.
    /// </summary>
    private void OnEnable()
    {
        SpracheAnpassen();

        BesitzZusammenTragenUI();

        StartCoroutine(WarteDannChangeImBesitz());
    }

    /// <summary>
    /// Refreshes the heft once the first frame has finished rendering and again after seven more
    /// ends of frame. Both refreshes read the save at that moment, so they show whatever the outfit
    /// and labels hold by then.
    /// </summary>
    public IEnumerator WarteDannChangeImBesitz()
    {
        // WaitForEndOfFrame resumes after the current frame is rendered; eight of them span at
        // least eight frames before the second refresh.
        yield return new WaitForEndOfFrame();
        KleidungHeftGeklickt();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        KleidungHeftGeklickt();
    }

    //Aktualisiert das Modeheft beim Öffnen und nach jeder Änderung: das getragene Outfit steht auf "benutzt" und hat kein Overlay, die anderen zeigen "im Besitz" oder "kaufen"
    public void KleidungHeftGeklickt()
    {
        // Reloads from the save instead of trusting the field, so a purchase method must save
        // "Outfit" before calling this.
        Kleidung = DataToSave.Load("Outfit", "");

        // The three arrays run in parallel with 24 entries each. Index i maps to outfit number i+1
        // and key Outfit_Gekauft_(i+1); for example, i = 4 gives "Top(schwarz)", Kaufen_5,
        // OL_Kaufen_5 and Outfit_Gekauft_5.
        string[] Outfits = { "Hemd(blau)", "Hemd(gestreift)", "Jacke", "Anzug", "Top(schwarz)", "Party-Outfit", "Bikerjacke", "Top(pink)", "Top(grün)", "Abendkleid", "Top(weiß)", "Top(leo)", "Hemd(blau) 2", "Anzug 2", "Shirt", "Hemd(gestreift) 2", "Top(asymmetrisch)", "Kleid(lila)", "Top(Schmetterling)", "Kleid(schwarzrot)", "Jeansjacke", "Anzug 3", "Hemd(blau) 3", "Hemd(gestreift) 3" };
        GameObject[] Kaufen_GO = { Kaufen_1, Kaufen_2, Kaufen_3, Kaufen_4, Kaufen_5, Kaufen_6, Kaufen_7, Kaufen_8, Kaufen_9, Kaufen_10, Kaufen_11, Kaufen_12, Kaufen_13, Kaufen_14, Kaufen_15, Kaufen_16, Kaufen_17, Kaufen_18, Kaufen_19, Kaufen_20, Kaufen_21, Kaufen_22, Kaufen_23, Kaufen_24 };
        GameObject[] OL_Kaufen = { OL_Kaufen_1, OL_Kaufen_2, OL_Kaufen_3, OL_Kaufen_4, OL_Kaufen_5, OL_Kaufen_6, OL_Kaufen_7, OL_Kaufen_8, OL_Kaufen_9, OL_Kaufen_10, OL_Kaufen_11, OL_Kaufen_12, OL_Kaufen_13, OL_Kaufen_14, OL_Kaufen_15, OL_Kaufen_16, OL_Kaufen_17, OL_Kaufen_18, OL_Kaufen_19, OL_Kaufen_20, OL_Kaufen_21, OL_Kaufen_22, OL_Kaufen_23, OL_Kaufen_24 };

        // The loop is bounded by the length of Outfits, so the two GameObject arrays must be at
        // least as long.
        for (int i = 0; i < Outfits.Length; i++)
        {
            // A plain string equality check, case- and space-sensitive. "Hemd(blau)" and
            // "Hemd(blau) 2" are different entries, and a stored name that matches no entry leaves
            // every outfit showing imBesitz or the Kaufen text.
            if (Outfits[i] == Kleidung)
            {
                Kaufen_GO[i].transform.GetComponent<Text>().text = Benutzt;
                OL_Kaufen[i].SetActive(false);
            }
            else
            {
                // Compares the raw saved text with "1", whereas BesitzZusammenTragenUI parses it
                // first. A stored "01" therefore counts as owned there but not here.
                if (DataToSave.Load("Outfit_Gekauft_" + (i + 1), "0") == "1")
                {
                    Kaufen_GO[i].transform.GetComponent<Text>().text = imBesitz;
                }
                else
                {
                    Kaufen_GO[i].transform.GetComponent<Text>().text = Kaufen;
                }
                OL_Kaufen[i].SetActive(true);
            }
        }

        //Das Geschlechtssymbol im Heft zeigt das getragene Outfit
        KaufenBuchUI.GetComponentInChildren<GeschlechtUI>(true).Outfit_Geladen = Kleidung;
        // The true argument makes GetComponentInChildren also search inactive children, so the
        // symbol is updated while it is hidden. Outfit_Geladen must be set before SymbolAnpassen
        // runs.
        KaufenBuchUI.GetComponentInChildren<GeschlechtUI>(true).SymbolAnpassen();
    }

    /// <summary>
    /// Starts three coroutines on the deepl_integration component of this same GameObject, which
    /// must be present. StartCoroutine runs each only up to its first yield before returning, so
    /// Start and OnEnable continue straight to BesitzZusammenTragenUI.
    /// </summary>
    public void SpracheAnpassen()
    {
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringModeKaufen("buy", "buy"));
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringModeKaufen("used", "used"));
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringModeKaufen("wear", "wear"));
    }
}
