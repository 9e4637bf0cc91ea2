/*
 * Translates German source texts in a Unity scene into the player's language. The results go into
 * UI Text or TextMeshPro labels, or into string fields of other components. Each text becomes a
 * short key through Codiert. The key is looked up in LocalizationText or, for meta-event texts, in
 * a server table, and DeepL is asked only when that lookup has nothing; EintragInDatenbank then
 * posts the new translation to the server. Update drives the per-object path: it watches the
 * language of the Spracheinstellungen object and uses Sprache_Buffer, AnfrageAnServerGesendet and
 * TranslateXLäuft to decide when TranslateX may run again, and it also applies fonts and minimum
 * text sizes. The many public Translate... coroutines are not started inside this class; each
 * takes a text, appends its own key suffix and writes into its own target fields, and all of them
 * share this object's TextAusDeepLGeholt flag and coroutine host.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using TMPro;
using UnityEngine.Networking;
using System.Text;
using Photon.Pun;
using ExitGames.Client.Photon;

/// <summary>
/// One instance sits on each object whose text is translated. All coroutines it starts run on this
/// MonoBehaviour, so deactivating the GameObject stops every lookup, DeepL request and database
/// entry still in flight, including those started for other objects' components.
/// </summary>
public class deepl_integration : MonoBehaviour
{

    /// <summary>
    /// Last key built by Codiert, shown in the inspector. Every Codiert call overwrites it, so when
    /// several coroutines run at once it holds whichever key was computed last, not necessarily the
    /// one for DE_Text.
    /// </summary>
    public string CodierungEditor;
    /// <summary>
    /// Short reference derived from DE_Text by ObjektBezugHerstellen. It is sent as
    /// ObjektBezug_Post with every server check and insert, and Start appends it to the
    /// DeeplLogger; EintragInDatenbank rebuilds it before each use.
    /// </summary>
    public string ObjektBezugEditor;

    /// <summary>
    /// German source text for the normal path. When TranslateTextInComponent is set, Update copies
    /// it from the label every frame; when it is null or empty, the normal path of Update never
    /// starts a request.
    /// </summary>
    [TextArea]
    public string DE_Text;

    /// <summary>
    /// Switches Update from DE_Text to the three meta-event fields Wert_String_1, ZeitPunkt and
    /// EventName. Those are translated through TranslateMetaEvents rather than TranslateX, and the
    /// result reaches the MetaEvents component through PrüfeObAlleÜbersetzungenAngekommen.
    /// </summary>
    public bool MetaEventsÜbersetzen;


    /// <summary>
    /// Chooses which label TextComponentFinden caches and which one Update reads when
    /// TranslateTextInComponent is set: false for UnityEngine.UI.Text in text, true for TextMeshPro
    /// in text_TMPro.
    /// </summary>
    public bool TMProBool;

    /// <summary>
    /// When set, Update treats the label's current text as the source and resets Sprache_Buffer
    /// whenever it changes, so each change leads to a new translation request.
    /// </summary>
    public bool TranslateTextInComponent;

    public string ZuletzÜbersetzt;

    /// <summary>
    /// When set, Update writes Übersetzung back into the UI Text every frame it differs, once the
    /// current language has been requested; other writes to that label are undone on the next
    /// frame.
    /// </summary>
    public bool AbgleichTextUndÜbersetzungImUpdate;

    /// <summary>
    /// Set by OnEnable. Update turns it into a single Sprache_Buffer reset and then clears it, so
    /// each enable forces exactly one new translation request.
    /// </summary>
    public bool NeedsToBeTranslated;
    public bool TranslateManually;

    /// <summary>
    /// Last non-empty text passed to SetzeText. It stays empty until a translation arrives, and
    /// while it is empty Update keeps resetting Sprache_Buffer so the request is retried.
    /// </summary>
    [TextArea]
    public string Übersetzung;

    /// <summary>
    /// Language code that belongs to Übersetzung, set by SetzeText and by
    /// PrüfeObAlleÜbersetzungenAngekommen. Update compares it with the SprachKürzel of the settings
    /// component to retry when they differ.
    /// </summary>
    public string ÜbersetzungSprache;

    /// <summary>
    /// Cached UI label. SetzeText, Update's write-back, paragraph fixing and all font handling go
    /// through it; if it stays null, none of the font or min-size code in Update runs.
    /// </summary>
    public Text text;

    public TMPro.TextMeshPro text_TMPro;

    /// <summary>
    /// Copy of the Sprache value of the spracheinstellungen component. Update refreshes it every
    /// frame the object has source text, and it is compared with Sprache_Buffer to detect a
    /// language change.
    /// </summary>
    public string SpracheEingestellt;
    /// <summary>
    /// Language for which a request was last started. "xxx" serves as a reset value: any value
    /// unequal to SpracheEingestellt makes Update start a new request on its next pass, so writing
    /// "xxx" is how Start, OnEnable, text changes and the error checks force a retranslation.
    /// </summary>
    public string Sprache_Buffer;
    /// <summary>
    /// The Spracheinstellungen object, found lazily by name in Update. Nothing on the normal path
    /// happens until it is found.
    /// </summary>
    public GameObject SprachObj;

    /// <summary>
    /// Last DeepL result of FrageBeiDeepL, stored before it is passed to SetzeText and to
    /// EintragInDatenbank.
    /// </summary>
    [TextArea]
    public string FinalerString;
    public string ErsterTeil;
    public string ZwischenTeil;
    public string ZweiterTeil;

    /// <summary>
    /// Cooldown flag. Update sets it when it starts a request, and ServerCoolDown clears it one or
    /// two seconds later; while it is set, Update starts no new request on either path.
    /// </summary>
    public bool AnfrageAnServerGesendet;

    /// <summary>
    /// Only a field shown in the inspector; nothing in this class reads or writes it.
    /// </summary>
    public string Debug_String_Mit_Absatz;

    /// <summary>
    /// Set to true by every path that took a translation from DeepL rather than from a stored
    /// entry. Nothing in this class sets it back to false.
    /// </summary>
    public bool TextAusDeepLGeholt;
    public string dbName = "URI=file:Sprachen.db";

    /// <summary>
    /// Source texts of a meta event. Update only requests their translations when all three are
    /// non-empty, and keeps resetting Sprache_Buffer while any of them is empty.
    /// </summary>
    [TextArea]
    public string Wert_String_1;
    public string ZeitPunkt;
    public string EventName;
    [TextArea]
    public string Übersetzung_Wert_String_1;
    public string Übersetzung_ZeitPunkt;
    public string Übersetzung_EventName;

    /// <summary>
    /// Filled only by the "Glückwunsch" branches of the meta-event coroutines. It is not part of
    /// the completion check, but Update resets Sprache_Buffer while it contains "reset reason:
    /// over".
    /// </summary>
    public string Übersetzung_Glückwunsch;

    /// <summary>
    /// Receives the translation passed with Was "ErfolgreichAbgeschlossen". The translated text
    /// replaces the field's content directly and is not part of the completion check.
    /// </summary>
    public string ErfolgreichAbgeschlossen;

    /// <summary>
    /// Receives the translation passed with Was "BelohnungString". Like ErfolgreichAbgeschlossen,
    /// it is written directly and is not checked before MetaEvents is fed.
    /// </summary>
    public string BelohnungString;

    /// <summary>
    /// Font flags, one per font held by the spracheinstellungen component. Update applies every
    /// flag that is set, in the order Variante, Journal, Zeitung, each 1 to 3, so when several are
    /// true the last one in that order decides the font.
    /// </summary>
    public bool Bool_SchriftArt_Variante_1;
    public bool Bool_SchriftArt_Variante_2;
    public bool Bool_SchriftArt_Variante_3;

    public bool Bool_SchriftArt_Journal_Variante_1;
    public bool Bool_SchriftArt_Journal_Variante_2;
    public bool Bool_SchriftArt_Journal_Variante_3;

    public bool Bool_SchriftArt_Zeitung_Variante_1;
    public bool Bool_SchriftArt_Zeitung_Variante_2;
    public bool Bool_SchriftArt_Zeitung_Variante_3;

    /// <summary>
    /// When true, Update clears all three MinSize flags every frame, so resizeTextMinSize is left
    /// as it is. When false and no MinSize flag is set, MinSize_1 is switched on.
    /// </summary>
    public bool Schriftart_Size_Anpassung_Ignorieren;

    /// <summary>
    /// Minimum-size flags. Each set flag copies the matching size from spracheinstellungen into
    /// resizeTextMinSize; with several set, MinSize_3 is applied last and wins.
    /// </summary>
    public bool Bool_SchriftArt_MinSize_1;
    public bool Bool_SchriftArt_MinSize_2;
    public bool Bool_SchriftArt_MinSize_3;

    #region Awake / Start


    //Gameobject Sprachdatenbank
    public GameObject LokaleDatenBankObj;

    public bool ReadingFile;

    // Start is called before the first frame update
    void Start()
    {
        // Forces the first Update pass to see a language change and start a translation, since
        // "xxx" never equals the language from the settings.
        Sprache_Buffer = "xxx";

        // Caches the label now, so Update and SetzeText find it without a lookup. TMProBool
        // decides whether the UI Text or the TextMeshPro field is filled.
        TextComponentFinden();

        // The object may not exist yet when Start runs. Update repeats the search every frame
        // while this field is null.
        LokaleDatenBankObj = GameObject.Find("SprachenRessourceObj");

        // Only when a DeepLTranslationCache object is active in the scene is this object added to
        // its AlleObjToBeTranslated list; nothing here removes it again.
        if (GameObject.Find("DeepLTranslationCache"))
        {
          GameObject.Find("DeepLTranslationCache").transform.GetComponent<deepl_übersetzung>().AlleObjToBeTranslated.Add(this.gameObject);
        }

        // Builds ObjektBezugEditor before the logger entry below, so the logger receives the
        // reference for the text DE_Text holds at Start.
        ObjektBezugHerstellen();

        if (GameObject.Find("DeeplLogger"))
        {
            // The three logger lists are appended together in the same order, so one index in
            // Objekte, ObjektBezug and OriginalText refers to the same object.
            GameObject.Find("DeeplLogger").transform.GetComponent<Deepl_Logger>().Objekte.Add(this.gameObject);
            GameObject.Find("DeeplLogger").transform.GetComponent<Deepl_Logger>().ObjektBezug.Add(ObjektBezugEditor);
            GameObject.Find("DeeplLogger").transform.GetComponent<Deepl_Logger>().OriginalText.Add(DE_Text);
            
        }


    }








    /// <summary>
    /// Runs on every enable, before Start on the first one. If the object was deactivated while
    /// ServerCoolDown or TranslateX ran, those coroutines were stopped before clearing their flags,
    /// so both flags are cleared here and one fresh translation is requested.
    /// </summary>
    void OnEnable()
    {
        AnfrageAnServerGesendet = false;

        TranslateXLäuft = false;
        NeedsToBeTranslated = true;
    }

    /// <summary>
    /// Derives the short reference stored in ObjektBezugEditor. Texts of up to 15 characters are
    /// used unchanged. Longer ones become the integer sum of their first, second and last
    /// characters followed by "k": a 16-character text starting "AB" and ending "P" gives 65 + 66 +
    /// 80 = 211 and so "211k". Different long texts with the same sum share a reference. Null or
    /// empty DE_Text gives "".
    /// </summary>
    public void ObjektBezugHerstellen()
    {
        string temp_string = "";
        if (DE_Text != null && DE_Text != "")
        {
            if (DE_Text.Length > 15)
            {
                if(DE_Text.Length ==1)
                {
                    temp_string = DE_Text[0].ToString() + "k";
                }
                else
                if (DE_Text.Length == 2)
                {
                    temp_string = (DE_Text[0] + DE_Text[1]).ToString() + "k";
                }
                else
                {
                    int länge_2, länge_3;

                    länge_2 = 1;
                    länge_3 = DE_Text.Length - 1;

                    // In C# adding chars is integer addition, so ToString prints the numeric sum,
                    // not the three letters.
                    temp_string = (DE_Text[0] + DE_Text[länge_2] + DE_Text[länge_3]).ToString() + "k";
                }
            }
            else
            {
                // Short texts are kept whole, so for them the reference equals the source text.
                temp_string = DE_Text;
            }
        }

        // Only a text of 15 characters or fewer can still contain "ï" here, since longer ones were
        // reduced to digits and "k". The error names the object and the German text so it can be
        // found.
        if (temp_string.Contains("ï"))
        {
            bool ParentIsInGame = false;
            // A root object has no parent, so its parent name is only put into the message when
            // one exists.
            if (this.transform.parent)
                ParentIsInGame = true;

            if (ParentIsInGame)
            Debug.LogError("Hexa? Ergenis contains ï. Das GameObjekt heißt " + this.transform.gameObject.name + ". Parent lautet: " + this.transform.parent.gameObject.name + ". Übersetzung von: " + DE_Text);
            else
            Debug.LogError("Hexa? Ergenis contains ï. Das GameObjekt heißt " + this.transform.gameObject.name + ". Übersetzung von: " + DE_Text);
        }

        // Written even when temp_string is still empty, so a cleared DE_Text also clears the
        // reference.
        ObjektBezugEditor = temp_string;

    }





    //fixen für absatze
    public void AbsätzeKorrigieren()
    {
        // Turns the literal two-character sequence backslash-n into a real line break and drops
        // literal backslash-r. DeepLTextAuslesen returns JSON escapes as they stand, so a DeepL
        // result with line breaks arrives with these sequences. Needs a UnityEngine.UI.Text on
        // this object.
        string final = this.transform.GetComponent<UnityEngine.UI.Text>().text.Replace("\\n", "\n").Replace("\\r", "");

        this.transform.GetComponent<UnityEngine.UI.Text>().text = final;

        // Cleared at once; Update sets it again only while the label still contains a literal
        // backslash-n, so the fix runs once per such text.
        AbsätzeKorrigierenBool = false;
    }

    //Text setzen
    public void SetzeText(string FertigerText, string Sprache)
    {
       

        // An empty result is ignored, so the label and Übersetzung keep their previous values.
        // TranslateX relies on this when it calls SetzeText with empty strings for an empty
        // source.
        if(FertigerText != "")
        {
            // Übersetzung and ÜbersetzungSprache are updated together before any label is touched,
            // so Update's comparisons see the new language even when no label component is found.
            Übersetzung = FertigerText;
            ÜbersetzungSprache = Sprache;
            // The cached UI Text wins. Otherwise the object is searched for a UI Text and then for
            // a TextMeshPro, and the component found is cached for next time.
            if (text != null)
            {
                text.text = FertigerText;
            }
            else
            {
                if (this.transform.GetComponent<UnityEngine.UI.Text>())
                {
                    text = this.transform.GetComponent<UnityEngine.UI.Text>();
                    text.text = FertigerText;
                }
                else
                {
                    if (this.transform.GetComponent<TMPro.TextMeshPro>())
                    {
                        text_TMPro = this.transform.GetComponent<TMPro.TextMeshPro>();
                        text_TMPro.text = FertigerText;
                    }
                }
            }
        }
    }



    //Component finden
    public void TextComponentFinden()
    {

        // Only the field for the chosen kind is filled. The other keeps whatever the inspector
        // set, and a missing component leaves the field unchanged.
        if (TMProBool == false)
        {
            if (this.transform.GetComponent<UnityEngine.UI.Text>())
            {
                text = this.transform.GetComponent<UnityEngine.UI.Text>();
            }
        }
        else
        {
            if (this.transform.GetComponent<TMPro.TextMeshPro>())
            {
                text_TMPro = this.transform.GetComponent<TMPro.TextMeshPro>();
            }
        }

    }


#endregion



    #region Update
    /// <summary>
    /// Inspector-visible counter; nothing in this class reads or writes it.
    /// </summary>
    public int LoopCount;


    /// <summary>
    /// True from the first step of TranslateX until it ends. TranslateX does not wait for the
    /// FrageBeiDeepL it may start, so the flag drops before a DeepL answer arrives.
    /// </summary>
    public bool TranslateXLäuft;

    /// <summary>
    /// Set by Update when the label holds a literal backslash-n and cleared by AbsätzeKorrigieren
    /// after it has replaced those sequences.
    /// </summary>
    public bool AbsätzeKorrigierenBool;

    // Update is called once per frame

    void Update()
    {

        // Mirrors the label into DE_Text, so text written into the label elsewhere becomes the new
        // source. Sprache_Buffer is reset so the normal path below requests a translation of the
        // new text.
        if (TranslateTextInComponent == true)
        {
            if (TMProBool == false)
            {
                
                if (DE_Text != text.text)
                {
                    DE_Text = text.text;
                    Sprache_Buffer = "xxx";
                }
            }
            else
            {
                
                // Here the TextMeshPro component is fetched every frame rather than read from
                // text_TMPro.
                if (DE_Text != this.transform.GetComponent<TMPro.TextMeshPro>().text)
                {
                    DE_Text = this.transform.GetComponent<TMPro.TextMeshPro>().text;
                    Sprache_Buffer = "xxx";
                }
            }
        }

        // Only once the current language has been requested (Sprache_Buffer equal to
        // SpracheEingestellt) and a translation exists is it written back. Any other change to the
        // label is then undone on the next frame.
        if (AbgleichTextUndÜbersetzungImUpdate == true)
        {
            if (Übersetzung != "")
            {
                if (SpracheEingestellt == Sprache_Buffer)
                {
                    if (text.text != Übersetzung)
                    {
                        text.text = Übersetzung;
                    }
                }
            }
        }
        
        #region LokaleDatenBank finden
        // The search repeats every frame while the object is missing. GameObject.Find only returns
        // active objects, so an inactive SprachenRessourceObj is not found.
        if (LokaleDatenBankObj == null)
        {
            LokaleDatenBankObj = GameObject.Find("SprachenRessourceObj");
            
        }
        
        #endregion

        #region Normale Texte
        // Normal path: DE_Text is translated through TranslateX once per language change, with
        // retries while no translation has arrived.
        if (MetaEventsÜbersetzen == false)
        {
            // Nothing below runs until the Spracheinstellungen object is found, so no request is
            // made before the settings exist.
            if (SprachObj == null)
            {
                if (GameObject.Find("Spracheinstellungen"))
                {
                    SprachObj = GameObject.Find("Spracheinstellungen").gameObject;
                }
            }
            else
            {
                // Null or empty source text means no request on this path; only the buffer reset
                // checks further down still run.
                if (DE_Text != null)
                {
                    if (DE_Text.Length > 0)
                    {
                        // SpracheEingestellt follows the Sprache value of the settings every
                        // frame.
                        if (SpracheEingestellt != SprachObj.transform.GetComponent<spracheinstellungen>().Sprache)
                        {
                            SpracheEingestellt = SprachObj.transform.GetComponent<spracheinstellungen>().Sprache;
                        }

                        // A language change, or a "xxx" reset, lands here. The buffer is updated
                        // even when the guard below blocks the request; on the next frames the
                        // else branch then retries through the SprachKürzel comparison.
                        if (Sprache_Buffer != SpracheEingestellt)
                        {

                            Sprache_Buffer = SpracheEingestellt;

                            // Both guards must be clear: the cooldown flag of the last request and
                            // the running flag of TranslateX.
                            if (AnfrageAnServerGesendet == false && TranslateXLäuft == false)
                            {
                                StopCoroutine(TranslateX(DE_Text));
                                // StartCoroutine runs TranslateX synchronously up to its first
                                // yield, and TranslateX sets TranslateXLäuft before that, so the
                                // running flag is already true when this call returns.
                                StartCoroutine(TranslateX(DE_Text));

                               
                                // Cooldown: blocks further requests from Update until
                                // ServerCoolDown clears the flag one or two seconds later.
                                AnfrageAnServerGesendet = true;
                                StartCoroutine(ServerCoolDown());
                            }
                        }
                        else
                        {
                            // Same language as last requested, but the stored translation carries
                            // another language code, for example after a request was blocked by
                            // the guards above; this retries under the same guards.
                            if (ÜbersetzungSprache != SprachObj.transform.GetComponent<spracheinstellungen>().SprachKürzel)
                            {
                                if (AnfrageAnServerGesendet == false && TranslateXLäuft == false)
                                {
                                    StopCoroutine(TranslateX(DE_Text));
                                    StartCoroutine(TranslateX(DE_Text));

                                  
                                    AnfrageAnServerGesendet = true;
                                    StartCoroutine(ServerCoolDown());
                                }
                            }
                        }
                    }
                }
            }
            // While no translation has arrived, the buffer is reset whenever it matches, so the
            // path above keeps retrying at the pace the cooldown allows.
            if (Übersetzung == "")
            {
                if (Sprache_Buffer == SpracheEingestellt)
                {
                        Sprache_Buffer = "xxx";
                }
            }

            // Consumes the request made by OnEnable: one reset of the buffer, then the flag is
            // cleared.
            if (NeedsToBeTranslated == true)
            {
                Sprache_Buffer = "xxx";
                NeedsToBeTranslated = false;
            }


            
        }
        #endregion

        #region MetaEvents
        else
        {
            if (SprachObj == null)
            {
                SprachObj = GameObject.Find("Spracheinstellungen").gameObject;
            }
            else
            {

                // Requests only start once all three source fields are non-empty.
                if (Wert_String_1 != "" && ZeitPunkt != "" && EventName != "")
                {
                    
                    if (SpracheEingestellt != SprachObj.transform.GetComponent<spracheinstellungen>().Sprache)
                    {
                        SpracheEingestellt = SprachObj.transform.GetComponent<spracheinstellungen>().Sprache;
                    }

                    // Same buffer logic as the normal path, but the only guard is the cooldown
                    // flag; TranslateXLäuft plays no part here.
                    if (Sprache_Buffer != SpracheEingestellt)
                    {
                        Sprache_Buffer = SpracheEingestellt;
                      


                        if (AnfrageAnServerGesendet == false)
                        {
                            

                            StopCoroutine(TranslateMetaEvents(Wert_String_1, "Wert_String_1"));
                            // Three coroutines run side by side, one per field. Each asks the
                            // server table first and calls PrüfeObAlleÜbersetzungenAngekommen when
                            // done, so MetaEvents is fed by whichever of them completes the set.
                            StartCoroutine(TranslateMetaEvents(Wert_String_1, "Wert_String_1"));

                            StopCoroutine(TranslateMetaEvents(ZeitPunkt, "ZeitPunkt"));
                            StartCoroutine(TranslateMetaEvents(ZeitPunkt, "ZeitPunkt"));

                            StopCoroutine(TranslateMetaEvents(EventName, "EventName"));
                            StartCoroutine(TranslateMetaEvents(EventName, "EventName"));


                            // One cooldown covers all three requests started above.
                            AnfrageAnServerGesendet = true;
                            StartCoroutine(ServerCoolDown());
                        }
                    }
                    else
                    {
                        // PrüfeObAlleÜbersetzungenAngekommen sets ÜbersetzungSprache once all
                        // three translations are there, so this retry repeats, paced by the
                        // cooldown, until that has happened.
                        if (ÜbersetzungSprache != SprachObj.transform.GetComponent<spracheinstellungen>().SprachKürzel)
                        {
                            if (AnfrageAnServerGesendet == false)
                            {
                                

                                StopCoroutine(TranslateMetaEvents(Wert_String_1, "Wert_String_1"));
                                StartCoroutine(TranslateMetaEvents(Wert_String_1, "Wert_String_1"));

                                StopCoroutine(TranslateMetaEvents(ZeitPunkt, "ZeitPunkt"));
                                StartCoroutine(TranslateMetaEvents(ZeitPunkt, "ZeitPunkt"));

                                StopCoroutine(TranslateMetaEvents(EventName, "EventName"));
                                StartCoroutine(TranslateMetaEvents(EventName, "EventName"));

                                AnfrageAnServerGesendet = true;
                                StartCoroutine(ServerCoolDown());
                            }
                        }
                    }
                   
                }
            }

            // While any source field is empty, the buffer is reset whenever it matches, so
            // requests start as soon as the last field is filled.
            if (Wert_String_1 == "" || ZeitPunkt == "" || EventName == "")
            {
                if (Sprache_Buffer == SpracheEingestellt)
                {
                        Sprache_Buffer = "xxx";
                }
            }
        }
        #endregion

        // Everything below needs a cached UI Text; objects with only a TextMeshPro skip paragraph
        // fixing, the "reset reason" checks and all font handling.
        if (text != null)
        {



            #region Fix wenn absätze nach der Übersetzung nicht mehr da sind
            // A literal backslash-n in the label, as left by a DeepL result, triggers
            // AbsätzeKorrigieren in the same frame.
            if (text.text.Contains("\\n"))
            {
                AbsätzeKorrigierenBool = true;
            }

            if (AbsätzeKorrigierenBool == true)
            {
                AbsätzeKorrigieren();
            }

            #endregion

            // A meta-event translation containing "reset reason: over" forces a new request
            // through the buffer reset. The translated text itself stays in place until a new
            // result replaces it.
            if (Übersetzung_Wert_String_1.Contains("reset reason: over"))
            {
                Sprache_Buffer = "xxx";
            }

            if (Übersetzung_ZeitPunkt.Contains("reset reason: over"))
            {
                Sprache_Buffer = "xxx";
            }
            if (Übersetzung_EventName.Contains("reset reason: over"))
            {
                Sprache_Buffer = "xxx";
            }
            if (Übersetzung_Glückwunsch.Contains("reset reason: over"))
            {
                Sprache_Buffer = "xxx";
            }

            #region SchriftArtAuswahl
            // On a frame where none of the nine font flags is set, this first check sets
            // Variante_1. The two checks below then find a flag set and change nothing, so
            // Variante_1 is the default.
            if (KeineSchriftArtGewählt())
            {
                Bool_SchriftArt_Variante_1 = true;
            }

            if (KeineSchriftArtGewählt())
            {
                Bool_SchriftArt_Journal_Variante_1 = true;
            }

            if (KeineSchriftArtGewählt())
            {
                Bool_SchriftArt_Zeitung_Variante_1 = true;
            }

            // Ensures one minimum size is chosen when size adjustment is on.
            if (Schriftart_Size_Anpassung_Ignorieren == false)
            {
                if (Bool_SchriftArt_MinSize_1 == false && Bool_SchriftArt_MinSize_2 == false && Bool_SchriftArt_MinSize_3 == false)
                {
                    Bool_SchriftArt_MinSize_1 = true;
                }
            }
            else
            {
                // True when any of the three flags is set; all are then cleared, so no minimum
                // size is applied below.
                if (Bool_SchriftArt_MinSize_1 || Bool_SchriftArt_MinSize_2 || Bool_SchriftArt_MinSize_3 == true)
                {
                    Bool_SchriftArt_MinSize_1 = false;
                    Bool_SchriftArt_MinSize_2 = false;
                    Bool_SchriftArt_MinSize_3 = false;
                }
            }

            // Looked up again here because the paths above may not have found it; while it is
            // missing, the font and size handling is skipped.
            if (SprachObj == null)
            {
                if (GameObject.Find("Spracheinstellungen"))
                {
                    SprachObj = GameObject.Find("Spracheinstellungen").gameObject;
                }
            }


            if (SprachObj != null)
            {
                // Each set flag assigns its font in turn, Variante, Journal, Zeitung, 1 to 3. With
                // several set, the last assignment wins, and the inequality checks keep an
                // unchanged font from being reassigned every frame.
                if (Bool_SchriftArt_Variante_1 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Variante_1)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Variante_1;
                    }
                }

                if (Bool_SchriftArt_Variante_2 == true)
                {
                    if(text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Variante_2)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Variante_2;
                    }
                }

                if (Bool_SchriftArt_Variante_3 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Variante_3)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Variante_3;
                    }
                }


                if (Bool_SchriftArt_Journal_Variante_1 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Journal_Variante_1)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Journal_Variante_1;
                    }
                }

                if (Bool_SchriftArt_Journal_Variante_2 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Journal_Variante_2)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Journal_Variante_2;
                    }
                }

                if (Bool_SchriftArt_Journal_Variante_3 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Journal_Variante_3)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Journal_Variante_3;
                    }
                }

                if (Bool_SchriftArt_Zeitung_Variante_1 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Zeitung_Variante_1)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Zeitung_Variante_1;
                    }
                }

                if (Bool_SchriftArt_Zeitung_Variante_2 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Zeitung_Variante_2)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Zeitung_Variante_2;
                    }
                }

                if (Bool_SchriftArt_Zeitung_Variante_3 == true)
                {
                    if (text.font != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Zeitung_Variante_3)
                    {
                        text.font = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_Zeitung_Variante_3;
                    }
                }

                //min Size

                if (Bool_SchriftArt_MinSize_1 == true)
                {
                    // Same pattern for resizeTextMinSize. When several MinSize flags are set,
                    // MinSize_3 is applied last.
                    if (text.resizeTextMinSize != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_MinSize_1)
                    {
                        text.resizeTextMinSize = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_MinSize_1;
                    }
                        
                }

                if (Bool_SchriftArt_MinSize_2 == true)
                {
                    if (text.resizeTextMinSize != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_MinSize_2)
                    {
                        text.resizeTextMinSize = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_MinSize_2;
                    }
                        
                }

                if (Bool_SchriftArt_MinSize_3 == true)
                {
                    if (text.resizeTextMinSize != SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_MinSize_3)
                    {
                        text.resizeTextMinSize = SprachObj.transform.GetComponent<spracheinstellungen>().SchriftArt_MinSize_3;
                    }
                        
                }


            }
            #endregion
        }

        // Matches the five characters u0003. That is how the JSON escape for this control
        // character arrives, since DeepLTextAuslesen keeps escapes as written. Only an error is
        // logged; the text is kept.
        if (Übersetzung != null && Übersetzung.Length > 0 && Übersetzung.Contains("u0003"))
        {
            bool ParentIsInGame = false;
            if (this.transform.parent)
                ParentIsInGame = true;

            if (ParentIsInGame)
                Debug.LogError("Hexa? Ergenis contains u0003. Das GameObjekt heißt " + this.transform.gameObject.name + ". Parent lautet: " + this.transform.parent.gameObject.name + ". Übersetzung von: " + DE_Text);
            else
                Debug.LogError("Hexa? Ergenis contains u0003. Das GameObjekt heißt " + this.transform.gameObject.name + ". Übersetzung von: " + DE_Text);
        }
       
    }

    /// <summary>
    /// True only when all nine font flags are false; the MinSize flags are not part of this test.
    /// </summary>
    private bool KeineSchriftArtGewählt()
    {
        return !Bool_SchriftArt_Variante_1 && !Bool_SchriftArt_Variante_2 && !Bool_SchriftArt_Variante_3
            && !Bool_SchriftArt_Journal_Variante_1 && !Bool_SchriftArt_Journal_Variante_2 && !Bool_SchriftArt_Journal_Variante_3
            && !Bool_SchriftArt_Zeitung_Variante_1 && !Bool_SchriftArt_Zeitung_Variante_2 && !Bool_SchriftArt_Zeitung_Variante_3;
    }

    /// <summary>
    /// Clears the request cooldown after a short wait. Update starts it right after each request it
    /// launches.
    /// </summary>
    public IEnumerator ServerCoolDown()
    {
        // Random.Range with int bounds excludes the upper bound, so random is 1 or 2 and the
        // cooldown lasts one or two seconds.
        int random = UnityEngine.Random.Range(1, 3);
        yield return new WaitForSeconds(random);

        // Update only starts a cooldown while the flag is false, so at most one cooldown started
        // by Update runs at a time.
        AnfrageAnServerGesendet = false;
    }



    #endregion

    #region Suche in Deepl

    /// <summary>
    /// Asks DeepL for one text and target language, puts the result on the label and sends it to
    /// the server table. TranslateX starts it when LocalizationText has no entry for the key; it
    /// runs on its own, so TranslateX has already finished when the answer comes.
    /// </summary>
    public IEnumerator FrageBeiDeepL(string ToBeTranslated, string SpracheX)
    {
        string Sprache = SpracheX;
        // Text and language are both escaped with Uri.EscapeDataString, so spaces, umlauts and
        // ampersands in the text cannot break the query string.
        string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);

        // The WWW object is yielded until its download finishes; only then is its body read.
        WWW www = new WWW(tempString2);
        yield return www;

        string Ergebnis = www.text;

        // ZweiterTeil here is the class field, so the inspector shows the last raw result of this
        // coroutine.
        ZweiterTeil = DeepLTextAuslesen(Ergebnis);
        // When the body holds no text entry, DeepLTextAuslesen returns "" and the coroutine ends
        // here: no database entry and no label change.
        if (ZweiterTeil == "") yield break;

        FinalerString = ZweiterTeil;

        // The remaining steps are spread over frames: the database entry starts after one end of
        // frame, the label is set after the next.
        yield return new WaitForEndOfFrame();

        // The key is built again from the untranslated text, the same way TranslateX built it, so
        // the entry sent to the server carries the key TranslateX looked up.
        string codierteForm = Codiert(ToBeTranslated);

        TextAusDeepLGeholt = true;
        // EintragInDatenbank runs on its own; setting the label below does not wait for the
        // server.
        StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerString, Sprache, codierteForm));

        yield return new WaitForEndOfFrame();

        // Raw DeepL text with its escape sequences reaches the label; for a UI Text, Update's
        // paragraph fix then turns literal backslash-n into line breaks.
        SetzeText(FinalerString, Sprache);
    }

    /// <summary>
    /// DeepL fallback for one meta-event field, started by TranslateMetaEvents when the server
    /// table answers with an empty body. Was names the field, and only the region with that name
    /// runs; an unknown name writes nothing but still reaches the completion check at the end.
    /// </summary>
    public IEnumerator FrageBeiDeepLEvent(string ToBeTranslated, string SpracheX, string Was)
    {
        // Key of the source text, computed before any request and reused for every database entry
        // below.
        string codierteform = Codiert(ToBeTranslated);

        if (Was != "")
        {
            #region Wert_String_1
            if (Was == "Wert_String_1")
            {
                // An empty source clears the translated field at once and makes no request.
                if (ToBeTranslated == "")
                {
                    Übersetzung_Wert_String_1 = "";
                }
                else
                {
                    string Was_temp = SpracheX;

                    // Same query shape as FrageBeiDeepL: escaped text and escaped target language.
                    string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY" +
                        "&text=" + Uri.EscapeDataString(ToBeTranslated) +
                        "&target_lang=" + Uri.EscapeDataString(Was_temp);

                    WWW www = new WWW(tempString2);
                    yield return www;

                    string Ergebnis = www.text;

                    // The local ZweiterTeil shadows the class field, so the field set by
                    // FrageBeiDeepL is left alone.
                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    // yield break also skips PrüfeObAlleÜbersetzungenAngekommen at the end, so an
                    // empty DeepL answer never triggers the hand-over to MetaEvents.
                    if (ZweiterTeil == "") yield break;


                    string FinalerStringTMP = ZweiterTeil;

                    yield return new WaitForEndOfFrame();
                    // Written before the database entry starts, so the completion check at the end
                    // of this coroutine already sees it.
                    Übersetzung_Wert_String_1 = FinalerStringTMP;

                    // The server entry uses the target language passed in, which
                    // TranslateMetaEvents loaded from DataToSave.
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerStringTMP, Was_temp, codierteform));



                    yield return null;
                }
            }

            #endregion

            #region ZeitPunkt

            // Same steps as above for the ZeitPunkt field.
            if (Was == "ZeitPunkt")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_ZeitPunkt = "";
                }
                else
                {
                    string TempString = SpracheX;
                    string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY" +
                    "&text=" + Uri.EscapeDataString(ToBeTranslated) +
                    "&target_lang=" + Uri.EscapeDataString(TempString); ;

                    WWW www = new WWW(tempString2);
                    yield return www;

                    string Ergebnis = www.text;

                    // An empty parse result ends the coroutine without writing the field or
                    // calling the completion check.
                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    string FinalerStringTMP = ZweiterTeil;

                    yield return new WaitForEndOfFrame();
                    // Written one frame end after the response, then stored on the server.
                    Übersetzung_ZeitPunkt = FinalerStringTMP;

                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerStringTMP, TempString, codierteform));

                    yield return null;
                }
            }

            #endregion


            #region EventName

            // Same steps for the EventName field, the first one the completion check tests.
            if (Was == "EventName")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_EventName = "";
                }
                else
                {
                    string Was_temp = SpracheX;
                    string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY" +
                    "&text=" + Uri.EscapeDataString(ToBeTranslated) +
                    "&target_lang=" + Uri.EscapeDataString(Was_temp); ;

                    WWW www = new WWW(tempString2);
                    yield return www;

                    string Ergebnis = www.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;


                    string FinalerStringTMP = ZweiterTeil;

                    yield return new WaitForEndOfFrame();

                    // With this field set, PrüfeObAlleÜbersetzungenAngekommen below may now find
                    // all three fields filled.
                    Übersetzung_EventName = FinalerStringTMP;

                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerStringTMP, Was_temp, codierteform));

                    yield return null;

                    yield return null;
                }
            }

            #endregion

            #region Glückwunsch

            // Glückwunsch is not among the three fields the completion check tests; its value only
            // matters to Update's "reset reason: over" check and to whatever reads the field.
            if (Was == "Glückwunsch")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_Glückwunsch = "";
                }
                else
                {
                    string TempString = SpracheX;
                    string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY" +
                    "&text=" + Uri.EscapeDataString(ToBeTranslated) +
                    "&target_lang=" + Uri.EscapeDataString(TempString); ;

                    WWW www = new WWW(tempString2);
                    yield return www;

                    string Ergebnis = www.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    string FinalerStringTMP = ZweiterTeil;

                    yield return new WaitForEndOfFrame();
                    // Written directly into Übersetzung_Glückwunsch; no other state depends on it
                    // here.
                    Übersetzung_Glückwunsch = FinalerStringTMP;

                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerStringTMP, TempString, codierteform));

                    yield return null;
                }
            }

            #endregion

            #region ErfolgreichAbgeschlossen

            // For "ErfolgreichAbgeschlossen" the translation overwrites the field of the same
            // name.
            if (Was == "ErfolgreichAbgeschlossen")
            {
                if (ToBeTranslated == "")
                {
                    ErfolgreichAbgeschlossen = "";
                }
                else
                {
                    string Was_temp = SpracheX;
                    string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY" +
                    "&text=" + Uri.EscapeDataString(ToBeTranslated) +
                    "&target_lang=" + Uri.EscapeDataString(Was_temp); ;

                    WWW www = new WWW(tempString2);
                    yield return www;

                    string Ergebnis = www.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;


                    string FinalerStringTMP = ZweiterTeil;

                    yield return new WaitForEndOfFrame();

                    // The field is set before its database entry starts, like in the other
                    // regions.
                    ErfolgreichAbgeschlossen = FinalerStringTMP;

                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerStringTMP, Was_temp, codierteform));

                    yield return null;
                }
            }

            #endregion

            #region BelohnungString 

            // For "BelohnungString" the translation overwrites the field of the same name.
            if (Was == "BelohnungString")
            {
                if (ToBeTranslated == "")
                {
                    BelohnungString = "";
                }
                else
                {
                    string TempString = SpracheX;
                    string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY" +
                    "&text=" + Uri.EscapeDataString(ToBeTranslated) +
                    "&target_lang=" + Uri.EscapeDataString(TempString); ;

                    WWW www = new WWW(tempString2);
                    yield return www;

                    string Ergebnis = www.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;


                    string FinalerStringTMP = ZweiterTeil;

                    yield return new WaitForEndOfFrame();
                    // Last region; after it the completion check runs for every Was that did not
                    // end early.
                    BelohnungString = FinalerStringTMP;

                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerStringTMP, TempString, codierteform));

                    yield return null;
                }
            }

            #endregion
        }


        // Runs after whichever region finished; MetaEvents only receives data once all three
        // checked fields are filled.
        PrüfeObAlleÜbersetzungenAngekommen();

     }
      #endregion
     
    #region Codiert
    /// <summary>
    /// Builds the lookup key for a source text: its length, its first, second and last characters,
    /// and a marker for the first of "10", "20", "30", "1/2", "2/2", "1/3", "2/3", "3/3" found in
    /// it, all lowercased. "Hallo Welt" has 10 characters and none of the markers, giving "10hat";
    /// "Teil 1/2" gives 8, T, e, 2 and marker 12, so "8te212". Null, empty and a single space give
    /// "error666".
    /// </summary>
    public string Codiert(string OriginalX)
    {
        // null fails the second test, so it never reaches the indexing below.
        if (OriginalX != "" && OriginalX != null && OriginalX != " ")
        {

            // Each newline is replaced by 'v' before length and characters are taken: a, newline,
            // b becomes "avb" with key "3avb".
            if (OriginalX.Contains("\n"))
            {
                OriginalX = OriginalX.Replace("\n", "v");
            }

            char tempChar1 = OriginalX[0];
            // A one-character text repeats its only character, so "A" gives "1AAA" and then
            // "1aaa".
            char tempChar2 = OriginalX.Length > 1 ? OriginalX[1] : OriginalX[0];
            char tempChar3 = OriginalX[OriginalX.Length - 1];


            string tempString1 = "";

            // The markers are tested in this order and only the first match counts: "10" wins over
            // "1/2" in a text holding both, and a text containing "100" also gets marker 1.
            if (OriginalX.Contains("10"))
            {
                tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "1";
            }
            else
            {
                if (OriginalX.Contains("20"))
                {
                    tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "2";
                }
                else
                {
                    if (OriginalX.Contains("30"))
                    {
                        tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "3";
                    }
                    else
                    {
                        if (OriginalX.Contains("1/2"))
                        {
                            tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "12";
                        }
                        else
                        {
                            if (OriginalX.Contains("2/2"))
                            {
                                tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "22";
                            }
                            else
                            {
                                if (OriginalX.Contains("1/3"))
                                {
                                    tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "13";
                                }
                                else
                                {
                                    if (OriginalX.Contains("2/3"))
                                    {
                                        tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "23";
                                    }
                                    else
                                    {
                                        if (OriginalX.Contains("3/3"))
                                        {
                                            tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString() + "33";
                                        }
                                        else
                                        {
                                            tempString1 = OriginalX.Length.ToString() + tempChar1.ToString() + tempChar2.ToString() + tempChar3.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Lowercasing makes texts that differ only in case share a key. Callers append their
            // suffix after this, so a suffix such as "Kiak" keeps its capital.
            string Codierung = tempString1.ToLowerInvariant();

            // Overwritten by every call, including calls from coroutines running in parallel.
            CodierungEditor = Codierung;

            if (Codierung[0] == 3)
            {
                if (GameObject.Find("DeeplLogger"))
                {
                    GameObject.Find("DeeplLogger").transform.GetComponent<Deepl_Logger>().Objekt3Zeichen_ObjektName_String.Add(this.gameObject.name);
                    GameObject.Find("DeeplLogger").transform.GetComponent<Deepl_Logger>().Objekt3Zeichen_CodierteForm_String.Add(Codierung);
                }
            }

            // Characters not allowed in XML are replaced by '?', so the key holds none of them;
            // the same filter runs again in EintragInDatenbank.
            var sb = new StringBuilder();
            foreach (var ch in Codierung)
            {
                if (!XmlConvert.IsXmlChar(ch))
                    sb.Append('?');
                else
                    sb.Append(ch);
            }

            return sb.ToString();
        }
        else
        {
            // Every caller that appends a suffix then looks up "error666" plus that suffix, so all
            // empty texts of one kind share that key.
            return "error666";
        }
    }
    #endregion

    #region DB Verbindung

    /// <summary>
    /// Sends a translation to the server table unless the table already has one. A first POST with
    /// source text, language, key and object reference goes to the check script; an empty reply, or
    /// a failed request, which leaves the check string empty too, leads to a second POST to the
    /// insert script. Nothing is returned, and only ObjektBezugEditor on this object changes.
    /// </summary>
    public IEnumerator EintragInDatenbank(string OriginalX, string ÜbersetzungX, string ZielSpracheX, string codierteForm)
    {
        // Nothing happens before the end of the current frame, so the caller's code after
        // StartCoroutine has already run.
        yield return new WaitForEndOfFrame();

        string DatenBankCheckString = "";

        string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

        // Rebuilds ObjektBezugEditor from DE_Text, so the reference sent belongs to this object's
        // own source text, not to OriginalX; for the free-standing Translate... coroutines it is
        // whatever DE_Text holds.
        ObjektBezugHerstellen();

        //sonderzeichen bei Object Beschreibung entfernern

        string ObjektBezugTemp = ObjektBezugEditor;

        // All four values get the same XML filter as Codiert, so each invalid character becomes
        // '?'; valid ones, newline included, pass through.
        var sb = new StringBuilder();
        foreach (var ch in codierteForm)
        {
            if (!XmlConvert.IsXmlChar(ch))
                sb.Append('?');
            else
                sb.Append(ch);
        }

        codierteForm = sb.ToString();

        var sb1 = new StringBuilder();
        foreach (var ch in ÜbersetzungX)
        {
            if (!XmlConvert.IsXmlChar(ch))
                sb1.Append('?');
            else
                sb1.Append(ch);
        }

            ÜbersetzungX = sb1.ToString();


        var sb2 = new StringBuilder();
        foreach (var ch in OriginalX)
        {
            if (!XmlConvert.IsXmlChar(ch))
                sb2.Append('?');
            else
                sb2.Append(ch);
        }

            OriginalX = sb2.ToString();


        var sb3 = new StringBuilder();
        foreach (var ch in ObjektBezugTemp)
        {
            if (!XmlConvert.IsXmlChar(ch))
                sb3.Append('?');
            else
                sb3.Append(ch);
        }

            ObjektBezugTemp = sb3.ToString();


        // The check request carries the source text, target language, key and object reference.
        WWWForm form = new WWWForm();
        form.AddField("Text_Post", OriginalX);
        form.AddField("Sprache_Post", ZielSpracheX);
        form.AddField("Codierung_Post", codierteForm);
        form.AddField("ObjektBezug_Post", ObjektBezugTemp);
        

        using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
        {
          
            yield return webRequest.SendWebRequest();

            // On failure DatenBankCheckString stays "", which sends the code into the insert
            // branch below just as an empty reply does.
            if (webRequest.result == UnityWebRequest.Result.Success)
            {
                if (webRequest.downloadHandler.text == "")
                {
                    DatenBankCheckString = "";
                }
                else
                {
                   DatenBankCheckString = webRequest.downloadHandler.text;
                }
            }

            // An empty check string is taken to mean the table has no entry for this key and
            // language.
            if (DatenBankCheckString == "")
            {
                Debug.Log("DeepL DatenBank: Keine Übersetzung gefunden! Eintragung in Datenbank wird gestartet für " + ÜbersetzungX + " (Original: " + OriginalX + " von GameObject: " + this.gameObject.name + ")");

                string URL = "https://translations.example/LNG/DeepLInsertTranslation_Test.php";
                WWWForm form1 = new WWWForm();

                // The value sent to the insert script, which may differ from ÜbersetzungX through
                // the character replacements below.
                string ÜbersetzungAn_DB = ÜbersetzungX;


                if (ÜbersetzungX.Contains("<"))
                    ÜbersetzungAn_DB = ÜbersetzungX.Replace("<", " ");
                if (ÜbersetzungX.Contains(">"))
                    ÜbersetzungAn_DB = ÜbersetzungX.Replace(">", " ");
                if (ÜbersetzungX.Contains("&"))
                    ÜbersetzungAn_DB = ÜbersetzungX.Replace("&", " ");
                if (ÜbersetzungX.Contains(@""""))
                    ÜbersetzungAn_DB = ÜbersetzungX.Replace(@"""", "-");
                    
                if (ÜbersetzungX.Contains("'"))
                    ÜbersetzungAn_DB = ÜbersetzungX.Replace("'", @"\'");
                

                if (ÜbersetzungX.Contains("'"))
                    ÜbersetzungAn_DB = ÜbersetzungX.Replace("'", @"\'");
                
                yield return new WaitForEndOfFrame();

                // The insert request carries no source text, only key, translation, target
                // language and object reference.
                form1.AddField("Codierung_Post", codierteForm);
                form1.AddField("Übersetzung_Post", ÜbersetzungAn_DB);
                form1.AddField("ZielSprache_Post", ZielSpracheX);
                form1.AddField("ObjektBezug_Post", ObjektBezugTemp);


                yield return new WaitForEndOfFrame();

                // The reply of the insert request is not read; the coroutine waits a few more
                // frames and ends.
                using (UnityWebRequest webRequest1 = UnityWebRequest.Post(URL, form1))
                {
                   

                    yield return webRequest1.SendWebRequest();

                     yield return null;
                }

                yield return new WaitForEndOfFrame();

               
                yield return new WaitForEndOfFrame();

                

            }
        }
        
        yield return null;
    }
     
    #endregion

    #region MetaEvets

    /// <summary>
    /// First step for one meta-event field: looks for the translation in the server table and only
    /// falls back to FrageBeiDeepLEvent when the table answers with an empty body. Was picks the
    /// field, as in FrageBeiDeepLEvent.
    /// </summary>
    public IEnumerator TranslateMetaEvents(string ToBeTranslated, string Was)
    {
        // The stored short language code, read with "EN" passed as default; the Translate...
        // coroutines below read their language the same way unless noted.
        string Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");


        LocalizationText.SetLanguage(Sprache);


        if (Was != "")
        {
            #region Wert_String_1
            if (Was == "Wert_String_1")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_Wert_String_1 = "";
                }
                else
                {
                     Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                    string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                    // The key goes to the check script with text and language; no object reference
                    // is sent and no XML filter is applied here.
                    string codierteForm = Codiert(ToBeTranslated);

                    WWWForm form = new WWWForm();
                    form.AddField("Text_Post", ToBeTranslated);
                    form.AddField("Sprache_Post", Sprache);
                    form.AddField("Codierung_Post", codierteForm);

                    using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                    {
                        yield return webRequest.SendWebRequest();

                        // Three outcomes: a non-empty body is the stored translation and is used
                        // as is; an empty body starts FrageBeiDeepLEvent; a failed request leaves
                        // the field unchanged and nothing is retried from here.
                        if (webRequest.result == UnityWebRequest.Result.Success)
                        {
                            if (webRequest.downloadHandler.text == "")
                            {
                                // Not waited for: the completion check at the end of this
                                // coroutine runs first, and FrageBeiDeepLEvent runs it again once
                                // it has a result.
                                StartCoroutine(FrageBeiDeepLEvent(ToBeTranslated, Sprache, Was));

                            }
                            else
                            {
                                // The body is used verbatim as the translation, without any
                                // parsing.
                                Übersetzung_Wert_String_1 = webRequest.downloadHandler.text;
                            }
                        }

                        yield return null;
                    }

                    yield return null;
                }
            }

            #endregion

            #region ZeitPunkt

            // Same server check for the ZeitPunkt field.
            if (Was == "ZeitPunkt")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_ZeitPunkt = "";
                }
                else
                {
                    Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                    string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                    string codierteForm = Codiert(ToBeTranslated);

                    WWWForm form = new WWWForm();
                    form.AddField("Text_Post", ToBeTranslated);
                    form.AddField("Sprache_Post", Sprache);
                    form.AddField("Codierung_Post", codierteForm);

                    using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                    {
                        yield return webRequest.SendWebRequest();

                        if (webRequest.result == UnityWebRequest.Result.Success)
                        {
                            if (webRequest.downloadHandler.text == "")
                            {
                                // The DeepL fallback receives the language loaded above, so its
                                // entry is stored under the same language.
                                StartCoroutine(FrageBeiDeepLEvent(ToBeTranslated, Sprache, Was));
                            }
                            else
                            {
                                Übersetzung_ZeitPunkt = webRequest.downloadHandler.text;
                            }
                        }

                        yield return null;
                    }

                    yield return null;
                }
            }

            #endregion


            #region EventName

            // Same server check for the EventName field.
            if (Was == "EventName")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_EventName = "";
                }
                else
                {
                    Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                    string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                    string codierteForm = Codiert(ToBeTranslated);

                    WWWForm form = new WWWForm();
                    form.AddField("Text_Post", ToBeTranslated);
                    form.AddField("Sprache_Post", Sprache);
                    form.AddField("Codierung_Post", codierteForm);

                    using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                    {
                        yield return webRequest.SendWebRequest();

                        if (webRequest.result == UnityWebRequest.Result.Success)
                        {
                            if (webRequest.downloadHandler.text == "")
                            {
                                StartCoroutine(FrageBeiDeepLEvent(ToBeTranslated, Sprache, Was));
                            }
                            else
                            {
                                Übersetzung_EventName = webRequest.downloadHandler.text;
                            }
                        }

                        yield return null;
                    }

                    yield return null;
                }
            }

            #endregion

            #region Glückwunsch

            // Same server check for Glückwunsch; the result does not count for the completion
            // check.
            if (Was == "Glückwunsch")
            {
                if (ToBeTranslated == "")
                {
                    Übersetzung_Glückwunsch = "";
                }
                else
                {
                    Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                    string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                    string codierteForm = Codiert(ToBeTranslated);

                    WWWForm form = new WWWForm();
                    form.AddField("Text_Post", ToBeTranslated);
                    form.AddField("Sprache_Post", Sprache);
                    form.AddField("Codierung_Post", codierteForm);

                    using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                    {
                        yield return webRequest.SendWebRequest();

                        if (webRequest.result == UnityWebRequest.Result.Success)
                        {
                            if (webRequest.downloadHandler.text == "")
                            {
                                StartCoroutine(FrageBeiDeepLEvent(ToBeTranslated, Sprache, Was));
                            }
                            else
                            {
                                Übersetzung_Glückwunsch = webRequest.downloadHandler.text;
                            }
                        }

                        yield return null;
                    }

                    yield return null;
                }
            }

            #endregion

            #region ErfolgreichAbgeschlossen

            // Same server check for ErfolgreichAbgeschlossen, which takes the translation
            // directly.
            if (Was == "ErfolgreichAbgeschlossen")
            {
                if (ToBeTranslated == "")
                {
                    ErfolgreichAbgeschlossen = "";
                }
                else
                {
                    Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                    string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                    string codierteForm = Codiert(ToBeTranslated);

                    WWWForm form = new WWWForm();
                    form.AddField("Text_Post", ToBeTranslated);
                    form.AddField("Sprache_Post", Sprache);
                    form.AddField("Codierung_Post", codierteForm);

                    using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                    {
                        yield return webRequest.SendWebRequest();

                        if (webRequest.result == UnityWebRequest.Result.Success)
                        {
                            if (webRequest.downloadHandler.text == "")
                            {
                                StartCoroutine(FrageBeiDeepLEvent(ToBeTranslated, Sprache, Was));
                            }
                            else
                            {
                                ErfolgreichAbgeschlossen = webRequest.downloadHandler.text;
                            }
                        }

                        yield return null;
                    }

                    yield return null;
                }
            }

            #endregion

            #region BelohnungString 

            // Same server check for BelohnungString, which takes the translation directly.
            if (Was == "BelohnungString")
            {
                if (ToBeTranslated == "")
                {
                    BelohnungString = "";
                }
                else
                {
                    Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                    string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                    string codierteForm = Codiert(ToBeTranslated);

                    WWWForm form = new WWWForm();
                    form.AddField("Text_Post", ToBeTranslated);
                    form.AddField("Sprache_Post", Sprache);
                    form.AddField("Codierung_Post", codierteForm);

                    using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                    {
                        yield return webRequest.SendWebRequest();

                        if (webRequest.result == UnityWebRequest.Result.Success)
                        {
                            if (webRequest.downloadHandler.text == "")
                            {
                                StartCoroutine(FrageBeiDeepLEvent(ToBeTranslated, Sprache, Was));
                            }
                            else
                            {
                                BelohnungString = webRequest.downloadHandler.text;
                            }
                        }

                        yield return null;
                    }

                    yield return null;

                }
            }

            #endregion
        }

        // Runs after every region, even when nothing was set, so each of the three coroutines
        // Update starts gets its chance to complete the set.
        PrüfeObAlleÜbersetzungenAngekommen();

        yield return null;
    }

    /// <summary>
    /// Hands the finished translations to the MetaEvents component on this object, which must be
    /// there.
    /// </summary>
    public void MetaDatenEinsetzen()
    {
        transform.GetComponent<MetaEvents>().MetaDatenEinsetzenNachÜbersetzung();
    }

    /// <summary>
    /// Fires the hand-over once EventName, ZeitPunkt and Wert_String_1 all have translations. It is
    /// called at the end of every meta-event coroutine, so for one set it can run several times and
    /// calls MetaDatenEinsetzen each time all three are filled.
    /// </summary>
    public void PrüfeObAlleÜbersetzungenAngekommen()
    {

        if (Übersetzung_EventName != "") 
        {
            if (Übersetzung_ZeitPunkt != "")
            {
                if (Übersetzung_Wert_String_1 != "")
                {
                    if (Übersetzung_EventName.Length > 0 && Übersetzung_ZeitPunkt.Length > 0 && Übersetzung_Wert_String_1.Length > 0)
                    {

                        string tempÜbersetzungSprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                        // Update compares ÜbersetzungSprache with the SprachKürzel of the settings
                        // to decide whether to request again, so this assignment is what that
                        // comparison reads for meta events.
                        ÜbersetzungSprache = tempÜbersetzungSprache;

                        MetaDatenEinsetzen();
                    }
                }
            }
        }
    }



    #endregion

    // Der Text der ersten Übersetzung in DeepLs Antwort, so wie er dort steht; "" bei jeder anderen Antwort.
    private string DeepLTextAuslesen(string Ergebnis)
    {
        // 8 is the length of the marker "text":" so the index points just past its closing quote.
        // A missing marker gives -1 + 8 = 7, which the check below turns into "". For
        // {"text":"Hi"} the marker starts at 1, so Anfang is 9, Ende is 11 and the result is "Hi".
        int Anfang = Ergebnis.IndexOf("\"text\":\"") + 8;
        // The last quote-brace pair in the reply ends the text, so escape sequences inside it such
        // as backslash-n stay as written.
        int Ende = Ergebnis.LastIndexOf("\"}");
        // Ende < Anfang also covers a reply with the marker but no closing quote-brace after it.
        return Anfang < 8 || Ende < Anfang ? "" : Ergebnis.Substring(Anfang, Ende - Anfang);
    }

    #region Wandblut
    /// <summary>
    /// Translates one of the two texts of a WandSchrift object: "vorne" fills
    /// Wand_Text_1_Übersetzt, "hinten" Wand_Text_2_Übersetzt, any other value does nothing. The
    /// server table is asked first; only an empty body leads to DeepL, whose result is then also
    /// sent with EintragInDatenbank.
    /// </summary>
    public IEnumerator TranslateWandschrift(string ToBeTranslated, string VorneOderHinten, GameObject WandSchriftObjekt)
    {

        Debug.Log("Wandblut: Bei TranslateWandschrift ist folgendes angekommen: " + ToBeTranslated + ".( " + VorneOderHinten + ")");

        if (VorneOderHinten == "vorne")
        {
            if (ToBeTranslated == "")
            {
                // An empty source clears the translation without any request.
                WandSchriftObjekt.transform.GetComponent<WandSchrift>().Wand_Text_1_Übersetzt = "";
            }
            else
            {
                string Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                string codierteForm = Codiert(ToBeTranslated);

                WWWForm form = new WWWForm();
                form.AddField("Text_Post", ToBeTranslated);
                form.AddField("Sprache_Post", Sprache);
                form.AddField("Codierung_Post", codierteForm);

                using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                {
                    yield return webRequest.SendWebRequest();

                    // A failed check request leaves the field as it was; DeepL is not tried.
                    if (webRequest.result == UnityWebRequest.Result.Success)
                    {


                        if (webRequest.downloadHandler.text == "")
                        {
                            yield return new WaitForEndOfFrame();
                            string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);

                            using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                            {
                                // The using declaration disposes the request at the end of the
                                // enclosing block; the braces that follow are an ordinary block.
                                yield return webRequestDeepL.SendWebRequest();

                                string ZweiterTeil = DeepLTextAuslesen(webRequestDeepL.downloadHandler.text);

                                // An empty DeepL result leaves the field unchanged and the
                                // coroutine carries on to its end.
                                if (ZweiterTeil != "")
                                {
                                    TextAusDeepLGeholt = true;
                                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                                    WandSchriftObjekt.transform.GetComponent<WandSchrift>().Wand_Text_1_Übersetzt = ZweiterTeil;

                                    Debug.Log("Wandblutübersetzung durch Deepl: " + ZweiterTeil);
                                }
                            }
                        }
                        else
                        {
                            // A non-empty body from the check script is the stored translation and
                            // is used unchanged.
                            Debug.Log("Wandblutübersetzung durch Deepl: " + webRequest.downloadHandler.text);

                            WandSchriftObjekt.transform.GetComponent<WandSchrift>().Wand_Text_1_Übersetzt = webRequest.downloadHandler.text;
                        }

                        
                    }
                }
            }
        }
        // Independent of the "vorne" branch; with "hinten" only this part runs.
        if (VorneOderHinten == "hinten")
        {
            if (ToBeTranslated == "")
            {
                WandSchriftObjekt.transform.GetComponent<WandSchrift>().Wand_Text_2_Übersetzt = "";
            }
            else
            {
                string Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

                string uri = "https://translations.example/LNG/DeepLCheckTranslation_Test.php";

                string codierteForm = Codiert(ToBeTranslated);

                WWWForm form = new WWWForm();
                form.AddField("Text_Post", ToBeTranslated);
                form.AddField("Sprache_Post", Sprache);
                form.AddField("Codierung_Post", codierteForm);

                using (UnityWebRequest webRequest = UnityWebRequest.Post(uri, form))
                {
                    yield return webRequest.SendWebRequest();

                  if (webRequest.result == UnityWebRequest.Result.Success)
                    {


                        if (webRequest.downloadHandler.text == "")
                        {
                            yield return new WaitForEndOfFrame();
                            string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);

                            using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                            {
                                yield return webRequestDeepL.SendWebRequest();

                                string Ergebnis = webRequestDeepL.downloadHandler.text;

                                string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                                // Here an empty result ends the coroutine at once, which in this
                                // branch leaves the field unchanged just as above.
                                if (ZweiterTeil == "") yield break;

                                TextAusDeepLGeholt = true;
                                StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                                WandSchriftObjekt.transform.GetComponent<WandSchrift>().Wand_Text_2_Übersetzt = ZweiterTeil;

                                Debug.Log("Wandblutübersetzung durch Deepl: " + ZweiterTeil);
                            }
                        }
                        else
                        {
                            Debug.Log("Wandblutübersetzung durch Deepl: " + webRequest.downloadHandler.text);

                            WandSchriftObjekt.transform.GetComponent<WandSchrift>().Wand_Text_2_Übersetzt = webRequest.downloadHandler.text;
                        }

                        
                    }
                }
            }
        }


       
            yield return null;

    }
    #endregion

   
    #region TranslateString editieren
    /// <summary>
    /// Translates into a UI Text given by the caller: LocalizationText is asked for the key first,
    /// DeepL only when it answers "KeineÜbersetzungVorhanden", its not-found value. An empty source
    /// clears the label without any lookup.
    /// </summary>
    public IEnumerator TranslateString(string ToBeTranslated, Text textobj)
    {
        if (ToBeTranslated == "")
        {
            textobj.text = "";
        }
        else
        {
            string Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            // Sets LocalizationText to the stored language before GetText, so the lookup and the
            // DeepL fallback use the same language.
            LocalizationText.SetLanguage(Sprache);



            string codierteForm = Codiert(ToBeTranslated);

            // The waits spread the work over frames; each WaitForEndOfFrame resumes at the end of
            // a rendered frame.
            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            // Any other value, including an empty one, is taken as a stored translation and shown.
            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                textobj.text = TempÜbersetzung;
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    // Literal backslash-n sequences left by DeepLTextAuslesen become real line
                    // breaks before the text reaches the label and the database.
                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis).Replace("\\n", "\n");
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    // The server receives the text with real line breaks; the XML filter there
                    // keeps them, since newline is a valid XML character.
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));
                    textobj.text = ZweiterTeil;
                }
            }
        }

        yield return null;
    }
    #endregion

    #region Teststring Intro

    /// <summary>
    /// Same flow as TranslateString for a language chosen before setup. The language comes from
    /// DataToSave.GetLangBeforeSetupKürzel and goes to the DeepL request;
    /// LocalizationText.SetLanguage is not called, so GetText answers in the language
    /// LocalizationText was last set to.
    /// </summary>
    public IEnumerator TranslateStringIntro(string ToBeTranslated, Text textobj)
    {
        if (ToBeTranslated == "")
        {
            textobj.text = "";
        }
        else
        {
            string Sprache = DataToSave.GetLangBeforeSetupKürzel();



            string codierteForm = Codiert(ToBeTranslated);

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                textobj.text = TempÜbersetzung;
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    // Unlike TranslateString, literal backslash-n sequences are not replaced here.
                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));
                    textobj.text = ZweiterTeil;
                }
            }
        }

        yield return null;
    }
    #endregion

    #region TestStringTMPro
    /// <summary>
    /// TextMeshPro variant of TranslateString. Intro picks the language source: the pre-setup code
    /// when true, the stored code otherwise; LocalizationText.SetLanguage is not called in either
    /// case.
    /// </summary>
    public IEnumerator TranslateStringTMPro(string ToBeTranslated, TextMeshPro textobj, bool Intro = false)
    {
        if (ToBeTranslated == "")
        {
            textobj.text = "";
        }
        else
        {
            string Sprache = "";

            if (Intro == true)
            {
                Sprache = DataToSave.GetLangBeforeSetupKürzel();
            }
            else
            {
                Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");
            }

            yield return new WaitForEndOfFrame();

            // No suffix, so these keys share the space of TranslateString and TranslateX.
            string codierteForm = Codiert(ToBeTranslated);

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                textobj.text = TempÜbersetzung;
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));
                    textobj.text = ZweiterTeil;
                }
            }
        }

        yield return null;
    }
    #endregion
    #region Update Translation Map Files

    /// <summary>
    /// Translates a name for the Stats component on ObjektTR. Map selects the field: Haus1 to
    /// Haus11 for map names, Diff_0 to Diff_2 for difficulties, Rolle_1 to Rolle_6 for roles; any
    /// other value writes nothing.
    /// </summary>
    public IEnumerator TranslateMapNames(string ToBeTranslated, string Map, GameObject ObjektTR)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");


            yield return new WaitForEndOfFrame();

            // The suffix comes after Codiert: "Haus" would give "4has" and then "4hasm". The "m"
            // keeps these keys apart from unsuffixed keys of the same text.
            string codierteForm = Codiert(ToBeTranslated) + "m";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            // A stored translation is written without any server round trip.
            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File

                    if (Map == "Haus1")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus1_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus2")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus2_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus3")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus3_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus4")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus4_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus5")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus5_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus6")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus6_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus7")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus7_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus8")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus8_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus9")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus9_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus10")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus10_Name_TR = TempÜbersetzung;
                    }
                    if (Map == "Haus11")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus11_Name_TR = TempÜbersetzung;
                    }

                if (Map == "Diff_0")
                {
                    ObjektTR.transform.GetComponent<Stats>().Schwierigkeitsstufe_Rookie_TR = TempÜbersetzung;
                }

                if (Map == "Diff_1")
                {
                    ObjektTR.transform.GetComponent<Stats>().Schwierigkeitsstufe_Hunter_TR = TempÜbersetzung;
                }

                if (Map == "Diff_2")
                {
                    ObjektTR.transform.GetComponent<Stats>().Schwierigkeitsstufe_Winchester_TR = TempÜbersetzung;
                }

                if (Map == "Rolle_1")
                {
                    ObjektTR.transform.GetComponent<Stats>().Rolle_1_TR = TempÜbersetzung;
                }

                if (Map == "Rolle_2")
                {
                    ObjektTR.transform.GetComponent<Stats>().Rolle_2_TR = TempÜbersetzung;
                }

                if (Map == "Rolle_3")
                {
                    ObjektTR.transform.GetComponent<Stats>().Rolle_3_TR = TempÜbersetzung;
                }

                if (Map == "Rolle_4")
                {
                    ObjektTR.transform.GetComponent<Stats>().Rolle_4_TR = TempÜbersetzung;
                }

                if (Map == "Rolle_5")
                {
                    ObjektTR.transform.GetComponent<Stats>().Rolle_5_TR = TempÜbersetzung;
                }

                if (Map == "Rolle_6")
                {
                    ObjektTR.transform.GetComponent<Stats>().Rolle_6_TR = TempÜbersetzung;
                }

               

            
                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    // An empty DeepL result ends the coroutine before StatistikAnpassen below.
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    // The key with its suffix is stored, so a later call with the same text finds
                    // it under "m".
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File

                    if (Map == "Haus1")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus1_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus2")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus2_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus3")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus3_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus4")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus4_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus5")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus5_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus6")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus6_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus7")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus7_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus8")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus8_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus9")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus9_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus10")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus10_Name_TR = ZweiterTeil;
                    }
                    if (Map == "Haus11")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Map_Haus11_Name_TR = ZweiterTeil;
                    }

                    if (Map == "Diff_0")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Schwierigkeitsstufe_Rookie_TR = ZweiterTeil;
                    }

                    if (Map == "Diff_1")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Schwierigkeitsstufe_Hunter_TR = ZweiterTeil;
                    }

                    if (Map == "Diff_2")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Schwierigkeitsstufe_Winchester_TR = ZweiterTeil;
                    }

                    if (Map == "Rolle_1")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Rolle_1_TR = ZweiterTeil;
                    }

                    if (Map == "Rolle_2")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Rolle_2_TR = ZweiterTeil;
                    }

                    if (Map == "Rolle_3")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Rolle_3_TR = ZweiterTeil;
                    }

                    if (Map == "Rolle_4")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Rolle_4_TR = ZweiterTeil;
                    }

                    if (Map == "Rolle_5")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Rolle_5_TR = ZweiterTeil;
                    }

                    if (Map == "Rolle_6")
                    {
                        ObjektTR.transform.GetComponent<Stats>().Rolle_6_TR = ZweiterTeil;
                    }



                

                    #endregion
                }
            }
        }


        // Runs after an empty source too, as long as the coroutine was not ended early; it
        // refreshes the StatsJournal on this object, not on ObjektTR.
        if (transform.GetComponent<StatsJournal>())
        {
            transform.GetComponent<StatsJournal>().StatistikAnpassen();
        }
    }

    /// <summary>
    /// Same as TranslateMapNames for the fortschritt component on ObjektTR, but only the eleven
    /// Haus entries exist; Diff_ and Rolle_ values write nothing. The shared "m" suffix means both
    /// methods use the same stored entries.
    /// </summary>
    public IEnumerator TranslateMapNamesFortschritt(string ToBeTranslated, string Map, GameObject ObjektTR)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");


            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "m";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File

                    if (Map == "Haus1")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus1_Name_TR = TempÜbersetzung;
                    if (Map == "Haus2")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus2_Name_TR = TempÜbersetzung;
                    if (Map == "Haus3")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus3_Name_TR = TempÜbersetzung;
                    if (Map == "Haus4")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus4_Name_TR = TempÜbersetzung;
                    if (Map == "Haus5")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus5_Name_TR = TempÜbersetzung;
                    if (Map == "Haus6")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus6_Name_TR = TempÜbersetzung;
                    if (Map == "Haus7")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus7_Name_TR = TempÜbersetzung;
                    if (Map == "Haus8")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus8_Name_TR = TempÜbersetzung;
                    if (Map == "Haus9")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus9_Name_TR = TempÜbersetzung;
                    if (Map == "Haus10")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus10_Name_TR = TempÜbersetzung;
                    if (Map == "Haus11")
                        ObjektTR.transform.GetComponent<fortschritt>().Map_Haus11_Name_TR = TempÜbersetzung;
                


                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File

                        if (Map == "Haus1")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus1_Name_TR = ZweiterTeil;
                        if (Map == "Haus2")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus2_Name_TR = ZweiterTeil;
                        if (Map == "Haus3")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus3_Name_TR = ZweiterTeil;
                        if (Map == "Haus4")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus4_Name_TR = ZweiterTeil;
                        if (Map == "Haus5")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus5_Name_TR = ZweiterTeil;
                        if (Map == "Haus6")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus6_Name_TR = ZweiterTeil;
                        if (Map == "Haus7")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus7_Name_TR = ZweiterTeil;
                        if (Map == "Haus8")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus8_Name_TR = ZweiterTeil;
                        if (Map == "Haus9")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus9_Name_TR = ZweiterTeil;
                        if (Map == "Haus10")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus10_Name_TR = ZweiterTeil;
                        if (Map == "Haus11")
                            ObjektTR.transform.GetComponent<fortschritt>().Map_Haus11_Name_TR = ZweiterTeil;
                    



                    #endregion
                }
            }
        }


        // As in TranslateMapNames, the StatsJournal on this object is refreshed after the names
        // are written.
        if (transform.GetComponent<StatsJournal>())
        {
            transform.GetComponent<StatsJournal>().StatistikAnpassen();
        }
    }

    /// <summary>
    /// Translates an expert title for creature number 0 to 22 into the matching Stats field on
    /// ObjektTR; other numbers write nothing. The "d" suffix is shared with roles, difficulties,
    /// notes, yes/no, shop and option texts, so the same source text in any of them uses one entry.
    /// </summary>
    public IEnumerator TranslateCreatureNamesForExpertstatus(string ToBeTranslated, int KreaturNummer, GameObject ObjektTR)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            // Codiert plus "d": every method with this suffix reads and writes the same key for
            // the same text.
            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File

                    if (KreaturNummer == 0)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_NICHTS_TR = TempÜbersetzung;
                    if (KreaturNummer == 1)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Demon_TR = TempÜbersetzung;
                    if (KreaturNummer == 2)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Geist_TR = TempÜbersetzung;
                    if (KreaturNummer == 3)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Dschinn_TR = TempÜbersetzung;
                    if (KreaturNummer == 4)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Nonne_TR = TempÜbersetzung;
                    if (KreaturNummer == 5)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Nachtmahr_TR = TempÜbersetzung;
                    if (KreaturNummer == 6)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Poltergeist_TR = TempÜbersetzung;
                    if (KreaturNummer == 7)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Wiedergaenger_TR = TempÜbersetzung;

                    if (KreaturNummer == 8)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Shojo_TR = TempÜbersetzung;
                    if (KreaturNummer == 9)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_YukiOnna_TR = TempÜbersetzung;
                    if (KreaturNummer == 10)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Banshee_TR = TempÜbersetzung;
                    if (KreaturNummer == 11)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Buruburu_TR = TempÜbersetzung;
                    if (KreaturNummer == 12)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Domowoj_TR = TempÜbersetzung;
                    if (KreaturNummer == 13)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_BabaYaga_TR = TempÜbersetzung;
                    if (KreaturNummer == 14)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Drak_TR = TempÜbersetzung;

                    if (KreaturNummer == 15)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Phantom_TR = TempÜbersetzung;
                    if (KreaturNummer == 16)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Formwandler_TR = TempÜbersetzung;
                    if (KreaturNummer == 17)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Arachne_TR = TempÜbersetzung;
                    if (KreaturNummer == 18)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Ghul_TR = TempÜbersetzung;
                    if (KreaturNummer == 19)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Sirene_TR = TempÜbersetzung;

                    if (KreaturNummer == 20)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Gargoyle_TR = TempÜbersetzung;
                    if (KreaturNummer == 21)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Wendigo_TR = TempÜbersetzung;

                    if (KreaturNummer == 22)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Werwolf_TR = TempÜbersetzung;


                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    // An empty DeepL result ends the coroutine before StatistikAnpassen, so the
                    // journal is not refreshed in that case.
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File

                    if (KreaturNummer == 0)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_NICHTS_TR = ZweiterTeil;
                    if (KreaturNummer == 1)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Demon_TR = ZweiterTeil;
                    if (KreaturNummer == 2)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Geist_TR = ZweiterTeil;
                    if (KreaturNummer == 3)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Dschinn_TR = ZweiterTeil;
                    if (KreaturNummer == 4)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Nonne_TR = ZweiterTeil;
                    if (KreaturNummer == 5)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Nachtmahr_TR = ZweiterTeil;
                    if (KreaturNummer == 6)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Poltergeist_TR = ZweiterTeil;
                    if (KreaturNummer == 7)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Wiedergaenger_TR = ZweiterTeil;

                    if (KreaturNummer == 8)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Shojo_TR = ZweiterTeil;
                    if (KreaturNummer == 9)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_YukiOnna_TR = ZweiterTeil;
                    if (KreaturNummer == 10)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Banshee_TR = ZweiterTeil;
                    if (KreaturNummer == 11)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Buruburu_TR = ZweiterTeil;
                    if (KreaturNummer == 12)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Domowoj_TR = ZweiterTeil;
                    if (KreaturNummer == 13)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_BabaYaga_TR = ZweiterTeil;
                    if (KreaturNummer == 14)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Drak_TR = ZweiterTeil;

                    if (KreaturNummer == 15)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Phantom_TR = ZweiterTeil;
                    if (KreaturNummer == 16)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Formwandler_TR = ZweiterTeil;
                    if (KreaturNummer == 17)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Arachne_TR = ZweiterTeil;
                    if (KreaturNummer == 18)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Ghul_TR = ZweiterTeil;
                    if (KreaturNummer == 19)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Sirene_TR = ZweiterTeil;

                    if (KreaturNummer == 20)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Gargoyle_TR = ZweiterTeil;
                    if (KreaturNummer == 21)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Wendigo_TR = ZweiterTeil;

                    if (KreaturNummer == 22)
                        ObjektTR.transform.GetComponent<Stats>().Bezeichnung_Experte_Werwolf_TR = ZweiterTeil;
                    #endregion
                }
            }
        }


        // Refreshes the StatsJournal on this object once the title is written or when the source
        // was empty.
        if (transform.GetComponent<StatsJournal>())
        {
            transform.GetComponent<StatsJournal>().StatistikAnpassen();
        }


    }

    /// <summary>
    /// Same numbering as TranslateCreatureNamesForExpertstatus, written to BunkerParentScript on
    /// ObjektTR; this one does not call StatistikAnpassen.
    /// </summary>
    public IEnumerator TranslateCreatureNamesForExpertstatusBunker(string ToBeTranslated, int KreaturNummer, GameObject ObjektTR)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File

                    if (KreaturNummer == 0)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_NICHTS_TR = TempÜbersetzung;
                    if (KreaturNummer == 1)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Demon_TR = TempÜbersetzung;
                    if (KreaturNummer == 2)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Geist_TR = TempÜbersetzung;
                    if (KreaturNummer == 3)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Dschinn_TR = TempÜbersetzung;
                    if (KreaturNummer == 4)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Nonne_TR = TempÜbersetzung;
                    if (KreaturNummer == 5)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Nachtmahr_TR = TempÜbersetzung;
                    if (KreaturNummer == 6)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Poltergeist_TR = TempÜbersetzung;
                    if (KreaturNummer == 7)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Wiedergaenger_TR = TempÜbersetzung;

                    if (KreaturNummer == 8)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Shojo_TR = TempÜbersetzung;
                    if (KreaturNummer == 9)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_YukiOnna_TR = TempÜbersetzung;
                    if (KreaturNummer == 10)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Banshee_TR = TempÜbersetzung;
                    if (KreaturNummer == 11)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Buruburu_TR = TempÜbersetzung;
                    if (KreaturNummer == 12)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Domowoj_TR = TempÜbersetzung;
                    if (KreaturNummer == 13)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_BabaYaga_TR = TempÜbersetzung;
                    if (KreaturNummer == 14)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Drak_TR = TempÜbersetzung;

                    if (KreaturNummer == 15)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Phantom_TR = TempÜbersetzung;
                    if (KreaturNummer == 16)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Formwandler_TR = TempÜbersetzung;
                    if (KreaturNummer == 17)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Arachne_TR = TempÜbersetzung;
                    if (KreaturNummer == 18)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Ghul_TR = TempÜbersetzung;
                    if (KreaturNummer == 19)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Sirene_TR = TempÜbersetzung;

                    if (KreaturNummer == 20)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Gargoyle_TR = TempÜbersetzung;
                    if (KreaturNummer == 21)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Wendigo_TR = TempÜbersetzung;

                    if (KreaturNummer == 22)
                    ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Werwolf_TR = TempÜbersetzung;

                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File

                    if (KreaturNummer == 0)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_NICHTS_TR = ZweiterTeil;
                    if (KreaturNummer == 1)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Demon_TR = ZweiterTeil;
                    if (KreaturNummer == 2)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Geist_TR = ZweiterTeil;
                    if (KreaturNummer == 3)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Dschinn_TR = ZweiterTeil;
                    if (KreaturNummer == 4)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Nonne_TR = ZweiterTeil;
                    if (KreaturNummer == 5)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Nachtmahr_TR = ZweiterTeil;
                    if (KreaturNummer == 6)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Poltergeist_TR = ZweiterTeil;
                    if (KreaturNummer == 7)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Wiedergaenger_TR = ZweiterTeil;

                    if (KreaturNummer == 8)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Shojo_TR = ZweiterTeil;
                    if (KreaturNummer == 9)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_YukiOnna_TR = ZweiterTeil;
                    if (KreaturNummer == 10)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Banshee_TR = ZweiterTeil;
                    if (KreaturNummer == 11)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Buruburu_TR = ZweiterTeil;
                    if (KreaturNummer == 12)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Domowoj_TR = ZweiterTeil;
                    if (KreaturNummer == 13)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_BabaYaga_TR = ZweiterTeil;
                    if (KreaturNummer == 14)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Drak_TR = ZweiterTeil;

                    if (KreaturNummer == 15)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Phantom_TR = ZweiterTeil;
                    if (KreaturNummer == 16)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Formwandler_TR = ZweiterTeil;
                    if (KreaturNummer == 17)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Arachne_TR = ZweiterTeil;
                    if (KreaturNummer == 18)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Ghul_TR = ZweiterTeil;
                    if (KreaturNummer == 19)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Sirene_TR = ZweiterTeil;

                    if (KreaturNummer == 20)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Gargoyle_TR = ZweiterTeil;
                    if (KreaturNummer == 21)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Wendigo_TR = ZweiterTeil;

                    if (KreaturNummer == 22)
                        ObjektTR.transform.GetComponent<BunkerParentScript>().Bezeichnung_Experte_Werwolf_TR = ZweiterTeil;


                    #endregion
                }
            }
        }

    }
    #endregion

    #region Update Translation Rollen

    /// <summary>
    /// Translates role names 0 to 6 into the RollenTracker on ObjektTR; other numbers write
    /// nothing, and an empty source writes nothing at all.
    /// </summary>
    public IEnumerator TranslateStringRolle(string ToBeTranslated, int RollenNummer, GameObject ObjektTR)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            // Shares the "d" key space with the other short labels of this class.
            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File

                if (RollenNummer == 0)
                    ObjektTR.transform.GetComponent<RollenTracker>().Nichts_TR = TempÜbersetzung;
                if (RollenNummer == 1)
                    ObjektTR.transform.GetComponent<RollenTracker>().Arzt_TR = TempÜbersetzung;
                if (RollenNummer == 2)
                    ObjektTR.transform.GetComponent<RollenTracker>().Medium_TR = TempÜbersetzung;
                if (RollenNummer == 3)
                    ObjektTR.transform.GetComponent<RollenTracker>().Jaeger_TR = TempÜbersetzung;
                if (RollenNummer == 4)
                    ObjektTR.transform.GetComponent<RollenTracker>().Prepper_TR = TempÜbersetzung;
                if (RollenNummer == 5)
                    ObjektTR.transform.GetComponent<RollenTracker>().Priester_TR = TempÜbersetzung;
                if (RollenNummer == 6)
                    ObjektTR.transform.GetComponent<RollenTracker>().Psychologe_TR = TempÜbersetzung;
                

                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    // An empty DeepL result leaves every role field unchanged.
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File

                    if (RollenNummer == 0)
                        ObjektTR.transform.GetComponent<RollenTracker>().Nichts_TR = ZweiterTeil;
                    if (RollenNummer == 1)
                        ObjektTR.transform.GetComponent<RollenTracker>().Arzt_TR = ZweiterTeil;
                    if (RollenNummer == 2)
                        ObjektTR.transform.GetComponent<RollenTracker>().Medium_TR = ZweiterTeil;
                    if (RollenNummer == 3)
                        ObjektTR.transform.GetComponent<RollenTracker>().Jaeger_TR = ZweiterTeil;
                    if (RollenNummer == 4)
                        ObjektTR.transform.GetComponent<RollenTracker>().Prepper_TR = ZweiterTeil;
                    if (RollenNummer == 5)
                        ObjektTR.transform.GetComponent<RollenTracker>().Priester_TR = ZweiterTeil;
                    if (RollenNummer == 6)
                        ObjektTR.transform.GetComponent<RollenTracker>().Psychologe_TR = ZweiterTeil;
                    
                    #endregion
                }
            }
        }

    }

    /// <summary>
    /// Translates role notices 0 to 3 into the RollenEinblendungen component on ObjektTR; other
    /// numbers write nothing.
    /// </summary>
    public IEnumerator TranslateStringRolleEinblendung(string ToBeTranslated, int RollenNummer, GameObject ObjektTR)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File

                if (RollenNummer == 0)
                    ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Heilt = TempÜbersetzung;

                if (RollenNummer == 1)
                    ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Beruhigt = TempÜbersetzung;
                if (RollenNummer == 2)
                    ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Ortet = TempÜbersetzung;
                if (RollenNummer == 3)
                    ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Exo = TempÜbersetzung;





                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File

                    if (RollenNummer == 0)
                        ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Heilt = ZweiterTeil;
                    
                    if (RollenNummer == 1)
                        ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Beruhigt = ZweiterTeil;
                    if (RollenNummer == 2)
                        ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Ortet = ZweiterTeil;
                    if (RollenNummer == 3)
                        ObjektTR.transform.GetComponent<RollenEinblendungen>().Text_TR_Exo = ZweiterTeil;


                    #endregion
                }
            }
        }

    }
    #endregion

    #region Liste Kreaturen

    /// <summary>
    /// Fills creature names in the BuchNotizen component on this object. The numbers are not
    /// consecutive (0, 1, 3, 5, 6, 8, and so on up to 42, plus 666), and an unknown number writes
    /// no field.
    /// </summary>
    public IEnumerator TranslateStringCreature(string ToBeTranslated, int KreaturNummer)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating


                if (KreaturNummer == 0)
                    transform.GetComponent<BuchNotizen>().TR_not_selected = TempÜbersetzung;

                if (KreaturNummer == 1)
                    transform.GetComponent<BuchNotizen>().TR_String_Geist = TempÜbersetzung;

                if (KreaturNummer == 3)
                    transform.GetComponent<BuchNotizen>().TR_String_Dschinn = TempÜbersetzung;

                if (KreaturNummer == 5)
                    transform.GetComponent<BuchNotizen>().TR_String_Nonne = TempÜbersetzung;

                if (KreaturNummer == 6)
                    transform.GetComponent<BuchNotizen>().TR_String_Dämon = TempÜbersetzung;

                if (KreaturNummer == 8)
                    transform.GetComponent<BuchNotizen>().TR_String_Nachtmahr = TempÜbersetzung;

                if (KreaturNummer == 9)
                    transform.GetComponent<BuchNotizen>().TR_String_Poltergeist = TempÜbersetzung;

                if (KreaturNummer == 11)
                    transform.GetComponent<BuchNotizen>().TR_String_Wiedergänger = TempÜbersetzung;

                if (KreaturNummer == 13)
                    transform.GetComponent<BuchNotizen>().TR_String_Shojo = TempÜbersetzung;

                if (KreaturNummer == 14)
                    transform.GetComponent<BuchNotizen>().TR_String_YukiOnna = TempÜbersetzung;

                if (KreaturNummer == 15)
                    transform.GetComponent<BuchNotizen>().TR_String_Banshee = TempÜbersetzung;

                if (KreaturNummer == 17)
                    transform.GetComponent<BuchNotizen>().TR_String_Buruburu = TempÜbersetzung;

                if (KreaturNummer == 20)
                    transform.GetComponent<BuchNotizen>().TR_String_Domowoj = TempÜbersetzung;

                if (KreaturNummer == 22)
                    transform.GetComponent<BuchNotizen>().TR_String_BabaYaga = TempÜbersetzung;

                if (KreaturNummer == 24)
                    transform.GetComponent<BuchNotizen>().TR_String_Drak = TempÜbersetzung;

                if (KreaturNummer == 26)
                    transform.GetComponent<BuchNotizen>().TR_String_Phantom = TempÜbersetzung;

                if (KreaturNummer == 28)
                    transform.GetComponent<BuchNotizen>().TR_String_Formwandler = TempÜbersetzung;

                if (KreaturNummer == 30)
                    transform.GetComponent<BuchNotizen>().TR_String_Arachne = TempÜbersetzung;

                if (KreaturNummer == 32)
                    transform.GetComponent<BuchNotizen>().TR_String_Ghul = TempÜbersetzung;

                if (KreaturNummer == 36)
                    transform.GetComponent<BuchNotizen>().TR_String_Sirene = TempÜbersetzung;

                if (KreaturNummer == 38)
                    transform.GetComponent<BuchNotizen>().TR_String_Gargoyle = TempÜbersetzung;

                if (KreaturNummer == 40)
                    transform.GetComponent<BuchNotizen>().TR_String_Wendigo = TempÜbersetzung;

                if (KreaturNummer == 42)
                    transform.GetComponent<BuchNotizen>().TR_String_Werwolf = TempÜbersetzung;

                if (KreaturNummer == 666)
                    transform.GetComponent<BuchNotizen>().TR_String_SeasonalCreature = TempÜbersetzung;

                 // Raised once for every call that reaches a stored translation, whether or not a
                 // field matched; after n such calls the count has grown by n.
                 transform.GetComponent<BuchNotizen>().TranslationCount = transform.GetComponent<BuchNotizen>().TranslationCount + 1;
                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();

                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);
               
                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    // An empty DeepL result ends the coroutine before TranslationCount is raised,
                    // as does an empty source.
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating


                    if (KreaturNummer == 0)
                        transform.GetComponent<BuchNotizen>().TR_not_selected = ZweiterTeil;

                    if (KreaturNummer == 1)
                        transform.GetComponent<BuchNotizen>().TR_String_Geist = ZweiterTeil;

                    if (KreaturNummer == 3)
                        transform.GetComponent<BuchNotizen>().TR_String_Dschinn = ZweiterTeil;

                    if (KreaturNummer == 5)
                        transform.GetComponent<BuchNotizen>().TR_String_Nonne = ZweiterTeil;

                    if (KreaturNummer == 6)
                        transform.GetComponent<BuchNotizen>().TR_String_Dämon = ZweiterTeil;

                    if (KreaturNummer == 8)
                        transform.GetComponent<BuchNotizen>().TR_String_Nachtmahr = ZweiterTeil;

                    if (KreaturNummer == 9)
                        transform.GetComponent<BuchNotizen>().TR_String_Poltergeist = ZweiterTeil;

                    if (KreaturNummer == 11)
                        transform.GetComponent<BuchNotizen>().TR_String_Wiedergänger = ZweiterTeil;

                    if (KreaturNummer == 13)
                        transform.GetComponent<BuchNotizen>().TR_String_Shojo = ZweiterTeil;

                    if (KreaturNummer == 14)
                        transform.GetComponent<BuchNotizen>().TR_String_YukiOnna = ZweiterTeil;

                    if (KreaturNummer == 15)
                        transform.GetComponent<BuchNotizen>().TR_String_Banshee = ZweiterTeil;

                    if (KreaturNummer == 17)
                        transform.GetComponent<BuchNotizen>().TR_String_Buruburu = ZweiterTeil;

                    if (KreaturNummer == 20)
                        transform.GetComponent<BuchNotizen>().TR_String_Domowoj = ZweiterTeil;

                    if (KreaturNummer == 22)
                        transform.GetComponent<BuchNotizen>().TR_String_BabaYaga = ZweiterTeil;

                    if (KreaturNummer == 24)
                        transform.GetComponent<BuchNotizen>().TR_String_Drak = ZweiterTeil;

                    if (KreaturNummer == 26)
                        transform.GetComponent<BuchNotizen>().TR_String_Phantom = ZweiterTeil;

                    if (KreaturNummer == 28)
                        transform.GetComponent<BuchNotizen>().TR_String_Formwandler = ZweiterTeil;

                    if (KreaturNummer == 30)
                        transform.GetComponent<BuchNotizen>().TR_String_Arachne = ZweiterTeil;

                    if (KreaturNummer == 32)
                        transform.GetComponent<BuchNotizen>().TR_String_Ghul = ZweiterTeil;

                    if (KreaturNummer == 36)
                        transform.GetComponent<BuchNotizen>().TR_String_Sirene = ZweiterTeil;

                    if (KreaturNummer == 38)
                        transform.GetComponent<BuchNotizen>().TR_String_Gargoyle = ZweiterTeil;

                    if (KreaturNummer == 40)
                        transform.GetComponent<BuchNotizen>().TR_String_Wendigo = ZweiterTeil;

                    if (KreaturNummer == 42)
                        transform.GetComponent<BuchNotizen>().TR_String_Werwolf = ZweiterTeil;

                    if (KreaturNummer == 666)
                        transform.GetComponent<BuchNotizen>().TR_String_SeasonalCreature = ZweiterTeil;

                    // The DeepL path raises the count the same way as the lookup path above.
                    transform.GetComponent<BuchNotizen>().TranslationCount = transform.GetComponent<BuchNotizen>().TranslationCount + 1;
                    #endregion
                }
            }
        }

        yield return null;
    }
    #endregion

    #region Translate ToolTips

    /// <summary>
    /// Translates tooltip texts for the SimpleTooltip component on this object, with its own "tt"
    /// key suffix.
    /// </summary>
    public IEnumerator TranslateStringToolTip(string ToBeTranslated, string Was)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "tt";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating

                // Each Was key maps to the SimpleTooltip field with OR_ replaced by TR_, for
                // example OR_Salz_Ja to TR_Salz_Ja; an unknown key writes nothing.
                if (Was == "OR_Salz_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Salz_Ja = TempÜbersetzung;
                if (Was == "OR_Salz_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Salz_Nein = TempÜbersetzung;

                if (Was == "OR_Kreide_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Kreide_Ja = TempÜbersetzung;
                if (Was == "OR_Kreide_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Kreide_Nein = TempÜbersetzung;

                if (Was == "OR_SiehtKreide_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_SiehtKreide_Ja = TempÜbersetzung;
                if (Was == "OR_SiehtKreide_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_SiehtKreide_Nein = TempÜbersetzung;

                if (Was == "OR_Flinte_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Flinte_Ja = TempÜbersetzung;
                if (Was == "OR_Flinte_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Flinte_Nein = TempÜbersetzung;

                if (Was == "OR_Weihwasser_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Weihwasser_Ja = TempÜbersetzung;
                if (Was == "OR_Weihwasser_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Weihwasser_Nein = TempÜbersetzung;

                if (Was == "OR_Katana_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Katana_Ja = TempÜbersetzung;
                if (Was == "OR_Katana_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Katana_Nein = TempÜbersetzung;

                if (Was == "OR_Messer_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Messer_Ja = TempÜbersetzung;
                if (Was == "OR_Messer_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Messer_Nein = TempÜbersetzung;

                if (Was == "OR_Licht_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Licht_Ja = TempÜbersetzung;
                if (Was == "OR_Licht_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Licht_Nein = TempÜbersetzung;

                if (Was == "OR_LichtDestroy_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_LichtDestroy_Ja = TempÜbersetzung;
                if (Was == "OR_LichtDestroy_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_LichtDestroy_Nein = TempÜbersetzung;

                if (Was == "OR_Sicherung_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Sicherung_Ja = TempÜbersetzung;
                if (Was == "OR_Sicherung_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Sicherung_Nein = TempÜbersetzung;

                if (Was == "OR_TV_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_TV_Ja = TempÜbersetzung;
                if (Was == "OR_TV_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_TV_Nein = TempÜbersetzung;

                if (Was == "OR_Wandblut_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Wandblut_Ja = TempÜbersetzung;
                if (Was == "OR_Wandblut_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Wandblut_Nein = TempÜbersetzung;

                if (Was == "OR_Klopf_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Klopf_Ja = TempÜbersetzung;
                if (Was == "OR_Klopf_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Klopf_Nein = TempÜbersetzung;

                if (Was == "OR_Schreien_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Schreien_Ja = TempÜbersetzung;
                if (Was == "OR_Schreien_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Schreien_Nein = TempÜbersetzung;

                if (Was == "OR_Haucht_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Haucht_Ja = TempÜbersetzung;
                if (Was == "OR_Haucht_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Haucht_Nein = TempÜbersetzung;

                if (Was == "OR_TL_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_TL_Ja = TempÜbersetzung;
                if (Was == "OR_TL_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_TL_Nein = TempÜbersetzung;

                if (Was == "OR_Kreuz_Ja")
                    transform.GetComponent<SimpleTooltip>().TR_Kreuz_Ja = TempÜbersetzung;
                if (Was == "OR_Kreuz_Nein")
                    transform.GetComponent<SimpleTooltip>().TR_Kreuz_Nein = TempÜbersetzung;







                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    // An empty DeepL result leaves every tooltip field unchanged.
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating


                    if (Was == "OR_Salz_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Salz_Ja = ZweiterTeil;
                    if (Was == "OR_Salz_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Salz_Nein = ZweiterTeil;

                    if (Was == "OR_Kreide_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Kreide_Ja = ZweiterTeil;
                    if (Was == "OR_Kreide_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Kreide_Nein = ZweiterTeil;

                    if (Was == "OR_SiehtKreide_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_SiehtKreide_Ja = ZweiterTeil;
                    if (Was == "OR_SiehtKreide_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_SiehtKreide_Nein = ZweiterTeil;

                    if (Was == "OR_Flinte_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Flinte_Ja = ZweiterTeil;
                    if (Was == "OR_Flinte_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Flinte_Nein = ZweiterTeil;

                    if (Was == "OR_Weihwasser_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Weihwasser_Ja = ZweiterTeil;
                    if (Was == "OR_Weihwasser_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Weihwasser_Nein = ZweiterTeil;

                    if (Was == "OR_Katana_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Katana_Ja = ZweiterTeil;
                    if (Was == "OR_Katana_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Katana_Nein = ZweiterTeil;

                    if (Was == "OR_Messer_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Messer_Ja = ZweiterTeil;
                    if (Was == "OR_Messer_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Messer_Nein = ZweiterTeil;

                    if (Was == "OR_Licht_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Licht_Ja = ZweiterTeil;
                    if (Was == "OR_Licht_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Licht_Nein = ZweiterTeil;

                    if (Was == "OR_LichtDestroy_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_LichtDestroy_Ja = ZweiterTeil;
                    if (Was == "OR_LichtDestroy_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_LichtDestroy_Nein = ZweiterTeil;

                    if (Was == "OR_Sicherung_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Sicherung_Ja = ZweiterTeil;
                    if (Was == "OR_Sicherung_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Sicherung_Nein = ZweiterTeil;

                    if (Was == "OR_TV_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_TV_Ja = ZweiterTeil;
                    if (Was == "OR_TV_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_TV_Nein = ZweiterTeil;

                    if (Was == "OR_Wandblut_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Wandblut_Ja = ZweiterTeil;
                    if (Was == "OR_Wandblut_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Wandblut_Nein = ZweiterTeil;

                    if (Was == "OR_Klopf_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Klopf_Ja = ZweiterTeil;
                    if (Was == "OR_Klopf_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Klopf_Nein = ZweiterTeil;

                    if (Was == "OR_Schreien_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Schreien_Ja = ZweiterTeil;
                    if (Was == "OR_Schreien_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Schreien_Nein = ZweiterTeil;

                    if (Was == "OR_Haucht_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Haucht_Ja = ZweiterTeil;
                    if (Was == "OR_Haucht_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Haucht_Nein = ZweiterTeil;

                    if (Was == "OR_TL_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_TL_Ja = ZweiterTeil;
                    if (Was == "OR_TL_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_TL_Nein = ZweiterTeil;

                    if (Was == "OR_Kreuz_Ja")
                        transform.GetComponent<SimpleTooltip>().TR_Kreuz_Ja = ZweiterTeil;
                    if (Was == "OR_Kreuz_Nein")
                        transform.GetComponent<SimpleTooltip>().TR_Kreuz_Nein = ZweiterTeil;



                    #endregion
                }
            }
        }

        yield return null;
    }

    #endregion

    #region ScreenSize Texts

    /// <summary>
    /// Translates the three screen-mode labels of the ScreenModeChange component on this object,
    /// with key suffix "smd".
    /// </summary>
    public IEnumerator TranslateScreenMode(string ToBeTranslated, string what)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "smd";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating


                // what picks the field: Vollbild, Rahmenlos or Fenster; other values write
                // nothing.
                if (what == "Vollbild")
                    transform.GetComponent<ScreenModeChange>().Vollbild_TR = TempÜbersetzung;

                if (what == "Rahmenlos")
                    transform.GetComponent<ScreenModeChange>().Rahmenlos_TR = TempÜbersetzung;

                if (what == "Fenster")
                    transform.GetComponent<ScreenModeChange>().Fenster_TR = TempÜbersetzung;


                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating
                    if (what == "Vollbild")
                        transform.GetComponent<ScreenModeChange>().Vollbild_TR = ZweiterTeil;

                    if (what == "Rahmenlos")
                        transform.GetComponent<ScreenModeChange>().Rahmenlos_TR = ZweiterTeil;

                    if (what == "Fenster")
                        transform.GetComponent<ScreenModeChange>().Fenster_TR = ZweiterTeil;

                    #endregion
                }
            }
        }

        // Cleared on the normal end, also for an empty source. The yield break on an empty DeepL
        // reply ends the coroutine before this line, so the flag stays true in that case.
        transform.GetComponent<ScreenModeChange>().Übersetzegerade = false;

        yield return null;
    }

    #endregion

    #region Translate Zeitung //werbung

    /// <summary>
    /// Translates the advertisement text and headline of the WerbungZeitung component, with key
    /// suffix "zlaw".
    /// </summary>
    public IEnumerator TranslateZeitungWerbung(string ToBeTranslated, string what)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "zlaw";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating
                // Each field clears its own busy flag when written; an empty source or an empty
                // DeepL reply leaves both flags as they were.
                if (what == "Zeitungstext")
                {
                    transform.GetComponent<WerbungZeitung>().WerbungText_TR = TempÜbersetzung;
                    transform.GetComponent<WerbungZeitung>().ÜbersetzegeradeText = false;
                }

                if (what == "Zeitungsüberschrift")
                {
                    transform.GetComponent<WerbungZeitung>().WerbungÜberschrift_TR = TempÜbersetzung;
                    transform.GetComponent<WerbungZeitung>().ÜbersetzegeradeÜberschrift = false;
                }
                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating
                    if (what == "Zeitungstext")
                    {
                        transform.GetComponent<WerbungZeitung>().WerbungText_TR = ZweiterTeil;
                        transform.GetComponent<WerbungZeitung>().ÜbersetzegeradeText = false;
                    }

                    if (what == "Zeitungsüberschrift")
                    {
                        transform.GetComponent<WerbungZeitung>().WerbungÜberschrift_TR = ZweiterTeil;
                        transform.GetComponent<WerbungZeitung>().ÜbersetzegeradeÜberschrift = false;
                    }


                    #endregion
                }
            }
        }

        yield return null;
    }
    /// <summary>
    /// Translates newspaper texts of the ZeitungArtikel component, with key suffix "zlat", kept
    /// apart from the advertisement keys.
    /// </summary>
    public IEnumerator TranslateZeitung(string ToBeTranslated, string what)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "zlat";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating
                if (what == "Zeitungstext")
                {
                    transform.GetComponent<ZeitungArtikel>().ZeitungsText_TR = TempÜbersetzung;
                    transform.GetComponent<ZeitungArtikel>().ÜbersetzegeradeText = false;
                }

                if (what == "Zeitungsüberschrift")
                {
                    transform.GetComponent<ZeitungArtikel>().ZeitungsÜberschrift_TR = TempÜbersetzung;
                    transform.GetComponent<ZeitungArtikel>().ÜbersetzegeradeÜberschrift = false;
                }

                // LevelName_Schrift and the size words have no busy flag; only text and headline
                // clear theirs.
                if (what == "LevelName_Schrift")
                {
                    transform.GetComponent<ZeitungArtikel>().LevelName_Schrift_TR = TempÜbersetzung;
                }

                if (what == "Klein_OR")
                    transform.GetComponent<ZeitungArtikel>().Klein_TR = TempÜbersetzung;

                if (what == "Mittelgross_OR")
                    transform.GetComponent<ZeitungArtikel>().Mittelgross_TR = TempÜbersetzung;

                if (what == "Gross_OR")
                    transform.GetComponent<ZeitungArtikel>().Gross_TR = TempÜbersetzung;

                if (what == "Riesig_OR")
                    transform.GetComponent<ZeitungArtikel>().Riesig_TR = TempÜbersetzung;

                    #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating
                    if (what == "Zeitungstext")
                    {
                        transform.GetComponent<ZeitungArtikel>().ZeitungsText_TR = ZweiterTeil;
                        transform.GetComponent<ZeitungArtikel>().ÜbersetzegeradeText = false;
                    }

                    if (what == "Zeitungsüberschrift")
                    {
                        transform.GetComponent<ZeitungArtikel>().ZeitungsÜberschrift_TR = ZweiterTeil;
                        transform.GetComponent<ZeitungArtikel>().ÜbersetzegeradeÜberschrift = false;
                    }

                    if (what == "LevelName_Schrift")
                        transform.GetComponent<ZeitungArtikel>().LevelName_Schrift_TR = ZweiterTeil;

                    if (what == "Klein_OR")
                        transform.GetComponent<ZeitungArtikel>().Klein_TR = ZweiterTeil;

                    if (what == "Mittelgross_OR")
                        transform.GetComponent<ZeitungArtikel>().Mittelgross_TR = ZweiterTeil;

                    if (what == "Gross_OR")
                        transform.GetComponent<ZeitungArtikel>().Gross_TR = ZweiterTeil;

                    if (what == "Riesig_OR")
                        transform.GetComponent<ZeitungArtikel>().Riesig_TR = ZweiterTeil;

                    #endregion
                }
            }
        }


        yield return null;
    }

    #endregion




    #region Follow Player

    /// <summary>
    /// Translates the hover text of the tot component on this object, with key suffix "fph".
    /// </summary>
    public IEnumerator TranslateStringFollowPlayer(string ToBeTranslated)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "fph";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            // A stored translation is written directly; there is only one target field.
            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                transform.GetComponent<tot>().TR_HoverText = TempÜbersetzung;

            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));


                    transform.GetComponent<tot>().TR_HoverText = ZweiterTeil;

                }
            }
        }



        yield return null;
    }

    #endregion

    #region Übersetzungen Zeitungslevel

    /// <summary>
    /// Translates difficulty names, with suffix "d". Diff values containing "ZA" go to
    /// ZeitungLevelAuswahl, all others to ZeitungLevelDiff.
    /// </summary>
    public IEnumerator TranslateStringDiff(string ToBeTranslated, string Diff)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region Update Name in File



                // Any Diff containing "ZA" is routed here. In the other branch TranslatedDiffs is
                // raised even when Diff is none of the three names.
                if(Diff.Contains("ZA"))
                {
                    if (Diff == "Rookie_ZA")
                    transform.GetComponent<ZeitungLevelAuswahl>().String_Rookie = TempÜbersetzung;
                    if (Diff == "Hunter_ZA")
                    transform.GetComponent<ZeitungLevelAuswahl>().String_Hunter = TempÜbersetzung;
                    if (Diff == "Winchester_ZA")
                    transform.GetComponent<ZeitungLevelAuswahl>().String_Winchester = TempÜbersetzung;
                }
                else
                { 
                    if (Diff == "Rookie")
                    transform.GetComponent<ZeitungLevelDiff>().String_Rookie = TempÜbersetzung;
                    if (Diff == "Hunter")
                    transform.GetComponent<ZeitungLevelDiff>().String_Hunter = TempÜbersetzung;
                    if (Diff == "Winchester")
                    transform.GetComponent<ZeitungLevelDiff>().String_Winchester = TempÜbersetzung;

                    // Counted once per call that reaches a result; empty sources and empty DeepL
                    // replies are not counted.
                    transform.GetComponent<ZeitungLevelDiff>().TranslatedDiffs = transform.GetComponent<ZeitungLevelDiff>().TranslatedDiffs + 1;
                }


                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region Update Name in File


                   
                        if (Diff.Contains("ZA"))
                        {
                            if (Diff == "Rookie_ZA")
                            transform.GetComponent<ZeitungLevelAuswahl>().String_Rookie = ZweiterTeil;
                            if (Diff == "Hunter_ZA")
                            transform.GetComponent<ZeitungLevelAuswahl>().String_Hunter = ZweiterTeil;
                            if (Diff == "Winchester_ZA")
                            transform.GetComponent<ZeitungLevelAuswahl>().String_Winchester = ZweiterTeil;
                        }
                        else
                        {
                            if (Diff == "Rookie")
                            transform.GetComponent<ZeitungLevelDiff>().String_Rookie = ZweiterTeil;
                            if (Diff == "Hunter")
                            transform.GetComponent<ZeitungLevelDiff>().String_Hunter = ZweiterTeil;
                            if (Diff == "Winchester")
                            transform.GetComponent<ZeitungLevelDiff>().String_Winchester = ZweiterTeil;

                            transform.GetComponent<ZeitungLevelDiff>().TranslatedDiffs = transform.GetComponent<ZeitungLevelDiff>().TranslatedDiffs + 1;
                        }
                   
                    
                    #endregion
                }
            }
        }

        yield return null;
    }
    #endregion

    #region Translate Zettel

    /// <summary>
    /// Translates the front or back text of the Zettel component, with suffix "d", and stores the
    /// key next to it.
    /// </summary>
    public IEnumerator TranslateStringZettel(string ToBeTranslated, string Was)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating



                if (Was == "OR_Text_Vorne")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<Zettel>().TR_Text_Vorne = TempÜbersetzung;
                    
                    // The key is kept beside the translation on the Zettel component, so it can be
                    // matched to its stored entry.
                    transform.GetComponent<Zettel>().Vorne_CodierteForm = codierteForm;

                    #endregion
                }

                if (Was == "OR_Text_Hinten")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<Zettel>().TR_Text_Hinten = TempÜbersetzung;
                    
                    transform.GetComponent<Zettel>().Hinten_CodierteForm = codierteForm;


                    #endregion
                }




                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating



                    if (Was == "OR_Text_Vorne")
                    {
                        transform.GetComponent<Zettel>().TR_Text_Vorne = ZweiterTeil;
                       
                        // Same pairing of translation and key as in the lookup branch.
                        transform.GetComponent<Zettel>().Vorne_CodierteForm = codierteForm;
                    }

                    if (Was == "OR_Text_Hinten")
                    {

                        transform.GetComponent<Zettel>().TR_Text_Hinten = ZweiterTeil;
                        
                        transform.GetComponent<Zettel>().Hinten_CodierteForm = codierteForm;
                    }


                    #endregion
                }
            }
        }

        yield return null;
    }

    #endregion

    #region Translate YesNo

    /// <summary>
    /// Translates the yes and no labels of the fortschritt component on this object; YesNo must be
    /// "yes" or "no", anything else writes nothing.
    /// </summary>
    public IEnumerator TranslateStringYesNo(string ToBeTranslated, string YesNo)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating



                if (YesNo == "yes")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<fortschritt>().JA = TempÜbersetzung;

                    #endregion
                }

                if (YesNo == "no")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<fortschritt>().NEIN = TempÜbersetzung;

                    #endregion
                }




                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating



                    if (YesNo == "yes")
                    {
                       
                        transform.GetComponent<fortschritt>().JA = ZweiterTeil;
                        
                    }

                    if (YesNo == "no")
                    {
                        
                        transform.GetComponent<fortschritt>().NEIN = ZweiterTeil;
                      
                    }


                    #endregion
                }
            }
        }

        yield return null;
    }

    #endregion

    #region Translate Interaktionen

    /// <summary>
    /// Translates creature interaction labels 1 to 11 into SpielerKreaturInteraktionen on this
    /// object, with key suffix "Kiak"; 0 and other numbers write nothing.
    /// </summary>
    public IEnumerator TranslateGeistInteraktionen(string ToBeTranslated, int INT)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            // The suffix keeps its capital K because it is appended after the lowercasing in
            // Codiert.
            string codierteForm = Codiert(ToBeTranslated) + "Kiak";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating


                if (INT == 1)
                    transform.GetComponent<SpielerKreaturInteraktionen>().KreuzDrehen_TR = TempÜbersetzung;

                if (INT == 2)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Werfen_TR = TempÜbersetzung;

                if (INT == 3)
                    transform.GetComponent<SpielerKreaturInteraktionen>().LichtBenutzen_TR = TempÜbersetzung;

                if (INT == 4)
                    transform.GetComponent<SpielerKreaturInteraktionen>().BreakLight_TR = TempÜbersetzung;

                if (INT == 5)
                    transform.GetComponent<SpielerKreaturInteraktionen>().TV_TR = TempÜbersetzung;

                if (INT == 6)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Telephone_TR = TempÜbersetzung;

                if (INT == 7)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Piano_TR = TempÜbersetzung;

                if (INT == 8)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Knock_TR = TempÜbersetzung;

                if (INT == 9)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Sicherung_TR = TempÜbersetzung;

                if (INT == 10)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Wandschrift_TR = TempÜbersetzung;

                if (INT == 11)
                    transform.GetComponent<SpielerKreaturInteraktionen>().Schrei_TR = TempÜbersetzung;


                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));

                    #region String Array Updating


                    if (INT == 1)
                        transform.GetComponent<SpielerKreaturInteraktionen>().KreuzDrehen_TR = ZweiterTeil;

                    if (INT == 2)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Werfen_TR = ZweiterTeil;

                    if (INT == 3)
                        transform.GetComponent<SpielerKreaturInteraktionen>().LichtBenutzen_TR = ZweiterTeil;

                    if (INT == 4)
                        transform.GetComponent<SpielerKreaturInteraktionen>().BreakLight_TR = ZweiterTeil;

                    if (INT == 5)
                        transform.GetComponent<SpielerKreaturInteraktionen>().TV_TR = ZweiterTeil;

                    if (INT == 6)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Telephone_TR = ZweiterTeil;

                    if (INT == 7)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Piano_TR = ZweiterTeil;

                    if (INT == 8)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Knock_TR = ZweiterTeil;

                    if (INT == 9)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Sicherung_TR = ZweiterTeil;

                    if (INT == 10)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Wandschrift_TR = ZweiterTeil;

                    if (INT == 11)
                        transform.GetComponent<SpielerKreaturInteraktionen>().Schrei_TR = ZweiterTeil;


                    #endregion
                }
            }
        }

        yield return null;
    }

    #endregion

    #region Translate Mode Kaufen

    /// <summary>
    /// Translates the shop labels buy, used and wear into the Kaufen, Benutzt and imBesitz fields
    /// of KleidungKaufen on this object.
    /// </summary>
    public IEnumerator TranslateStringModeKaufen(string ToBeTranslated, string Was)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating



                if (Was == "buy")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<KleidungKaufen>().Kaufen = TempÜbersetzung;

                    #endregion
                }

                if (Was == "used")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<KleidungKaufen>().Benutzt = TempÜbersetzung;

                    #endregion
                }

                if (Was == "wear")
                {
                    #region WennÜbersetzungvorhandenfunktioniertteilskorrektnurheißtcodierteformdanach

                    transform.GetComponent<KleidungKaufen>().imBesitz = TempÜbersetzung;

                    #endregion
                }




                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    // This local FinalerString shadows the class field of that name, which stays
                    // unchanged.
                    string FinalerString = ZweiterTeil;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, FinalerString, Sprache, codierteForm));

                    #region String Array Updating

                    // This branch waits one frame end before writing, while the lookup branch
                    // writes at once.
                    yield return new WaitForEndOfFrame();

                    if (Was == "buy")
                    {
                        

                        transform.GetComponent<KleidungKaufen>().Kaufen = FinalerString;
                    }

                    if (Was == "used")
                    {
                        

                        transform.GetComponent<KleidungKaufen>().Benutzt = FinalerString;
                    }

                    if (Was == "wear")
                    {
                        

                        transform.GetComponent<KleidungKaufen>().imBesitz = FinalerString;
                    }


                    #endregion
                }
            }
        }

        yield return null;
    }

    #endregion

    #region Translate OptionMenu

    /// <summary>
    /// Translates the graphics option labels of Optionen_Grafik on this object: six quality steps
    /// and five shadow steps, each picked by its OR_ key.
    /// </summary>
    public IEnumerator TranslateStringOptions(string ToBeTranslated, string Was)
    {
        if (ToBeTranslated != "")
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated) + "d";

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region String Array Updating


                // Each OR_ key maps to the field with TR_ in its place; unknown keys write
                // nothing.
                if(Was == "OR_SliderGra_SehrNiedrig")
                transform.GetComponent<Optionen_Grafik>().TR_SliderGra_SehrNiedrig = TempÜbersetzung;

                if (Was == "OR_SliderGra_Niedrig")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Niedrig = TempÜbersetzung;

                if (Was == "OR_SliderGra_Mittel")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Mittel = TempÜbersetzung;

                if (Was == "OR_SliderGra_Hoch")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Hoch = TempÜbersetzung;

                if (Was == "OR_SliderGra_SehrHoch")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGra_SehrHoch = TempÜbersetzung;

                if (Was == "OR_SliderGra_Ultra")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Ultra = TempÜbersetzung;

               

                if (Was == "OR_SliderGraSchatten_Aus")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Aus = TempÜbersetzung;

                if (Was == "OR_SliderGraSchatten_Niedrig")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Niedrig = TempÜbersetzung;

                if (Was == "OR_SliderGraSchatten_Mittel")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Mittel = TempÜbersetzung;

                if (Was == "OR_SliderGraSchatten_Hoch")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Hoch = TempÜbersetzung;

                if (Was == "OR_SliderGraSchatten_SehrHoch")
                    transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_SehrHoch = TempÜbersetzung;


                #endregion
            }
            else
            {

                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));


                    #region String Array Updating

                    if (Was == "OR_SliderGra_SehrNiedrig")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGra_SehrNiedrig = ZweiterTeil;

                    if (Was == "OR_SliderGra_Niedrig")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Niedrig = ZweiterTeil;

                    if (Was == "OR_SliderGra_Mittel")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Mittel = ZweiterTeil;

                    if (Was == "OR_SliderGra_Hoch")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Hoch = ZweiterTeil;

                    if (Was == "OR_SliderGra_SehrHoch")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGra_SehrHoch = ZweiterTeil;

                    if (Was == "OR_SliderGra_Ultra")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGra_Ultra = ZweiterTeil;



                    if (Was == "OR_SliderGraSchatten_Aus")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Aus = ZweiterTeil;

                    if (Was == "OR_SliderGraSchatten_Niedrig")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Niedrig = ZweiterTeil;

                    if (Was == "OR_SliderGraSchatten_Mittel")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Mittel = ZweiterTeil;

                    if (Was == "OR_SliderGraSchatten_Hoch")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_Hoch = ZweiterTeil;

                    if (Was == "OR_SliderGraSchatten_SehrHoch")
                        transform.GetComponent<Optionen_Grafik>().TR_SliderGraSchatten_SehrHoch = ZweiterTeil;


                    #endregion
                }
            }
        }

        yield return null;
    }



    #endregion

    #region Redesign_Thief_OR_Hover_Text

    /// <summary>
    /// Builds a hover label through HoverTextSchrift.CreateSchrift on SpielerObj for
    /// AngegucktesObj. With Geld 0 the translation is shown alone; otherwise the price is appended,
    /// so a translation "X" with Geld 50 becomes "X (50,-)".
    /// </summary>
    public IEnumerator TranslateStringTMProHover(string ToBeTranslated, GameObject SpielerObj, GameObject AngegucktesObj, int Geld)
    {
        if (ToBeTranslated == "")
        {
            // An empty source only creates an empty label when Geld is 0; with a price nothing is
            // created.
            if (Geld == 0)
                SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift("", AngegucktesObj);

        }
        else
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            // No suffix: these keys share the space of TranslateX and TranslateString.
            string codierteForm = Codiert(ToBeTranslated);

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                if (Geld == 0)
                    SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(TempÜbersetzung, AngegucktesObj);
                else
                {
                    string Add = TempÜbersetzung + " (" + Geld.ToString() + ",-)";
                    SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(Add, AngegucktesObj);
                }
            }
            else
            {
                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));
                    if (Geld == 0)
                        SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(ZweiterTeil, AngegucktesObj);
                    else
                    {

                        string Add = ZweiterTeil + " (" + Geld.ToString() + ",-)";

                        SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(Add, AngegucktesObj);

                        
                    }
                }
            }
        }

        yield return null;
    }

    /// <summary>
    /// Variant that appends the Photon fixed region in brackets, without a space, when Geld is 0: a
    /// translation "X" with region "eu" becomes "X(eu)". With a price the region is left out and
    /// the label is built as in TranslateStringTMProHover.
    /// </summary>
    public IEnumerator TranslateStringTMProHoverGoOnline(string ToBeTranslated, GameObject SpielerObj, GameObject AngegucktesObj, int Geld)
    {
        if (ToBeTranslated == "")
        {
            if (Geld == 0)
                SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift("", AngegucktesObj);

        }
        else
        {
            string Sprache = "";


            Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            yield return new WaitForEndOfFrame();

            string codierteForm = Codiert(ToBeTranslated);

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                #region RegionAnhängen

                // Read from the PhotonServerSettings asset on each call, so the configured fixed
                // region is shown, not a region chosen at connect time.
                string Region = PhotonNetwork.PhotonServerSettings.AppSettings.FixedRegion.ToString();

                string FinalTextCreated = TempÜbersetzung + "(" + Region + ")";




                #endregion

                if (Geld == 0)
                    SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(FinalTextCreated, AngegucktesObj);
                else
                {
                    string Add = TempÜbersetzung + " (" + Geld.ToString() + ",-)";
                    SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(Add, AngegucktesObj);
                }
            }
            else
            {
                yield return new WaitForEndOfFrame();
                string tempString2 = "https://api.deepl.com/v2/translate?auth_key=YOUR_DEEPL_AUTH_KEY&text=" + Uri.EscapeDataString(ToBeTranslated) + "&target_lang=" + Uri.EscapeDataString(Sprache);





                using UnityWebRequest webRequestDeepL = UnityWebRequest.Get(tempString2);
                {
                    yield return webRequestDeepL.SendWebRequest();

                    string Ergebnis = webRequestDeepL.downloadHandler.text;

                    string ZweiterTeil = DeepLTextAuslesen(Ergebnis);
                    if (ZweiterTeil == "") yield break;

                    TextAusDeepLGeholt = true;
                    StartCoroutine(EintragInDatenbank(ToBeTranslated, ZweiterTeil, Sprache, codierteForm));


                    #region RegionAnhängen

                    // Same region suffix on the DeepL path.
                    string Region = PhotonNetwork.PhotonServerSettings.AppSettings.FixedRegion.ToString();

                    string FinalTextCreated = ZweiterTeil + "(" + Region + ")";


                    #endregion


                    if (Geld == 0)
                        SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(FinalTextCreated, AngegucktesObj);
                    else
                    {

                        string Add = ZweiterTeil + " (" + Geld.ToString() + ",-)";

                        SpielerObj.transform.GetComponent<HoverTextSchrift>().CreateSchrift(Add, AngegucktesObj);


                    }
                }
            }
        }

        yield return null;
    }

    #endregion


    #region TranslateX

    /// <summary>
    /// Per-object translation started by Update: sets TranslateXLäuft, looks the key up in
    /// LocalizationText, and either sets the label or starts FrageBeiDeepL. The flag is cleared
    /// when this coroutine ends, without waiting for FrageBeiDeepL, so from then on only the
    /// cooldown keeps Update from starting another request.
    /// </summary>
    public IEnumerator TranslateX(string ToBeTranslated)
    {
        // Set before the first yield, so it is already true when StartCoroutine returns to Update.
        TranslateXLäuft = true;
        

        if (ToBeTranslated == "")
        {
            // SetzeText ignores empty text, so an empty source leaves the label and Übersetzung as
            // they were.
            SetzeText("", "");
        }
        else
        {
            string Sprache = DataToSave.Load("Spiel_Sprache_Kurz", "EN");

            // The language is applied to LocalizationText before GetText, and the same value goes
            // to FrageBeiDeepL and SetzeText, which stores it in ÜbersetzungSprache.
            LocalizationText.SetLanguage(Sprache);



            string codierteForm = Codiert(ToBeTranslated);

            yield return new WaitForEndOfFrame();

            string TempÜbersetzung = LocalizationText.GetText(codierteForm);

            yield return new WaitForEndOfFrame();

            if (TempÜbersetzung != "KeineÜbersetzungVorhanden")
            {
                // A stored translation is applied directly, with no DeepL request and no database
                // entry.
                SetzeText(TempÜbersetzung, Sprache);
            }
            else
            {
                // Not waited for; FrageBeiDeepL sets the label itself one frame after its result
                // arrives.
                StartCoroutine(FrageBeiDeepL(ToBeTranslated, Sprache));
            }

            yield return null;
        }

        // Reached on every normal end of the coroutine. A deactivation stops it before this line,
        // and OnEnable then clears the flag.
        TranslateXLäuft = false;
        yield return null;
    }
    #endregion
}
