/*
 * Handles buying and wearing a set of player outfits: each public method is one outfit button that
 * checks the current outfit and, for the four paid ones, the balance. On success it records the
 * outfit in Kleidung, sets Geschlecht on the movementplayer component to 0, turns on one slot in
 * Steuerrung.Spieler_Kleidung_Alles, sets the OL_Kaufen objects, and persists through DataToSave.
 * Last, it calls BesitzZusammenTragenUI and KleidungHeftGeklickt. The four paid methods also
 * subtract their price and save a per-outfit purchase flag; the last two do neither.
 */
using UnityEngine;


public partial class KleidungKaufen : MonoBehaviour
{
    /// <summary>
    /// Buys and wears the outfit tied to Preis_21, using slot 21 of Spieler_Kleidung_Alles.
    /// </summary>
    public void Kleidung_Einundzwanzig()
    {
        // Both conditions must hold, otherwise nothing changes: re-clicking the outfit already
        // worn costs nothing. The check is >=, so a balance of exactly Preis_21 is enough and
        // leaves 0. For example, with a balance of 100 and a price of 80, 20 remains; with a
        // balance of 79, nothing happens.
        if (Kleidung != "Jeansjacke" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_21)
        {
            // The outfit is applied with Geschlecht forced to 0, whatever its previous value.
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0) { Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0; }
            Kleidung = "Jeansjacke";
            // Of the 26 flags, only the 21st is true, so every other outfit slot is switched off.
            // The three methods below shift the single true flag to positions 22, 23 and 24.
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            // In the paid methods, OL_Kaufen_1 to 7 end up active and OL_Kaufen_8 inactive. The
            // last two methods instead activate all eight.
            OL_Kaufen_8.SetActive(false);
            // The deduction happens only after the guard has confirmed the balance covers the
            // price, so the balance cannot go below zero here.
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_21;
            // The key suffix matches the price index (21), and each paid method writes its own key
            // with the value "1".
            DataToSave.Save("Outfit_Gekauft_21", "1");
            // Kleidung was assigned above, so the saved "Outfit" is the newly worn one.
            DataToSave.Save("Outfit", Kleidung);
            // These two calls run after the balance, outfit and saves have all been updated.
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }
    /// <summary>
    /// Same flow as Kleidung_Einundzwanzig, with Preis_22, slot 22 and the "Outfit_Gekauft_22" key.
    /// </summary>
    public void Kleidung_Zeiundzwanzig()
    {
        if (Kleidung != "Anzug 3" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_22)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0) { Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0; }
            Kleidung = "Anzug 3";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_22;
            DataToSave.Save("Outfit_Gekauft_22", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }
    /// <summary>
    /// Same flow, with Preis_23, slot 23 and the "Outfit_Gekauft_23" key.
    /// </summary>
    public void Kleidung_Dreiundzwanzig()
    {
        if (Kleidung != "Hemd(blau) 3" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_23)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0) { Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0; }
            Kleidung = "Hemd(blau) 3";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_23;
            DataToSave.Save("Outfit_Gekauft_23", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }
    /// <summary>
    /// Same flow, with Preis_24, slot 24 and the "Outfit_Gekauft_24" key.
    /// </summary>
    public void Kleidung_Vierundzwanzig()
    {
        if (Kleidung != "Hemd(gestreift) 3" && Benutzer.transform.GetComponent<Spieler>().Kontostand >= Preis_24)
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0) { Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0; }
            Kleidung = "Hemd(gestreift) 3";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(false);
            Benutzer.transform.GetComponent<Spieler>().Kontostand = Benutzer.transform.GetComponent<Spieler>().Kontostand - Preis_24;
            DataToSave.Save("Outfit_Gekauft_24", "1");
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }
    /// <summary>
    /// Switches to the outfit in slot 25 without any price: there is no balance check, no deduction
    /// and no purchase flag.
    /// </summary>
    public void Kleidung_Sixsixsix()
    {
        // The only guard is that this outfit is not already worn.
        if (Kleidung != "Lukas_1")
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0) { Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0; }
            Kleidung = "Lukas_1";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles (false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            // Unlike the paid methods, OL_Kaufen_8 is activated here as well.
            OL_Kaufen_8.SetActive(true);
            // Only the current outfit is persisted; no "Outfit_Gekauft_" key is written.
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }
    /// <summary>
    /// Same free flow as Kleidung_Sixsixsix, but for slot 26, the last of the 26 flags.
    /// </summary>
    public void Kleidung_Sevensevenseven()
    {
        if (Kleidung != "Felix_1")
        {
            if (Benutzer.transform.GetComponent<movementplayer>().Geschlecht != 0) { Benutzer.transform.GetComponent<movementplayer>().Geschlecht = 0; }
            Kleidung = "Felix_1";
            Benutzer.transform.GetComponent<Steuerrung>().Spieler_Kleidung_Alles(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true);
            OL_Kaufen_1.SetActive(true);
            OL_Kaufen_2.SetActive(true);
            OL_Kaufen_3.SetActive(true);
            OL_Kaufen_4.SetActive(true);
            OL_Kaufen_5.SetActive(true);
            OL_Kaufen_6.SetActive(true);
            OL_Kaufen_7.SetActive(true);
            OL_Kaufen_8.SetActive(true);
            DataToSave.Save("Outfit", Kleidung);
            BesitzZusammenTragenUI();
            KleidungHeftGeklickt();
        }
    }
}
