/*
 * Buys or switches to one of twenty outfits, with one public method per outfit. Each method runs
 * only when that outfit isn't already worn and Spieler.Kontostand covers its Preis_N. It then sets
 * movementplayer.Geschlecht, dresses the player through Steuerrung.Spieler_Kleidung_Alles, deducts
 * the price, and saves the ownership flag and the worn outfit name through DataToSave. Every
 * method ends with BesitzZusammenTragenUI, which rereads prices and ownership and zeroes the price
 * of owned outfits, and then KleidungHeftGeklickt, which rebuilds all labels and overlays from the
 * saved outfit name. Because owned prices are zeroed, switching back to an outfit already bought
 * costs nothing.
 */
using UnityEngine;

public partial class KleidungKaufen : MonoBehaviour
{
    /// <summary>
    /// Outfit 1, "Hemd(blau)": entry 0 of the Outfits list in KleidungHeftGeklickt, save key
    /// Outfit_Gekauft_1, flag 1 of Spieler_Kleidung_Alles, and Geschlecht 1. The steps and their
    /// order here are the same in all twenty methods.
    /// </summary>
    public void Kleidung_Eins()
    {
        // Both conditions must hold or nothing happens. With Kontostand 80 and Preis_1 100, the
        // call changes nothing. Clicking the outfit already worn does nothing either, so a second
        // click can't charge twice. Once owned, Preis_1 is 0, so the balance check passes whenever
        // Kontostand is at least 0.
        if (Kleidung != "Hemd(blau)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_1)
        {
            // Outfits one to four set Geschlecht to 1 and outfits five to twenty set it to 0. The
            // inequality test only skips writing the same value, so the end state is the same
            // either way.
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 1)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 1;
            }
            // This name must match the Outfits entry at the same position in KleidungHeftGeklickt
            // character for character. If it doesn't, the heft never marks the outfit as worn or
            // hides its overlay.
            Kleidung = "Hemd(blau)";
            // Only the first flag is true. Each outfit method passes true at its own position and
            // false everywhere else, so Spieler_Kleidung_Alles always receives a single chosen
            // outfit.
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            // Hides this outfit's overlay and shows overlays 2 to 8. KleidungHeftGeklickt at the
            // end of the method sets all 24 overlays again from the saved outfit name.
            OL_Kaufen_1.SetActive(false);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            // Uses the price from the last BesitzZusammenTragenUI run. For example, Kontostand 500
            // and Preis_1 120 leave 380. For an owned outfit Preis_1 is 0, so the balance stays as
            // it is.
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_1;
            // BesitzZusammenTragenUI parses this value and compares it with 1, and
            // KleidungHeftGeklickt compares the raw text with "1". Missing keys load as "0", so an
            // outfit counts as unowned until this write.
            DataToSave.Save("Outfit_Gekauft_1", "1");
            // Must be saved before KleidungHeftGeklickt runs. That method reloads Kleidung from
            // this key, so saving afterwards would let it put the previous outfit name back.
            DataToSave.Save("Outfit", Kleidung);
            // Rereads ownership, which now includes this outfit. Preis_1 and its price label
            // therefore drop to 0, and later switches back to this outfit are free.
            BesitzZusammenTragenUI();
            // Runs last, so the worn outfit's label changes from imBesitz to Benutzt and its
            // overlay is hidden, on top of what BesitzZusammenTragenUI just set.
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 2, "Hemd(gestreift)": Outfits entry 1, save key Outfit_Gekauft_2, flag 2 of
    /// Spieler_Kleidung_Alles, Geschlecht 1.
    /// </summary>
    public void Kleidung_Zwei()
    {
        // With Preis_2 at 90 and Kontostand 90, the check passes because it uses >=, and the
        // balance ends at 0.
        if (Kleidung != "Hemd(gestreift)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_2)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 1)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 1;
            }
            Kleidung = "Hemd(gestreift)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            // Only overlay 2 is hidden here; the later KleidungHeftGeklickt call decides the final
            // state of every overlay.
            OL_Kaufen_2.SetActive(false);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_2;
            // Must stay before BesitzZusammenTragenUI, which loads Outfit_Gekauft_2 and zeroes
            // Preis_2 only once this "1" is stored.
            DataToSave.Save("Outfit_Gekauft_2", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 3, "Jacke": Outfits entry 2, save key Outfit_Gekauft_3, flag 3, Geschlecht 1.
    /// </summary>
    public void Kleidung_Drei()
    {
        if (Kleidung != "Jacke" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_3)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 1)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 1;
            }
            Kleidung = "Jacke";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(false);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            // After the first purchase, BesitzZusammenTragenUI sets Preis_3 to 0. Switching away
            // and back later runs this line again but subtracts 0.
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_3;
            DataToSave.Save("Outfit_Gekauft_3", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 4, "Anzug": Outfits entry 3, save key Outfit_Gekauft_4, flag 4. This is the last
    /// outfit that sets Geschlecht to 1.
    /// </summary>
    public void Kleidung_Vier()
    {
        if (Kleidung != "Anzug" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_4)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 1)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 1;
            }
            // Must match the fourth Outfits entry exactly; "Anzug 2" is a separate outfit with its
            // own method and key.
            Kleidung = "Anzug";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(false);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_4;
            DataToSave.Save("Outfit_Gekauft_4", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 5, "Top(schwarz)": Outfits entry 4, save key Outfit_Gekauft_5, flag 5. This is the
    /// first outfit that sets Geschlecht to 0.
    /// </summary>
    public void Kleidung_Fuenf()
    {
        if (Kleidung != "Top(schwarz)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_5)
        {
            // Switching from any of outfits one to four to this one changes Geschlecht from 1 to 0
            // before Spieler_Kleidung_Alles dresses the player.
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(schwarz)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(false);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_5;
            DataToSave.Save("Outfit_Gekauft_5", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 6, "Party-Outfit": Outfits entry 5, save key Outfit_Gekauft_6, flag 6, Geschlecht 0.
    /// </summary>
    public void Kleidung_Sechs()
    {
        if (Kleidung != "Party-Outfit" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_6)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Party-Outfit";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(false);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            // Deducts only after the guard at the top has confirmed that Kontostand is at least
            // Preis_6.
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_6;
            DataToSave.Save("Outfit_Gekauft_6", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 7, "Bikerjacke": Outfits entry 6, save key Outfit_Gekauft_7, flag 7, Geschlecht 0.
    /// </summary>
    public void Kleidung_Sieben()
    {
        if (Kleidung != "Bikerjacke" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_7)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Bikerjacke";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(false);
            OL_Kaufen_8.SetActive(true);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_7;
            DataToSave.Save("Outfit_Gekauft_7", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 8, "Top(pink)": Outfits entry 7, save key Outfit_Gekauft_8, flag 8, Geschlecht 0.
    /// This is the last method whose overlay block lists overlays 1 to 8.
    /// </summary>
    public void Kleidung_Acht()
    {
        if (Kleidung != "Top(pink)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_8)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(pink)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_8;
            DataToSave.Save("Outfit_Gekauft_8", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 9, "Top(grün)": Outfits entry 8, save key Outfit_Gekauft_9, flag 9, Geschlecht 0. Its
    /// overlay block shows overlays 1 to 7 and hides OL_Kaufen_9, leaving the rest to
    /// KleidungHeftGeklickt.
    /// </summary>
    public void Kleidung_Neun()
    {
        if (Kleidung != "Top(grün)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_9)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(grün)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_9.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_9;
            DataToSave.Save("Outfit_Gekauft_9", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 10, "Abendkleid": Outfits entry 9, save key Outfit_Gekauft_10, flag 10, Geschlecht 0.
    /// It hides OL_Kaufen_10 after showing overlays 1 to 7.
    /// </summary>
    public void Kleidung_Zehn()
    {
        if (Kleidung != "Abendkleid" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_10)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Abendkleid";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_10.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_10;
            // The key number matches this method's outfit number and Preis_10, so
            // BesitzZusammenTragenUI zeroes the right price.
            DataToSave.Save("Outfit_Gekauft_10", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 11, "Top(weiß)": Outfits entry 10, save key Outfit_Gekauft_11, flag 11, Geschlecht 0.
    /// It hides OL_Kaufen_11.
    /// </summary>
    public void Kleidung_Elf()
    {
        if (Kleidung != "Top(weiß)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_11)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(weiß)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_11.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_11;
            DataToSave.Save("Outfit_Gekauft_11", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 12, "Top(leo)": Outfits entry 11, save key Outfit_Gekauft_12, flag 12, Geschlecht 0.
    /// It hides OL_Kaufen_12.
    /// </summary>
    public void Kleidung_Zwoelf()
    {
        if (Kleidung != "Top(leo)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_12)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(leo)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_12.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_12;
            DataToSave.Save("Outfit_Gekauft_12", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 13, "Hemd(blau) 2": Outfits entry 12, save key Outfit_Gekauft_13, flag 13. Unlike
    /// "Hemd(blau)" in Kleidung_Eins, it sets Geschlecht to 0.
    /// </summary>
    public void Kleidung_Dreizehn()
    {
        // The " 2" suffix keeps this name distinct from "Hemd(blau)", so the worn-outfit check and
        // the heft keep the two outfits apart.
        if (Kleidung != "Hemd(blau) 2" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_13)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Hemd(blau) 2";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_13.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_13;
            DataToSave.Save("Outfit_Gekauft_13", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 14, "Anzug 2": Outfits entry 13, save key Outfit_Gekauft_14, flag 14, Geschlecht 0,
    /// whereas "Anzug" in Kleidung_Vier sets it to 1.
    /// </summary>
    public void Kleidung_Vierzehn()
    {
        if (Kleidung != "Anzug 2" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_14)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Anzug 2";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_14.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_14;
            DataToSave.Save("Outfit_Gekauft_14", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 15, "Shirt": Outfits entry 14, save key Outfit_Gekauft_15, flag 15, Geschlecht 0. It
    /// hides OL_Kaufen_15.
    /// </summary>
    public void Kleidung_Fuenfzehn()
    {
        if (Kleidung != "Shirt" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_15)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Shirt";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_15.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_15;
            DataToSave.Save("Outfit_Gekauft_15", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 16, "Hemd(gestreift) 2": Outfits entry 15, save key Outfit_Gekauft_16, flag 16,
    /// Geschlecht 0.
    /// </summary>
    public void Kleidung_Sechzehn()
    {
        if (Kleidung != "Hemd(gestreift) 2" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_16)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Hemd(gestreift) 2";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_16.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_16;
            DataToSave.Save("Outfit_Gekauft_16", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 17, "Top(asymmetrisch)": Outfits entry 16, save key Outfit_Gekauft_17, flag 17,
    /// Geschlecht 0.
    /// </summary>
    public void Kleidung_Siebzehn()
    {
        if (Kleidung != "Top(asymmetrisch)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_17)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(asymmetrisch)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_17.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_17;
            DataToSave.Save("Outfit_Gekauft_17", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 18, "Kleid(lila)": Outfits entry 17, save key Outfit_Gekauft_18, flag 18, Geschlecht
    /// 0.
    /// </summary>
    public void Kleidung_Achtzehn()
    {
        if (Kleidung != "Kleid(lila)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_18)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Kleid(lila)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_18.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_18;
            DataToSave.Save("Outfit_Gekauft_18", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 19, "Top(Schmetterling)": Outfits entry 18, save key Outfit_Gekauft_19, flag 19,
    /// Geschlecht 0. The capital S must match the Outfits entry exactly.
    /// </summary>
    public void Kleidung_Neunzehn()
    {
        if (Kleidung != "Top(Schmetterling)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_19)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Top(Schmetterling)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_19.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_19;
            DataToSave.Save("Outfit_Gekauft_19", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }

    /// <summary>
    /// Outfit 20, "Kleid(schwarzrot)": Outfits entry 19, save key Outfit_Gekauft_20, flag 20,
    /// Geschlecht 0.
    /// </summary>
    public void Kleidung_Zwanzig()
    {
        if (Kleidung != "Kleid(schwarzrot)" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_20)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0)
            {
                Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0;
            }
            Kleidung = "Kleid(schwarzrot)";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_20.SetActive(false);
            // For example, Kontostand 1000 and Preis_20 250 leave 750; if outfit 20 is already
            // owned, Preis_20 is 0 and 1000 remains.
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_20;
            DataToSave.Save("Outfit_Gekauft_20", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            // As in every method, this final call reloads Kleidung from the "Outfit" key just
            // saved, marks outfit 20 as Benutzt and hides its overlay.
            KleidungHeftGeklickt();
        }
    }
}
