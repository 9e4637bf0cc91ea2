/*
 * Runs the ghost's per-frame bookkeeping and its interactions with objects in the house.
 * GeistInteraktionHinzufügen turns a raw object tag into a named action when the ghost's abilities
 * and current power allow it, then adds a numbered button to the action menu.
 * GeistInteraktionStarten later runs the chosen action: it checks the conditions again, spends
 * Macht_Verwendbar, starts a spooky event and grants PowerUpPoints. Update runs the throttled AI
 * or player logic every tenth frame, advances timers and copies ghost facts into the scene's
 * progress component. Shared state changes travel as Photon RPCs sent AllViaServer, and coroutines
 * stop the nav agent for a time set by difficulty.
 */
using Photon.Pun;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
public partial class Geist : MonoBehaviour
{
    /// <summary>
    /// Offers an interaction for GO to the action menu. WAS arrives as an object tag and is
    /// rewritten to an action name only when the ability flag is set, Macht_Verwendbar covers that
    /// action's price and the object is free; bool_Tausch records that a rewrite happened, and
    /// nothing is added otherwise. The checks run one after another on the current WAS, so once one
    /// block renames it, later blocks with other tags no longer match.
    /// </summary>
    public void GeistInteraktionHinzufügen(GameObject GO, string WAS)
    {
        Debug.Log("GeistInteraktionHinzufügen: für " + GO.name);
        SpielerKreaturInteraktionen.GeistInteraktionen GI = new SpielerKreaturInteraktionen.GeistInteraktionen();
        GI.Bezeichnung = WAS;
        GI.Objekt = GO;
        bool bool_Tausch = false;
        if (WAS == "Kreuz")
        {
            // The crucifix component sits on GO's parent, and a cross already marked
            // BereitsBenutzt is not offered again.
            if ((ReagiertAufKreuz == true) && (Macht_Verwendbar >= Macht_Preis_KreuzDrehen) && (!GO.transform.parent.transform.GetComponent<Kruzefix>().BereitsBenutzt))
            {
                WAS = "Turn cross";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().KreuzDrehen_TR;
                bool_Tausch = true;
            }
        }
        if (WAS == "WurfGegenstand_Kugel")
        {
            // The throwable's availability is read from the Gegenstand_Geist component on GO's
            // parent, not on GO itself.
            if ((KannGegenständeWerfen == true) && (Macht_Verwendbar >= Macht_Preis_WurfGegenstand) && (GO.transform.parent.transform.GetComponent<Gegenstand_Geist>().verfügbar))
            {
                WAS = "Throw object";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Werfen_TR;
                bool_Tausch = true;
            }
        }
        if (WAS == "SchalterGeist")
        {
            if ((SchaltetLichtAus == true) && (Macht_Verwendbar >= Macht_Preis_LichtSchalter) && (GO.transform.GetComponent<Lichtschalter>().Verfügbar))
            {
                WAS = "Use lightswitch";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().LichtBenutzen_TR;
                bool_Tausch = true;
            }
        }
        // This second check on the same tag runs only if the block above left WAS as
        // "SchalterGeist", so breaking the bulb is offered only when using the switch is not. It
        // also needs the light on and no running break cooldown. Example: SchaltetLichtAus is true
        // and power covers the switch price, so "Use lightswitch" wins and the bulb option is
        // skipped.
        if (WAS == "SchalterGeist")
        {
            if ((ZerstoertLampen == true) && (Macht_Verwendbar >= Macht_Preis_LightBreak) && (GO.transform.GetComponent<Lichtschalter>().Lichtan) && !CoolDown_ZerstoertLampen)
            {
                WAS = "Break lightbulb";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().BreakLight_TR;
                bool_Tausch = true;
            }
        }
        // Offering the TV checks only the ability flag and power; the switch's Verfügbar flag is
        // checked when the action starts.
        if (WAS == "SchalterGeistTV")
        {
            if ((SchaltetTVan == true) && (Macht_Verwendbar >= Macht_Preis_TV))
            {
                WAS = "Use TV remote";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().TV_TR;
                bool_Tausch = true;
            }
        }
        if (WAS == "Knock")
        {
            if ((ReagiertAufKlopf == true) && (Macht_Verwendbar >= Macht_Preis_Klopfen))
            {
                // The Klopfen component's own label becomes the action name, so one tag serves
                // phones, pianos and walls. Only these three labels get a translated text; any
                // other label leaves ÜbersetzteBezeichnung unset.
                WAS = GO.transform.GetComponent<Klopfen>().Bezeichnung;
                if (GO.transform.GetComponent<Klopfen>().Bezeichnung == "Ring telephone")
                {
                    GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Telephone_TR;
                }
                if (GO.transform.GetComponent<Klopfen>().Bezeichnung == "Play piano")
                {
                    GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Piano_TR;
                }
                if (GO.transform.GetComponent<Klopfen>().Bezeichnung == "Knock on wall")
                {
                    GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Knock_TR;
                }
                bool_Tausch = true;
            }
        }
        if (WAS == "SchalterGeistSicherung")
        {
            if ((SchaltetSicherungAus == true) && (Macht_Verwendbar >= Macht_Preis_Sicherung))
            {
                WAS = "Toggle fuse box";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Sicherung_TR;
                bool_Tausch = true;
            }
        }
        if (WAS == "Schrift")
        {
            if ((ReagiertAufWand_Blut == true) && (Macht_Verwendbar >= Macht_Preis_BlutSchrift))
            {
                WAS = "Write on wall";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Wandschrift_TR;
                bool_Tausch = true;
            }
        }
        if (WAS == "Schrei")
        {
            // A scream needs both the ability flag and the BereitZumSchreien readiness flag.
            if ((Schreit == true) && (BereitZumSchreien == true) && (Macht_Verwendbar >= Macht_Preis_Schrei))
            {
                WAS = "Scream";
                GI.ÜbersetzteBezeichnung = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Schrei_TR;
                bool_Tausch = true;
            }
        }
        // Writes back the possibly renamed action, so an accepted entry carries the action name
        // rather than the raw tag.
        GI.Bezeichnung = WAS;

        if (bool_Tausch == true)
        {
            // Contains compares the new entry with the listed ones using the element type's
            // equality.
            if (!GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Contains(GI))
            {
                // The limit is checked before adding, so up to nine entries fit. With 8 buttons a
                // ninth is created; with 9, the offer is only logged as full.
                if (GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().AktionenGOs.Count <= 8)
                {
                    GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Add(GI);
                    // Each accepted entry gets a button instance loaded from Resources at
                    // "KreaturSteuerung/Aktion" and parented into the list's Content.
                    // GeistInteraktionenListe and AktionenGOs grow together and keep the same
                    // order.
                    GameObject GO_Aktion = GameObject.Instantiate(Resources.Load("KreaturSteuerung/Aktion", typeof(GameObject)) as GameObject, Vector3.zero, Quaternion.identity);
                    GO_Aktion.transform.parent = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().Content.transform;
                    GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().AktionenGOs.Add(GO_Aktion);
                    // The child Text shows the translated action, and the root Text shows the
                    // button's 1-based position, so the third button reads "3".
                    GO_Aktion.transform.GetChild(0).transform.GetComponent<Text>().text = GI.ÜbersetzteBezeichnung;
                    GO_Aktion.transform.GetComponent<Text>().text = GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().AktionenGOs.Count.ToString();
                    Debug.Log("GeistInteraktionHinzufügen: " + GO.name + " wurde hinzugefügt! " + WAS);
                }
                else
                {
                    Debug.Log("GeistInteraktionHinzufügen: " + GO.name + " konnte nicht hinzugefügt werden. Liste ist voll!");
                }
            }
            else
            {
                Debug.Log("GeistInteraktionHinzufügen: " + GO.name + " ist bereits in der Liste!");
            }
        }
    }
    /// <summary>
    /// Runs the chosen interaction. Dispatch goes by GO.name; WAS is only used to tell using a
    /// light switch from breaking its bulb. Each branch checks its conditions again, so an entry
    /// offered earlier is silently refused if power was spent or the object became unavailable in
    /// the meantime. A successful branch shows an optional EMF reading at the object, then runs the
    /// object's own action, deducts the price, starts a spooky event whose length depends on the
    /// action, and mostly adds 25 PowerUpPoints.
    /// </summary>
    public void GeistInteraktionStarten(GameObject GO, string WAS)
    {
        Debug.Log("GeistInteraktionStarten: Starte Interaktion: " + WAS);
        if (GO.name == "Kreuz")
        {
            if ((Macht_Verwendbar >= Macht_Preis_KreuzDrehen) && (!GO.transform.parent.transform.GetComponent<Kruzefix>().BereitsBenutzt))
            {
                if (ReagiertAufEMF)
                {
                    // For ghosts that leave EMF evidence, a random level from 5 to 99 is shown at
                    // the object's position, because the integer Range excludes its maximum.
                    int Tausch = UnityEngine.Random.Range(5, 100);
                    ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                }
                GO.transform.parent.transform.transform.GetComponent<Kruzefix>().KreuzDrehen();
                Macht_Verwendbar -= Macht_Preis_KreuzDrehen;
                Start_SpookyEvent(20f);
                PowerUpPoints += 25;
            }
        }
        if (GO.name == "WurfGegenstand_Kugel")
        {
            if ((GO.transform.parent.transform.GetComponent<Gegenstand_Geist>().verfügbar == true) && (Macht_Verwendbar >= Macht_Preis_WurfGegenstand))
            {
                if (ReagiertAufEMF)
                {
                    int Tausch = UnityEngine.Random.Range(5, 100);
                    ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                }
                // Geistwirft receives the ghost's own position.
                GO.transform.parent.transform.transform.GetComponent<Gegenstand_Geist>().Geistwirft(transform.position);
                StartCoroutine(GO.transform.parent.transform.transform.GetComponent<Gegenstand_Geist>().CoolDown());
                Macht_Verwendbar -= Macht_Preis_WurfGegenstand;
                Start_SpookyEvent(5f);
                PowerUpPoints += 25;
            }
        }
        if (GO.name == "SchalterGeist")
        {
            Debug.Log("Interaktion == SchalterGeist. WAS == " + WAS);
            if (WAS == "Break lightbulb")
            {
                Debug.Log("Interaktion == Break");
                if ((ZerstoertLampen == true) && (GO.transform.GetComponent<Lichtschalter>().Lichtan) && (Macht_Verwendbar >= Macht_Preis_LightBreak))
                {
                    if (ReagiertAufEMF)
                    {
                        int Tausch = UnityEngine.Random.Range(5, 100);
                        ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                    }
                    GO.transform.GetComponent<Lichtschalter>().Break_Light();
                    // Starts the break cooldown, so GeistInteraktionHinzufügen stops offering
                    // another bulb break until Dauer_CoolDown_ZerstoertLampen has passed.
                    StartCoroutine(Cooldown_ZerstoereLampen_Starten());
                    Macht_Verwendbar -= Macht_Preis_LightBreak;
                    Start_SpookyEvent(20f);
                    PowerUpPoints += 25;
                }
            }
            else
            {
                Debug.Log("Interaktion != Break");
                if ((GO.transform.GetComponent<Lichtschalter>().Verfügbar == true) && (Macht_Verwendbar >= Macht_Preis_LichtSchalter) && (SchaltetLichtAus))
                {
                    if (ReagiertAufEMF)
                    {
                        int Tausch = UnityEngine.Random.Range(5, 100);
                        ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                    }
                    Debug.Log("Interaktion LichtBenutzen");
                    GO.transform.GetComponent<Lichtschalter>().LichtBenutzen();
                    Macht_Verwendbar -= Macht_Preis_LichtSchalter;
                    Start_SpookyEvent(10f);
                    PowerUpPoints += 25;
                }
            }
        }
        if (GO.name == "SchalterGeistTV")
        {
            // The TV uses a Lichtschalter component and toggles through LichtBenutzen, like a
            // light switch, but it has its own price and ability flag.
            if ((SchaltetTVan == true) && (GO.transform.GetComponent<Lichtschalter>().Verfügbar == true) && (Macht_Verwendbar >= Macht_Preis_TV))
            {
                if (ReagiertAufEMF)
                {
                    int Tausch = UnityEngine.Random.Range(5, 100);
                    ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                }
                GO.transform.GetComponent<Lichtschalter>().LichtBenutzen();
                Macht_Verwendbar -= Macht_Preis_TV;
                Start_SpookyEvent(10f);
                PowerUpPoints += 25;
            }
        }
        if (GO.name == "Knock")
        {
            if ((ReagiertAufKlopf == true) && (GO.transform.GetComponent<Klopfen>().Verfügbar) && (Macht_Verwendbar >= Macht_Preis_Klopfen))
            {
                if (ReagiertAufEMF)
                {
                    int Tausch = UnityEngine.Random.Range(5, 100);
                    ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                }
                GO.transform.transform.GetComponent<Klopfen>().SpieleKlopfen();
                Macht_Verwendbar -= Macht_Preis_Klopfen;
                Start_SpookyEvent(10f);
                PowerUpPoints += 25;
            }
        }
        if (GO.name == "SchalterGeistSicherung")
        {
            if ((SchaltetSicherungAus) && (Macht_Verwendbar >= Macht_Preis_Sicherung))
            {
                if (ReagiertAufEMF)
                {
                    int Tausch = UnityEngine.Random.Range(5, 100);
                    ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                }
                // The fuse box component sits two levels above GO.
                GO.transform.parent.transform.parent.transform.GetComponent<Sicherung>().SicherungBenutzen();
                Macht_Verwendbar -= Macht_Preis_Sicherung;
                Start_SpookyEvent(10f);
                PowerUpPoints += 25;
            }
        }
        if (GO.name == "Schrift")
        {
            // Blood writing needs evidence enabled, fewer than four walls already used, and the
            // parent's MeshRenderer still hidden. Enabling that renderer below makes the writing
            // visible and blocks a second write on the same wall.
            if ((ReagiertAufWand_Blut == true) && (ZeigtBeweise == true) && (WandBlutBereitsGenutzt.Count < 4) && (!GO.transform.parent.transform.GetComponent<MeshRenderer>().enabled) && (GO.transform.GetComponent<WandSchrift>().Verfügbar) && (Macht_Verwendbar >= Macht_Preis_BlutSchrift))
            {
                if (ReagiertAufEMF)
                {
                    int Tausch = UnityEngine.Random.Range(5, 100);
                    ZeigeEMFJetzt(Tausch, true, GO.transform.position.x, GO.transform.position.y, GO.transform.position.z);
                }
                // Player objects are collected by the "Player" tag so that a random player's name
                // can go into the text.
                AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
                // With no tagged players, the name part stays an empty string and the text has
                // only the two phrases. This branch grants no PowerUpPoints.
                if (AlleSpieler.Length == 0)
                {
                    int Tausch = UnityEngine.Random.Range(0, AlleSpieler.Length);
                    string Tauschklein = "";
                    GO.transform.parent.transform.GetComponent<MeshRenderer>().enabled = true;
                    string Tausch1 = Wand_Texte_1[UnityEngine.Random.Range(0, Wand_Texte_1.Count - 1)];
                    string Tausch2 = Wand_Texte_2[UnityEngine.Random.Range(0, Wand_Texte_2.Count - 1)];
                    string Text = Tausch1 + " " + Tauschklein + " " + Tausch2;
                    Debug.Log("Wandblut: Geist hat ausgesucht: vorne: " + Tausch1 + ".hinten: " + Tausch2);
                    GO.transform.GetComponent<WandSchrift>().Wand_Text_1 = Tausch1;
                    GO.transform.GetComponent<WandSchrift>().Wand_Text_2 = Tausch2;
                    GO.transform.GetComponent<WandSchrift>().Spielername = Tauschklein;
                    GO.transform.GetComponent<WandSchrift>().WriteText();
                    WandBlutBereitsGenutzt.Add(GO.gameObject);
                    Macht_Verwendbar -= Macht_Preis_BlutSchrift;
                    Start_SpookyEvent(10f);
                }
                else
                {
                    // Picks an index from 0 to Length-1; with 3 players, Range(0,3) gives 0, 1 or
                    // 2.
                    int Tausch = UnityEngine.Random.Range(0, AlleSpieler.Length);
                    string Spielername = AlleSpieler[Tausch].transform.GetComponent<Spieler>().Spielername;
                    GO.transform.parent.transform.GetComponent<MeshRenderer>().enabled = true;
                    string Tausch1 = Wand_Texte_1[UnityEngine.Random.Range(0, Wand_Texte_1.Count - 1)];
                    string Tausch2 = Wand_Texte_2[UnityEngine.Random.Range(0, Wand_Texte_2.Count - 1)];
                    string Text = Tausch1 + " " + Spielername + " " + Tausch2;
                    Debug.Log("Wandblut: Geist hat ausgesucht: vorne: " + Tausch1 + ".hinten: " + Tausch2);
                    // The parts are stored on the WandSchrift component before WriteText is
                    // called. The wall is recorded in WandBlutBereitsGenutzt, which feeds the
                    // limit of four.
                    GO.transform.GetComponent<WandSchrift>().Wand_Text_1 = Tausch1;
                    GO.transform.GetComponent<WandSchrift>().Wand_Text_2 = Tausch2;
                    GO.transform.GetComponent<WandSchrift>().Spielername = Spielername;
                    GO.transform.GetComponent<WandSchrift>().WriteText();
                    WandBlutBereitsGenutzt.Add(GO.gameObject);
                    Macht_Verwendbar -= Macht_Preis_BlutSchrift;
                    Start_SpookyEvent(10f);
                    PowerUpPoints += 25;
                }
            }
        }
        if (GO.name == "Schrei")
        {
            // Only Schreit is checked here, and this method deducts no power for a scream.
            if (Schreit == true)
            {
                Force_Schrei_Funktion();
                PowerUpPoints += 25;
            }
        }
    }
    /// <summary>
    /// Mirrors ghost data onto the fortschritt component of the "Fortschritt" object. A call that
    /// finds the object only caches it, so copying starts with the next call. Each field is written
    /// only when it differs. The last block fills every field at once, a single time: it waits
    /// until both name halves, a type other than "xxx" and the host's other properties have
    /// arrived, then sets GeistInfoVomGeistErhalten so it does not run again.
    /// </summary>
    public void ÜbertragungAnFortschritt()
    {
        if (fortschrittObj == null)
        {
            if (GameObject.Find("Fortschritt"))
            {
                fortschrittObj = GameObject.Find("Fortschritt");
            }
        }
        else
        {
            if (fortschrittObj != null)
            {
                // AggroLevel is compared as text with two decimals, so 37.5 becomes "37.50" with
                // the current culture's separator.
                if (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Aggro != AggroLevel.ToString("F2"))
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Aggro = AggroLevel.ToString("F2");
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Bewegung != ZeitMax.ToString())
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Bewegung = ZeitMax.ToString();
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwierigkeit_Int != int.Parse(Schwierigkeitsgrad.ToString()))
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwierigkeit_Int = int.Parse(Schwierigkeitsgrad.ToString());
                }
                // Difficulties 1, 2 and 3 map to display names; any other value leaves the stored
                // name unchanged.
                if ((Schwierigkeitsgrad == 1) && (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit != "Rookie"))
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit = "Rookie";
                }
                if ((Schwierigkeitsgrad == 2) && (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit != "Jäger"))
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit = "Jäger";
                }
                if ((Schwierigkeitsgrad == 3) && (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit != "Winchester"))
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit = "Winchester";
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Typ != Geist_Typ)
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Typ = Geist_Typ;
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Typ_Int != Geist_Typ_Int)
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Typ_Int = Geist_Typ_Int;
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().BillyEventName != BillyEventName)
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().BillyEventName = BillyEventName;
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().BillyEventReward != BillyEventReward)
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().BillyEventReward = BillyEventReward;
                }
                if (fortschrittObj.transform.GetComponent<fortschritt>().Geist_Name != Vorname + " " + Nachname)
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Name = Vorname + " " + Nachname;
                }
                if ((fortschrittObj.transform.GetComponent<fortschritt>().GeistInfoVomGeistErhalten == false) && (VornameErhalten) && (NachnameErhalten) && (Geist_Typ != "xxx") && (SonstigeGeistEigenschaftenVomHostErhalten))
                {
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Aggro = AggroLevel.ToString("F2");
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Bewegung = ZeitMax.ToString();
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwierigkeit_Int = int.Parse(Schwierigkeitsgrad.ToString());
                    if (Schwierigkeitsgrad == 1)
                    {
                        fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit = "Rookie";
                    }
                    if (Schwierigkeitsgrad == 2)
                    {
                        fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit = "Jäger";
                    }
                    if (Schwierigkeitsgrad == 3)
                    {
                        fortschrittObj.transform.GetComponent<fortschritt>().Geist_Schwirigkeit = "Winchester";
                    }
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Typ = Geist_Typ;
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Typ_Int = Geist_Typ_Int;
                    fortschrittObj.transform.GetComponent<fortschritt>().BillyEventName = BillyEventName;
                    fortschrittObj.transform.GetComponent<fortschritt>().BillyEventReward = BillyEventReward;
                    fortschrittObj.transform.GetComponent<fortschritt>().Geist_Name = Vorname + " " + Nachname;
                    fortschrittObj.transform.GetComponent<fortschritt>().GeistInfoVomGeistErhalten = true;
                    Debug.Log("Fortschritt wurde befüllt");
                }
            }
        }
    }
    /// <summary>
    /// The heavier work runs on frames whose count is a multiple of 10, about six times a second at
    /// 60 fps. Whether a player controls the ghost decides between player-driven and AI logic.
    /// </summary>
    void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
            if (GesteuertVonSpieler)
            {
                UpdateNachXFramesSpieler();
            }
            else
            {
                UpdateNachXFramesNovaAI();
            }
            ÜbertragungAnFortschritt();
        }
        // Elapsed time is counted on every client; VergangeneZeit_INT truncates, so 12.9 s gives
        // 12.
        VergangeneZeit += Time.deltaTime;
        VergangeneZeit_INT = (int)VergangeneZeit;
        VergangeneZeit_Aggrobonus += Time.deltaTime;
        // Only the master client or the owner of this view adds aggression over time.
        if ((PhotonNetwork.IsMasterClient) || (transform.GetComponent<PhotonView>().IsMine))
        {
            Aggrobonus_nach_Zeit();
        }
        // FortSchrittObj is a different field from fortschrittObj. It is looked up by name until
        // found, then the whole seconds are pushed to it every frame.
        if (FortSchrittObj == null)
        {
            FortSchrittObj = GameObject.Find("Fortschritt");
        }
        else
        {
            FortSchrittObj.transform.GetComponent<fortschritt>().VergangeneZeit_INT = VergangeneZeit_INT;
        }
    }
    /// <summary>
    /// Applies only in single-player games or when a player controls the ghost. Every 150
    /// accumulated seconds add 25 to AggroLevel and Macht and reset the timer to 0. Example: at 151
    /// s the bonus fires once and counting restarts from 0, dropping the extra second.
    /// </summary>
    public void Aggrobonus_nach_Zeit()
    {
        if ((Spieleranzahl == 1) || (GesteuertVonSpieler))
        {
            if (VergangeneZeit_Aggrobonus >= 150)
            {
                AggroLevel += 25;
                Macht += 25;
                VergangeneZeit_Aggrobonus = 0;
            }
        }
    }
    /// <summary>
    /// Drops entries whose objects were destroyed; Unity's overloaded == makes destroyed objects
    /// compare equal to null.
    /// </summary>
    public void ClearPowerUpList()
    {
        AllePowerUps.RemoveAll(x => x == null);
    }
    /// <summary>
    /// Sets the flag that GeistInteraktionHinzufügen checks before offering a bulb break, and
    /// clears it after the configured delay.
    /// </summary>
    public IEnumerator Cooldown_ZerstoereLampen_Starten()
    {
        CoolDown_ZerstoertLampen = true;
        yield return new WaitForSeconds(Dauer_CoolDown_ZerstoertLampen);
        CoolDown_ZerstoertLampen = false;
    }
    /// <summary>
    /// Runs on each client that receives the RPC. Starting loops the footsteps clip on this
    /// object's AudioSource; stopping ends the loop and the playback.
    /// </summary>
    [PunRPC]
    public void RPC_SchritteSound(bool aktiv)
    {
        if (aktiv)
        {
            GetComponent<AudioSource>().clip = SchritteGeist;
            GetComponent<AudioSource>().loop = true;
            GetComponent<AudioSource>().Play();
        }
        else
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
        }
    }
    /// <summary>
    /// Keeps the ViewID strings of players inside the house, mirrored on every client through
    /// SpielerListe. Add does not check for duplicates and Remove takes out only the first match,
    /// so an ID added twice needs two removals to clear.
    /// </summary>
    [PunRPC]
    public void RPC_SpielerListe(bool Aktion, string SpielerID)
    {
        if (Aktion)
        {
            AlleSpielerImHaus.Add(SpielerID);
        }
        else
        {
            if (!Aktion)
            {
                AlleSpielerImHaus.Remove(SpielerID);
            }
        }
    }
    /// <summary>
    /// Stops the agent after a teleport: 3 s on difficulty 1, 2 s on 2, 1 s on 3, while any other
    /// value keeps Zeit at 0. WarteDerzeitNachTeleport is set during the pause, and
    /// NachTeleportGewartet is set afterwards.
    /// </summary>
    public IEnumerator NachTeleportWarteDannAngriff()
    {
        Agent.isStopped = true;
        WarteDerzeitNachTeleport = true;
        int Zeit = 0;
        if (Schwierigkeitsgrad == 1)
        {
            Zeit = 3;
        }
        if (Schwierigkeitsgrad == 2)
        {
            Zeit = 2;
        }
        if (Schwierigkeitsgrad == 3)
        {
            Zeit = 1;
        }
        yield return new WaitForSeconds(Zeit);
        WarteDerzeitNachTeleport = false;
        NachTeleportGewartet = true;
        Agent.isStopped = false;
    }
    /// <summary>
    /// Broadcasts through the server to every client and names the player by its PhotonView ViewID
    /// as a string, so every client changes the same list entry.
    /// </summary>
    public void SpielerListe(bool Aktion, GameObject SpielerOBJ)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_SpielerListe", RpcTarget.AllViaServer, Aktion, SpielerOBJ.transform.GetComponent<PhotonView>().ViewID.ToString());
    }
    /// <summary>
    /// Every client records the stage, and stage 4 triggers Angezündet everywhere. Only the master
    /// or the owner runs the stop coroutine, so the pause and its scream start once.
    /// </summary>
    [PunRPC]
    public void RPC_Exorzismus(int Stufe_Soll)
    {
        if ((PhotonNetwork.IsMasterClient) || (transform.GetComponent<PhotonView>().IsMine))
        {
            StartCoroutine(ExoStopAndGo(Stufe_Soll));
        }
        if (Exorzismus_Stufe != Stufe_Soll)
        {
            Exorzismus_Stufe = Stufe_Soll;
        }
        if (Stufe_Soll == 4)
        {
            Angezündet();
        }
    }
    /// <summary>
    /// Stops the agent for a time set by difficulty (3, 2 or 1 s, with 3 for any other value) and
    /// screams on every stage except 4. ExoStopAndGoBool is set for the length of the pause.
    /// </summary>
    public IEnumerator ExoStopAndGo(int Stufe_Soll)
    {
        ExoStopAndGoBool = true;
        Agent.isStopped = true;
        if (Stufe_Soll != 4)
        {
            Force_Schrei_Funktion();
        }
        int Zeit = 3;
        if (Schwierigkeitsgrad == 1)
        {
            Zeit = 3;
        }
        if (Schwierigkeitsgrad == 2)
        {
            Zeit = 2;
        }
        if (Schwierigkeitsgrad == 3)
        {
            Zeit = 1;
        }
        yield return new WaitForSeconds(Zeit);
        ExoStopAndGoBool = false;
        Agent.isStopped = false;
    }
    /// <summary>
    /// Starts an exorcism step; sending AllViaServer runs RPC_Exorzismus on every client, the
    /// sender included.
    /// </summary>
    public void Exorzismus(int Stufe_Soll)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_Exorzismus", RpcTarget.AllViaServer, Stufe_Soll);
    }
    /// <summary>
    /// Sets Gebrannt ten seconds after the coroutine is started; a caller has to start it.
    /// </summary>
    public IEnumerator WarteDannGebrannt()
    {
        yield return new WaitForSeconds(10);
        Gebrannt = true;
    }
}
