/*
 * Fetches the current seasonal creature from a web endpoint and fills a book's text fields with
 * it, or fills them with a fixed "no seasonal creatures" notice when the reply body is empty. A
 * fetch starts whenever the component is enabled and whenever the active scene name changes, and
 * each of these triggers also asks the SeasonalCreature on the parent transform to fetch.
 * GetRequest splits a '*'-separated reply into the public Kreatur_ fields. It passes the display
 * texts to a deepl_integration component on this object or else on its parent, and hands the name
 * to BuchNotizen on the parent or on this object. It then derives three event-timing flags from
 * the reply's start and end dates. A failed request changes nothing, so every field keeps its
 * earlier value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using Photon;
using Photon.Pun;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using System;

/// <summary>
/// Holds the last parsed reply in public fields for other components to read. Between fetches, only
/// the empty-reply path clears anything, and it clears just the ID, the book strings and the
/// now-flag.
/// </summary>
public class SeasonalCreature : MonoBehaviour
{
    /// <summary>
    /// All three timing flags are written only when a non-empty reply is parsed. An empty reply
    /// sets only Kreatur_EventFindetJetztStatt to false and leaves the other two as they were.
    /// </summary>
    public bool Kreatur_EventFindetJetztStatt;
    public bool Kreatur_EventBereitsStattgefunden;
    public bool Kreatur_EventFindetBaldStatt;

    /// <summary>
    /// Raw date strings from reply fields 0 and 1, expected as year-month-day separated by '-'.
    /// They are assigned before parsing, so a malformed date still leaves them set.
    /// </summary>
    public string Von_Datum;
    public string Bis_Datum;


    /// <summary>
    /// Set from reply field 24, the last field read, and set to an empty string whenever no
    /// creature is reported.
    /// </summary>
    public string Kreatur_ID;
    public string Kreatur_Name;
    public string Kreatur_Beschreibung;
    /// <summary>
    /// Beweise and ZuVernichtenMit are displayed together in one Text, joined by a blank line.
    /// </summary>
    public string Kreatur_Beweise;
    public string Kreatur_ZuVernichtenMit;


    /// <summary>
    /// Shown as soon as a non-empty reply arrives and hidden on an empty reply.
    /// </summary>
    public GameObject Obj_Kreatur_Defense;
    public GameObject Obj_Kreatur_Defense_OL;

    /// <summary>
    /// Behaviour entries copied verbatim as strings from reply fields 6 through 23, in declaration
    /// order, with no conversion to booleans here.
    /// </summary>
    public string Kreatur_ReagiertAufSalz;
    public string Kreatur_ReagiertAufKreide;
    public string Kreatur_SiehtKreide;
    public string Kreatur_MitFlinteVerletzbar;
    public string Kreatur_ReagiertAufWW;
    public string Kreatur_MitMesserVerletzbar;
    public string Kreatur_MitKatanaVerletzbar;
    public string Kreatur_ReagiertAufKreuz;
    public string Kreatur_SchaltetLichtAus;
    public string Kreatur_SchaltetSicherungAus;
    public string Kreatur_SchaltetTVan;
    public string Kreatur_ReagiertAufWand_Blut;
    public string Kreatur_ReagiertAufKlopf;
    public string Kreatur_Schreit;
    public string Kreatur_HautSpielerAn;
    public string Kreatur_DeaktiviertTL;
    public string Kreatur_ZerstoertLampen;
    public string Kreatur_KannGegenständeWerfen;


    /// <summary>
    /// Optional UI targets, each expected to carry a UnityEngine.UI Text component; a null
    /// reference just skips that output.
    /// </summary>
    public GameObject Obj_Kreatur_Name;
    public GameObject Obj_Kreatur_Name_Foto;
    public GameObject Obj_Kreatur_Name_Lesezeichen;
    public GameObject Obj_Kreatur_Beschreibung;
    public GameObject Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit;

    public GameObject Obj_Kreatur_ReagiertAufSalz;
    public GameObject Obj_Kreatur_ReagiertAufKreide;
    public GameObject Obj_Kreatur_SiehtKreide;
    public GameObject Obj_Kreatur_MitFlinteVerletzbar;
    public GameObject Obj_Kreatur_ReagiertAufWW;
    public GameObject Obj_Kreatur_MitMesserVerletzbar;
    public GameObject Obj_Kreatur_MitKatanaVerletzbar;
    public GameObject Obj_Kreatur_ReagiertAufKreuz;
    public GameObject Obj_Kreatur_SchaltetLichtAus;
    public GameObject Obj_Kreatur_SchaltetSicherungAus;
    public GameObject Obj_Kreatur_SchaltetTVan;
    public GameObject Obj_Kreatur_ReagiertAufWand_Blut;
    public GameObject Obj_Kreatur_ReagiertAufKlopf;
    public GameObject Obj_Kreatur_Schreit;
    public GameObject Obj_Kreatur_HautSpielerAn;
    public GameObject Obj_Kreatur_DeaktiviertTL;
    public GameObject Obj_Kreatur_ZerstoertLampen;
    public GameObject Obj_Kreatur_KannGegenständeWerfen; 


    /// <summary>
    /// Endpoint queried with a plain GET; because the field is public and serialized, a value set
    /// in the Inspector replaces this initializer.
    /// </summary>
    public string uri = "https://seasonal-events.example/Events/ConnSeasonalCreature.php";

    /// <summary>
    /// AktuelleMap mirrors the active scene name every frame, while BufferMap holds the name last
    /// fetched for, so any frame where the two differ triggers one fetch.
    /// </summary>
    public string AktuelleMap;
    public string BufferMap;

    private void Update()
    {
        // Copies the scene name first so the comparison below already sees the new scene in the
        // same frame.
        if (AktuelleMap != SceneManager.GetActiveScene().name)
            AktuelleMap = SceneManager.GetActiveScene().name;

        if (BufferMap !=AktuelleMap)
        {
            // BufferMap is updated before fetching, so one scene change produces exactly one fetch
            // from this component.
            BufferMap = AktuelleMap;

            CheckForSeasonalCreature();

            // The parent is expected to carry a SeasonalCreature, as the GetComponent result is
            // used without a check.
            if (transform.parent != null)
                transform.parent.transform.GetComponent<SeasonalCreature>().CheckForSeasonalCreature();
        }
    }

    /// <summary>
    /// Enabling fetches at once, independent of the scene check in Update. Enabling in a new scene
    /// can therefore start two requests, whose replies are applied in the order they finish.
    /// </summary>
    void OnEnable()
    {
        CheckForSeasonalCreature();
        if (transform.parent != null)
            transform.parent.transform.GetComponent<SeasonalCreature>().CheckForSeasonalCreature();
    }

    /// <summary>
    /// The coroutine runs on this component, so it stops if the object is deactivated or destroyed
    /// before the reply arrives.
    /// </summary>
    public void CheckForSeasonalCreature()
    {
        StartCoroutine(GetRequest(uri));
    }

    /// <summary>
    /// Only the Success case changes any state. Within it, an empty body is treated as no creature
    /// being active, and anything else is parsed as a creature record.
    /// </summary>
    IEnumerator GetRequest(string uri)
    {
        // The using block disposes the request once the coroutine leaves it, after the switch has
        // run.
        using (UnityWebRequest webRequest = UnityWebRequest.Get(uri))
        {
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();

            switch (webRequest.result)
            {


                case UnityWebRequest.Result.Success:

                    // Empty reply: fallback English texts go through translation, the defense
                    // object is hidden, and the ID, book strings and now-flag are cleared.
                    if (webRequest.downloadHandler.text == "")
                    {
                        // Translation uses the deepl_integration on this object when present,
                        // otherwise the parent's, so in that case a parent carrying it must exist.
                        // Each TranslateString coroutine is started on this component and writes
                        // into the given Text.
                        if (transform.GetComponent<deepl_integration>())
                        {
                            if (Obj_Kreatur_Name != null)
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Seasonal Creature", Obj_Kreatur_Name.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Name_Foto != null)
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Seasonal Creature", Obj_Kreatur_Name_Foto.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Name_Lesezeichen != null)
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Seasonal Creature", Obj_Kreatur_Name_Lesezeichen.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Beschreibung != null)
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Currently there are no seasonal creatures.", Obj_Kreatur_Beschreibung.transform.GetComponent<Text>()));

                            // The fallback explanation goes into the combined evidence field; its
                            // \n escapes are C# newlines, so the text keeps its line breaks.
                            if (Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit != null)
                                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("At certain seasons or celebrations there are so-called seasonal creatures. \n These creatures are active only within this time. \n \n There are no behavioral clues for the seasonal creatures in the journal.However, this does not mean that they do not have specific behavior. \n \n You can't become an expert for seasonal creatures!", Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit.transform.GetComponent<Text>()));
                        }
                        else
                        {
                            if (Obj_Kreatur_Name != null)
                                StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString("Seasonal Creature", Obj_Kreatur_Name.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Name_Foto != null)
                                StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString("Seasonal Creature", Obj_Kreatur_Name_Foto.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Name_Lesezeichen != null)
                                StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString("Seasonal Creature", Obj_Kreatur_Name_Lesezeichen.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Beschreibung != null)
                                StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString("Currently there are no seasonal creatures.", Obj_Kreatur_Beschreibung.transform.GetComponent<Text>()));

                            if (Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit != null)
                                StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString("At certain seasons or celebrations there are so-called seasonal creatures. \n These creatures are active only within this time. \n \n There are no behavioral clues for the seasonal creatures in the journal.However, this does not mean that they do not have specific behavior. \n \n You can't become an expert for seasonal creatures!", Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit.transform.GetComponent<Text>()));
                        }

                        if (Obj_Kreatur_Defense != null)
                            Obj_Kreatur_Defense.SetActive(false);

                        // An empty ID tells any reader of Kreatur_ID that no creature is current.
                        Kreatur_ID = "";

                        //Setze den Buch-Lesezeichen-Namen
                        if (transform.parent != null)
                        {
                            // Both the untranslated and the translated book strings are emptied,
                            // so the book no longer shows the previous creature's name.
                            transform.parent.transform.GetComponent<BuchNotizen>().OR_String_SeasonalCreature = "";
                            transform.parent.transform.GetComponent<BuchNotizen>().TR_String_SeasonalCreature = "";
                        }
                        else //Buch kommt aus der Scene, nicht aus dem Inventar
                        {
                            transform.GetComponent<BuchNotizen>().OR_String_SeasonalCreature = "";
                            transform.GetComponent<BuchNotizen>().TR_String_SeasonalCreature = "";
                        }
                        // Only the now-flag is reset here; Kreatur_EventFindetBaldStatt and
                        // Kreatur_EventBereitsStattgefunden keep the values from the last parsed
                        // reply.
                        Kreatur_EventFindetJetztStatt = false;

                    }
                    else
                    { 
                        // The defense object is shown before parsing, so it stays visible even if
                        // the parsing below throws.
                        Obj_Kreatur_Defense.SetActive(true);

                        // Fields are read by fixed position, so the reply needs at least 25
                        // '*'-separated parts (indices 0 to 24). A shorter reply throws
                        // IndexOutOfRangeException at the first missing index, which ends the
                        // coroutine with the earlier fields already assigned. With exactly 25
                        // parts, Von_Datum comes from part 0 and Kreatur_ID from part 24, and any
                        // extra parts are ignored.
                        string[] texte = webRequest.downloadHandler.text.Split('*');
                        if (texte.Length > 0)
                        {
                            Von_Datum = texte[0];
                            Bis_Datum = texte[1];
                            Kreatur_Name = texte[2];
                            Kreatur_Beschreibung = texte[3];
                            Kreatur_Beweise = texte[4];
                            Kreatur_ZuVernichtenMit = texte[5];
                            Kreatur_ReagiertAufSalz = texte[6];
                            Kreatur_ReagiertAufKreide = texte[7];
                            Kreatur_SiehtKreide = texte[8];
                            Kreatur_MitFlinteVerletzbar = texte[9];
                            Kreatur_ReagiertAufWW = texte[10];
                            Kreatur_MitMesserVerletzbar = texte[11];
                            Kreatur_MitKatanaVerletzbar = texte[12];
                            Kreatur_ReagiertAufKreuz = texte[13];
                            Kreatur_SchaltetLichtAus = texte[14];
                            Kreatur_SchaltetSicherungAus = texte[15];
                            Kreatur_SchaltetTVan = texte[16];
                            Kreatur_ReagiertAufWand_Blut = texte[17];
                            Kreatur_ReagiertAufKlopf = texte[18];
                            Kreatur_Schreit = texte[19];
                            Kreatur_HautSpielerAn = texte[20];
                            Kreatur_DeaktiviertTL = texte[21];
                            Kreatur_ZerstoertLampen = texte[22];
                            Kreatur_KannGegenständeWerfen = texte[23];
                            Kreatur_ID = texte[24];

                            // Same source choice as the empty-reply path: the translator on this
                            // object, else the parent's.
                            if (transform.GetComponent<deepl_integration>())
                            {
                                if (Obj_Kreatur_Name != null)
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Kreatur_Name, Obj_Kreatur_Name.transform.GetComponent<Text>()));

                                if (Obj_Kreatur_Name_Foto != null)
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Kreatur_Name, Obj_Kreatur_Name_Foto.transform.GetComponent<Text>()));

                                if (Obj_Kreatur_Name_Lesezeichen != null)
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Kreatur_Name, Obj_Kreatur_Name_Lesezeichen.transform.GetComponent<Text>()));

                                if (Obj_Kreatur_Beschreibung != null)
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Kreatur_Beschreibung, Obj_Kreatur_Beschreibung.transform.GetComponent<Text>()));

                                // Evidence and destroy-with text become one translation request
                                // joined by a blank line; for example, "A" and "B" become
                                // "A\n\nB".
                                string Beweise = Kreatur_Beweise + "\n\n" + Kreatur_ZuVernichtenMit;

                                if (Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit != null)
                                    StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString(Beweise, Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit.transform.GetComponent<Text>()));

                            }
                            else
                            {
                                if (Obj_Kreatur_Name != null)
                                    StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString(Kreatur_Name, Obj_Kreatur_Name.transform.GetComponent<Text>()));

                                if (Obj_Kreatur_Name_Foto != null)
                                    StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString(Kreatur_Name, Obj_Kreatur_Name_Foto.transform.GetComponent<Text>()));

                                if (Obj_Kreatur_Name_Lesezeichen != null)
                                    StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString(Kreatur_Name, Obj_Kreatur_Name_Lesezeichen.transform.GetComponent<Text>()));

                                if (Obj_Kreatur_Beschreibung != null)
                                    StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString(Kreatur_Beschreibung, Obj_Kreatur_Beschreibung.transform.GetComponent<Text>()));

                                string Beweise = Kreatur_Beweise + "\n\n" + Kreatur_ZuVernichtenMit;

                                if (Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit != null)
                                    StartCoroutine(transform.parent.GetComponent<deepl_integration>().TranslateString(Beweise, Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit.transform.GetComponent<Text>()));
                            }

                            //Setze den Buch-Lesezeichen-Namen
                            if (transform.parent != null)
                            {
                                // The untranslated name is stored in OR_String_SeasonalCreature
                                // and passed to TranslateSeasonalCreature.
                                // TR_String_SeasonalCreature is not written directly here, unlike
                                // in the clearing paths.
                                transform.parent.transform.GetComponent<BuchNotizen>().OR_String_SeasonalCreature = Kreatur_Name;
                                transform.parent.transform.GetComponent<BuchNotizen>().TranslateSeasonalCreature(Kreatur_Name);
                            }
                            else //Buch kommt aus der Scene, nicht aus dem Inventar
                            {
                                transform.GetComponent<BuchNotizen>().OR_String_SeasonalCreature = Kreatur_Name;
                                transform.GetComponent<BuchNotizen>().TranslateSeasonalCreature(Kreatur_Name);
                            }

                            // Dates are split on '-' and read as year, month, day. int.Parse
                            // throws FormatException on non-numeric parts, and the DateTime
                            // constructor throws ArgumentOutOfRangeException on an invalid month
                            // or day. Either exception ends the coroutine after the texts and book
                            // name have already been updated.
                            string[] begin = texte[0].Split('-');
                            string[] ende = texte[1].Split('-');



                            // Both dates become midnight at the start of the given day, with
                            // unspecified kind, and are compared below against shifted UTC times.
                            DateTime b = new DateTime(int.Parse(begin[0]), int.Parse(begin[1]), int.Parse(begin[2]));
                            DateTime e = new DateTime(int.Parse(ende[0]), int.Parse(ende[1]), int.Parse(ende[2]));

                            // Counts as over once UTC plus one hour reaches the end date's
                            // midnight. The flag therefore turns true at 23:00 UTC on the day
                            // before the end date, so the end day itself already counts as past.
                            if (System.DateTime.UtcNow.AddHours(1) >= e)
                            {
                                Kreatur_EventBereitsStattgefunden = true;
                            }
                            else
                                Kreatur_EventBereitsStattgefunden = false;


                            // Running while UTC plus two hours lies between b and e inclusive.
                            // Since e is midnight, the end day is excluded. For example, the flag
                            // turns true at 22:00 UTC on the day before the start date.
                            if (System.DateTime.UtcNow.AddHours(2) >= b && System.DateTime.UtcNow.AddHours(2) <= e)
                            { Kreatur_EventFindetJetztStatt = true; }
                            else
                                Kreatur_EventFindetJetztStatt = false;

                            // Upcoming while UTC plus two hours is at or before b. At the exact
                            // moment UTC plus two hours equals b, both this flag and the running
                            // flag are true, because both comparisons include equality.
                            if (System.DateTime.UtcNow.AddHours(2) <= b)
                                Kreatur_EventFindetBaldStatt = true;
                            else
                                Kreatur_EventFindetBaldStatt = false;
                        }
                        else
                        {
                            // This branch writes fixed English texts straight into the Text
                            // components without translation: the name fields are emptied and the
                            // bookmark name gets the generic label.
                            if (Obj_Kreatur_Name != null)
                                Obj_Kreatur_Name.transform.GetComponent<Text>().text = "";

                            if (Obj_Kreatur_Name_Foto != null)
                                Obj_Kreatur_Name_Foto.transform.GetComponent<Text>().text = "";

                            if (Obj_Kreatur_Name_Lesezeichen != null)
                                Obj_Kreatur_Name_Lesezeichen.transform.GetComponent<Text>().text = "Seasonal Creature";

                            if (Obj_Kreatur_Beschreibung != null)
                                Obj_Kreatur_Beschreibung.transform.GetComponent<Text>().text = "Currently there are no seasonal creatures.";

                            if (Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit != null)
                                Obj_Kreatur_Beweise_PLUS_ZuVernichtenMit.transform.GetComponent<Text>().text = "";

                            // Clears the same ID, book strings and now-flag as the empty-reply
                            // path, but leaves Obj_Kreatur_Defense active.
                            Kreatur_ID = "";

                            //Setze den Buch-Lesezeichen-Namen
                            if (transform.parent != null)
                            {
                                transform.parent.transform.GetComponent<BuchNotizen>().OR_String_SeasonalCreature = "";
                                transform.parent.transform.GetComponent<BuchNotizen>().TR_String_SeasonalCreature = "";
                            }
                            else //Buch kommt aus der Scene, nicht aus dem Inventar
                            {
                                transform.GetComponent<BuchNotizen>().OR_String_SeasonalCreature = "";
                                transform.GetComponent<BuchNotizen>().TR_String_SeasonalCreature = "";
                            }

                            Kreatur_EventFindetJetztStatt = false;
                        }
                    }                 
                    break;




                // Connection, data-processing and protocol errors are ignored without a retry. All
                // fields and texts keep the previous fetch's values until the next enable or scene
                // change.
                case UnityWebRequest.Result.ConnectionError:

                    break;
                case UnityWebRequest.Result.DataProcessingError:

                    break;
                case UnityWebRequest.Result.ProtocolError:
                    break;
                default:
                    break;
            }
        }
    }


}
