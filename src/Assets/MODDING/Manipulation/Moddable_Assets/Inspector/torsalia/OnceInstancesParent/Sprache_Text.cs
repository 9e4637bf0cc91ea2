/*
 * Keeps one UI label in step with the game's chosen language. Each frame, Update copies the
 * language name from the spracheinstellungen component on the object named Spracheinstellungen
 * into Sprache. While the deepl_integration component on the same object has an empty DE_Text,
 * Text_DE_Setzen_Befehl runs Text_DE_Setzen, which picks a German source string by this object's
 * name and stores it in DE_Text. TextAnpassenInhalt instead writes the string for the current
 * Sprache straight into the UI.Text or TextMeshPro component and switches between Latin and
 * Cyrillic fonts. Sprache_Buffer records the language last handled and DerzeitigerText the text
 * last written; both decide whether work is repeated.
 */
using UnityEngine;
using TMPro;

public class Sprache_Text : MonoBehaviour
{
    /// <summary>
    /// Language name the label should be shown in, compared against exact spellings such as
    /// "Deutsch", "English", "Russisch", "Spanisch" or "Portugisisch". Update overwrites it
    /// whenever it differs from the settings component, so a value typed in the inspector lasts
    /// only until the first Update.
    /// </summary>
    public string Sprache;
    /// <summary>
    /// Language last handled by Text_DE_Setzen or TextAnpassenInhalt, both of which copy Sprache
    /// into it as their final step. Start and OnEnable put the literal text "Sprache_Buffer" here,
    /// a value that none of the language names equals, so Update's comparison with Sprache reports
    /// a mismatch until one of those methods runs again.
    /// </summary>
    public string Sprache_Buffer;
    /// <summary>
    /// Last string this component wrote into the label, set after every text assignment in
    /// TextAnpassenInhalt and in the Servername block of Text_DE_Setzen. That block reads it back
    /// to decide whether the input field still needs its German placeholder, so overwriting it from
    /// outside changes when the field is reset.
    /// </summary>
    public string DerzeitigerText;
    /// <summary>
    /// Font given to the UI.Text by TextAnpassenInhalt for every language name except "Russisch",
    /// including "Chinesisch". It is also copied to the parent's third child when that child
    /// carries a UI.Text, so both labels switch together.
    /// </summary>
    public Font Font_Latin;
    /// <summary>
    /// Font given to the UI.Text when Sprache is "Russisch", and the one Text_DE_Setzen applies
    /// unconditionally. The switch also reaches the parent's third child and sets font size 13 on
    /// the objects named SPN_, RN_ and Spieler_.
    /// </summary>
    public Font Font_Cyrillic;
    /// <summary>
    /// TextMeshPro counterpart of Font_Latin, used instead of it whenever TMPro_Text is assigned;
    /// no sibling or size adjustment comes with it.
    /// </summary>
    public TMP_FontAsset TMP_Font_Latin;
    /// <summary>
    /// TextMeshPro counterpart of Font_Cyrillic, applied for "Russisch" in TextAnpassenInhalt and
    /// always in Text_DE_Setzen when a TextMeshPro component is present.
    /// </summary>
    public TMP_FontAsset TMP_Font_Cyrillic;
    /// <summary>
    /// Cached reference to the object named "Spracheinstellungen". Update fills it with
    /// GameObject.Find only while it is null, so a reference assigned in the inspector is kept and
    /// the lookup happens at most once after that.
    /// </summary>
    public GameObject SpracheOBJ;
    /// <summary>
    /// UI.Text that receives the translated strings. Start replaces it with the UI.Text on this
    /// object when one exists; otherwise the inspector value stays. Most text blocks in
    /// TextAnpassenInhalt and the non-TextMeshPro font path use it without a null check, so objects
    /// relying on those paths need it set.
    /// </summary>
    public UnityEngine.UI.Text text;
    /// <summary>
    /// TextMeshPro component. When it is set, both font routines switch its font instead of text's,
    /// and the two Einleitung_Exo blocks read and write its text.
    /// </summary>
    public TextMeshPro TMPro_Text;
    /// <summary>
    /// When true, every re-enable resets Sprache_Buffer to its marker value, so the next Update
    /// treats the language as not yet applied.
    /// </summary>
    public bool UpdateOnEnable;
    /// <summary>
    /// When true, Update calls Text_DE_Setzen_Befehl every frame. That call still does nothing
    /// unless DE_Text is empty, so the flag alone does not force a rewrite.
    /// </summary>
    public bool UpdateOnUpdate;
    /// <summary>
    /// Runs once before this component's first Update: picks up a UI.Text on this object, marks
    /// Sprache_Buffer with a value no language name equals, and asks for the German source string.
    /// </summary>
    private void Start()
    {
        // The GetComponent test keeps an inspector-assigned text when this object has no UI.Text
        // of its own; without it the field would be overwritten with null.
        if(transform.GetComponent<UnityEngine.UI.Text>())
        {
            text = transform.GetComponent<UnityEngine.UI.Text>();
        }
        // Any string other than a real language name would serve here; it only has to differ from
        // Sprache so the next Update's comparison sees a language that has not been applied yet.
        Sprache_Buffer = "Sprache_Buffer";
        // Does nothing unless this object has a deepl_integration component whose DE_Text is still
        // empty.
        Text_DE_Setzen_Befehl();
    }
    /// <summary>
    /// Called each time the object becomes active. In Unity the first call comes before Start, so
    /// at that point text holds only what the inspector assigned, and Text_DE_Setzen runs with that
    /// value.
    /// </summary>
    private void OnEnable()
    {
        // Without UpdateOnEnable the buffer keeps the last handled language, so re-enabling in the
        // same language does not count as a change for Update.
        if(UpdateOnEnable)
        {
            Sprache_Buffer = "Sprache_Buffer";
        }
        // Runs on every enable whatever the flag says, and is again gated on an empty DE_Text, so
        // a label that already has its source string is left alone.
        Text_DE_Setzen_Befehl();
    }
    /// <summary>
    /// Gate in front of Text_DE_Setzen: the German source string is written only when a
    /// deepl_integration component exists and its DE_Text is still empty. Once a non-empty source
    /// string is stored, later calls from Start, OnEnable and Update return at once, and
    /// Sprache_Buffer is not advanced by them.
    /// </summary>
    public void Text_DE_Setzen_Befehl()
    {
        // The first GetComponent test makes a missing component mean "do nothing" instead of an
        // exception when DE_Text is read. Objects whose block stores an empty string, such as RN_
        // or ZielEventÜberschrift, keep passing this test on every call.
        if(transform.GetComponent<deepl_integration>() && transform.GetComponent<deepl_integration>().DE_Text == "")
        {
            Text_DE_Setzen();
        }
    }
    /// <summary>
    /// Stores STRING as the German source on deepl_integration, assigning only when it differs. The
    /// component is read without a null check, so callers must ensure it exists, which
    /// Text_DE_Setzen_Befehl does before calling Text_DE_Setzen.
    /// </summary>
    public void Text_DE_Einfügen(string STRING)
    {
        // The equality check makes repeated or duplicate calls with the same string, like the two
        // "Size" and two "Lautstärke" blocks, leave DE_Text untouched.
        if(transform.GetComponent<deepl_integration>().DE_Text != STRING)
        {
            transform.GetComponent<deepl_integration>().DE_Text = STRING;
        }
    }
    /// <summary>
    /// Switches the label to the Cyrillic font assets, then compares this object's name against a
    /// fixed list and stores the matching German string through Text_DE_Einfügen. Every block is a
    /// separate if, so all of them are tested on each call; a name that matches none leaves DE_Text
    /// unchanged. Ends by copying Sprache into Sprache_Buffer.
    /// </summary>
    public void Text_DE_Setzen()
    {
        // A TextMeshPro component takes priority, and Unity's bool conversion counts an unassigned
        // or destroyed component as false; the UI.Text branch is used only when it is false.
        if(TMPro_Text)
        {
            // Comparing before assigning avoids setting a font that is already in place.
            if(TMPro_Text.font != TMP_Font_Cyrillic)
            {
                TMPro_Text.font = TMP_Font_Cyrillic;
            }
        }
        else if(text != null)
        {
            // The sibling and size changes below sit inside this check, so they happen only in the
            // call that actually switches the font; a label already using Font_Cyrillic keeps
            // whatever size it has.
            if(text.font != Font_Cyrillic)
            {
                text.font = Font_Cyrillic;
                // Index 2 is the parent's third child. The childCount test keeps GetChild in
                // range, and the GetComponent test skips a child without UI.Text. transform.parent
                // is read without a check, so the object must have a parent.
                if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                {
                    transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Cyrillic;
                }
                // SPN_, RN_ and Spieler_ get size 13 with the Cyrillic font; TextAnpassenInhalt
                // gives them size 8 when it switches them to Font_Latin.
                if(gameObject.name == "SPN_" && text.fontSize != 13)
                {
                    text.fontSize = 13;
                }
                if(gameObject.name == "RN_" && text.fontSize != 13)
                {
                    text.fontSize = 13;
                }
                if(gameObject.name == "Spieler_" && text.fontSize != 13)
                {
                    text.fontSize = 13;
                }
            }
        }
        // Name matching from here on is an exact, case-sensitive string comparison with
        // gameObject.name, and it runs whether or not the font branch above did anything. "weiter"
        // stores its own name as the source string.
        if(gameObject.name == "weiter")
        {
            Text_DE_Einfügen("weiter");
        }
        // Willkommen picks between two greetings depending on saved data, so it is the block here
        // whose result depends on state outside this object.
        if(gameObject.name == "Willkommen")
        {
            // A loaded player name other than the "NoName" fallback passed to Load selects the
            // returning-player greeting; when Load hands back "NoName" the plain greeting is
            // stored.
            if(DataToSave.Load("SpielerName", "NoName") != "NoName")
            {
                Text_DE_Einfügen("Willkommen zurück");
            }
            else
            {
                Text_DE_Einfügen("Willkommen");
            }
        }
        // The bug-report screen labels start here; BugReport_Erstellen, UserReportText,
        // Zusammenfassung, Beschreibung and SubmittingReport each store one fixed string.
        if(gameObject.name == "BugReport_Erstellen")
        {
            Text_DE_Einfügen("Fehler melden");
        }
        if(gameObject.name == "UserReportText")
        {
            Text_DE_Einfügen("Fehlerbericht");
        }
        if(gameObject.name == "Zusammenfassung")
        {
            Text_DE_Einfügen("Zusammenfassung");
        }
        if(gameObject.name == "Beschreibung")
        {
            Text_DE_Einfügen("Beschreibung");
        }
        // The trailing ellipsis is part of the stored source string, matching the German text
        // TextAnpassenInhalt writes for SubmittingReport.
        if(gameObject.name == "SubmittingReport")
        {
            Text_DE_Einfügen("sende Fehlermeldung...");
        }
        // The three SichtbarBeschreibung objects are told apart only by the numeric suffix 0, 1 or
        // 2, each storing its own sentence; any other suffix matches nothing.
        if(gameObject.name == "SichtbarBeschreibung_0")
        {
            Text_DE_Einfügen("Deine Lobby ist für niemanden sichtbar");
        }
        if(gameObject.name == "SichtbarBeschreibung_1")
        {
            Text_DE_Einfügen("Deine Lobby ist nur für deine Freunde sichtbar");
        }
        if(gameObject.name == "SichtbarBeschreibung_2")
        {
            Text_DE_Einfügen("Deine Lobby ist für alle anderen Spieler sichtbar");
        }
        // OffenBeschreibung_0 and OffenBeschreibung_1 follow the same suffix pattern with two
        // sentences.
        if(gameObject.name == "OffenBeschreibung_0")
        {
            Text_DE_Einfügen("Deine Lobby ist für andere Spieler geschlossen");
        }
        if(gameObject.name == "OffenBeschreibung_1")
        {
            Text_DE_Einfügen("Deine Lobby ist für andere Spieler geöffnet");
        }
        // The source string is stored for every language. From this name on, the matching
        // TextAnpassenInhalt blocks cover only Deutsch, English, Russisch and Spanisch.
        if(gameObject.name == "Spiel beenden")
        {
            Text_DE_Einfügen("Spiel beenden");
        }
        // This object name ends in a doubled letter, yet it stores the same source string as the
        // "Auftrag beenden" block further down, so objects under both spellings end with identical
        // DE_Text.
        if(gameObject.name == "Auftrag beendenn")
        {
            Text_DE_Einfügen("Auftrag beenden");
        }
        if(gameObject.name == "LobbyVerlassen")
        {
            Text_DE_Einfügen("Lobby verlassen");
        }
        // Schwierigkeit and Optionen store their own names as source strings.
        if(gameObject.name == "Schwierigkeit")
        {
            Text_DE_Einfügen("Schwierigkeit");
        }
        if(gameObject.name == "Optionen")
        {
            Text_DE_Einfügen("Optionen");
        }
        // The correctly spelled Auftrag beenden block; TextAnpassenInhalt gives this name a
        // different English label than the doubled-letter one.
        if(gameObject.name == "Auftrag beenden")
        {
            Text_DE_Einfügen("Auftrag beenden");
        }
        // Lautstärke is matched again near the end of the list; the second match passes the same
        // string, which Text_DE_Einfügen ignores.
        if(gameObject.name == "Lautstärke")
        {
            Text_DE_Einfügen("Lautstärke");
        }
        if(gameObject.name == "Allgemein")
        {
            Text_DE_Einfügen("Allgemein");
        }
        // The stored source string differs from the object name here, so the name alone does not
        // tell which text the label shows.
        if(gameObject.name == "Musik")
        {
            Text_DE_Einfügen("Musik/Radio");
        }
        if(gameObject.name == "Grafik")
        {
            Text_DE_Einfügen("Grafik");
        }
        // Qualität stores a label with a suffix after a dash, unlike its object name; the
        // parenthesised variants further down store different labels again.
        if(gameObject.name == "Qualität")
        {
            Text_DE_Einfügen("Qualität - Allgemein");
        }
        // Godrays and Godrays2 store labels that contain no part of the object name.
        if(gameObject.name == "Godrays")
        {
            Text_DE_Einfügen("Aktiviert");
        }
        if(gameObject.name == "Godrays2")
        {
            Text_DE_Einfügen("Hohe Qualität");
        }
        if(gameObject.name == "ASO_OptGra")
        {
            Text_DE_Einfügen("Adaptive Grafik");
        }
        // The embedded \n breaks split this explanation across three lines in the stored source,
        // the same breaks TextAnpassenInhalt writes for German.
        if(gameObject.name == "ASO_Explain")
        {
            Text_DE_Einfügen("Lass das Spiel die Grafikeinstellungen \nautomatisch steuern, um eine möglichst \nhohe Performance zu gewährleisten");
        }
        if(gameObject.name == "skal_ex")
        {
            Text_DE_Einfügen("Hier kannst du die Skalierungsauflösung des Spiels ändern.");
        }
        if(gameObject.name == "Skalierung")
        {
            Text_DE_Einfügen("Skalierung");
        }
        if(gameObject.name == "General_sound_ex")
        {
            Text_DE_Einfügen("Allgemeine Lautstärke");
        }
        // mouse_sens_ex also carries a line break inside its source string.
        if(gameObject.name == "mouse_sens_ex")
        {
            Text_DE_Einfügen("Stelle hier die gewünschte \nEmpfindlichkeit der Maus ein");
        }
        if(gameObject.name == "Music_sound_ex")
        {
            Text_DE_Einfügen("Lautstärke der Musik im Hauptmenü");
        }
        if(gameObject.name == "Spracherkennung")
        {
            Text_DE_Einfügen("Spracherkennung");
        }
        // The source string here differs in punctuation from the German text TextAnpassenInhalt
        // writes for the same object, which puts quotes around the example phrase.
        if(gameObject.name == "spracherkennung_sound_ex")
        {
            Text_DE_Einfügen("Sprich z.B: Wo bist du ?");
        }
        if(gameObject.name == "spracherkennung_result_U")
        {
            Text_DE_Einfügen("erkannt:");
        }
        // RegionChangeText and RegionChangeText_Choose store labels ending in a colon.
        if(gameObject.name == "RegionChangeText")
        {
            Text_DE_Einfügen("deine Region:");
        }
        if(gameObject.name == "RegionChangeText_Choose")
        {
            Text_DE_Einfügen("Ziel-Region:");
        }
        if(gameObject.name == "Qualy_ex")
        {
            Text_DE_Einfügen("Qualität der Texturen, Sichtweite etc");
        }
        if(gameObject.name == "shadow_ex")
        {
            Text_DE_Einfügen("Auflösung der Schatten");
        }
        // The ampersand in "UI & Sprache" is part of both the object name and the stored string.
        if(gameObject.name == "UI & Sprache")
        {
            Text_DE_Einfügen("UI & Sprache");
        }
        if(gameObject.name == "Sound")
        {
            Text_DE_Einfügen("Sound");
        }
        if(gameObject.name == "Steuerung")
        {
            Text_DE_Einfügen("Steuerung");
        }
        if(gameObject.name == "Mausempfindlichkeit")
        {
            Text_DE_Einfügen("Mausempfindlichkeit");
        }
        // First of two "Size" blocks; both pass the same string.
        if(gameObject.name == "Size")
        {
            Text_DE_Einfügen("Größe");
        }
        // UIBezeichnung stores a label that does not match its object name.
        if(gameObject.name == "UIBezeichnung")
        {
            Text_DE_Einfügen("Mouseover");
        }
        if(gameObject.name == "HoverText_Bezeichnung")
        {
            Text_DE_Einfügen("Objektnamen");
        }
        if(gameObject.name == "HoverText_Beschreibung")
        {
            Text_DE_Einfügen("Stelle hier ein, ob du die Bezeichnungen der Gegenstände eingeblendet haben möchtest oder nicht.");
        }
        if(gameObject.name == "HoverSymbol_Bezeichnung")
        {
            Text_DE_Einfügen("icons/Symbole");
        }
        // HoverSymbol_Beschreibung stores the same sentence as HoverText_Beschreibung above, and
        // TextAnpassenInhalt also writes that sentence for it in German.
        if(gameObject.name == "HoverSymbol_Beschreibung")
        {
            Text_DE_Einfügen("Stelle hier ein, ob du die Bezeichnungen der Gegenstände eingeblendet haben möchtest oder nicht.");
        }
        // Seite also tests the parent's name: Page0, Page1 and Page2 give page 1, 2 and 3 of 3.
        // Under any other parent nothing is stored, DE_Text stays empty, and Update keeps calling
        // back into this method every frame.
        if(gameObject.name == "Seite")
        {
            if(transform.parent.gameObject.name == "Page0")
            {
                Text_DE_Einfügen("Seite 1/3");
            }
            if(transform.parent.gameObject.name == "Page1")
            {
                Text_DE_Einfügen("Seite 2/3");
            }
            if(transform.parent.gameObject.name == "Page2")
            {
                Text_DE_Einfügen("Seite 3/3");
            }
        }
        // Seite_2 is the two-page variant: only Page0 and Page1 are recognised, so a Page2 parent
        // stores nothing and DE_Text stays empty.
        if(gameObject.name == "Seite_2")
        {
            if(transform.parent.gameObject.name == "Page0")
            {
                Text_DE_Einfügen("Seite 1/2");
            }
            if(transform.parent.gameObject.name == "Page1")
            {
                Text_DE_Einfügen("Seite 2/2");
            }
        }
        // Second "Size" block, a no-op after the first because the string is unchanged.
        if(gameObject.name == "Size")
        {
            Text_DE_Einfügen("Größe");
        }
        // SteamConnectionText stores a three-sentence message as one string with no line breaks.
        if(gameObject.name == "SteamConnectionText")
        {
            Text_DE_Einfügen("Du bist derzeit nicht mit Steam verbunden. Das kann zu Problemen im Multiplayer führen. Starte bitte Steam, bevor du das Spiel startest.");
        }
        if(gameObject.name == "TitelBetterLights")
        {
            Text_DE_Einfügen("Bessere Lichter");
        }
        // Names such as "Qualität (1)" and "Qualität (2)" are matched literally, parentheses and
        // space included, and each stores a different label from plain "Qualität".
        if(gameObject.name == "Qualität (1)")
        {
            Text_DE_Einfügen("Volumetrisches Licht");
        }
        if(gameObject.name == "Qualität (2)")
        {
            Text_DE_Einfügen("Qualität - Schatten");
        }
        if(gameObject.name == "Symbol")
        {
            Text_DE_Einfügen("Symbol");
        }
        if(gameObject.name == "Fadenkreuz")
        {
            Text_DE_Einfügen("Fadenkreuz");
        }
        if(gameObject.name == "Farbe")
        {
            Text_DE_Einfügen("Farbe");
        }
        if(gameObject.name == "zurück")
        {
            Text_DE_Einfügen("zurück");
        }
        // Second Lautstärke block; same string as before, so DE_Text does not change.
        if(gameObject.name == "Lautstärke")
        {
            Text_DE_Einfügen("Lautstärke");
        }
        if(gameObject.name == "GoGoGo")
        {
            Text_DE_Einfügen("Los!");
        }
        if(gameObject.name == "Sprache")
        {
            Text_DE_Einfügen("Sprache");
        }
        // Kaufen stores a lower-case source string although the object name is capitalised.
        if(gameObject.name == "Kaufen")
        {
            Text_DE_Einfügen("kaufen");
        }
        // Kontostand and Stufe store strings ending in a colon.
        if(gameObject.name == "Kontostand")
        {
            Text_DE_Einfügen("kontostand:");
        }
        if(gameObject.name == "Stufe")
        {
            Text_DE_Einfügen("Level:");
        }
        // Hinweis_Auszahlung_XP_txt stores one full sentence as its source string.
        if(gameObject.name == "Hinweis_Auszahlung_XP_txt")
        {
            Text_DE_Einfügen("Erfahrungspunkte und Geld erhälst du nur, wenn die Kreatur vernichtet oder korrekt erkannt wurde.");
        }
        if(gameObject.name == "RaumExistiertNichtT")
        {
            Text_DE_Einfügen("Diese Lobby existiert nicht. Lade neue Lobby...");
        }
        if(gameObject.name == "nowlive")
        {
            Text_DE_Einfügen("JETZT LIVE:");
        }
        if(gameObject.name == "Vorwärts")
        {
            Text_DE_Einfügen("Vorwärts");
        }
        if(gameObject.name == "Rückwärts")
        {
            Text_DE_Einfügen("Rückwärts");
        }
        // Objects named left and right store verbs rather than directions, unlike Links and Rechts
        // below.
        if(gameObject.name == "left")
        {
            Text_DE_Einfügen("öffnen");
        }
        if(gameObject.name == "right")
        {
            Text_DE_Einfügen("schließen");
        }
        if(gameObject.name == "Links")
        {
            Text_DE_Einfügen("Links");
        }
        if(gameObject.name == "Rechts")
        {
            Text_DE_Einfügen("Rechts");
        }
        if(gameObject.name == "Sprinten")
        {
            Text_DE_Einfügen("Sprinten");
        }
        if(gameObject.name == "Taschenlampe")
        {
            Text_DE_Einfügen("Taschenlampe");
        }
        // Object names with spaces, such as "Objekt fallen lassen" and "Funktion Objekt", must
        // carry exactly those spaces to match.
        if(gameObject.name == "Objekt fallen lassen")
        {
            Text_DE_Einfügen("Objekt fallen lassen");
        }
        if(gameObject.name == "JournalOpen")
        {
            Text_DE_Einfügen("Journal öffnen");
        }
        if(gameObject.name == "Funktion Objekt")
        {
            Text_DE_Einfügen("Objekt verwenden");
        }
        if(gameObject.name == "Tanzen")
        {
            Text_DE_Einfügen("Tanzen");
        }
        if(gameObject.name == "Tastenbelegung")
        {
            Text_DE_Einfügen("Tastenbelegung");
        }
        // Servername is an InputField: the German placeholder goes into the field itself, and
        // DE_Text is cleared instead of filled. The DerzeitigerText check stops the block once it
        // has run; any other value there, including a label TextAnpassenInhalt wrote, lets it run
        // again and reset the field.
        if(gameObject.name == "Servername" && DerzeitigerText != "Nummernschild")
        {
            // Storing an empty string keeps DE_Text empty, so Text_DE_Setzen_Befehl and Update's
            // empty check keep calling this method. After the first run, the DerzeitigerText guard
            // is what makes those later calls skip the field reset.
            Text_DE_Einfügen("");
            // Requires an InputField on this object; it is fetched four times without a null
            // check.
            transform.GetComponent<UnityEngine.UI.InputField>().text = "Nummernschild";
            DerzeitigerText = "Nummernschild";
            // The field is limited to six characters of integer input, the same settings
            // TextAnpassenInhalt applies in every language branch for Servername.
            transform.GetComponent<UnityEngine.UI.InputField>().characterLimit = 6;
            transform.GetComponent<UnityEngine.UI.InputField>().contentType = UnityEngine.UI.InputField.ContentType.IntegerNumber;
        }
        // beitreten and JoinButtonJoinMenu store the same source string under two object names.
        if(gameObject.name == "beitreten")
        {
            Text_DE_Einfügen("beitreten");
        }
        if(gameObject.name == "abbrechen")
        {
            Text_DE_Einfügen("abbrechen");
        }
        if(gameObject.name == "Gesperrt_Text")
        {
            Text_DE_Einfügen("Gesperrt");
        }
        // The three Gesperrt_Experte_Level blocks store labels for levels 10, 20 and 30, the same
        // numbers as the point thresholds in the ErklärungExperte text.
        if(gameObject.name == "Gesperrt_Experte_Level_10")
        {
            Text_DE_Einfügen("(Experte Level 10)");
        }
        if(gameObject.name == "Gesperrt_Experte_Level_20")
        {
            Text_DE_Einfügen("(Experte Level 20)");
        }
        if(gameObject.name == "Gesperrt_Experte_Level_30")
        {
            Text_DE_Einfügen("(Experte Level 30)");
        }
        // Einleitung_Exo stores a long passage here; TextAnpassenInhalt writes the displayed
        // version through TMPro_Text rather than text.
        if(gameObject.name == "Einleitung_Exo")
        {
            Text_DE_Einfügen("Der, welcher im Angesicht des Teufels, versucht diesen zu besiegen und nicht vor der unendlichen Dunkelheit erzittert, muss folgende Worte sprechen, um den Teufel und alle teuflischen Wesen aus der Welt der Lebenden zu verbannen.");
        }
        if(gameObject.name == "warte")
        {
            Text_DE_Einfügen("warte auf Mitspieler");
        }
        // Einleitung_Exo_0 is likewise written through TMPro_Text in TextAnpassenInhalt.
        if(gameObject.name == "Einleitung_Exo_0")
        {
            Text_DE_Einfügen("Exorzismus");
        }
        // The two Überschrift headings are the blocks whose TextAnpassenInhalt counterparts also
        // set font size 40.
        if(gameObject.name == "Überschrift_Verteidigung")
        {
            Text_DE_Einfügen("Verteidigung");
        }
        if(gameObject.name == "Überschrift_Verhalten")
        {
            Text_DE_Einfügen("Verhalten");
        }
        if(gameObject.name == "Lobby-Liste")
        {
            Text_DE_Einfügen("Lobby-Liste");
        }
        // AlleLobbys and FreundeLobbies store short filter words.
        if(gameObject.name == "AlleLobbys")
        {
            Text_DE_Einfügen("Alle");
        }
        if(gameObject.name == "FreundeLobbies")
        {
            Text_DE_Einfügen("Freunde");
        }
        if(gameObject.name == "sichtbarLobbyEigen")
        {
            Text_DE_Einfügen("sichtbar");
        }
        if(gameObject.name == "offenLobbyEigen")
        {
            Text_DE_Einfügen("offen");
        }
        if(gameObject.name == "eigeneLobbyText")
        {
            Text_DE_Einfügen("eigene Lobby:");
        }
        if(gameObject.name == "AndereLobbyText")
        {
            Text_DE_Einfügen("andere Lobbies:");
        }
        if(gameObject.name == "Tipp")
        {
            Text_DE_Einfügen("Tipp:");
        }
        // SPN_ is also one of the three names whose font size both font routines adjust.
        if(gameObject.name == "SPN_")
        {
            Text_DE_Einfügen("Host");
        }
        if(gameObject.name == "Version_")
        {
            Text_DE_Einfügen("Version");
        }
        if(gameObject.name == "EigeneLobbyHeadline")
        {
            Text_DE_Einfügen("deine Lobby");
        }
        // WillkommenTut stores a string that includes the game's name as written in the other
        // language versions.
        if(gameObject.name == "WillkommenTut")
        {
            Text_DE_Einfügen("Willkommen beim Tutorial von MetaPhysical!");
        }
        if(gameObject.name == "AufgabeHeadline")
        {
            Text_DE_Einfügen("Aufgabe:");
        }
        if(gameObject.name == "RankingÜberschrift")
        {
            Text_DE_Einfügen("Rangliste");
        }
        if(gameObject.name == "PreisÜberschrift")
        {
            Text_DE_Einfügen("Preis");
        }
        if(gameObject.name == "Events")
        {
            Text_DE_Einfügen("Event-Platzierungen:");
        }
        // ZielEventÜberschrift stores an empty string, so its DE_Text stays empty and Update keeps
        // calling this method each frame; TextAnpassenInhalt still writes a heading for it.
        if(gameObject.name == "ZielEventÜberschrift")
        {
            Text_DE_Einfügen("");
        }
        if(gameObject.name == "TutSkip")
        {
            Text_DE_Einfügen("Drücke 'Entfernen', um das Tutorial zu überspringen.");
        }
        // Beweise_Eigenschaft_Schrift is shared by several objects; the parent's name selects one
        // of eight labels, and under an unlisted parent nothing is stored.
        if(gameObject.name == "Beweise_Eigenschaft_Schrift")
        {
            if(transform.parent.gameObject.name == "EMF")
            {
                Text_DE_Einfügen("EMF");
            }
            if(transform.parent.gameObject.name == "EMF5")
            {
                Text_DE_Einfügen("EMF5");
            }
            if(transform.parent.gameObject.name == "Temp")
            {
                Text_DE_Einfügen("Kalte Stellen");
            }
            if(transform.parent.gameObject.name == "MinusGrade")
            {
                Text_DE_Einfügen("Minusgrade");
            }
            if(transform.parent.gameObject.name == "BMelder")
            {
                Text_DE_Einfügen("Bewegungsmelder");
            }
            if(transform.parent.gameObject.name == "Ghostbox")
            {
                Text_DE_Einfügen("Ghostbox");
            }
            if(transform.parent.gameObject.name == "Fingerabdrücke")
            {
                Text_DE_Einfügen("Fingerabdrücke");
            }
            if(transform.parent.gameObject.name == "Orb")
            {
                Text_DE_Einfügen("Orb");
            }
        }
        // RN_ stores an empty string and so runs this method every frame like
        // ZielEventÜberschrift, while TextAnpassenInhalt writes a non-empty label for it.
        if(gameObject.name == "RN_")
        {
            Text_DE_Einfügen("");
        }
        if(gameObject.name == "Spieler_")
        {
            Text_DE_Einfügen("Spieler");
        }
        // JoinButtonJoinMenu stores the same string as the beitreten block.
        if(gameObject.name == "JoinButtonJoinMenu")
        {
            Text_DE_Einfügen("beitreten");
        }
        // The source string here ends in a colon; the German text TextAnpassenInhalt writes for
        // ExperteFür has none.
        if(gameObject.name == "ExperteFür")
        {
            Text_DE_Einfügen("Du bist Experte für:");
        }
        // Allgemeines stores the same word as the Allgemein block, so two object names share one
        // source string.
        if(gameObject.name == "Allgemeines")
        {
            Text_DE_Einfügen("Allgemein");
        }
        if(gameObject.name == "ExperteBeschreibung")
        {
            Text_DE_Einfügen("Erklärung für das Experten-System");
        }
        // After storing the explanation this block also sets line spacing 1.12 on text, which must
        // therefore be assigned for this object.
        if(gameObject.name == "ErklärungExperte")
        {
            Text_DE_Einfügen("Du kannst Experte bei bestimmten Typen von Kreaturen sein. \nMit voranschreitendem Expertenstatus schaltest du Hinweise auf das Verhalten bestimmter Kreaturen frei, die du entsprechend im Journal nachgucken kannst. \nDie Expertenstufen laufen in drei Ettappen ab. Jede davon schaltet jeweils eine Zeile der Hinweise auf das Verhalten frei.\nPunkte für die Expertenstufen erhälst du, sobald du die entsprechenden Kreaturen selbst vernichtest. \n10 Punkte - 1. Zeile \n20 Punkte - 2. Zeile \n30 Punkte - 3. Zeile  \nSobald du Experte bist, bekommst du auch ein Abzeichen, auf dem steht, in wievielen Bereichen du Experte bist.");
            if(text.lineSpacing != 1.12f)
            {
                text.lineSpacing = 1.12f;
            }
        }
        if(gameObject.name == "Erledigt")
        {
            Text_DE_Einfügen("Siege");
        }
        if(gameObject.name == "refreshJoinText")
        {
            Text_DE_Einfügen("suchen");
        }
        // The Experte_ blocks store creature-type labels ending in a colon; each object name maps
        // to exactly one label.
        if(gameObject.name == "Experte_Geist")
        {
            Text_DE_Einfügen("Geist:");
        }
        if(gameObject.name == "Experte_Dschinn")
        {
            Text_DE_Einfügen("Dschinn:");
        }
        if(gameObject.name == "Experte_Nonne")
        {
            Text_DE_Einfügen("Nonne:");
        }
        if(gameObject.name == "Experte_Dämon")
        {
            Text_DE_Einfügen("Dämon:");
        }
        if(gameObject.name == "Experte_Nachtmahr")
        {
            Text_DE_Einfügen("Nachtmahr:");
        }
        if(gameObject.name == "Experte_Poltergeist")
        {
            Text_DE_Einfügen("Poltergeist:");
        }
        if(gameObject.name == "Experte_Wiedergänger")
        {
            Text_DE_Einfügen("Wiedergänger:");
        }
        if(gameObject.name == "Experte_Buruburu")
        {
            Text_DE_Einfügen("Buruburu:");
        }
        if(gameObject.name == "Experte_Shojo")
        {
            Text_DE_Einfügen("Shojo:");
        }
        if(gameObject.name == "Experte_YukiOnna")
        {
            Text_DE_Einfügen("Yuki Onna:");
        }
        if(gameObject.name == "Experte_Banshee")
        {
            Text_DE_Einfügen("Banshee:");
        }
        if(gameObject.name == "Experte_Domowoj")
        {
            Text_DE_Einfügen("Domowoj:");
        }
        if(gameObject.name == "Experte_BabaYaga")
        {
            Text_DE_Einfügen("Baba Yaga:");
        }
        if(gameObject.name == "Experte_Drak")
        {
            Text_DE_Einfügen("Drak:");
        }
        if(gameObject.name == "Experte_Phantom")
        {
            Text_DE_Einfügen("Phantom:");
        }
        if(gameObject.name == "Experte_Formwandler")
        {
            Text_DE_Einfügen("Formwandler:");
        }
        if(gameObject.name == "Experte_Arachne")
        {
            Text_DE_Einfügen("Arachne:");
        }
        if(gameObject.name == "Experte_Ghul")
        {
            Text_DE_Einfügen("Ghul:");
        }
        if(gameObject.name == "StatsÜberschrift")
        {
            Text_DE_Einfügen("Statistik");
        }
        // LevelB stores the same string as Stufe.
        if(gameObject.name == "LevelB")
        {
            Text_DE_Einfügen("Level:");
        }
        if(gameObject.name == "EP")
        {
            Text_DE_Einfügen("Erfahrungspunkte:");
        }
        if(gameObject.name == "ExperteB")
        {
            Text_DE_Einfügen("Experten-Status");
        }
        // Recording Sprache here quiets Update's Sprache != Sprache_Buffer test until the language
        // changes again. It happens only when this method actually ran, which through
        // Text_DE_Setzen_Befehl needs an empty DE_Text.
        Sprache_Buffer = Sprache;
    }
    //Die Stufen der Qualitätsanzeige in jeder Sprache (Deutsch, English, Russisch, Spanisch)
    static readonly string[][] QualiStufen =
    {
        new[] { "Aus", "off", "отключен", "Discapacitado" },
        new[] { "Niedrig", "low", "низкий", "baja" },
        new[] { "Mittel", "medium", "средний", "media" },
        new[] { "Hoch", "high", "высокий", "alta" },
        new[] { "Sehr Hoch", "very high", "очень высокий", "muy alta" },
        new[] { "Ultra", "ultra", "ультра", "ultra" },
    };
    /// <summary>
    /// Reports whether the label currently shown equals any language's entry in row Stufe of
    /// QualiStufen, so a level label in one language identifies the level for translation into
    /// another. Stufe must be 0 to 5, the table's row count, or indexing throws, and text must be
    /// set. Example: with text "muy alta", row 4 contains it, so IstQualiStufe(4) is true and every
    /// other row gives false.
    /// </summary>
    bool IstQualiStufe(int Stufe)
    {
        // IndexOf returns -1 when no column matches; the string comparison is exact and
        // case-sensitive, so "High" would not match row 3's "high".
        return System.Array.IndexOf(QualiStufen[Stufe], text.text) >= 0;
    }
    /// <summary>
    /// Writes the display text for the current Sprache directly into the label. First the font is
    /// chosen: Cyrillic for "Russisch", Latin for the other eight language names. Then this
    /// object's name selects a block whose language branch sets text.text or TMPro_Text.text and
    /// mirrors it into DerzeitigerText. Early blocks cover nine languages, later ones only Deutsch,
    /// English, Russisch and Spanisch; for an uncovered language or an unknown name the text stays
    /// as it is. Ends by copying Sprache into Sprache_Buffer.
    /// </summary>
    public void TextAnpassenInhalt()
    {
        // With a TextMeshPro component only its font is switched; otherwise the UI.Text branch
        // runs and reads text without a null check.
        if(TMPro_Text)
        {
            // Each language is a separate if; a Sprache that matches none of the nine names leaves
            // the font untouched.
            if(Sprache == "Deutsch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            if(Sprache == "English")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            // Russisch is the only language that selects the Cyrillic asset; Chinesisch falls back
            // to the Latin asset like the others.
            if(Sprache == "Russisch")
            {
                if(TMPro_Text.font != TMP_Font_Cyrillic)
                {
                    TMPro_Text.font = TMP_Font_Cyrillic;
                }
            }
            if(Sprache == "Spanisch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            // The language key is spelled "Portugisisch"; Sprache must carry exactly this spelling
            // for any Portuguese branch in this method to match.
            if(Sprache == "Portugisisch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            if(Sprache == "Französisch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            if(Sprache == "Italienisch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            if(Sprache == "Polnisch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
            if(Sprache == "Chinesisch")
            {
                if(TMPro_Text.font != TMP_Font_Latin)
                {
                    TMPro_Text.font = TMP_Font_Latin;
                }
            }
        }
        else
        {
            // UI.Text path: the same language split, but each switch also updates the parent's
            // third child and resets the font size of three named objects.
            if(Sprache == "Deutsch")
            {
                if(text.font != Font_Latin)
                {
                    // Nested under the font check, so the sibling and size updates run only in the
                    // call that changes the font.
                    text.font = Font_Latin;
                    // Needs a parent transform; the childCount check keeps GetChild(2) in range
                    // for parents with fewer than three children.
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    // Latin fonts use size 8 on SPN_, RN_ and Spieler_. Example: SPN_ showing
                    // Font_Cyrillic at size 13 switches to English, gets Font_Latin and size 8; if
                    // it already had Font_Latin, its size is not touched.
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            // English repeats the Deutsch steps exactly; a change to the Latin handling has to be
            // made in each of the eight Latin branches, Deutsch through Chinesisch.
            if(Sprache == "English")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            // Russisch mirrors the Cyrillic switch in Text_DE_Setzen, including size 13 for the
            // three named objects and the font copy to the third sibling.
            if(Sprache == "Russisch")
            {
                if(text.font != Font_Cyrillic)
                {
                    text.font = Font_Cyrillic;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Cyrillic;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 13)
                    {
                        text.fontSize = 13;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 13)
                    {
                        text.fontSize = 13;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 13)
                    {
                        text.fontSize = 13;
                    }
                }
            }
            if(Sprache == "Spanisch")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            if(Sprache == "Portugisisch")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            if(Sprache == "Französisch")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            if(Sprache == "Italienisch")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            if(Sprache == "Polnisch")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
            // Chinesisch also gets Font_Latin here, as in the TextMeshPro branch.
            if(Sprache == "Chinesisch")
            {
                if(text.font != Font_Latin)
                {
                    text.font = Font_Latin;
                    if(transform.parent.childCount >= 3 && transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>())
                    {
                        transform.parent.GetChild(2).transform.GetComponent<UnityEngine.UI.Text>().font = Font_Latin;
                    }
                    if(gameObject.name == "SPN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "RN_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                    if(gameObject.name == "Spieler_" && text.fontSize != 8)
                    {
                        text.fontSize = 8;
                    }
                }
            }
        }
        // Text blocks start here. Like the font code they are independent ifs tested on every
        // call, and this first group covers all nine language names.
        if(gameObject.name == "weiter")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "weiter";
                // DerzeitigerText copies what was just shown, so the Servername check in
                // Text_DE_Setzen can tell which string is current.
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "continue";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "продолжить";
                DerzeitigerText = text.text;
            }
            // Spanisch and Portugisisch write the same word here, so switching between those two
            // languages leaves the visible text unchanged.
            if(Sprache == "Spanisch")
            {
                text.text = "continuar";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "continuar";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "continuer";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "continua";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "kontynuuj";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "继续";
                DerzeitigerText = text.text;
            }
        }
        // As in Text_DE_Setzen, the greeting depends on whether Load hands back something other
        // than "NoName". Only the branch matching Sprache runs, so Load is called once per call of
        // this method.
        if(gameObject.name == "Willkommen")
        {
            if(Sprache == "Deutsch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Willkommen zurück";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Willkommen";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "English")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Welcome back";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Welcome";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Russisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "с возвращением";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Добро пожаловать";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Spanisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Bienvenido de nuevo";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Bienvenido";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Portugisisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Bem-vindo de volta";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Bem-vindo";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Französisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Bienvenue à nouveau";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Bienvenue";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Italienisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Bentornato";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Benvenuti";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Polnisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "Witaj z powrotem";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "Witaj";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Chinesisch")
            {
                if(DataToSave.Load("SpielerName", "NoName") != "NoName")
                {
                    text.text = "欢迎回来";
                    DerzeitigerText = text.text;
                }
                else
                {
                    text.text = "欢迎你";
                    DerzeitigerText = text.text;
                }
            }
        }
        // Bug-report labels: each of the nine branches writes without comparing first, so calling
        // this method again rewrites the same text.
        if(gameObject.name == "BugReport_Erstellen")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Fehler melden";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Report a bug";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Сообщить об ошибке";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Informar de un error";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "Relata um bug";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Signale un bug";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "Segnala un bug";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Zgłoś błąd";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "报告一个错误";
                DerzeitigerText = text.text;
            }
        }
        // UserReportText follows the same nine-branch, unguarded pattern.
        if(gameObject.name == "UserReportText")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Fehlerbericht";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "bug report";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Отчет об ошибке";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Informe de error";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "Relatório de insectos";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Rapport d'erreur";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "Segnalazione di bug";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Raport o błędach";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "错误报告";
                DerzeitigerText = text.text;
            }
        }
        // Zusammenfassung: one fixed string per language, nine branches.
        if(gameObject.name == "Zusammenfassung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Zusammenfassung";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Summary";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Резюме";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Resumen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "Resumo";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Résumé";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "Sommario";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Podsumowanie";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "摘要";
                DerzeitigerText = text.text;
            }
        }
        // Beschreibung: English and Französisch write the same word.
        if(gameObject.name == "Beschreibung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Beschreibung";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Description";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Описание";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Descripción";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "Descrição";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Description";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "Descrizione";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Opis";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "描述";
                DerzeitigerText = text.text;
            }
        }
        // The ellipsis is part of every language's string here.
        if(gameObject.name == "SubmittingReport")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "sende Fehlermeldung...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "submitting report...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "подаю отчет...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "enviando mensaje de error...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "Enviar mensagem de erro...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "envoie un message d'erreur...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "Invia un messaggio di errore...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Wyślij wiadomość o błędzie...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "发送错误信息...";
                DerzeitigerText = text.text;
            }
        }
        // Visibility descriptions, one object per state 0 to 2; the numeric suffix in the object
        // name is what selects the sentence.
        if(gameObject.name == "SichtbarBeschreibung_0")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Deine Lobby ist für niemanden sichtbar";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Your lobby is not visible";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Твое лобби никому не видно";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tu vestíbulo no es visible";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "O teu lobby não é visível para ninguém.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Ton lobby n'est visible pour personne.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "La tua lobby non è visibile a nessuno.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Twoje lobby nie jest widoczne dla nikogo.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "你的大厅对任何人都不可见。";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "SichtbarBeschreibung_1")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Deine Lobby ist nur für deine Freunde sichtbar";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Your lobby is visible only to your friends";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Твое лобби видно только твоим друзьям";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tu vestíbulo es visible sólo para tus amigos";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "O teu lobby só é visível para os teus amigos";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Ton lobby n'est visible que pour tes amis";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "La tua lobby è visibile solo ai tuoi amici";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Twoje lobby jest widoczne tylko dla twoich przyjaciół";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "你的大厅只对你的朋友可见。";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "SichtbarBeschreibung_2")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Deine Lobby ist für alle anderen Spieler sichtbar";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Your lobby is visible to all other players";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Твое лобби видно всем другим игрокам";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tu vestíbulo es visible para todos los demás jugadores";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "O teu lobby é visível para todos os outros jogadores";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Ton lobby est visible pour tous les autres joueurs";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "La tua lobby è visibile a tutti gli altri giocatori";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Twoje lobby jest widoczne dla wszystkich innych graczy";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "你的大厅对所有其他玩家都是可见的";
                DerzeitigerText = text.text;
            }
        }
        // Open/closed descriptions for states 0 and 1, still covering all nine languages.
        if(gameObject.name == "OffenBeschreibung_0")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Deine Lobby ist für andere Spieler geschlossen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Your lobby is closed for other players";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Твое лобби закрыто для других игроков";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tu vestíbulo está cerrado para otros jugadores";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "O teu lobby está fechado para outros jogadores";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Ton lobby est fermé aux autres joueurs";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "La tua lobby è chiusa agli altri giocatori";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Twoje lobby jest zamknięte dla innych graczy";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "你的大厅对其他玩家关闭";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "OffenBeschreibung_1")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Deine Lobby ist für andere Spieler geöffnet";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Your lobby is open for other players";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Твое лобби открыто для других игроков";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tu vestíbulo está abierto para otros jugadores";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Portugisisch")
            {
                text.text = "O teu lobby está aberto a outros jogadores";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Französisch")
            {
                text.text = "Ton lobby est ouvert aux autres joueurs";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Italienisch")
            {
                text.text = "La tua lobby è aperta agli altri giocatori";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Polnisch")
            {
                text.text = "Twoje lobby jest otwarte dla innych graczy";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Chinesisch")
            {
                text.text = "你的大厅对其他玩家开放";
                DerzeitigerText = text.text;
            }
        }
        // First block with only four language branches. With Sprache set to Portugisisch,
        // Französisch, Italienisch, Polnisch or Chinesisch, this and every later block keep the
        // label's previous text.
        if(gameObject.name == "Spiel beenden")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Spiel beenden";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "quit game";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Закончить игру";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Fin del juego";
                DerzeitigerText = text.text;
            }
        }
        // Matches the object name with the doubled letter; the "Auftrag beenden" block below
        // writes a different English label for the correctly spelled name.
        if(gameObject.name == "Auftrag beendenn")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Auftrag beenden";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "leave job";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Закончить работу";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Trabajo de acabado";
                DerzeitigerText = text.text;
            }
        }
        // LobbyVerlassen: four branches, each writing unconditionally.
        if(gameObject.name == "LobbyVerlassen")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Lobby verlassen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "leave lobby";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Выйти из лобби";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Abandona el vestíbulo";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Schwierigkeit")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Schwierigkeit";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Difficulty";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Сложность";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Dificultad";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Optionen")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Optionen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "settings";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "настройки";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Opciones";
                DerzeitigerText = text.text;
            }
        }
        // English here differs from the "Auftrag beendenn" block, while the Russian and Spanish
        // strings are the same in both.
        if(gameObject.name == "Auftrag beenden")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Auftrag beenden";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "end mission";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Закончить работу";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Trabajo de acabado";
                DerzeitigerText = text.text;
            }
        }
        // First of two Lautstärke blocks. The second writes the English label in lower case, and
        // both run in the same call, so for English the label ends up as "volume".
        if(gameObject.name == "Lautstärke")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Lautstärke";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Volume";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Объем";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Volumen";
                DerzeitigerText = text.text;
            }
        }
        // Allgemein and Allgemeines are separate blocks with different Russian wording. The
        // Russian string here equals the one General_sound_ex writes, and English and Spanish
        // share one word.
        if(gameObject.name == "Allgemein")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Allgemein";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "General";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Общий объем";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "General";
                DerzeitigerText = text.text;
            }
        }
        // Musik writes labels with a slash, and the English one differs in wording from the German
        // source.
        if(gameObject.name == "Musik")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Musik/Radio";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "music/car radio";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Музыка/радио";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Música/Radio";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Grafik")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Grafik";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Graphics";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Графика";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Gráficos";
                DerzeitigerText = text.text;
            }
        }
        // Qualität: the labels here describe general quality, unlike the parenthesised Qualität
        // variants further down.
        if(gameObject.name == "Qualität")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Qualität - Allgemein";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "General quality";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Общее качество";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Calidad general";
                DerzeitigerText = text.text;
            }
        }
        // Godrays and Godrays2 write state and quality labels, not the object name.
        if(gameObject.name == "Godrays")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Aktiviert";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "enabled";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "включено";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Activa";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Godrays2")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Hohe Qualität";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "High quality";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Высокое качество";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Alta calidad";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "ASO_OptGra")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Adaptive Grafik";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Adaptive graphics";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Адаптивная графика";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Gráficos adaptativos";
                DerzeitigerText = text.text;
            }
        }
        // Line breaks are placed per language: the Spanish version spans four lines, the others
        // three.
        if(gameObject.name == "ASO_Explain")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Lass das Spiel die Grafikeinstellungen \nautomatisch steuern, um eine möglichst \nhohe Performance zu gewährleisten";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Let the game automatically control \nthe graphics settings to ensure the \nhighest possible performance.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Позвольте игре автоматически управлять \nнастройками графики для обеспечения \nмаксимально возможной производительности.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Deja que el juego controle \nautomáticamente la configuración \nde los gráficos para garantizar el \nmayor rendimiento posible.";
                DerzeitigerText = text.text;
            }
        }
        // skal_ex: one explanatory sentence per language, no line breaks.
        if(gameObject.name == "skal_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Hier kannst du die Skalierungsauflösung des Spiels ändern.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Here you can change the scaling resolution of the game.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Здесь ты можешь изменить разрешение масштабирования игры.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Aquí puedes cambiar la resolución de escala del juego.";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Skalierung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Skalierung";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Scaling";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Масштабирование";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Escalando";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "General_sound_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Allgemeine Lautstärke";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "General volume";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Общий объем";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Volumen general";
                DerzeitigerText = text.text;
            }
        }
        // The German branch keeps a line break, the other three languages write a single line.
        if(gameObject.name == "mouse_sens_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Stelle hier die gewünschte \nEmpfindlichkeit der Maus ein";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Set up the mouse sensitivity";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Настройка чувствительности мыши";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Configurar la sensibilidad del ratón";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Music_sound_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Lautstärke der Musik im Hauptmenü";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Volume of the music in the main menu";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Громкость музыки в главном меню";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Volumen de la música en el menú principal";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Spracherkennung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Spracherkennung";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "voice recognition";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "распознавание голоса";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "reconocimiento de voz";
                DerzeitigerText = text.text;
            }
        }
        // The German text here puts quotes around the example phrase, unlike the source string
        // Text_DE_Setzen stores for this object.
        if(gameObject.name == "spracherkennung_sound_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Sprich z.B. 'Wo bist du ?'";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Say, for example, 'Where are you?'";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Скажи, например, 'Где ты?'";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Di, por ejemplo, '¿Dónde estás?'";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "spracherkennung_result_U")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "erkannt:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "recognized:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "признал:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "reconocido:";
                DerzeitigerText = text.text;
            }
        }
        // RegionChangeText and RegionChangeText_Choose write labels ending in a colon in all four
        // languages.
        if(gameObject.name == "RegionChangeText")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "deine Region:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "your region:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "твой регион:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "tu región:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "RegionChangeText_Choose")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Ziel-Region:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "choose region:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "выберите регион:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "elige la región:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Qualy_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Qualität der Texturen, Sichtweite etc";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Quality of textures, visual range etc";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Качество текстур, видимость и т.д.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Calidad de las texturas, gama visual, etc.";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "shadow_ex")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Auflösung der Schatten";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Shadows resolution";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Растворение теней";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Resolución de las sombras";
                DerzeitigerText = text.text;
            }
        }
        // The ampersand stays in every language except Russisch, which joins the two words
        // differently.
        if(gameObject.name == "UI & Sprache")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "UI & Sprache";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "UI & Language";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "UI и язык";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "IU e lengua";
                DerzeitigerText = text.text;
            }
        }
        // Deutsch and English write the same word; there is no guard, so the assignment happens on
        // every call anyway.
        if(gameObject.name == "Sound")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Sound";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Sound";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Звук";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Sonido";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Steuerung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Steuerung";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Control";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Управление";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Controlar";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Mausempfindlichkeit")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Mausempfindlichkeit";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Mouse sensitivity";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Чувствительность мыши";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Sensibilidad del ratón";
                DerzeitigerText = text.text;
            }
        }
        // First of two Size blocks; the second writes the same strings, so running both leaves the
        // result unchanged.
        if(gameObject.name == "Size")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Größe";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Size";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Размер";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tamaño";
                DerzeitigerText = text.text;
            }
        }
        // Deutsch, English and Spanisch share one word, Russisch has its own.
        if(gameObject.name == "UIBezeichnung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Mouseover";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Mouseover";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "наведение мыши";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Mouseover";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "HoverText_Bezeichnung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Objektnamen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "object names";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Названия объектов";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "nombres de objetos";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "HoverText_Beschreibung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Stelle hier ein, ob du die Bezeichnungen der Gegenstände eingeblendet haben möchtest oder nicht.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Select whether or not you want the item names to be displayed.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Установи здесь, хочешь ли ты, чтобы названия объектов отображались или нет.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Establece aquí si quieres que se muestren los nombres de los objetos o no.";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "HoverSymbol_Bezeichnung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "icons/Symbole";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "icons/Symbols";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Значки/символы";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "iconos/Símbolos";
                DerzeitigerText = text.text;
            }
        }
        // The German branch repeats the HoverText_Beschreibung sentence, while the other three
        // languages write a sentence about icons.
        if(gameObject.name == "HoverSymbol_Beschreibung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Stelle hier ein, ob du die Bezeichnungen der Gegenstände eingeblendet haben möchtest oder nicht.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Choose whether you want icons to appear when you interact with the world.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Установи, хочешь ли ты, чтобы значки появлялись, когда ты взаимодействуешь с миром.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Establece si quieres que aparezcan iconos cuando interactúes con el mundo.";
                DerzeitigerText = text.text;
            }
        }
        // Page labels depend on both Sprache and the parent name; a parent other than Page0, Page1
        // or Page2 leaves the text unchanged.
        if(gameObject.name == "Seite")
        {
            if(Sprache == "Deutsch")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "Seite 1/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "Seite 2/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page2")
                {
                    text.text = "Seite 3/3";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "English")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "page 1/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "page 2/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page2")
                {
                    text.text = "page 3/3";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Russisch")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "стр. 1/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "стр. 2/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page2")
                {
                    text.text = "стр. 3/3";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Spanisch")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "pág. 1/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "pág. 2/3";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page2")
                {
                    text.text = "pág. 3/3";
                    DerzeitigerText = text.text;
                }
            }
        }
        // Two-page variant: only Page0 and Page1 are handled, in four languages.
        if(gameObject.name == "Seite_2")
        {
            if(Sprache == "Deutsch")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "Seite 1/2";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "Seite 2/2";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "English")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "page 1/2";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "page 2/2";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Russisch")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "стр. 1/2";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "стр. 2/2";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Spanisch")
            {
                if(transform.parent.gameObject.name == "Page0")
                {
                    text.text = "pág. 1/2";
                    DerzeitigerText = text.text;
                }
                if(transform.parent.gameObject.name == "Page1")
                {
                    text.text = "pág. 2/2";
                    DerzeitigerText = text.text;
                }
            }
        }
        // Second Size block; it repeats the first, so it never changes the outcome.
        if(gameObject.name == "Size")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Größe";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Size";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Размер";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Tamaño";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "SteamConnectionText")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Du bist derzeit nicht mit Steam verbunden. Das kann zu Problemen im Multiplayer führen. Starte bitte Steam, bevor du das Spiel startest.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "You are currently not connected to Steam. This may cause problems in multiplayer. Please start Steam before you start the game.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "В данный момент ты не подключен к Steam. Это может вызвать проблемы в мультиплеере. Пожалуйста, включай Steam перед тем, как начать игру.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Actualmente no estás conectado a Steam. Esto puede causar problemas en el multijugador. Por favor, inicia Steam antes de iniciar el juego.";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "TitelBetterLights")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Bessere Lichter";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Better Lights";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Лучше освещение";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Mejores Luces";
                DerzeitigerText = text.text;
            }
        }
        // Qualität (1) and Qualität (2) are matched with the parenthesised suffix and write labels
        // unrelated to plain Qualität.
        if(gameObject.name == "Qualität (1)")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Volumetrisches Licht";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Volumetric light";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Объемный свет";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Luz volumétrica";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Qualität (2)")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Qualität - Schatten";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "shadow quality";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "качество теней";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "calidad de la sombra";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Symbol")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Symbol";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "symbol";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Символ";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "símbolo";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Fadenkreuz")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Fadenkreuz";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "crosshair";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "перекрестие";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "retículo";
                DerzeitigerText = text.text;
            }
        }
        // English and Spanisch write the same word for Farbe.
        if(gameObject.name == "Farbe")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Farbe";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "color";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "цвет";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "color";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "zurück")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "zurück";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "back";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "назад";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "volver";
                DerzeitigerText = text.text;
            }
        }
        // Second Lautstärke block: its lower-case English replaces the first block's label, and
        // the other languages write the same strings again.
        if(gameObject.name == "Lautstärke")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Lautstärke";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "volume";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Объем";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Volumen";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "GoGoGo")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Los!";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Go!";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Вперед!";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "¡Vamos!";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Sprache")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Sprache";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Language";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Язык";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Lengua";
                DerzeitigerText = text.text;
            }
        }
        // Quality labels are translated from whatever level the label shows now: IstQualiStufe
        // finds the current text in any language's column of a row, and the branch writes the
        // target language's entry. Example: Sprache "Deutsch" and text "medium" match row 2, so
        // "Mittel" is written. A text not in the table is left alone.
        if(gameObject.name == "SchattenQuali" || gameObject.name == "AllgQuali")
        {
            if(Sprache == "Deutsch")
            {
                // Rows are checked in order with separate ifs. After one rewrite the new label
                // still belongs to the same row, and no label appears in two rows, so at most one
                // assignment happens per call.
                if(IstQualiStufe(0))
                {
                    text.text = "Aus";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(1))
                {
                    text.text = "Niedrig";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(2))
                {
                    text.text = "Mittel";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(3))
                {
                    text.text = "Hoch";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(4))
                {
                    text.text = "Sehr Hoch";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(5))
                {
                    text.text = "Ultra";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "English")
            {
                if(IstQualiStufe(0))
                {
                    text.text = "off";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(1))
                {
                    text.text = "low";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(2))
                {
                    text.text = "medium";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(3))
                {
                    text.text = "high";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(4))
                {
                    text.text = "very high";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(5))
                {
                    text.text = "ultra";
                    DerzeitigerText = text.text;
                }
            }
            if(Sprache == "Russisch")
            {
                if(IstQualiStufe(0))
                {
                    text.text = "отключен";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(1))
                {
                    text.text = "низкий";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(2))
                {
                    text.text = "средний";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(3))
                {
                    text.text = "высокий";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(4))
                {
                    text.text = "очень высокий";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(5))
                {
                    text.text = "ультра";
                    DerzeitigerText = text.text;
                }
            }
            // The Spanish and English entries for row 5 are the same string, so an "ultra" label
            // is found in row 5 whichever of the two languages wrote it.
            if(Sprache == "Spanisch")
            {
                if(IstQualiStufe(0))
                {
                    text.text = "Discapacitado";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(1))
                {
                    text.text = "baja";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(2))
                {
                    text.text = "media";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(3))
                {
                    text.text = "alta";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(4))
                {
                    text.text = "muy alta";
                    DerzeitigerText = text.text;
                }
                if(IstQualiStufe(5))
                {
                    text.text = "ultra";
                    DerzeitigerText = text.text;
                }
            }
        }
        // From here on many branches add a text.text != value test so they assign only when the
        // label differs. In this block only Deutsch and English carry that test; Russisch and
        // Spanisch assign every time.
        if(gameObject.name == "Kaufen")
        {
            if(Sprache == "Deutsch" && text.text != "kaufen")
            {
                text.text = "kaufen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "buy")
            {
                text.text = "buy";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "купить";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "comprar";
                DerzeitigerText = text.text;
            }
        }
        // Kontostand: all four branches are guarded, so an unchanged language causes no write.
        if(gameObject.name == "Kontostand")
        {
            if(Sprache == "Deutsch" && text.text != "kontostand:")
            {
                text.text = "kontostand:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "balance:")
            {
                text.text = "balance:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "баланс:")
            {
                text.text = "баланс:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "saldo de la cuenta:")
            {
                text.text = "saldo de la cuenta:";
                DerzeitigerText = text.text;
            }
        }
        // Deutsch and English share "Level:", so switching between those two skips the write.
        if(gameObject.name == "Stufe")
        {
            if(Sprache == "Deutsch" && text.text != "Level:")
            {
                text.text = "Level:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Level:")
            {
                text.text = "Level:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Уровень:")
            {
                text.text = "Уровень:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Nivel:")
            {
                text.text = "Nivel:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Hinweis_Auszahlung_XP_txt")
        {
            if(Sprache == "Deutsch" && text.text != "Erfahrungspunkte und Geld erhälst du nur, wenn die Kreatur vernichtet oder korrekt erkannt wurde.")
            {
                text.text = "Erfahrungspunkte und Geld erhälst du nur, wenn die Kreatur vernichtet oder korrekt erkannt wurde.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "You will receive experience points and money only if the creature is eliminated or correctly identified.")
            {
                text.text = "You will receive experience points and money only if the creature is eliminated or correctly identified.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Ты получишь очки опыта и деньги только в том случае, если существо будет уничтожено или правильно распознано.")
            {
                text.text = "Ты получишь очки опыта и деньги только в том случае, если существо будет уничтожено или правильно распознано.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Sólo recibirás puntos de experiencia y dinero si la criatura es eliminada o identificada correctamente.")
            {
                text.text = "Sólo recibirás puntos de experiencia y dinero si la criatura es eliminada o identificada correctamente.";
                DerzeitigerText = text.text;
            }
        }
        // RaumExistiertNichtT writes a two-sentence message, unguarded, in four languages.
        if(gameObject.name == "RaumExistiertNichtT")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Diese Lobby existiert nicht. Lade neue Lobby...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "This Lobby doesn't exist. Loading new lobby...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Этого Лобби не существует. Загружаем новое лобби...";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Este lobby no existe. Cargando nuevo lobby...";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "nowlive")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "JETZT LIVE:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "NOW LIVE:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "В ПРЯМОМ ЭФИРЕ:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "VIVE AHORA:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Vorwärts")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Vorwärts";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Forward";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Вперед";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Hacia adelante";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Rückwärts")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Rückwärts";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Backward";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Назад";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Hacia atrás";
                DerzeitigerText = text.text;
            }
        }
        // left and right get open/close verbs, while Links and Rechts below carry the direction
        // words.
        if(gameObject.name == "left")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "öffnen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "open";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "открыть";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "abrir";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "right")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "schließen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "close";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "закрыть";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "cerrar";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Links")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Links";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Left";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "налево";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Izquierda";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Rechts")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Rechts";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Right";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "направо";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "derecha";
                DerzeitigerText = text.text;
            }
        }
        // Sprinten: four unguarded branches.
        if(gameObject.name == "Sprinten")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Sprinten";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Run";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "бегать";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "prisa";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Taschenlampe")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Taschenlampe";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Flashlight";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Фонарь";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Linterna";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Objekt fallen lassen")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Objekt fallen lassen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Drop object";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "бросить объект";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Dejar caer el objeto";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "JournalOpen")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Journal öffnen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "open journal";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Открыть журнал";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Revista abierta";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Funktion Objekt")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Objekt verwenden";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "use object";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "использовать объект";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "utilizar el objeto";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Tanzen")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Tanzen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Dance";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "танцевать";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Danza";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Tastenbelegung")
        {
            if(Sprache == "Deutsch")
            {
                text.text = "Tastenbelegung";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English")
            {
                text.text = "Key binding";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Назначение клавиш";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "Asignación de claves";
                DerzeitigerText = text.text;
            }
        }
        // Servername rewrites both the UI.Text and the InputField on this object and applies
        // six-character integer input. The guard compares the label text, so the field settings
        // are reapplied only when that language's label is not already shown.
        if(gameObject.name == "Servername")
        {
            if(Sprache == "Deutsch" && text.text != "Nummernschild")
            {
                text.text = "Nummernschild";
                // Requires an InputField on the same object, fetched without a null check.
                transform.GetComponent<UnityEngine.UI.InputField>().text = "Nummernschild";
                transform.GetComponent<UnityEngine.UI.InputField>().characterLimit = 6;
                transform.GetComponent<UnityEngine.UI.InputField>().contentType = UnityEngine.UI.InputField.ContentType.IntegerNumber;
                // Storing the localized label in DerzeitigerText means a later Text_DE_Setzen call
                // sees a value other than its German label and resets the field, unless Sprache is
                // Deutsch.
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "License plate")
            {
                text.text = "License plate";
                transform.GetComponent<UnityEngine.UI.InputField>().text = "License plate";
                transform.GetComponent<UnityEngine.UI.InputField>().characterLimit = 6;
                transform.GetComponent<UnityEngine.UI.InputField>().contentType = UnityEngine.UI.InputField.ContentType.IntegerNumber;
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Номерной знак")
            {
                text.text = "Номерной знак";
                transform.GetComponent<UnityEngine.UI.InputField>().text = "Номерной знак";
                transform.GetComponent<UnityEngine.UI.InputField>().characterLimit = 6;
                transform.GetComponent<UnityEngine.UI.InputField>().contentType = UnityEngine.UI.InputField.ContentType.IntegerNumber;
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Matrícula")
            {
                text.text = "Matrícula";
                transform.GetComponent<UnityEngine.UI.InputField>().text = "Matrícula";
                transform.GetComponent<UnityEngine.UI.InputField>().characterLimit = 6;
                transform.GetComponent<UnityEngine.UI.InputField>().contentType = UnityEngine.UI.InputField.ContentType.IntegerNumber;
                DerzeitigerText = text.text;
            }
        }
        // beitreten uses the same four strings as JoinButtonJoinMenu further down, each guarded.
        if(gameObject.name == "beitreten")
        {
            if(Sprache == "Deutsch" && text.text != "beitreten")
            {
                text.text = "beitreten";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "join")
            {
                text.text = "join";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "вступить")
            {
                text.text = "вступить";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "únete")
            {
                text.text = "únete";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "abbrechen")
        {
            if(Sprache == "Deutsch" && text.text != "abbrechen")
            {
                text.text = "abbrechen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "cancel")
            {
                text.text = "cancel";
                DerzeitigerText = text.text;
            }
            // abbrechen: Russisch and Spanisch have no guard and assign on every call.
            if(Sprache == "Russisch")
            {
                text.text = "Отмена";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch")
            {
                text.text = "cancelar";
                DerzeitigerText = text.text;
            }
        }
        // Gesperrt_Text and the three level blocks after it are fully guarded.
        if(gameObject.name == "Gesperrt_Text")
        {
            if(Sprache == "Deutsch" && text.text != "Gesperrt")
            {
                text.text = "Gesperrt";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Locked")
            {
                text.text = "Locked";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Заблокировано")
            {
                text.text = "Заблокировано";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "bloqueado")
            {
                text.text = "bloqueado";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Gesperrt_Experte_Level_10")
        {
            if(Sprache == "Deutsch" && text.text != "(Experte Level 10)")
            {
                text.text = "(Experte Level 10)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "(Expert Level 10)")
            {
                text.text = "(Expert Level 10)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "(Уровень эксперта 10)")
            {
                text.text = "(Уровень эксперта 10)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "(Nivel experto 10)")
            {
                text.text = "(Nivel experto 10)";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Gesperrt_Experte_Level_20")
        {
            if(Sprache == "Deutsch" && text.text != "(Experte Level 20)")
            {
                text.text = "(Experte Level 20)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "(Expert Level 20)")
            {
                text.text = "(Expert Level 20)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "(Уровень эксперта 20)")
            {
                text.text = "(Уровень эксперта 20)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "(Nivel experto 20)")
            {
                text.text = "(Nivel experto 20)";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Gesperrt_Experte_Level_30")
        {
            if(Sprache == "Deutsch" && text.text != "(Experte Level 30)")
            {
                text.text = "(Experte Level 30)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "(Expert Level 30)")
            {
                text.text = "(Expert Level 30)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "(Уровень эксперта 30)")
            {
                text.text = "(Уровень эксперта 30)";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "(Nivel experto 30)")
            {
                text.text = "(Nivel experto 30)";
                DerzeitigerText = text.text;
            }
        }
        // The two Einleitung_Exo blocks use TMPro_Text both to compare and to write, so these
        // objects need a TextMeshPro component; text is not touched.
        if(gameObject.name == "Einleitung_Exo")
        {
            if(Sprache == "Deutsch" && TMPro_Text.text != "Der, welcher im Angesicht des Teufels, versucht diesen zu besiegen und nicht vor der unendlichen Dunkelheit erzittert, muss folgende Worte sprechen, um den Teufel und alle teuflischen Wesen aus der Welt der Lebenden zu verbannen.")
            {
                TMPro_Text.text = "Der, welcher im Angesicht des Teufels, versucht diesen zu besiegen und nicht vor der unendlichen Dunkelheit erzittert, muss folgende Worte sprechen, um den Teufel und alle teuflischen Wesen aus der Welt der Lebenden zu verbannen.";
                DerzeitigerText = TMPro_Text.text;
            }
            if(Sprache == "English" && TMPro_Text.text != "He who, in the face of the devil, tries to defeat him and does not tremble before the infinite darkness, must speak the following words to banish the devil and all devilish beings from the world of the living.")
            {
                TMPro_Text.text = "He who, in the face of the devil, tries to defeat him and does not tremble before the infinite darkness, must speak the following words to banish the devil and all devilish beings from the world of the living.";
                DerzeitigerText = TMPro_Text.text;
            }
            if(Sprache == "Russisch" && TMPro_Text.text != "Тот, кто перед лицом дьявола пытается победить его и не дрогнет перед безграничной тьмой, должен произнести следующие слова, чтобы изгнать дьявола и всех дьявольских существ из мира живых.")
            {
                TMPro_Text.text = "Тот, кто перед лицом дьявола пытается победить его и не дрогнет перед безграничной тьмой, должен произнести следующие слова, чтобы изгнать дьявола и всех дьявольских существ из мира живых.";
                DerzeitigerText = TMPro_Text.text;
            }
            if(Sprache == "Spanisch" && TMPro_Text.text != "Aquel que, ante el diablo, intente vencerlo y no tiemble ante la oscuridad infinita, debe pronunciar las siguientes palabras para desterrar al diablo y a todos los seres diabólicos del mundo de los vivos.")
            {
                TMPro_Text.text = "Aquel que, ante el diablo, intente vencerlo y no tiemble ante la oscuridad infinita, debe pronunciar las siguientes palabras para desterrar al diablo y a todos los seres diabólicos del mundo de los vivos.";
                DerzeitigerText = TMPro_Text.text;
            }
        }
        // warte: the Russian branch has no guard, the other three do.
        if(gameObject.name == "warte")
        {
            if(Sprache == "Deutsch" && text.text != "warte auf Mitspieler")
            {
                text.text = "warte auf Mitspieler";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "waiting for players")
            {
                text.text = "waiting for players";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "ждем игроков";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "esperando a los jugadores")
            {
                text.text = "esperando a los jugadores";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Einleitung_Exo_0")
        {
            if(Sprache == "Deutsch" && TMPro_Text.text != "Exorzismus")
            {
                TMPro_Text.text = "Exorzismus";
                DerzeitigerText = TMPro_Text.text;
            }
            if(Sprache == "English" && TMPro_Text.text != "Exorcism")
            {
                TMPro_Text.text = "Exorcism";
                DerzeitigerText = TMPro_Text.text;
            }
            if(Sprache == "Russisch" && TMPro_Text.text != "Экзорцизм")
            {
                TMPro_Text.text = "Экзорцизм";
                DerzeitigerText = TMPro_Text.text;
            }
            if(Sprache == "Spanisch" && TMPro_Text.text != "Exorcismo")
            {
                TMPro_Text.text = "Exorcismo";
                DerzeitigerText = TMPro_Text.text;
            }
        }
        // The two headline blocks set font size 40 together with the text, only when the branch
        // runs; Russisch in Verteidigung has no guard and resets size 40 on every call.
        if(gameObject.name == "Überschrift_Verteidigung")
        {
            if(Sprache == "Deutsch" && text.text != "Verteidigung")
            {
                text.text = "Verteidigung";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Defense")
            {
                text.text = "Defense";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Защита";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Defensa")
            {
                text.text = "Defensa";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Überschrift_Verhalten")
        {
            if(Sprache == "Deutsch" && text.text != "Verhalten")
            {
                text.text = "Verhalten";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Behavior")
            {
                text.text = "Behavior";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Поведение")
            {
                text.text = "Поведение";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Comportamiento")
            {
                text.text = "Comportamiento";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
        }
        // Only the Spanish branch changes the font size to 40 here; the other languages leave the
        // size as it was.
        if(gameObject.name == "Lobby-Liste")
        {
            if(Sprache == "Deutsch" && text.text != "Lobby-Liste")
            {
                text.text = "Lobby-Liste";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "lobbies")
            {
                text.text = "lobbies";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "лобби")
            {
                text.text = "лобби";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Lista del lobby")
            {
                text.text = "Lista del lobby";
                text.fontSize = 40;
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "AlleLobbys")
        {
            if(Sprache == "Deutsch" && text.text != "Alle")
            {
                text.text = "Alle";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "all")
            {
                text.text = "all";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "все")
            {
                text.text = "все";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "todos")
            {
                text.text = "todos";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "FreundeLobbies")
        {
            if(Sprache == "Deutsch" && text.text != "Freunde")
            {
                text.text = "Freunde";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "friends")
            {
                text.text = "friends";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Друзья")
            {
                text.text = "Друзья";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Amigos")
            {
                text.text = "Amigos";
                DerzeitigerText = text.text;
            }
        }
        // English and Spanisch write the same word, so switching between them skips the write.
        if(gameObject.name == "sichtbarLobbyEigen")
        {
            if(Sprache == "Deutsch" && text.text != "sichtbar")
            {
                text.text = "sichtbar";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "visible")
            {
                text.text = "visible";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "видно")
            {
                text.text = "видно";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "visible")
            {
                text.text = "visible";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "offenLobbyEigen")
        {
            if(Sprache == "Deutsch" && text.text != "offen")
            {
                text.text = "offen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "open")
            {
                text.text = "open";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "открыть")
            {
                text.text = "открыть";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "abrir")
            {
                text.text = "abrir";
                DerzeitigerText = text.text;
            }
        }
        // eigeneLobbyText: the Russian branch is unguarded.
        if(gameObject.name == "eigeneLobbyText")
        {
            if(Sprache == "Deutsch" && text.text != "eigene Lobby:")
            {
                text.text = "eigene Lobby:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "own lobby:")
            {
                text.text = "own lobby:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch")
            {
                text.text = "Твое лобби:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "propio vestíbulo:")
            {
                text.text = "propio vestíbulo:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "AndereLobbyText")
        {
            if(Sprache == "Deutsch" && text.text != "andere Lobbies:")
            {
                text.text = "andere Lobbies:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "other lobbies:")
            {
                text.text = "other lobbies:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "другие лобби:")
            {
                text.text = "другие лобби:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "otros vestíbulos:")
            {
                text.text = "otros vestíbulos:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Tipp")
        {
            if(Sprache == "Deutsch" && text.text != "Tipp:")
            {
                text.text = "Tipp:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Hint:")
            {
                text.text = "Hint:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Совет:")
            {
                text.text = "Совет:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Consejo:")
            {
                text.text = "Consejo:";
                DerzeitigerText = text.text;
            }
        }
        // SPN_'s Deutsch and English labels differ only in capitalisation, so the case-sensitive
        // guard does trigger a rewrite when switching between them.
        if(gameObject.name == "SPN_")
        {
            if(Sprache == "Deutsch" && text.text != "Host")
            {
                text.text = "Host";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "host")
            {
                text.text = "host";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Хозяин")
            {
                text.text = "Хозяин";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Anfitrión")
            {
                text.text = "Anfitrión";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Version_")
        {
            if(Sprache == "Deutsch" && text.text != "Version")
            {
                text.text = "Version";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "version")
            {
                text.text = "version";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "версия")
            {
                text.text = "версия";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "versión")
            {
                text.text = "versión";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "EigeneLobbyHeadline")
        {
            if(Sprache == "Deutsch" && text.text != "deine Lobby")
            {
                text.text = "deine Lobby";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "your Lobby")
            {
                text.text = "your Lobby";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Твое лобби")
            {
                text.text = "Твое лобби";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Tu lobby")
            {
                text.text = "Tu lobby";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "WillkommenTut")
        {
            if(Sprache == "Deutsch" && text.text != "Willkommen beim Tutorial von MetaPhysical!")
            {
                text.text = "Willkommen beim Tutorial von MetaPhysical!";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Welcome to the MetaPhysical tutorial!")
            {
                text.text = "Welcome to the MetaPhysical tutorial!";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Добро пожаловать в учебное пособие по MetaPhysical!")
            {
                text.text = "Добро пожаловать в учебное пособие по MetaPhysical!";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "¡Bienvenido al tutorial de MetaPhysical!")
            {
                text.text = "¡Bienvenido al tutorial de MetaPhysical!";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "AufgabeHeadline")
        {
            if(Sprache == "Deutsch" && text.text != "Aufgabe:")
            {
                text.text = "Aufgabe:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Task:")
            {
                text.text = "Task:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Задача:")
            {
                text.text = "Задача:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Tarea:")
            {
                text.text = "Tarea:";
                DerzeitigerText = text.text;
            }
        }
        // These headings are written in upper case, while the German source strings Text_DE_Setzen
        // stores for RankingÜberschrift and PreisÜberschrift use mixed case.
        if(gameObject.name == "RankingÜberschrift")
        {
            if(Sprache == "Deutsch" && text.text != "RANGLISTE")
            {
                text.text = "RANGLISTE";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "RANKING")
            {
                text.text = "RANKING";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "РЕЙТИНГ-ЛИСТ")
            {
                text.text = "РЕЙТИНГ-ЛИСТ";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "CLASIFICACIÓN")
            {
                text.text = "CLASIFICACIÓN";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "PreisÜberschrift")
        {
            if(Sprache == "Deutsch" && text.text != "PREIS")
            {
                text.text = "PREIS";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "PRIZE")
            {
                text.text = "PRIZE";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "ПРИЗ")
            {
                text.text = "ПРИЗ";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "PREMIO")
            {
                text.text = "PREMIO";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Events")
        {
            if(Sprache == "Deutsch" && text.text != "Event-Platzierungen:")
            {
                text.text = "Event-Platzierungen:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Event placements:")
            {
                text.text = "Event placements:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Размещение событий:")
            {
                text.text = "Размещение событий:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Colocación de eventos:")
            {
                text.text = "Colocación de eventos:";
                DerzeitigerText = text.text;
            }
        }
        // ZielEventÜberschrift gets a heading in all four languages here, although Text_DE_Setzen
        // stores an empty source string for it.
        if(gameObject.name == "ZielEventÜberschrift")
        {
            if(Sprache == "Deutsch" && text.text != "FORTSCHRITT")
            {
                text.text = "FORTSCHRITT";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "PROGRESS")
            {
                text.text = "PROGRESS";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "ПРОГРЕСС")
            {
                text.text = "ПРОГРЕСС";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "PROGRESO")
            {
                text.text = "PROGRESO";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "TutSkip")
        {
            if(Sprache == "Deutsch" && text.text != "Drücke 'Entfernen', um das Tutorial zu überspringen.")
            {
                text.text = "Drücke 'Entfernen', um das Tutorial zu überspringen.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Press 'delete' to skip the tutorial.")
            {
                text.text = "Press 'delete' to skip the tutorial.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Нажми 'удалить', чтобы пропустить инструкцию.")
            {
                text.text = "Нажми 'удалить', чтобы пропустить инструкцию.";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Pulsa 'eliminar' para saltarte el tutorial.")
            {
                text.text = "Pulsa 'eliminar' para saltarte el tutorial.";
                DerzeitigerText = text.text;
            }
        }
        // The parent's name chooses the label, as in Text_DE_Setzen. Where labels are identical
        // across languages, like EMF, the guard skips the write when switching between those
        // languages.
        if(gameObject.name == "Beweise_Eigenschaft_Schrift")
        {
            if(transform.parent.gameObject.name == "EMF")
            {
                if(Sprache == "Deutsch" && text.text != "EMF")
                {
                    text.text = "EMF";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "EMF")
                {
                    text.text = "EMF";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "ЭМП")
                {
                    text.text = "ЭМП";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "EMF")
                {
                    text.text = "EMF";
                    DerzeitigerText = text.text;
                }
            }
            if(transform.parent.gameObject.name == "EMF5")
            {
                if(Sprache == "Deutsch" && text.text != "EMF5")
                {
                    text.text = "EMF5";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "EMF5")
                {
                    text.text = "EMF5";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "ЭМП5")
                {
                    text.text = "ЭМП5";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "EMF5")
                {
                    text.text = "EMF5";
                    DerzeitigerText = text.text;
                }
            }
            if(transform.parent.gameObject.name == "Temp")
            {
                if(Sprache == "Deutsch" && text.text != "Kalte Stellen")
                {
                    text.text = "Kalte Stellen";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "Cold spots")
                {
                    text.text = "Cold spots";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "Холодные пятна")
                {
                    text.text = "Холодные пятна";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "Puntos fríos")
                {
                    text.text = "Puntos fríos";
                    DerzeitigerText = text.text;
                }
            }
            if(transform.parent.gameObject.name == "MinusGrade")
            {
                if(Sprache == "Deutsch" && text.text != "Minusgrade")
                {
                    text.text = "Minusgrade";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "Freezing temperatures")
                {
                    text.text = "Freezing temperatures";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "Минусовые градусы")
                {
                    text.text = "Минусовые градусы";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "Menos grados")
                {
                    text.text = "Menos grados";
                    DerzeitigerText = text.text;
                }
            }
            if(transform.parent.gameObject.name == "BMelder")
            {
                if(Sprache == "Deutsch" && text.text != "Bewegungsmelder")
                {
                    text.text = "Bewegungsmelder";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "Motion detector")
                {
                    text.text = "Motion detector";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "Детектор движения")
                {
                    text.text = "Детектор движения";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "Detector de movimiento")
                {
                    text.text = "Detector de movimiento";
                    DerzeitigerText = text.text;
                }
            }
            // Ghostbox: Deutsch and English share a label, Russisch and Spanisch each have their
            // own.
            if(transform.parent.gameObject.name == "Ghostbox")
            {
                if(Sprache == "Deutsch" && text.text != "Ghostbox")
                {
                    text.text = "Ghostbox";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "Ghostbox")
                {
                    text.text = "Ghostbox";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "Радио")
                {
                    text.text = "Радио";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "Radio")
                {
                    text.text = "Radio";
                    DerzeitigerText = text.text;
                }
            }
            if(transform.parent.gameObject.name == "Fingerabdrücke")
            {
                if(Sprache == "Deutsch" && text.text != "Fingerabdrücke")
                {
                    text.text = "Fingerabdrücke";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "Fingerprints")
                {
                    text.text = "Fingerprints";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "Отпечатки пальцев")
                {
                    text.text = "Отпечатки пальцев";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "Huellas dactilares")
                {
                    text.text = "Huellas dactilares";
                    DerzeitigerText = text.text;
                }
            }
            if(transform.parent.gameObject.name == "Orb")
            {
                if(Sprache == "Deutsch" && text.text != "Orb")
                {
                    text.text = "Orb";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "English" && text.text != "Orb")
                {
                    text.text = "Orb";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Russisch" && text.text != "Призрачная сфера")
                {
                    text.text = "Призрачная сфера";
                    DerzeitigerText = text.text;
                }
                if(Sprache == "Spanisch" && text.text != "Orbe")
                {
                    text.text = "Orbe";
                    DerzeitigerText = text.text;
                }
            }
        }
        // RN_ gets a license-plate label here, while Text_DE_Setzen stores an empty source string
        // for the same object. The English label is lower case, unlike Servername's.
        if(gameObject.name == "RN_")
        {
            if(Sprache == "Deutsch" && text.text != "Nummernschild")
            {
                text.text = "Nummernschild";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "license plate")
            {
                text.text = "license plate";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Номерной знак")
            {
                text.text = "Номерной знак";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Matrícula")
            {
                text.text = "Matrícula";
                DerzeitigerText = text.text;
            }
        }
        // Spieler_ is the third of the font-size names; its labels are written independently of
        // the size handling above.
        if(gameObject.name == "Spieler_")
        {
            if(Sprache == "Deutsch" && text.text != "Spieler")
            {
                text.text = "Spieler";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "players")
            {
                text.text = "players";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "игроки")
            {
                text.text = "игроки";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "jugadores")
            {
                text.text = "jugadores";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "JoinButtonJoinMenu")
        {
            if(Sprache == "Deutsch" && text.text != "beitreten")
            {
                text.text = "beitreten";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "join")
            {
                text.text = "join";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "вступить")
            {
                text.text = "вступить";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "únete")
            {
                text.text = "únete";
                DerzeitigerText = text.text;
            }
        }
        // The German text here has no trailing colon, unlike the source string Text_DE_Setzen
        // stores for ExperteFür.
        if(gameObject.name == "ExperteFür")
        {
            if(Sprache == "Deutsch" && text.text != "Du bist Experte für")
            {
                text.text = "Du bist Experte für";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "You are an expert for")
            {
                text.text = "You are an expert for";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Ты эксперт для")
            {
                text.text = "Ты эксперт для";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Eres un experto para")
            {
                text.text = "Eres un experto para";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Allgemeines")
        {
            if(Sprache == "Deutsch" && text.text != "Allgemein")
            {
                text.text = "Allgemein";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "General")
            {
                text.text = "General";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Общие")
            {
                text.text = "Общие";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "General")
            {
                text.text = "General";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "ExperteBeschreibung")
        {
            if(Sprache == "Deutsch" && text.text != "Erklärung für das Experten-System")
            {
                text.text = "Erklärung für das Experten-System";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Explanation for the expert system")
            {
                text.text = "Explanation for the expert system";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Объяснение для экспертной системы")
            {
                text.text = "Объяснение для экспертной системы";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Explicación del sistema experto")
            {
                text.text = "Explicación del sistema experto";
                DerzeitigerText = text.text;
            }
        }
        // The long explanation is compared before writing, then line spacing is applied
        // separately: 0.77 for Russisch and 1.12 for the other three, checked on every call even
        // when the text already matches.
        if(gameObject.name == "ErklärungExperte")
        {
            if(Sprache == "Deutsch")
            {
                if(text.text != "Du kannst Experte bei bestimmten Typen von Kreaturen sein. \nMit voranschreitendem Expertenstatus schaltest du Hinweise auf das Verhalten bestimmter Kreaturen frei, die du entsprechend im Journal nachgucken kannst. \nDie Expertenstufen laufen in drei Ettappen ab. Jede davon schaltet jeweils eine Zeile der Hinweise auf das Verhalten frei.\nPunkte für die Expertenstufen erhälst du, sobald du die entsprechenden Kreaturen selbst vernichtest. \n10 Punkte - 1. Zeile \n20 Punkte - 2. Zeile \n30 Punkte - 3. Zeile  \nSobald du Experte bist, bekommst du auch ein Abzeichen, auf dem steht, in wievielen Bereichen du Experte bist.")
                {
                    text.text = "Du kannst Experte bei bestimmten Typen von Kreaturen sein. \nMit voranschreitendem Expertenstatus schaltest du Hinweise auf das Verhalten bestimmter Kreaturen frei, die du entsprechend im Journal nachgucken kannst. \nDie Expertenstufen laufen in drei Ettappen ab. Jede davon schaltet jeweils eine Zeile der Hinweise auf das Verhalten frei.\nPunkte für die Expertenstufen erhälst du, sobald du die entsprechenden Kreaturen selbst vernichtest. \n10 Punkte - 1. Zeile \n20 Punkte - 2. Zeile \n30 Punkte - 3. Zeile  \nSobald du Experte bist, bekommst du auch ein Abzeichen, auf dem steht, in wievielen Bereichen du Experte bist.";
                    DerzeitigerText = text.text;
                }
                if(text.lineSpacing != 1.12f)
                {
                    text.lineSpacing = 1.12f;
                }
            }
            if(Sprache == "English")
            {
                if(text.text != "You can be an expert on certain types of creatures. \nAs your expert status progresses, you unlock clues to the behaviour of certain creatures, which you can look up in the Journal.\nThe expert levels proceed in three stages. Each stage unlocks one line of behavioural clues.\nYou get points for the expert levels as soon as you defeat the corresponding creatures yourself.\n10 points - 1st line\n20 points - 2nd line\n30 points - 3rd line \nAs soon as you are an expert, you also get a badge that shows how many areas you are an expert in.")
                {
                    text.text = "You can be an expert on certain types of creatures. \nAs your expert status progresses, you unlock clues to the behaviour of certain creatures, which you can look up in the Journal.\nThe expert levels proceed in three stages. Each stage unlocks one line of behavioural clues.\nYou get points for the expert levels as soon as you defeat the corresponding creatures yourself.\n10 points - 1st line\n20 points - 2nd line\n30 points - 3rd line \nAs soon as you are an expert, you also get a badge that shows how many areas you are an expert in.";
                    DerzeitigerText = text.text;
                }
                if(text.lineSpacing != 1.12f)
                {
                    text.lineSpacing = 1.12f;
                }
            }
            if(Sprache == "Russisch")
            {
                if(text.text != "Ты можешь стать экспертом по определенным видам существ.\nПо мере продвижения твоего статуса эксперта ты раскрываешь подсказки о поведении определенных существ, которые ты можешь найти в журнале.\nУровни экспертов проходят в три этапа. Каждый этап раскрывает одну строчку поведенческих подсказок.\nТы получаешь очки за экспертные уровни, как только сам уничтожишь соответствующих существ.\n10 очков - 1-я строчка\n20 очков - 2-я строчка\n30 очков - 3-я строчка\nКак только ты становишься экспертом, ты также получаешь нагрудный знак, который показывает, в скольких типах существ ты являешься экспертом.")
                {
                    text.text = "Ты можешь стать экспертом по определенным видам существ.\nПо мере продвижения твоего статуса эксперта ты раскрываешь подсказки о поведении определенных существ, которые ты можешь найти в журнале.\nУровни экспертов проходят в три этапа. Каждый этап раскрывает одну строчку поведенческих подсказок.\nТы получаешь очки за экспертные уровни, как только сам уничтожишь соответствующих существ.\n10 очков - 1-я строчка\n20 очков - 2-я строчка\n30 очков - 3-я строчка\nКак только ты становишься экспертом, ты также получаешь нагрудный знак, который показывает, в скольких типах существ ты являешься экспертом.";
                    DerzeitigerText = text.text;
                }
                if(text.lineSpacing != 0.77f)
                {
                    text.lineSpacing = 0.77f;
                }
            }
            if(Sprache == "Spanisch")
            {
                if(text.text != "Puedes ser un experto en determinados tipos de criaturas. A medida que avanza tu condición de experto, desbloqueas pistas sobre el comportamiento de ciertas criaturas, que puedes consultar en el Diario.\nLos niveles de experto se desarrollan en tres etapas. Cada etapa desbloquea una línea de pistas sobre el comportamiento.\nObtendrás puntos por los niveles de experto en cuanto derrotes tú mismo a las criaturas correspondientes.\n10 puntos - 1ª línea\n20 puntos - 2ª línea\n30 puntos - 3ª línea\nEn cuanto seas experto, también obtendrás una insignia que muestra en cuántas áreas eres experto.")
                {
                    text.text = "Puedes ser un experto en determinados tipos de criaturas. A medida que avanza tu condición de experto, desbloqueas pistas sobre el comportamiento de ciertas criaturas, que puedes consultar en el Diario.\nLos niveles de experto se desarrollan en tres etapas. Cada etapa desbloquea una línea de pistas sobre el comportamiento.\nObtendrás puntos por los niveles de experto en cuanto derrotes tú mismo a las criaturas correspondientes.\n10 puntos - 1ª línea\n20 puntos - 2ª línea\n30 puntos - 3ª línea\nEn cuanto seas experto, también obtendrás una insignia que muestra en cuántas áreas eres experto.";
                    DerzeitigerText = text.text;
                }
                if(text.lineSpacing != 1.12f)
                {
                    text.lineSpacing = 1.12f;
                }
            }
        }
        if(gameObject.name == "Erledigt")
        {
            if(Sprache == "Deutsch" && text.text != "Siege")
            {
                text.text = "Siege";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Victories")
            {
                text.text = "Victories";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Победы")
            {
                text.text = "Победы";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Victorias")
            {
                text.text = "Victorias";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "refreshJoinText")
        {
            if(Sprache == "Deutsch" && text.text != "suchen")
            {
                text.text = "suchen";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "refresh")
            {
                text.text = "refresh";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "поиск")
            {
                text.text = "поиск";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "actualizar")
            {
                text.text = "actualizar";
                DerzeitigerText = text.text;
            }
        }
        // Creature-type labels. Where a name is the same in several languages, such as Poltergeist
        // or Banshee, switching between those languages skips the write.
        if(gameObject.name == "Experte_Geist")
        {
            if(Sprache == "Deutsch" && text.text != "Geist:")
            {
                text.text = "Geist:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Spirit:")
            {
                text.text = "Spirit:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Призрак:")
            {
                text.text = "Призрак:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Espíritu:")
            {
                text.text = "Espíritu:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Dschinn")
        {
            if(Sprache == "Deutsch" && text.text != "Dschinn:")
            {
                text.text = "Dschinn:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Djinn:")
            {
                text.text = "Djinn:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Джинн:")
            {
                text.text = "Джинн:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Djinn:")
            {
                text.text = "Djinn:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Nonne")
        {
            if(Sprache == "Deutsch" && text.text != "Nonne:")
            {
                text.text = "Nonne:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Nun:")
            {
                text.text = "Nun:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Монашка:")
            {
                text.text = "Монашка:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Monja:")
            {
                text.text = "Monja:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Dämon")
        {
            if(Sprache == "Deutsch" && text.text != "Dämon:")
            {
                text.text = "Dämon:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Demon:")
            {
                text.text = "Demon:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Демон:")
            {
                text.text = "Демон:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Demonio:")
            {
                text.text = "Demonio:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Nachtmahr")
        {
            if(Sprache == "Deutsch" && text.text != "Nachtmahr:")
            {
                text.text = "Nachtmahr:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Nightmare:")
            {
                text.text = "Nightmare:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Мара:")
            {
                text.text = "Мара:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Pesadilla:")
            {
                text.text = "Pesadilla:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Poltergeist")
        {
            if(Sprache == "Deutsch" && text.text != "Poltergeist:")
            {
                text.text = "Poltergeist:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Poltergeist:")
            {
                text.text = "Poltergeist:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Полтергейст:")
            {
                text.text = "Полтергейст:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Poltergeist:")
            {
                text.text = "Poltergeist:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Wiedergänger")
        {
            if(Sprache == "Deutsch" && text.text != "Wiedergänger:")
            {
                text.text = "Wiedergänger:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Revenant:")
            {
                text.text = "Revenant:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Ревенант:")
            {
                text.text = "Ревенант:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Revenant:")
            {
                text.text = "Revenant:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Buruburu")
        {
            if(Sprache == "Deutsch" && text.text != "Buruburu:")
            {
                text.text = "Buruburu:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Buruburu:")
            {
                text.text = "Buruburu:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Бурубуру:")
            {
                text.text = "Бурубуру:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Buruburu:")
            {
                text.text = "Buruburu:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Shojo")
        {
            if(Sprache == "Deutsch" && text.text != "Shojo:")
            {
                text.text = "Shojo:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Shojo:")
            {
                text.text = "Shojo:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Сёдзё:")
            {
                text.text = "Сёдзё:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Shojo:")
            {
                text.text = "Shojo:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_YukiOnna")
        {
            if(Sprache == "Deutsch" && text.text != "Yuki Onna:")
            {
                text.text = "Yuki Onna:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Yuki Onna:")
            {
                text.text = "Yuki Onna:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Юки Онна:")
            {
                text.text = "Юки Онна:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Yuki Onna:")
            {
                text.text = "Yuki Onna:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Banshee")
        {
            if(Sprache == "Deutsch" && text.text != "Banshee:")
            {
                text.text = "Banshee:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Banshee:")
            {
                text.text = "Banshee:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Банши:")
            {
                text.text = "Банши:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Banshee:")
            {
                text.text = "Banshee:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Domowoj")
        {
            if(Sprache == "Deutsch" && text.text != "Domowoj:")
            {
                text.text = "Domowoj:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Domovoy:")
            {
                text.text = "Domovoy:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Домовой:")
            {
                text.text = "Домовой:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Domovoj:")
            {
                text.text = "Domovoj:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_BabaYaga")
        {
            if(Sprache == "Deutsch" && text.text != "Baba Yaga:")
            {
                text.text = "Baba Yaga:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Baba Yaga:")
            {
                text.text = "Baba Yaga:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Баба Яга:")
            {
                text.text = "Баба Яга:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Baba Yaga:")
            {
                text.text = "Baba Yaga:";
                DerzeitigerText = text.text;
            }
        }
        // Experte_Drak: all four languages write different spellings.
        if(gameObject.name == "Experte_Drak")
        {
            if(Sprache == "Deutsch" && text.text != "Drak:")
            {
                text.text = "Drak:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Drake:")
            {
                text.text = "Drake:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Драк:")
            {
                text.text = "Драк:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Drago:")
            {
                text.text = "Drago:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Phantom")
        {
            if(Sprache == "Deutsch" && text.text != "Phantom:")
            {
                text.text = "Phantom:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Phantom:")
            {
                text.text = "Phantom:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Фантом:")
            {
                text.text = "Фантом:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Fantasma:")
            {
                text.text = "Fantasma:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Formwandler")
        {
            if(Sprache == "Deutsch" && text.text != "Formwandler:")
            {
                text.text = "Formwandler:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Shapeshifter:")
            {
                text.text = "Shapeshifter:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Оборотень:")
            {
                text.text = "Оборотень:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Cambiante:")
            {
                text.text = "Cambiante:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Arachne")
        {
            if(Sprache == "Deutsch" && text.text != "Arachne:")
            {
                text.text = "Arachne:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Arachne:")
            {
                text.text = "Arachne:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Арахна:")
            {
                text.text = "Арахна:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Aracne:")
            {
                text.text = "Aracne:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "Experte_Ghul")
        {
            if(Sprache == "Deutsch" && text.text != "Ghul:")
            {
                text.text = "Ghul:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Ghoul:")
            {
                text.text = "Ghoul:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Гуль:")
            {
                text.text = "Гуль:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Gul:")
            {
                text.text = "Gul:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "StatsÜberschrift")
        {
            if(Sprache == "Deutsch" && text.text != "Statistik")
            {
                text.text = "Statistik";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Statistics")
            {
                text.text = "Statistics";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Статистика")
            {
                text.text = "Статистика";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Estadísticas")
            {
                text.text = "Estadísticas";
                DerzeitigerText = text.text;
            }
        }
        // LevelB writes the same strings as the Stufe block.
        if(gameObject.name == "LevelB")
        {
            if(Sprache == "Deutsch" && text.text != "Level:")
            {
                text.text = "Level:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Level:")
            {
                text.text = "Level:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Уровень:")
            {
                text.text = "Уровень:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Nivel:")
            {
                text.text = "Nivel:";
                DerzeitigerText = text.text;
            }
        }
        if(gameObject.name == "EP")
        {
            if(Sprache == "Deutsch" && text.text != "Erfahrungspunkte:")
            {
                text.text = "Erfahrungspunkte:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Experience points:")
            {
                text.text = "Experience points:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Очки опыта:")
            {
                text.text = "Очки опыта:";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Puntos de experiencia:")
            {
                text.text = "Puntos de experiencia:";
                DerzeitigerText = text.text;
            }
        }
        // Only the Spanish label carries a trailing colon here.
        if(gameObject.name == "ExperteB")
        {
            if(Sprache == "Deutsch" && text.text != "Experten-Status")
            {
                text.text = "Experten-Status";
                DerzeitigerText = text.text;
            }
            if(Sprache == "English" && text.text != "Expert status")
            {
                text.text = "Expert status";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Russisch" && text.text != "Экспертный статус")
            {
                text.text = "Экспертный статус";
                DerzeitigerText = text.text;
            }
            if(Sprache == "Spanisch" && text.text != "Estado de experto:")
            {
                text.text = "Estado de experto:";
                DerzeitigerText = text.text;
            }
        }
        // Recording the handled language, as at the end of Text_DE_Setzen, stops Update's Sprache
        // != Sprache_Buffer test from firing after this call.
        Sprache_Buffer = Sprache;
    }
    /// <summary>
    /// Each frame: pulls the language name from the settings object, caches that object, and calls
    /// Text_DE_Setzen_Befehl on a language change, when UpdateOnUpdate is set, or while DE_Text is
    /// empty. An active object named Spracheinstellungen with a spracheinstellungen component must
    /// exist; GameObject.Find returns null otherwise and the reads throw.
    /// </summary>
    void Update()
    {
        // Find by name runs twice per frame here, independent of the cached SpracheOBJ; copying
        // only on a difference keeps Sprache unchanged while the setting holds.
        if(Sprache != GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache)
        {
            Sprache = GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache;
        }
        // SpracheOBJ is looked up once and then reused for the SpracheAnpassen read below.
        if(SpracheOBJ == null)
        {
			SpracheOBJ = GameObject.Find("Spracheinstellungen");
        }
		bool Anpassen = SpracheOBJ.transform.GetComponent<spracheinstellungen>().SpracheAnpassen;
        // Sprache_Buffer advances only when Text_DE_Setzen or TextAnpassenInhalt runs. After a
        // language change with DE_Text already filled, this test stays true and the call repeats
        // each frame without effect.
        if(Sprache != Sprache_Buffer)
        {
            Text_DE_Setzen_Befehl();
        }
        // With UpdateOnUpdate the gate is checked every frame regardless of language, but it still
        // needs an empty DE_Text to do anything.
        if(UpdateOnUpdate)
        {
            Text_DE_Setzen_Befehl();
        }
        // Objects whose DE_Text stays empty, such as RN_ or a Seite under an unknown parent, pass
        // this test every frame and run Text_DE_Setzen each time.
        if(transform.GetComponent<deepl_integration>() && transform.GetComponent<deepl_integration>().DE_Text == "")
        {
            Text_DE_Setzen_Befehl();
        }
    }
}
