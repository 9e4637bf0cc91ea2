using System;
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;


/// <summary>
/// Expects a PhotonView and a deepl_integration component on the same object, plus scene objects
/// named "Buch" (with SeasonalCreature), "Spracheinstellungen" (with spracheinstellungen) and
/// "GeistCreator" (with GeistCreator). The methods below look these up by name or type and
/// dereference the result straight away, so a missing object stops the calling method with a null
/// reference.
/// </summary>
public class ZeitungLevelAuswahl : MonoBehaviour
{
    /// <summary>
    /// When true, UpdateNachXFramesZeitung stops copying AusgewählterTyp into GeistCreator.Typ, so
    /// a type set on GeistCreator by other means is kept; the level name is still copied either
    /// way.
    /// </summary>
    public bool DebugOptions;
    public GameObject LevelAuswahlBuchChild;
    /// <summary>
    /// Needs a UnityEngine.UI.Text component, because Begin writes the formatted day.month.year
    /// string into it.
    /// </summary>
    public GameObject Datum;
    /// <summary>
    /// Two-character day and month strings, zero-padded by Begin so single digits read as "05"
    /// rather than "5".
    /// </summary>
    public string Tag, Monat;
    /// <summary>
    /// Name of the active scene as last seen by UpdateNachXFramesZeitung; a change triggers the
    /// update of every WerbungZeitung.SceneBuffer, and its "Haus"/"Menu" substrings select the
    /// per-scene handling.
    /// </summary>
    public string AktuellesLevel;
    /// <summary>
    /// ArtikelSpracheEingesetzt turns true at the end of Begin and keeps UpdateNachXFramesZeitung
    /// from calling Begin again; SpracheGewählt is set by SpracheGewähltFK and gates both Begin and
    /// the start of a random assignment.
    /// </summary>
    public bool ArtikelSpracheEingesetzt, SpracheGewählt;
    public GameObject Benutzer;
    /// <summary>
    /// Anzahl_Start_Monster is the number of placements WartenGeistÜbersichtErstellen and
    /// SetzeArtikel_Monster aim for; Anzahl_Aktuell_Monster counts placements so far and is reset
    /// to 0 whenever a new scene visit resets the paper.
    /// </summary>
    public int Anzahl_Start_Monster, Anzahl_Aktuell_Monster;


    /// <summary>
    /// Random indices into AlleArtikel; the numbered ones hold the eight distinct slots chosen by
    /// WarteDannGeistÜbersichtErstellenNeu, the unnumbered one the single slot chosen by the
    /// one-at-a-time methods. The two lines below follow the same scheme for AlleTypen and Level.
    /// </summary>
    public int ZufallsnummerArtikel, ZufallsnummerArtikel_1, ZufallsnummerArtikel_2, ZufallsnummerArtikel_3, ZufallsnummerArtikel_4, ZufallsnummerArtikel_5, ZufallsnummerArtikel_6, ZufallsnummerArtikel_7, ZufallsnummerArtikel_8;
    public int ZufallsnummerMonster, ZufallsnummerMonster_1, ZufallsnummerMonster_2, ZufallsnummerMonster_3, ZufallsnummerMonster_4, ZufallsnummerMonster_5, ZufallsnummerMonster_6, ZufallsnummerMonster_7, ZufallsnummerMonster_8;
    public int ZufallsnummerLevel, ZufallsnummerLevel_1, ZufallsnummerLevel_2, ZufallsnummerLevel_3, ZufallsnummerLevel_4, ZufallsnummerLevel_5, ZufallsnummerLevel_6, ZufallsnummerLevel_7, ZufallsnummerLevel_8;

    /// <summary>
    /// The fifteen article objects in fixed order; position i here matches position i in
    /// AlleArtikel_Typen and AlleArtikel_Level, and every per-slot copy relies on that alignment.
    /// </summary>
    public List<GameObject> AlleArtikel;
    /// <summary>
    /// Creature type ID per article slot, where 0 marks a slot that received no creature in the
    /// current assignment.
    /// </summary>
    public List<int> AlleArtikel_Typen;

    public GameObject Artikel_1;
    public GameObject Artikel_2;
    public GameObject Artikel_3;
    public GameObject Artikel_4;
    public GameObject Artikel_5;
    public GameObject Artikel_6;
    public GameObject Artikel_7;
    public GameObject Artikel_8;
    public GameObject Artikel_9;
    public GameObject Artikel_10;
    public GameObject Artikel_11;
    public GameObject Artikel_12;
    public GameObject Artikel_13;
    public GameObject Artikel_14;
    public GameObject Artikel_15;

    public GameObject Artikel_1_OL;
    public GameObject Artikel_2_OL;
    public GameObject Artikel_3_OL;
    public GameObject Artikel_4_OL;
    public GameObject Artikel_5_OL;
    public GameObject Artikel_6_OL;
    public GameObject Artikel_7_OL;
    public GameObject Artikel_8_OL;
    public GameObject Artikel_9_OL;
    public GameObject Artikel_10_OL;
    public GameObject Artikel_11_OL;
    public GameObject Artikel_12_OL;
    public GameObject Artikel_13_OL;
    public GameObject Artikel_14_OL;
    public GameObject Artikel_15_OL;

    /// <summary>
    /// Pool of creature type IDs the random assignment draws from: 22 fixed IDs plus an optional
    /// seasonal ID added by Begin.
    /// </summary>
    public List<int> AlleTypen;

    /// <summary>
    /// Level holds the level names Haus1 to Haus11, which are also dictionary keys and scene names;
    /// AlleArtikel_Level holds the level name per article slot, with "" for unassigned slots;
    /// Zurücksetzen drains None_Artkel_Benutzt one entry per call.
    /// </summary>
    public List<string> Level, AlleArtikel_Level, None_Artkel_Benutzt, LeereListe;

    /// <summary>
    /// Progress counter for one menu visit: the assignment coroutine adds 1 and
    /// ArtikelGeistÜbersichtSenden adds 1, so a finished cycle leaves it at 2, and only 0 lets
    /// UpdateNachXFramesZeitung start a new assignment.
    /// </summary>
    public int Fortschritt;
    /// <summary>
    /// GeistÜbersichtImGange is true while an assignment coroutine runs and blocks a second start;
    /// the other three record that the assignment, the copy into the articles and the text
    /// selection each happened in this cycle.
    /// </summary>
    public bool GeistÜbersichtImGange, GeistÜbersichtErstellt, ArtikelGeistInfoGesendet, ArtikelAussehenDurchgeführt;

    /// <summary>
    /// GeistÜbersichtZurückgesetzt is set when Zurücksetzen has emptied all lists;
    /// NeueGeistÜbersichtErstellt is set by ÜbersichtZurücksetzen; UpdateNachXFramesZeitung clears
    /// both in the main-menu scene.
    /// </summary>
    public bool GeistÜbersichtZurückgesetzt, NeueGeistÜbersichtErstellt;

    public int Typ;
    /// <summary>
    /// Level name chosen for the next load; RPC_LadeBildschirm sets it on every client, and it
    /// serves both as the key into the loading-screen dictionaries and as the scene name passed to
    /// PhotonNetwork.LoadLevel.
    /// </summary>
    public string AusgewähltesLVL;
    /// <summary>
    /// Creature type ID copied into GeistCreator.Typ on every update tick unless DebugOptions is
    /// set; GeschlechtAnpassenFuerGeistCreator also branches on it.
    /// </summary>
    public int AusgewählterTyp;
    /// <summary>
    /// AusgewählesOverlay is the level overlay whose selection SetzeKreisAusgewähltZurück resets
    /// after 15 seconds; GeistCreatorGO caches the object named GeistCreator and is looked up again
    /// whenever it is null.
    /// </summary>
    public GameObject AusgewählesOverlay, GeistCreatorGO;

    /// <summary>
    /// Player-tagged objects, collected by LoadLadeScreen and, while the field is null, on the
    /// Loading scene.
    /// </summary>
    public GameObject[] AlleSpieler;
    /// <summary>
    /// True once the master client has ordered the level load; it stops the Loading-scene branch
    /// from issuing the load again and is cleared and broadcast as false in Haus and Menu scenes.
    /// </summary>
    public bool LadeBefehlLVLerteilt;
    /// <summary>
    /// Set on every client through RPC_ZurückZumHM; while true, the Loading scene shows the
    /// main-menu overlay and the master client loads MainMenuAfterStart instead of the chosen
    /// level.
    /// </summary>
    public bool ZurückZumHM;
    /// <summary>
    /// Loading-screen tips; LateUpdate shows one at random per visit to the Loading scene, so the
    /// list must not be empty there.
    /// </summary>
    public List<string> LadeTipps;
    /// <summary>
    /// True once a tip has been shown in the current Loading visit; it is cleared in any other
    /// scene so the next visit draws a new tip.
    /// </summary>
    public bool TippAngezeigt;
    public Image ProgressBar;
    /// <summary>
    /// Set by AufAnfang; it limits the reset in non-menu scenes to a single run per scene visit and
    /// is cleared again in the main-menu scene.
    /// </summary>
    public bool AufAnfangGestartet;
    public bool ArtikelBefüllt;

    /// <summary>
    /// Each headline list is index-aligned with its text list, so headline i belongs to text i;
    /// Begin appends to these lists and LadeScreenSpracheAnpassen empties the creature ones before
    /// it calls Begin.
    /// </summary>
    public List<string> Überschrift_Generisch, Text_Generisch;
    public List<string> Überschrift_None, Text_None;
    public List<string> Überschrift_Geist, Text_Geist;
    public List<string> Überschrift_Dschinn, Text_Dschinn;
    public List<string> Überschrift_Nonne, Text_Nonne;
    public List<string> Überschrift_Nachtmahr, Text_Nachtmahr;
    public List<string> Überschrift_Dämon, Text_Dämon;
    public List<string> Überschrift_Polter, Text_Polter;
    public List<string> Überschrift_Wiedergänger, Text_Wiedergänger;
    public List<string> Überschrift_Banshee, Text_Banshee;
    public List<string> Überschrift_Shojo, Text_Shojo;
    public List<string> Überschrift_Yuki_Onna, Text_Yuki_Onna;
    public List<string> Überschrift_Buruburu, Text_Buruburu;
    public List<string> Überschrift_Domowoj, Text_Domowoj;
    public List<string> Überschrift_BabaYaga, Text_BabaYaga;
    public List<string> Überschrift_Drak, Text_Drak;
    public List<string> Überschrift_Phantom, Text_Phantom;
    public List<string> Überschrift_Formwandler, Text_Formwandler;
    public List<string> Überschrift_Arachne, Text_Arachne;
    public List<string> Überschrift_Ghul, Text_Ghul;
    public List<string> Überschrift_Sirene, Text_Sirene;
    public List<string> Überschrift_Gargoyle, Text_Gargoyle;
    public List<string> Überschrift_Wendigo, Text_Wendigo;
    public List<string> Überschrift_Werwolf, Text_Werwolf;
    public List<string> Überschrift_SeasonalCreature, Text_SeasonalCreature;

    /// <summary>
    /// How often each level index 0 to 10 was chosen by WartenGeistÜbersichtErstellen; once a
    /// counter exceeds 2, that method moves a new pick to the next index.
    /// </summary>
    public int VerwendeteLevel_1, VerwendeteLevel_2, VerwendeteLevel_3, VerwendeteLevel_4, VerwendeteLevel_5, VerwendeteLevel_6, VerwendeteLevel_7, VerwendeteLevel_8, VerwendeteLevel_9, VerwendeteLevel_10, VerwendeteLevel_11;

    public AsyncOperation asyncOperation;
    /// <summary>
    /// Netzwerk and RoomControll are looked up by name each update tick while they are null.
    /// </summary>
    public GameObject Netzwerk;
    public GameObject RoomControll;
    /// <summary>
    /// Guards the master client's load of MainMenuAfterStart so it is issued only once per return;
    /// it is cleared once a Menu scene is active.
    /// </summary>
    public bool ZurückZumHHBefehlErteilt;
    /// <summary>
    /// The first two children of the scene object "Einblendungen", looked up again each tick on the
    /// Loading scene: child 0 is shown for a return to the menu, child 1 is filled with level
    /// details.
    /// </summary>
    public GameObject MainMenuOB;
    public GameObject LevelOB;

    /// <summary>
    /// Photo materials for the loading screen; no field exists for Haus4, which reuses Foto_Haus3.
    /// </summary>
    public Material Foto_Haus1;
    public Material Foto_Haus2;
    public Material Foto_Haus3;
    public Material Foto_Haus5;
    public Material Foto_Haus6;
    public Material Foto_Haus7;
    public Material Foto_Haus8;
    public Material Foto_Haus9;
    public Material Foto_Haus10;
    public Material Foto_Haus11;

    /// <summary>
    /// Every entry must carry a WerbungZeitung component, whose SceneBuffer is rewritten on each
    /// scene change.
    /// </summary>
    public GameObject[] AlleWerbungen;
    public GameObject GogogoOV;
    public GameObject DiffAuswahl;

    /// <summary>
    /// Source labels for the three difficulty levels, passed to
    /// deepl_integration.TranslateStringDiff each with its own key.
    /// </summary>
    public string OR_String_Rookie, OR_String_Hunter, OR_String_Winchester;
    /// <summary>
    /// Translated difficulty labels; ErstelleSchwierigkeitsgradeSpracheEinfügen checks them for
    /// being empty and starts over if any is.
    /// </summary>
    public string String_Rookie, String_Hunter, String_Winchester;
    /// <summary>
    /// Sprache is the language read from spracheinstellungen; Sprache_Buffer holds the language of
    /// the last translation pass, and a mismatch makes that pass start again.
    /// </summary>
    public string Sprache;
    public string Sprache_Buffer;

    // Start is called before the first frame update
    public void Start()
    {
    }

    /// <summary>
    /// Removes eight randomly chosen values from a local pool of 1 to 11, yielding a frame after
    /// each removal, so three values remain when the coroutine ends.
    /// </summary>
    public IEnumerator RandomSeed()
    {
        List<int> RandomIntList = new List<int>();
        for (int i = 1; i <= 11; i++)
        {
            RandomIntList.Add(i);
        }
        for (int i = 0; i < 8; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so any position in the
            // shrinking list can be picked: 0 to 10 first, 0 to 3 on the last draw.
            int Zufall = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
            RandomIntList.Remove(Zufall);
            yield return null;
        }
        yield return null;
    }
    
    //Funktion zum Befüllen der Ladebildschirm-Texte beim ersten Start!
    public void Erstes_LadeScreenSpracheAnpassen()
    {
        // Clearing first is required because Dictionary.Add throws on a key that already exists,
        // and UpdateNachXFramesZeitung calls this method again whenever it finds a dictionary
        // empty.
        LevelLadeBildschirm.Clear();
        LevelLadeBildschirmBeschreibung.Clear();
        LevelLadeBildschirmFoto.Clear();
        LadeTipps.Clear();

        // Keys Haus1 to Haus11 must match the names in Level and the scene names, since the
        // Loading screen looks them up with AusgewähltesLVL; Haus4 repeats the name, text and
        // photo of Haus3.
        LevelLadeBildschirm.Add("Haus1", "Stretford Isle");
        LevelLadeBildschirmBeschreibung.Add("Haus1", "An infamous house on a small, sparsely populated island. Built in the 60s, the house since then provided a home for many families. Unfortunately, there were also unexplained deaths again and again. Often these deaths could not be solved. The screams of the dying fell silent in the spray of the sea. ");
        LevelLadeBildschirmFoto.Add("Haus1", Foto_Haus1);

        LevelLadeBildschirm.Add("Haus2", "Dawsbury Estate");
        LevelLadeBildschirmBeschreibung.Add("Haus2", "The noble walls of a villa, inherited for centuries, sometimes seems to attract not only tourists. Former owners of such estates are unwilling to part with such property at the end of their lives. Such buildings are often haunted places.");
        LevelLadeBildschirmFoto.Add("Haus2", Foto_Haus2);

        LevelLadeBildschirm.Add("Haus3", "Bradfordshire Street");
        LevelLadeBildschirmBeschreibung.Add("Haus3", "In a big city you can never know who lived or died in your apartment before. The walls of one's apartment can be silent witnesses of cruel events and some residents sometimes do not like to say goodbye.");
        LevelLadeBildschirmFoto.Add("Haus3", Foto_Haus3);

        LevelLadeBildschirm.Add("Haus4", "Bradfordshire Street");
        LevelLadeBildschirmBeschreibung.Add("Haus4", "In a big city you can never know who lived or died in your apartment before. The walls of one's apartment can be silent witnesses of cruel events and some residents sometimes do not like to say goodbye.");
        LevelLadeBildschirmFoto.Add("Haus4", Foto_Haus3);

        LevelLadeBildschirm.Add("Haus5", "Abandoned Factory");
        LevelLadeBildschirmBeschreibung.Add("Haus5", "In this old factory, the machines have been standing still for a long time, but it is still not quiet. Many young people have already been lost here on daring tests. The police have not been able to find any traces yet.");
        LevelLadeBildschirmFoto.Add("Haus5", Foto_Haus5);

        LevelLadeBildschirm.Add("Haus6", "Salisbury Street");
        LevelLadeBildschirmBeschreibung.Add("Haus6", "A typical American suburb. Enjoys more and more popularity in the process of gentrification. New houses are being built. Sometimes in places where old, forgotten cemeteries stood.");
        LevelLadeBildschirmFoto.Add("Haus6", Foto_Haus6);

        LevelLadeBildschirm.Add("Haus7", "Mysteria Lane");
        LevelLadeBildschirmBeschreibung.Add("Haus7", "A sleepy suburb where families like to move to escape the stress of the big city. Every neighbor has a smile to spare as long as you've mowed the lawn. This idyllic neighborhood is therefore not without reason very popular with gloomy creatures.");
        LevelLadeBildschirmFoto.Add("Haus7", Foto_Haus7); 

        LevelLadeBildschirm.Add("Haus8", "Lehnitz Sanatoriums");
        LevelLadeBildschirmBeschreibung.Add("Haus8", "A former sanatorium for the mentally ill. Many experiments were conducted here to study the effect of electricity on the human mind. Many screams fell silent inside these sealed-off walls. But the rage remained.");
        LevelLadeBildschirmFoto.Add("Haus8", Foto_Haus8); 

        LevelLadeBildschirm.Add("Haus9", "Trumbo Street 13");
        LevelLadeBildschirmBeschreibung.Add("Haus9", "A quiet suburb with a listed cathedral. However, the cathedral seems to attract not only tourists. Sinister creatures also like to visit it often. The houses in the neighborhood are not as safe as they seem.");
        LevelLadeBildschirmFoto.Add("Haus9", Foto_Haus9);

        LevelLadeBildschirm.Add("Haus10", "St Cuthbert Monastery");
        LevelLadeBildschirmBeschreibung.Add("Haus10", "An old monastery, only partially electrified. Monks lived and worked here and when they could no longer do so, some of them were buried in the catacombs. An eerie place in whose walls the past seems to be trapped.");
        LevelLadeBildschirmFoto.Add("Haus10", Foto_Haus10);

        LevelLadeBildschirm.Add("Haus11", "Trumbo Street 14");
        LevelLadeBildschirmBeschreibung.Add("Haus11", "A quiet suburb with a listed cathedral. However, the cathedral seems to attract not only tourists. Sinister creatures also like to visit it often. The houses in the neighborhood are not as safe as they seem.");
        LevelLadeBildschirmFoto.Add("Haus11", Foto_Haus11);


        // Eleven tips; LateUpdate picks one of them at random each time the Loading scene is
        // shown.
        LadeTipps.Add("Players and also creatures can blow out the fuse by using light switches. Some creatures can also interact directly with the fuse.");
        LadeTipps.Add("Use the items to locate the creature!");
        LadeTipps.Add("First find out which creature it is!");
        LadeTipps.Add("Each type of ghost has its own characteristics. Check the journal by pressing J.");
        LadeTipps.Add("Log your results in the journal before you finish the level.");
        LadeTipps.Add("Visit game.example regularly to stay up to date!");
        LadeTipps.Add("Found a bug? Report it using our page on game.example/reportbug. Thanks!");
        LadeTipps.Add("Join our discord server on game.example/discord");
        LadeTipps.Add("Make sure you take all your items with you before you finish a mission. Otherwise, you will lose said items.");
        LadeTipps.Add("It is best to always take items for self defense with you");
        LadeTipps.Add("The higher the difficulty level, the more XP and more money you get.");

    }

    //Funktion zum neuen Befüllen der Texte und Artikel bei Sprachveränderung!
    public void LadeScreenSpracheAnpassen()
    {
        // Fills the loading-screen dictionaries and tips with the same content as
        // Erstes_LadeScreenSpracheAnpassen, then rebuilds the article texts and slot lists through
        // Begin. Clearing first keeps Dictionary.Add from throwing on existing keys.
        LevelLadeBildschirm.Clear();
        LevelLadeBildschirmBeschreibung.Clear();
        LevelLadeBildschirmFoto.Clear();
        LadeTipps.Clear();

        LevelLadeBildschirm.Add("Haus1", "Stretford Isle");
        LevelLadeBildschirmBeschreibung.Add("Haus1", "An infamous house on a small, sparsely populated island. Built in the 60s, the house since then provided a home for many families. Unfortunately, there were also unexplained deaths again and again. Often these deaths could not be solved. The screams of the dying fell silent in the spray of the sea. ");
        LevelLadeBildschirmFoto.Add("Haus1", Foto_Haus1);

        LevelLadeBildschirm.Add("Haus2", "Dawsbury Estate");
        LevelLadeBildschirmBeschreibung.Add("Haus2", "The noble walls of a villa, inherited for centuries, sometimes seems to attract not only tourists. Former owners of such estates are unwilling to part with such property at the end of their lives. Such buildings are often haunted places.");
        LevelLadeBildschirmFoto.Add("Haus2", Foto_Haus2);

        LevelLadeBildschirm.Add("Haus3", "Bradfordshire Street");
        LevelLadeBildschirmBeschreibung.Add("Haus3", "In a big city you can never know who lived or died in your apartment before. The walls of one's apartment can be silent witnesses of cruel events and some residents sometimes do not like to say goodbye.");
        LevelLadeBildschirmFoto.Add("Haus3", Foto_Haus3);

        LevelLadeBildschirm.Add("Haus4", "Bradfordshire Street");
        LevelLadeBildschirmBeschreibung.Add("Haus4", "In a big city you can never know who lived or died in your apartment before. The walls of one's apartment can be silent witnesses of cruel events and some residents sometimes do not like to say goodbye.");
        LevelLadeBildschirmFoto.Add("Haus4", Foto_Haus3);

        LevelLadeBildschirm.Add("Haus5", "Abandoned Factory");
        LevelLadeBildschirmBeschreibung.Add("Haus5", "In this old factory, the machines have been standing still for a long time, but it is still not quiet. Many young people have already been lost here on daring tests. The police have not been able to find any traces yet.");
        LevelLadeBildschirmFoto.Add("Haus5", Foto_Haus5);

        LevelLadeBildschirm.Add("Haus6", "Salisbury Street");
        LevelLadeBildschirmBeschreibung.Add("Haus6", "A typical American suburb. Enjoys more and more popularity in the process of gentrification. New houses are being built. Sometimes in places where old, forgotten cemeteries stood.");
        LevelLadeBildschirmFoto.Add("Haus6", Foto_Haus6);

        LevelLadeBildschirm.Add("Haus7", "Mysteria Lane");
        LevelLadeBildschirmBeschreibung.Add("Haus7", "A sleepy suburb where families like to move to escape the stress of the big city. Every neighbor has a smile to spare as long as you've mowed the lawn. This idyllic neighborhood is therefore not without reason very popular with gloomy creatures.");
        LevelLadeBildschirmFoto.Add("Haus7", Foto_Haus7);

        LevelLadeBildschirm.Add("Haus8", "Lehnitz Sanatoriums");
        LevelLadeBildschirmBeschreibung.Add("Haus8", "A former sanatorium for the mentally ill. Many experiments were conducted here to study the effect of electricity on the human mind. Many screams fell silent inside these sealed-off walls. But the rage remained.");
        LevelLadeBildschirmFoto.Add("Haus8", Foto_Haus8);

        LevelLadeBildschirm.Add("Haus9", "Trumbo Street 13");
        LevelLadeBildschirmBeschreibung.Add("Haus9", "A quiet suburb with a listed cathedral. However, the cathedral seems to attract not only tourists. Sinister creatures also like to visit it often. The houses in the neighborhood are not as safe as they seem.");
        LevelLadeBildschirmFoto.Add("Haus9", Foto_Haus9);

        LevelLadeBildschirm.Add("Haus10", "St Cuthbert Monastery");
        LevelLadeBildschirmBeschreibung.Add("Haus10", "An old monastery, only partially electrified. Monks lived and worked here and when they could no longer do so, some of them were buried in the catacombs. An eerie place in whose walls the past seems to be trapped.");
        LevelLadeBildschirmFoto.Add("Haus10", Foto_Haus10);

        LevelLadeBildschirm.Add("Haus11", "Trumbo Street 14");
        LevelLadeBildschirmBeschreibung.Add("Haus11", "A quiet suburb with a listed cathedral. However, the cathedral seems to attract not only tourists. Sinister creatures also like to visit it often. The houses in the neighborhood are not as safe as they seem.");
        LevelLadeBildschirmFoto.Add("Haus11", Foto_Haus11);

        LadeTipps.Add("Players and also creatures can blow out the fuse by using light switches. Some creatures can also interact directly with the fuse.");
        LadeTipps.Add("Use the items to locate the creature!");
        LadeTipps.Add("First find out which creature it is!");
        LadeTipps.Add("Each type of ghost has its own characteristics. Check the journal by pressing 'J'.");
        LadeTipps.Add("Log your results in the journal before you finish the level.");
        LadeTipps.Add("Visit game.example regularly to stay up to date!");
        LadeTipps.Add("Found a bug? Report it using our page on game.example/reportbug. Thanks!");
        LadeTipps.Add("Join our discord server on game.example/discord");
        LadeTipps.Add("Make sure you take all your items with you before you finish a mission. Otherwise, you will lose said items.");
        LadeTipps.Add("It is best to always take items for self defense with you");
        LadeTipps.Add("The higher the difficulty level, the more XP and more money you get.");


        // Begin only appends to the creature headline and text lists, so they are emptied here;
        // without this, each call would add another copy of the generic entries.
        Überschrift_Generisch.Clear();
        Text_Generisch.Clear();

        Überschrift_None.Clear();
        Text_None.Clear();

        Überschrift_Geist.Clear();
        Text_Geist.Clear();

        Überschrift_Dschinn.Clear();
        Text_Dschinn.Clear();

        Überschrift_Nonne.Clear();
        Text_Nonne.Clear();

        Überschrift_Nachtmahr.Clear();
        Text_Nachtmahr.Clear();

        Überschrift_Dämon.Clear();
        Text_Dämon.Clear();

        Überschrift_Polter.Clear();
        Text_Polter.Clear();

        Überschrift_Wiedergänger.Clear();
        Text_Wiedergänger.Clear();

        Überschrift_Shojo.Clear();
        Text_Shojo.Clear();

        Überschrift_Yuki_Onna.Clear();
        Text_Yuki_Onna.Clear();

        Überschrift_Banshee.Clear();
        Text_Banshee.Clear();

        Überschrift_Buruburu.Clear();
        Text_Buruburu.Clear();

        Überschrift_Domowoj.Clear();
        Text_Domowoj.Clear();

        Überschrift_BabaYaga.Clear();
        Text_BabaYaga.Clear();

        Überschrift_Drak.Clear();
        Text_Drak.Clear();

        Überschrift_Phantom.Clear();
        Text_Phantom.Clear();

        Überschrift_Formwandler.Clear();
        Text_Formwandler.Clear();

        Überschrift_Arachne.Clear();
        Text_Arachne.Clear();

        Überschrift_Ghul.Clear();
        Text_Ghul.Clear();

        Überschrift_Sirene.Clear();
        Text_Sirene.Clear();

        Überschrift_Gargoyle.Clear();
        Text_Gargoyle.Clear();

        Überschrift_Wendigo.Clear();
        Text_Wendigo.Clear();

        Überschrift_Werwolf.Clear();
        Text_Werwolf.Clear();

        // Empties the slot and pool lists so that Begin rebuilds them from scratch; until Begin
        // runs, index access in ArtikelFüllen would fail on these empty lists.
        AlleArtikel.Clear();
        AlleTypen.Clear();
        AlleArtikel_Typen.Clear();
        AlleArtikel_Level.Clear();
        Level.Clear();

        // Begin sets this back to true at its end, so the flag is false only while the rebuild is
        // running.
        ArtikelSpracheEingesetzt = false;
        Begin();

        // In the main menu, where UpdateNachXFramesZeitung keeps AufAnfangGestartet false, this
        // resets progress and the slot lists through AufAnfang; on a later main-menu tick, with
        // Fortschritt back at 0, a fresh random assignment starts once no assignment coroutine is
        // running.
        if (!AufAnfangGestartet)
        {
            Fortschritt = 0;
            GeistÜbersichtErstellt = false;
            ArtikelGeistInfoGesendet = false;
            ArtikelAussehenDurchgeführt = false;
            Anzahl_Aktuell_Monster = 0;
            AufAnfang();
        }
    }

    // Funktion zum Setzen der Texte, des Datums und der Artikel-, Typ- und Levellisten
    public void Begin()
    {

        // Source labels for the difficulty translation, set before the coroutine started below
        // reads them.
        OR_String_Rookie = "Rookie";
        OR_String_Hunter = "Hunter";
        OR_String_Winchester = "Winchester";
        // Starts the translation coroutine and returns at once; the translated labels arrive over
        // the following frames.
        ErstelleSchwierigkeitsgradeSprache();

        //Füllt die Listen mit Texten in der gegebenen Sprache!
        Überschrift_None.Add("Unfassbare Börsenkurse");
        // The None pool holds 17 headline/text pairs that are appended in matching order, so
        // headline i goes with text i.
        Text_None.Add("Neighbor Eagle liegen exklusive Informationen vor, nachdem Sie sich heute noch eine goldene Nase verdienen können! Was müssen Sie machen? Investieren Sie ganz einfach in Aktien! Die Aktien sind auf einem historischen Tiefpunkt und unsere Analysten bestätigen, dass Sie jetzt zugreifen sollten!");
        Überschrift_None.Add("Wer hoch fliegt, fällt tief");
        Text_None.Add("Nach dem spektakulären Versuch einen Bungee-Sprung vom Mond auf die Erde zu vollführen, starb Tobias Feldmeier. Der Sprung dauerte zu lange und seine Sauerstoffversorgung brach ein. Noch auf dem ersten Drittel seiner Reise, erlag er dem Erstickungstod. Traurig.");
        Überschrift_None.Add("Rekord-Studium");
        Text_None.Add("Nach exklusiven Informationen, die uns eine angesehen Universität in Berlin zugespielt hatte, studierte Lukas Brenner (Name durch Redaktion geändert) 30 Semester für seinen Bachelorabschluss. Beeindruckend!");
        Überschrift_None.Add("Wetter bleibt vorerst so");
        Text_None.Add("Das Wetter ist heutzutage in aller Munde. Wir haben für Sie exklusiv mit einem Metereologen gesprochen und unfassbare Neuigkeiten ans Licht gebracht: es hat tatsächlich keinen Einfluss auf das Wetter, wenn man über dieses spricht. Alles bleibt erst einmal gleich. Wir informieren Sie bei Änderungen.");
        Überschrift_None.Add("Wissenschaftlicher Durchbruch!");
        Text_None.Add("Schon im Jare 2003 fanden die Wissenschaftler um John Paul Stapp heraus, dass Menschen dumm sind. Laut der Studie, die Neighbor Eagle leider erst seit gestern vorliegt (Anmerkung der Redaktion: Danke Kevin!), werden sich Menschen dazu entscheiden eine katastrophale Entscheidung zu treffen, wenn dies im Rahmen ihrer Möglichkeiten liegt. Erstaunlich!");
        Überschrift_None.Add("Oma bricht sich das Handgelenk!");
        Text_None.Add("Wer kennt es nicht? Die geliebte Dose Gewürzgurken geht nicht auf. Nun hat sich eine ältere Frau ihr Handgelenk gebrochen, nur um an eine Gurke zu kommen. Wann lernt es die Lebensmittelindustrie? Wir bleiben für Sie dran!");
        Überschrift_None.Add("Bürgermeister rettet Hund!");
        Text_None.Add("Unser geliebter Bürgermeister hat wieder einen Hund aus einem Schlagloch gerettet. Das ist schon das fünfte mal in dieser Woche, dass ein Hund in ein Schlagloch fällt. Aber wer ist dafür verantwortlich? Verschwörungstheoretiker vermuten, dass Bill Gates damit zu tun hat. Wir informieren Sie bei weiteren Neuigkeiten!");
        Überschrift_None.Add("UFO-Sichtungen im Park");
        Text_None.Add("Erneut haben betrunkene Jugendliche UFOs im Stadtpark gesichtet. Dass wir schon längere Zeit von Aliens besucht werden, dürfte kein Geheimnis sein. Nun haben Jugendliche einen weiteren Beweis dafür gefunden. Um die Tarnvorrichtung der UFOs zu durchschauen, muss man seine Sinne allerdings durch den Konsum von speziellen Pilzen erweitern. In der nächsten Ausgabe, probiert es unser Reporter vor Ort!");
        Überschrift_None.Add("Katzen wollen Weltherrschaft");
        Text_None.Add("Wir von Neighbor Eagle haben es schon immer vermutet: Ihre Katze möchte Sie tot sehen! Seriöse Wissenschaftler haben herausgefunden, dass Katzen ihre Herrchen und Frauchen töten würden, wenn sie zu wenig zu Essen bekämen. Schokierend ist es nicht. Unsere Experten empfehlen die sofortige Einschläferung. Schützen Sie sich selbst und Ihre Nachbarn!");
        Überschrift_None.Add("Nazis fehlt die Sprache");
        Text_None.Add("Es ist erschreckend, wenn sich selbst die begeistertsten Bürger als Idioten herausstellen. Laut einer neuen Studie zum Spracherwerb rechter Menschen, sprechen viele von ihnen kaum die eigene Muttersprache. Laut Informanten bestehen jedoch noch Kapazitäten bei Sprachkursen für Asylsuchende. Nazis werden nun dazu verpflichtet an diesen Sprachkursen teilzunehmen.");
        Überschrift_None.Add("Mann stirbt bei Renoviereung");
        Text_None.Add("Ein tragischer Tod erschüttert unsere Gemeinde. Währen Renovierungsarbeiten starb ein 30-jähriger Mann. er fiel von einer Leiter, die er ohne ausreichende Sicherheitsmaßnahmen befestigte. Traurig!");
        Überschrift_None.Add("Papst ist gestolpert!");
        Text_None.Add("Ein tragischer Unfall erschüttert heute den Vatikan. Der Papst ist über einen Goldbarren gestolpert und hat sich dabei leicht verletzt. Keine Sorge! Es ist nichts schlimmes passiert. Dennoch ist der Papst nun geschwächt und so könnten finstere Wesen weiter an Macht gewinnen. Wir bleiben für Sie an der Story!");
        Überschrift_None.Add("Die Kirche und Verbrechen?");
        Text_None.Add("Erneut erschüttert unsere Gemeinde ein Vorfall, bei dem Vater Peter (Name durch Redaktion geändert), sich am Reichtum unserer Gemeinde vergriffen hat. Wie Ihnen sicherlich bekannt ist, war dies nicht der erste Fall. Vater Peter wird nun erneut für 14 Tage in den Urlaub geschickt, sodass er mit Gott Rücksprache halten kann. Keine Sorge! Natürlich kommt er danach zurück. Rechtzeitig für den nächsten Capmingausflug unserer Grundschüler.");
        Überschrift_None.Add("Asteroid Apophis kommt näher!");
        Text_None.Add("Wir von der Redaktion freuen uns schon seit Jahren auf die Ankunft des Asteroiden Apophis. Dieser soll am 13.04.2029 endlich auch bei uns ankommen, nach einer Tour durch das Sonnensystem. Der Asteroid kommt mit 31.643 km gefährlich nah an unsere Erde heran. Der Mond ist mit 384.400 km fast 10 mal so weit entfernt. Wir empfehlen Ihnen schon jetzt in Teleskope zu investieren!");
        Überschrift_None.Add("Klimakrise vs. Weltwirtschaft");
        Text_None.Add("Verrückte Stimmen behaupten, dass wir die globale Krimakrise um jeden Preis aufhalten sollten, jedoch denkt dabei keiner an die Menschen, die mit der Ausbeutung unserer Ressourcen ihr Geld verdienen. Häufig wird behauptet, dass jeder einzelne von uns sparen müsste. Wir sollen nicht so viel verreisen. Was soll das?! Sollen wir nur zwei mal im Jahr Urlaub machen? Das könnt ihr vergessen! Scheiss auf unsere Kinder, wenn es sein muss, bringe ich sie eigenhändig um diese verfickten kleinen... (and dieser Stelle erlag unser Redakteur leider einem Herzanfall. Aus Pietätsgründen wollten wir den Text so abdrucken)");
        Überschrift_None.Add("Der Winter kommt!");
        Text_None.Add("Vermutlich wird auch dieser Winter keinen Schnee bringen, jedoch empfehlen wir Ihnen dringend sich eine Schneemaschine zu kaufen. Warum sollten Sie so etwas verrücktes tun? Damit es weihnachtlicher aussieht! Überlegen Sie doch mal! Wenn es im Winter keinen Schnee gibt, müssten wir ja voll viele Weihnachtsfilme neu drehen. Da ist es doch viel leichter sich eine Schneemaschine zu kaufen oder? Sagen wir ja.");
        Überschrift_None.Add("Hier könnte Ihre Werbung stehen!");
        Text_None.Add("Nein, das ist natürlich ein Scherz der Redaktion. Hier kann natürlich keine Werbung stehen. Naja zumindest nicht in dieser Zeile. Aber an sich wäre mehr Werbung doch schön oder? Wir finden ja und freuen uns auf Ihre Anfrage!");


        //Ab hier die generischen Texte für die Ausgabe in der Zeitung.
        Überschrift_Generisch.Add("Mysteriöse Tode!");
        // Eleven generic headlines, paired by position with the eleven texts added below; every
        // creature pool and the seasonal pool start as a copy of these pairs.
        Überschrift_Generisch.Add("Ruhestörung");
        Überschrift_Generisch.Add("Vermisste Teenager");
        Überschrift_Generisch.Add("Mehrere Leichen gefunden!");
        Überschrift_Generisch.Add("Abriss des Geisterhauses?");
        Überschrift_Generisch.Add("Rave endet im Desaster");
        Überschrift_Generisch.Add("Seltsame Geräusche");
        Überschrift_Generisch.Add("Unheimliches Haus");
        Überschrift_Generisch.Add("Massaker in der Nachbarschaft!");
        Überschrift_Generisch.Add("Verrückte Lisa tot!");
        Überschrift_Generisch.Add("Tote Tiere gefunden!");


        Text_Generisch.Add("In einem Haus sind mehrere Menschen aus mysteriösen Gründen zu Tode gekommen. Es finden sich jedoch keine Einbruchspuren.");
        Text_Generisch.Add("Nachbarn melden wieder Ruhestörung. Unbewohntes Haus sorgt für Nachbarschaftsstreit.");
        Text_Generisch.Add("Nach einer Erkundungstour im Haus verlieren sich die Spuren einer Teenager-Gruppe. Die Polizei bittet um Mithilfe.");
        Text_Generisch.Add("Auf einem Anwesen in unserer Gemeinde wurden neulich mehrere Leichen gefunden. Die Arme und Hände waren deformiert. Handelt es sich dabei um einen Serien-Killer? Wir informieren Sie, sobald wir weitere Neuigkeiten haben!");
        Text_Generisch.Add("Schon seit Jahren steht das Gebäude leer. Es ist seltsam, dass unser Bürgermeister bisher noch nicht beschlossen hat, das Gebäude abzureißen. Jugendliche erkunden gerne die finsteren Räume, weil es dort angeblich spuken soll. Eine Petition zum Abriss des Gebäudes erreichte heute unsere Redaktion. Wir berichten, ob es eine erfolgreiche Petition wird!");
        Text_Generisch.Add("Siebenundsiebzig Leute wurden nach einem Rave in einem verlassenen Gebäude tot aufgefunden. Die Polizei konnte bisher keine Mordwaffe finden. Tanzen ist gefährlich!");
        Text_Generisch.Add("Wanderer hören immer wieder seltsame Geräusche, wenn sie an diesem verlassenen Haus vorbeilaufen. Manchmal sind es Schreie, manchmal hört man ein Lachen. Lachen soll ja gesund sein und deshalb wurden bisher keine behördlichen Maßnahmen ergriffen.");
        Text_Generisch.Add("Dieses Haus sieht nicht nur unheimlich aus, Nachbarn berichten immer wieder von seltsamen Geräuschen und Gerüchen.");
        Text_Generisch.Add("Eine Frau tötet ihren schlafenden Mann und zwei Kinder, bevor sie sich selbst das Leben nimmt. Wir sind erschüttert und fragen uns warum?");
        Text_Generisch.Add("Die in der Nachbarschaft so geliebte Lisa, der häufig nachgesagt wurde, dass sie verrückt ist, weil sie 13 Katzen besaß, wurde Sonntag tot aufgefunden. Die Todesursache ist bisher nicht bekannt. Wir trauern während die Polizei ermittelt.");
        Text_Generisch.Add("Jedes Tier, das sich diesem Haus nähert, sollte gewarnt werden, dass es gefährlich ist. Hier wurden schon viele tote Tiere gefunden, sodass man fast schon von einem Tierfriedhof sprechen kann. Wer ist dafür verantwortlich? Unser Reporter verkleided sich in der nächsten Zeitungsausgabe als Hund und geht der Sache auf den Grund!");

        // The seasonal pool is a plain copy of the generic pairs; LadeScreenSpracheAnpassen does
        // not empty this list before calling Begin.
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_SeasonalCreature.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_SeasonalCreature.Add(Text);
        }


        //Geist
        foreach (string Überschrift in Überschrift_Generisch)
        {
            // Each creature pool receives the eleven generic pairs in the same order, keeping
            // headline and text indices aligned.
            Überschrift_Geist.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Geist.Add(Text);
        }
        //Dschinn
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Dschinn.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Dschinn.Add(Text);
        }
        // Adds a twelfth pair at index 11; the same extra pair is added to the Nonne, Baba Yaga
        // and Arachne pools.
        Überschrift_Dschinn.Add("Mann spurlos verschwunden");
        Text_Dschinn.Add("Schon seit Wochen hat eine Frau nichts mehr von ihrem Mann gehört. Sie schwört sie hätte ihn nicht umgebracht. Wir glauben ihr einfach mal. Doch wo ist er hin? Vielleicht wurde er von Aliens entführt. Wir bleiben für Sie an der Story dran!");

        //Nonne
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Nonne.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Nonne.Add(Text);
        }
        Überschrift_Nonne.Add("Mann spurlos verschwunden");
        Text_Nonne.Add("Schon seit Wochen hat eine Frau nichts mehr von ihrem Mann gehört. Sie schwört sie hätte ihn nicht umgebracht. Wir glauben ihr einfach mal. Doch wo ist er hin? Vielleicht wurde er von Aliens entführt. Wir bleiben für Sie an der Story dran!");

        //Nachtmahr
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Nachtmahr.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Nachtmahr.Add(Text);
        }
        //Dämon
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Dämon.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Dämon.Add(Text);
        }
        // Adds a twelfth pair at index 11 to the Dämon pool; the Polter pool gets the same pair
        // below.
        Überschrift_Dämon.Add("Bitte um Hilfe!");
        Text_Dämon.Add("Guten Tag, über diese Zeitung wende ich mich an jene, die mir helfen können. Ich habe mein neues Grundstück vor zwei Wochen erworben. Mit der Zeit habe ich dort aber seltsame Dinge vernommen. Ich höre Schritte, obwohl da keiner ist. Ich höre es klopfen und auch Gegenstände bewegen sich von allein. Ich habe große Angst und bitte um dringende Hilfe! Ich bezahle gutes Geld!");

        //Polter
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Polter.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Polter.Add(Text);
        }
        Überschrift_Polter.Add("Bitte um Hilfe!");
        Text_Polter.Add("Guten Tag, über diese Zeitung wende ich mich an jene, die mir helfen können. Ich habe mein neues Grundstück vor zwei Wochen erworben. Mit der Zeit habe ich dort aber seltsame Dinge vernommen. Ich höre Schritte, obwohl da keiner ist. Ich höre es klopfen und auch Gegenstände bewegen sich von allein. Ich habe große Angst und bitte um dringende Hilfe! Ich bezahle gutes Geld!");

        //Wiedergänger
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Wiedergänger.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Wiedergänger.Add(Text);
        }

        //Shojo
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Shojo.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Shojo.Add(Text);
        }

        //Yuki-onna
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Yuki_Onna.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Yuki_Onna.Add(Text);
        }

        //Banshee
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Banshee.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Banshee.Add(Text);
        }

        //Burekburek
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Buruburu.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Buruburu.Add(Text);
        }

        //Domowoj
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Domowoj.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Domowoj.Add(Text);
        }

        //Baba Yaga
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_BabaYaga.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_BabaYaga.Add(Text);
        }
        Überschrift_BabaYaga.Add("Mann spurlos verschwunden");
        Text_BabaYaga.Add("Schon seit Wochen hat eine Frau nichts mehr von ihrem Mann gehört. Sie schwört sie hätte ihn nicht umgebracht. Wir glauben ihr einfach mal. Doch wo ist er hin? Vielleicht wurde er von Aliens entführt. Wir bleiben für Sie an der Story dran!");

        //Drak
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Drak.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Drak.Add(Text);
        }
        //Phantom
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Phantom.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Phantom.Add(Text);
        }

        //Formwandler
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Formwandler.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Formwandler.Add(Text);
        }

        //Arachne
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Arachne.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Arachne.Add(Text);
        }
        Überschrift_Arachne.Add("Mann spurlos verschwunden");
        Text_Arachne.Add("Schon seit Wochen hat eine Frau nichts mehr von ihrem Mann gehört. Sie schwört sie hätte ihn nicht umgebracht. Wir glauben ihr einfach mal. Doch wo ist er hin? Vielleicht wurde er von Aliens entführt. Wir bleiben für Sie an der Story dran!");

        //Ghul
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Ghul.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Ghul.Add(Text);
        }

        //Sirene
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Sirene.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Sirene.Add(Text);
        }

        //Gargoyle
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Gargoyle.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Gargoyle.Add(Text);
        }

        //Wendigo
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Wendigo.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Wendigo.Add(Text);
        }

        //Werwolf
        foreach (string Überschrift in Überschrift_Generisch)
        {
            Überschrift_Werwolf.Add(Überschrift);
        }
        foreach (string Text in Text_Generisch)
        {
            Text_Werwolf.Add(Text);
        }


        //Wird in Funktion LadeScreenSpracheAnpassen() aufgerufen.
        GeistCreatorGO = GameObject.Find("GeistCreator");

        #region

        // Pads single-digit values with a leading zero, so day 5 becomes "05" while day 12 stays
        // "12"; the month is handled the same way below.
        if (System.DateTime.Now.Day.ToString().Length == 1)
        {
            Tag = "0" + System.DateTime.Now.Day.ToString();
        }
        else
        {
            Tag = System.DateTime.Now.Day.ToString();
        }
        if (System.DateTime.Now.Month.ToString().Length == 1)
        {
            Monat = "0" + System.DateTime.Now.Month.ToString();
        }
        else
        {
            Monat = System.DateTime.Now.Month.ToString();
        }

        // Produces day.month.four-digit-year from three separate reads of DateTime.Now.
        Datum.transform.GetComponent<Text>().text = Tag + "." + Monat + "." + System.DateTime.Now.Year.ToString();

        // This order fixes the slot indices 0 to 14 that the type and level lists and the
        // ZeitungArtikel copies rely on.
        AlleArtikel.Clear();
        AlleArtikel.Add(Artikel_1);
        AlleArtikel.Add(Artikel_2);
        AlleArtikel.Add(Artikel_3);
        AlleArtikel.Add(Artikel_4);
        AlleArtikel.Add(Artikel_5);
        AlleArtikel.Add(Artikel_6);
        AlleArtikel.Add(Artikel_7);
        AlleArtikel.Add(Artikel_8);
        AlleArtikel.Add(Artikel_9);
        AlleArtikel.Add(Artikel_10);
        AlleArtikel.Add(Artikel_11);
        AlleArtikel.Add(Artikel_12);
        AlleArtikel.Add(Artikel_13);
        AlleArtikel.Add(Artikel_14);
        AlleArtikel.Add(Artikel_15);


        // 22 fixed creature type IDs; the random assignment draws positions in this list, so the
        // order only affects which position stands for which ID.
        AlleTypen.Clear();
        AlleTypen.Add(1);
        AlleTypen.Add(3);
        AlleTypen.Add(5);
        AlleTypen.Add(8);
        AlleTypen.Add(6);
        AlleTypen.Add(9);
        AlleTypen.Add(11);
        AlleTypen.Add(13);
        AlleTypen.Add(14);
        AlleTypen.Add(15);
        AlleTypen.Add(17);
        AlleTypen.Add(20);
        AlleTypen.Add(22);
        AlleTypen.Add(24);
        AlleTypen.Add(26);
        AlleTypen.Add(28);
        AlleTypen.Add(30);
        AlleTypen.Add(32);
        AlleTypen.Add(36);
        AlleTypen.Add(38);
        AlleTypen.Add(40);
        AlleTypen.Add(42);
        // Adds the seasonal creature only when its name is non-empty; Kreatur_ID must then hold an
        // integer string, or int.Parse throws a FormatException.
        if (GameObject.Find("Buch").transform.GetComponent<SeasonalCreature>().Kreatur_Name != "")
        {
            AlleTypen.Add(int.Parse(GameObject.Find("Buch").transform.GetComponent<SeasonalCreature>().Kreatur_ID));
        }

        // Fifteen zeros, one per article slot, which mark slots without a creature until the
        // random assignment writes some of them.
        AlleArtikel_Typen.Clear();
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);

        // Fifteen empty level names, kept parallel to AlleArtikel_Typen.
        AlleArtikel_Level.Clear();
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");


        // Position 0 to 10 in this list is what VerwendeteLevel_1 to VerwendeteLevel_11 count, and
        // the names themselves are loaded as scenes.
        Level.Clear();
        Level.Add("Haus1");
        Level.Add("Haus2");
        Level.Add("Haus3");
        Level.Add("Haus4");
        Level.Add("Haus5");
        Level.Add("Haus6");
        Level.Add("Haus7");
        Level.Add("Haus8");
        Level.Add("Haus9");
        Level.Add("Haus10");
        Level.Add("Haus11");

        // Marks the rebuild as done, so UpdateNachXFramesZeitung stops calling Begin until
        // LadeScreenSpracheAnpassen clears the flag.
        ArtikelSpracheEingesetzt = true;

        if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
        {

        }
        else
        {

        }



        #endregion
    }

    public void ArtikelFüllen()
    {
        #region
        // Copies slot i's type ID and level name into the ZeitungArtikel on AlleArtikel[i] for i
        // from 0 to 14, writing only values that differ; all three lists need at least 15 entries,
        // which Begin and ÜbersichtZurücksetzen provide.
        int Wert = 0;
        if (AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert])
        {
            AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert];
        }
        if (AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert])
        {
            AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert];
        }

        int Wert1 = 1;
        if (AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert1])
        {
            AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert1];
        }
        if (AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert1])
        {
            AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert1];
        }
        int Wert2 = 2;
        if (AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert2])
        {
            AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert2];
        }
        if (AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert2])
        {
            AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert2];
        }
        int Wert3 = 3;
        if (AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert3])
        {
            AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert3];
        }
        if (AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert3])
        {
            AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert3];
        }
        int Wert4 = 4;
        if (AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert4])
        {
            AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert4];
        }
        if (AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert4])
        {
            AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert4];
        }
        int Wert5 = 5;
        if (AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert5])
        {
            AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert5];
        }
        if (AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert5])
        {
            AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert5];
        }
        int Wert6 = 6;
        if (AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert6])
        {
            AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert6];
        }
        if (AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert6])
        {
            AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert6];
        }
        int Wert7 = 7;
        if (AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert7])
        {
            AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert7];
        }
        if (AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert7])
        {
            AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert7];
        }
        int Wert8 = 8;
        if (AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert8])
        {
            AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert8];
        }
        if (AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert8])
        {
            AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert8];
        }
        int Wert9 = 9;
        if (AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert9])
        {
            AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert9];
        }
        if (AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert9])
        {
            AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert9];
        }
        int Wert10 = 10;
        if (AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert10])
        {
            AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert10];
        }
        if (AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert10])
        {
            AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert10];
        }
        int Wert11 = 11;
        if (AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert11])
        {
            AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert11];
        }
        if (AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert11])
        {
            AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert11];
        }
        int Wert12 = 12;
        if (AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert12])
        {
            AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert12];
        }
        if (AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert12])
        {
            AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert12];
        }
        int Wert13 = 13;
        if (AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert13])
        {
            AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert13];
        }
        if (AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert13])
        {
            AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert13];
        }

        int Wert14 = 14;
        if (AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert14])
        {
            AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert14];
        }
        if (AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert14])
        {
            AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert14];
        }
        #endregion
    }
    /// <summary>
    /// Performs the same per-slot copy as ArtikelFüllen, then records that the copy was sent and
    /// lets the articles pick their text once per cycle.
    /// </summary>
    public void ArtikelGeistÜbersichtSenden()
    {
        #region
        // Clears the in-progress flag here because this method can also be reached from the
        // assignment coroutine before that coroutine clears it itself.
        GeistÜbersichtImGange = false;


        // Each ZeitungArtikel is fetched with GetComponent on every access, so the article objects
        // must each carry one.
        int Wert = 0;
        if (AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert])
        {
            AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert];
        }
        if (AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert])
        {
            AlleArtikel[Wert].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert];
        }

        int Wert1 = 1;
        if (AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert1])
        {
            AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert1];
        }
        if (AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert1])
        {
            AlleArtikel[Wert1].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert1];
        }

        int Wert2 = 2;
        if (AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert2])
        {
            AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert2];
        }
        if (AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert2])
        {
            AlleArtikel[Wert2].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert2];
        }

        int Wert3 = 3;
        if (AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert3])
        {
            AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert3];
        }
        if (AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert3])
        {
            AlleArtikel[Wert3].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert3];
        }

        int Wert4 = 4;
        if (AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert4])
        {
            AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert4];
        }
        if (AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert4])
        {
            AlleArtikel[Wert4].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert4];
        }

        int Wert5 = 5;
        if (AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert5])
        {
            AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert5];
        }
        if (AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert5])
        {
            AlleArtikel[Wert5].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert5];
        }

        int Wert6 = 6;
        if (AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert6])
        {
            AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert6];
        }
        if (AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert6])
        {
            AlleArtikel[Wert6].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert6];
        }

        int Wert7 = 7;
        if (AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert7])
        {
            AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert7];
        }
        if (AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert7])
        {
            AlleArtikel[Wert7].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert7];
        }

        int Wert8 = 8;
        if (AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert8])
        {
            AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert8];
        }
        if (AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert8])
        {
            AlleArtikel[Wert8].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert8];
        }

        int Wert9 = 9;
        if (AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert9])
        {
            AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert9];
        }
        if (AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert9])
        {
            AlleArtikel[Wert9].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert9];
        }

        int Wert10 = 10;
        if (AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert10])
        {
            AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert10];
        }
        if (AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert10])
        {
            AlleArtikel[Wert10].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert10];
        }

        int Wert11 = 11;
        if (AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert11])
        {
            AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert11];
        }
        if (AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert11])
        {
            AlleArtikel[Wert11].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert11];
        }

        int Wert12 = 12;
        if (AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert12])
        {
            AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert12];
        }
        if (AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert12])
        {
            AlleArtikel[Wert12].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert12];
        }

        int Wert13 = 13;
        if (AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert13])
        {
            AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert13];
        }
        if (AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert13])
        {
            AlleArtikel[Wert13].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert13];
        }

        int Wert14 = 14;
        if (AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().Typ != AlleArtikel_Typen[Wert14])
        {
            AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().Typ = AlleArtikel_Typen[Wert14];
        }
        if (AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName != AlleArtikel_Level[Wert14])
        {
            AlleArtikel[Wert14].gameObject.transform.GetComponent<ZeitungArtikel>().LevelName = AlleArtikel_Level[Wert14];
        }


        // Adds the second step to Fortschritt: a run started from the main menu ends at 2, which
        // keeps UpdateNachXFramesZeitung from starting another assignment during the same visit.
        ArtikelGeistInfoGesendet = true;
        Fortschritt += 1;
        // Text selection runs only on the first send of a cycle; the flag is cleared again when a
        // new scene visit resets progress.
        if (!ArtikelAussehenDurchgeführt)
        {
           ArtikelAussehenAnpassen();
        }
        #endregion
    }

    public void ÜbersichtZurücksetzen()
    {
        #region

        // Refills the slot lists with 15 zeros and 15 empty names, restoring the size
        // ArtikelFüllen and the assignment methods index into after Zurücksetzen has emptied them.
        AlleArtikel_Typen.Clear();
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);
        AlleArtikel_Typen.Add(0);

        AlleArtikel_Level.Clear();
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");
        AlleArtikel_Level.Add("");

        // Signals that a fresh, empty slot layout exists; UpdateNachXFramesZeitung clears this
        // flag in the main-menu scene.
        NeueGeistÜbersichtErstellt = true;


        #endregion
    }
    public void ArtikelAussehenAnpassen()
    {
        #region
        // Skips inactive articles and those whose TextGefunden is already set, so an article keeps
        // the text it has until AufAnfang clears TextGefunden.
        if (Artikel_1.activeSelf && !Artikel_1.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_1.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_2.activeSelf && !Artikel_2.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_2.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_3.activeSelf && !Artikel_3.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_3.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_4.activeSelf && !Artikel_4.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_4.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_5.activeSelf && !Artikel_5.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_5.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_6.activeSelf && !Artikel_6.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_6.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_7.activeSelf && !Artikel_7.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_7.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_8.activeSelf && !Artikel_8.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_8.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_9.activeSelf && !Artikel_9.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_9.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_10.activeSelf && !Artikel_10.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_10.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_11.activeSelf && !Artikel_11.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_11.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_12.activeSelf && !Artikel_12.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_12.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_13.activeSelf && !Artikel_13.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_13.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_14.activeSelf && !Artikel_14.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_14.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        if (Artikel_15.activeSelf && !Artikel_15.GetComponent<ZeitungArtikel>().TextGefunden)
        {
            Artikel_15.GetComponent<ZeitungArtikel>().ArtikelTextZuordnen();
        }
        // Keeps ArtikelGeistÜbersichtSenden from calling this method again in the same cycle.
        ArtikelAussehenDurchgeführt = true;
        #endregion
    }
    public void GeistÜbersichtErstellen()
    {
        #region
        // Setting the flag before the coroutine starts means that calls on later ticks, made while
        // the coroutine is still drawing, do not start a second one.
        if (GeistÜbersichtImGange == false)
        {
            GeistÜbersichtImGange = true;
            StartCoroutine(WarteDannGeistÜbersichtErstellenNeu());
        }
        #endregion
    }

    public IEnumerator WarteDannGeistÜbersichtErstellenNeu()
    {
        // Builds the pool of article indices; IndexOf returns each object's first position, so
        // fifteen distinct article objects give the values 0 to 14.
        List<int> RandomIntList = new List<int>();
        foreach (GameObject Artikel in AlleArtikel)
        {
            RandomIntList.Add(AlleArtikel.IndexOf((Artikel)));
        }
        // Draws without replacement: a random position is read and its value removed by value, so
        // the eight picks are distinct and seven of the fifteen slots stay unpicked. For example,
        // after picking 4 from 0 to 14, the pool has 14 entries and 4 can no longer come up.
        ZufallsnummerArtikel_1 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_1);
        // Yields one frame after each draw, spreading the 24 draws across frames instead of doing
        // them all in one.
        yield return null;
        ZufallsnummerArtikel_2 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_2);
        yield return null;
        ZufallsnummerArtikel_3 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_3);
        yield return null;
        ZufallsnummerArtikel_4 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_4);
        yield return null;
        ZufallsnummerArtikel_5 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_5);
        yield return null;
        ZufallsnummerArtikel_6 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_6);
        yield return null;
        ZufallsnummerArtikel_7 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_7);
        yield return null;
        ZufallsnummerArtikel_8 = RandomIntList[UnityEngine.Random.Range(0, RandomIntList.Count)];
        RandomIntList.Remove(ZufallsnummerArtikel_8);
        yield return null;

        // Index pool for AlleTypen, 22 or 23 entries depending on the seasonal creature; eight
        // distinct positions are drawn, so no type ID position repeats within one paper.
        List<int> RandomIntList2 = new List<int>();
        foreach (int Typ in AlleTypen)
        {
            RandomIntList2.Add(AlleTypen.IndexOf((Typ)));
        }

        ZufallsnummerMonster_1 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_1);
        yield return null;
        ZufallsnummerMonster_2 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_2);
        yield return null;
        ZufallsnummerMonster_3 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_3);
        yield return null;
        ZufallsnummerMonster_4 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_4);
        yield return null;
        ZufallsnummerMonster_5 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_5);
        yield return null;
        ZufallsnummerMonster_6 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_6);
        yield return null;
        ZufallsnummerMonster_7 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_7);
        yield return null;
        ZufallsnummerMonster_8 = RandomIntList2[UnityEngine.Random.Range(0, RandomIntList2.Count)];
        RandomIntList2.Remove(ZufallsnummerMonster_8);
        yield return null;

        // Index pool for the eleven level names; eight distinct draws mean a level appears at most
        // once among the assigned slots.
        List<int> RandomIntList3 = new List<int>();
        foreach (string LVL in Level)
        {
            RandomIntList3.Add(Level.IndexOf((LVL)));
        }


        ZufallsnummerLevel_1 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_1);
        yield return null;
        ZufallsnummerLevel_2 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_2);
        yield return null;
        ZufallsnummerLevel_3 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_3);
        yield return null;
        ZufallsnummerLevel_4 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_4);
        yield return null;
        ZufallsnummerLevel_5 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_5);
        yield return null;
        ZufallsnummerLevel_6 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_6);
        yield return null;
        ZufallsnummerLevel_7 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_7);
        yield return null;
        ZufallsnummerLevel_8 = RandomIntList3[UnityEngine.Random.Range(0, RandomIntList3.Count)];
        RandomIntList3.Remove(ZufallsnummerLevel_8);
        yield return null;
        yield return null;


        // Combines the three draws: the k-th chosen slot gets the k-th chosen type and level, and
        // the other seven slots keep 0 and "" from the last reset.
        AlleArtikel_Typen[ZufallsnummerArtikel_1] = AlleTypen[ZufallsnummerMonster_1];
        AlleArtikel_Typen[ZufallsnummerArtikel_2] = AlleTypen[ZufallsnummerMonster_2];
        AlleArtikel_Typen[ZufallsnummerArtikel_3] = AlleTypen[ZufallsnummerMonster_3];
        AlleArtikel_Typen[ZufallsnummerArtikel_4] = AlleTypen[ZufallsnummerMonster_4];
        AlleArtikel_Typen[ZufallsnummerArtikel_5] = AlleTypen[ZufallsnummerMonster_5];
        AlleArtikel_Typen[ZufallsnummerArtikel_6] = AlleTypen[ZufallsnummerMonster_6];
        AlleArtikel_Typen[ZufallsnummerArtikel_7] = AlleTypen[ZufallsnummerMonster_7];
        AlleArtikel_Typen[ZufallsnummerArtikel_8] = AlleTypen[ZufallsnummerMonster_8];

        AlleArtikel_Level[ZufallsnummerArtikel_1] = Level[ZufallsnummerLevel_1];
        AlleArtikel_Level[ZufallsnummerArtikel_2] = Level[ZufallsnummerLevel_2];
        AlleArtikel_Level[ZufallsnummerArtikel_3] = Level[ZufallsnummerLevel_3];
        AlleArtikel_Level[ZufallsnummerArtikel_4] = Level[ZufallsnummerLevel_4];
        AlleArtikel_Level[ZufallsnummerArtikel_5] = Level[ZufallsnummerLevel_5];
        AlleArtikel_Level[ZufallsnummerArtikel_6] = Level[ZufallsnummerLevel_6];
        AlleArtikel_Level[ZufallsnummerArtikel_7] = Level[ZufallsnummerLevel_7];
        AlleArtikel_Level[ZufallsnummerArtikel_8] = Level[ZufallsnummerLevel_8];
        // Marks the target count as reached, so WartenGeistÜbersichtErstellen and
        // SetzeArtikel_Monster place nothing more in this cycle.
        Anzahl_Aktuell_Monster = Anzahl_Start_Monster;
        GeistÜbersichtErstellt = true;
        // First of the two Fortschritt steps; the copy into the articles below adds the second.
        Fortschritt += 1;
        if (!ArtikelGeistInfoGesendet)
        {
            // Sends the result to the articles at once, unless this cycle has already sent it.
            ArtikelGeistÜbersichtSenden();
        }
        GeistÜbersichtImGange = false;

        yield return null;
    }
    /// <summary>
    /// Places at most one creature per call: it waits two random delays of 0.10 to 0.99 seconds,
    /// then, if fewer than Anzahl_Start_Monster are placed, writes a random type and level into a
    /// random slot; otherwise it marks the assignment finished and sends it.
    /// </summary>
    public IEnumerator WartenGeistÜbersichtErstellen()
    {



        // Random.Range(10, 100) yields 10 to 99, so dividing by 100 gives a wait of 0.10 to 0.99
        // seconds.
        int RandomInt = UnityEngine.Random.Range(10, 100);
        yield return new WaitForSeconds(RandomInt / 100f);
        // Reseeds Unity's generator from the current millisecond (0 to 999) before the second
        // delay and again after the picks.
        UnityEngine.Random.InitState(DateTime.Now.Millisecond);
        int RandomInt2 = UnityEngine.Random.Range(10, 100);
        yield return new WaitForSeconds(RandomInt2 / 100f);
        // Proceeds while either slot list has entries; when both are empty, only the in-progress
        // flag is cleared at the end.
        if (AlleArtikel_Level.Count != 0 || AlleArtikel_Typen.Count != 0)
        {
            if (Anzahl_Aktuell_Monster < Anzahl_Start_Monster)
            {
                // Unlike WarteDannGeistÜbersichtErstellenNeu, these picks use replacement, so a
                // later call can hit an already filled slot and overwrite it.
                ZufallsnummerArtikel = UnityEngine.Random.Range(0, AlleArtikel.Count);
                ZufallsnummerMonster = UnityEngine.Random.Range(0, AlleTypen.Count);
                ZufallsnummerLevel = UnityEngine.Random.Range(0, Level.Count);

                UnityEngine.Random.InitState(DateTime.Now.Millisecond);
                if (ZufallsnummerLevel > Level.Count)
                {
                    ZufallsnummerLevel = UnityEngine.Random.Range(0, Level.Count - 1);

                }


                // Limits level repeats: when index 0 is picked and VerwendeteLevel_1 is already
                // above 2, the pick moves to index 1; otherwise a pick of 0 is counted. The checks
                // run in order, so a moved pick is tested again by the next block, e.g. 0 becomes
                // 1, and if VerwendeteLevel_2 is also above 2 it becomes 2.
                if (ZufallsnummerLevel == 0 && VerwendeteLevel_1 > 2)
                {
                    if (ZufallsnummerLevel == 0) { ZufallsnummerLevel = 1; }
                }
                else
                {
                    if (ZufallsnummerLevel == 0) { VerwendeteLevel_1 += 1; }
                }

                if (ZufallsnummerLevel == 1 && VerwendeteLevel_2 > 2)
                {
                    if (ZufallsnummerLevel == 1) { ZufallsnummerLevel = 2; }
                }
                else
                {
                    if (ZufallsnummerLevel == 1) { VerwendeteLevel_2 += 1; }
                }

                if (ZufallsnummerLevel == 2 && VerwendeteLevel_3 > 2)
                {
                    if (ZufallsnummerLevel == 2) { ZufallsnummerLevel = 3; }
                }
                else
                {
                    if (ZufallsnummerLevel == 2) { VerwendeteLevel_3 += 1; }
                }

                if (ZufallsnummerLevel == 3 && VerwendeteLevel_4 > 2)
                {
                    if (ZufallsnummerLevel == 3) { ZufallsnummerLevel = 4; }
                }
                else
                {
                    if (ZufallsnummerLevel == 3) { VerwendeteLevel_4 += 1; }
                }

                if (ZufallsnummerLevel == 4 && VerwendeteLevel_5 > 2)
                {
                    if (ZufallsnummerLevel == 4) { ZufallsnummerLevel = 5; }
                }
                else
                {
                    if (ZufallsnummerLevel == 4) { VerwendeteLevel_5 += 1; }
                }

                if (ZufallsnummerLevel == 5 && VerwendeteLevel_6 > 2)
                {
                    if (ZufallsnummerLevel == 5) { ZufallsnummerLevel = 6; }
                }
                else
                {
                    if (ZufallsnummerLevel == 5) { VerwendeteLevel_6 += 1; }
                }

                if (ZufallsnummerLevel == 6 && VerwendeteLevel_7 > 2)
                {
                    if (ZufallsnummerLevel == 6) { ZufallsnummerLevel = 7; }
                }
                else
                {
                    if (ZufallsnummerLevel == 6) { VerwendeteLevel_7 += 1; }
                }

                if (ZufallsnummerLevel == 7 && VerwendeteLevel_8 > 2)
                {
                    if (ZufallsnummerLevel == 7) { ZufallsnummerLevel = 8; }
                }
                else
                {
                    if (ZufallsnummerLevel == 7) { VerwendeteLevel_8 += 1; }
                }

                if (ZufallsnummerLevel == 8 && VerwendeteLevel_9 > 2)
                {
                    if (ZufallsnummerLevel == 8) { ZufallsnummerLevel = 9; }
                }
                else
                {
                    if (ZufallsnummerLevel == 8) { VerwendeteLevel_9 += 1; }
                }

                if (ZufallsnummerLevel == 9 && VerwendeteLevel_10 > 2)
                {
                    if (ZufallsnummerLevel == 9) { ZufallsnummerLevel = 10; }
                }
                else
                {
                    if (ZufallsnummerLevel == 9) { VerwendeteLevel_10 += 1; }
                }

                // The last index wraps around: when index 10 is picked and VerwendeteLevel_11 is
                // above 2, the pick becomes index 1 and is counted in VerwendeteLevel_1.
                if (ZufallsnummerLevel == 10 && VerwendeteLevel_11 > 2)
                {
                    if (ZufallsnummerLevel == 10) { ZufallsnummerLevel = 1; VerwendeteLevel_1 += 1; }
                }
                else
                {
                    if (ZufallsnummerLevel == 10) { VerwendeteLevel_11 += 1; }
                }


                // Writes the single placement; the chosen slot's type and level come from
                // independent random picks.
                AlleArtikel_Typen[ZufallsnummerArtikel] = AlleTypen[ZufallsnummerMonster];
                AlleArtikel_Level[ZufallsnummerArtikel] = Level[ZufallsnummerLevel];


                // One placement per call, so reaching Anzahl_Start_Monster takes that many calls
                // of this coroutine.
                Anzahl_Aktuell_Monster++;
                yield return null;
            }
            else
            {
                // Target reached: finishes the cycle with the same flag updates and single send as
                // the bulk coroutine.
                GeistÜbersichtErstellt = true;


                GeistÜbersichtImGange = false;
                Fortschritt += 1;
                if (!ArtikelGeistInfoGesendet)
                {
                    ArtikelGeistÜbersichtSenden();
                }

                yield return null;
            }
        }
        GeistÜbersichtImGange = false;
        yield return null;
    }
    /// <summary>
    /// Places one random type and level in a random slot when the count differs from the target;
    /// all three picks use replacement, so an earlier placement can be overwritten.
    /// </summary>
    public IEnumerator SetzeArtikel_Monster()
    {
        if (Anzahl_Aktuell_Monster != Anzahl_Start_Monster)
        {
            ZufallsnummerArtikel = UnityEngine.Random.Range(0, AlleArtikel.Count);
            ZufallsnummerMonster = UnityEngine.Random.Range(0, AlleTypen.Count);
            ZufallsnummerLevel = UnityEngine.Random.Range(0, Level.Count);

            AlleArtikel_Typen[ZufallsnummerArtikel] = AlleTypen[ZufallsnummerMonster];
            AlleArtikel_Level[ZufallsnummerArtikel] = Level[ZufallsnummerLevel];
            Anzahl_Aktuell_Monster++;

            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
    }

    public void AufAnfang()
    {
        #region
        // Setting this first limits the reset to one run per non-menu scene visit, because
        // UpdateNachXFramesZeitung checks it before calling again.
        AufAnfangGestartet = true;


        // Clearing TextGefunden lets ArtikelAussehenAnpassen assign fresh text to every active
        // article in the next cycle.
        Artikel_1.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_2.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_3.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_4.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_5.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_6.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_7.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_8.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_9.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_10.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_11.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_12.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_13.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_14.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;
        Artikel_15.transform.GetComponent<ZeitungArtikel>().TextGefunden = false;

        // Empties and refills the slot lists, which removes the previous assignment.
        Zurücksetzen();
        #endregion
    }

    public void GeschlechtAnpassenFuerGeistCreator()
    {
        // Type IDs 22, 14, 5 and 30 always get ZufallGeschlecht 0; the existing value is written
        // only when it differs.
        if (AusgewählterTyp == 22 || AusgewählterTyp == 14 || AusgewählterTyp == 5 || AusgewählterTyp == 30)
        {
            if (GeistCreatorGO.transform.GetComponent<GeistCreator>().ZufallGeschlecht != 0)
            {
                GeistCreatorGO.transform.GetComponent<GeistCreator>().ZufallGeschlecht = 0;
            }
        }
        else
        {
            // Random.value lies in [0, 1], so this is a roughly even choice between 1 and 0 for
            // all other types.
            if (UnityEngine.Random.value > 0.5)
            {
                GeistCreatorGO.transform.GetComponent<GeistCreator>().ZufallGeschlecht = 1;
            }
            else
            {
                GeistCreatorGO.transform.GetComponent<GeistCreator>().ZufallGeschlecht = 0;
            }
        }
    }

    public void Zurücksetzen()
    {
        #region
        // Zeroes VerwendeteLevel_1 through VerwendeteLevel_7 before the slot lists are emptied.
        VerwendeteLevel_1 = 0;
        VerwendeteLevel_2 = 0;
        VerwendeteLevel_3 = 0;
        VerwendeteLevel_4 = 0;
        VerwendeteLevel_5 = 0;
        VerwendeteLevel_6 = 0;
        VerwendeteLevel_7 = 0;

        // Each call removes the first entry of every non-empty list and then calls itself until
        // all three are empty. With 15, 15 and 0 entries, this takes 15 nested calls, and only the
        // innermost one refills the lists through ÜbersichtZurücksetzen.
        if (None_Artkel_Benutzt.Count != 0)
        {
            None_Artkel_Benutzt.RemoveAt(0);
        }

        if (AlleArtikel_Level.Count != 0)
        {
            AlleArtikel_Level.RemoveAt(0);
        }
        if (AlleArtikel_Typen.Count != 0)
        {
            AlleArtikel_Typen.RemoveAt(0);
        }

        // Once all three lists are empty, the empty-state flag is set and the 15 placeholder
        // entries are restored; None_Artkel_Benutzt is left empty.
        if (AlleArtikel_Typen.Count == 0 && AlleArtikel_Level.Count == 0 && None_Artkel_Benutzt.Count == 0)
        {
            GeistÜbersichtZurückgesetzt = true;
            ÜbersichtZurücksetzen();
        }
        else
        {
            Zurücksetzen();
        }
        // Runs at every level of the recursion as it unwinds, which leaves the cycle marked as not
        // yet sent to the articles.
        ArtikelGeistInfoGesendet = false;
        #endregion
    }

    public void LadeHauptMenü()
    {
    }



    public void SpracheGewähltFK()
    {
        #region
        // Opens the language gate that UpdateNachXFramesZeitung checks before calling Begin and
        // before starting a random assignment.
        SpracheGewählt = true;
        #endregion
    }

    public IEnumerator SetzeKreisAusgewähltZurück()
    {
        #region
        // After 15 seconds, resets the overlay's selection if an overlay is still referenced; the
        // reference is read after the wait, not when the coroutine starts.
        yield return new WaitForSeconds(15);
        if (AusgewählesOverlay != null)
        {
            AusgewählesOverlay.transform.GetComponent<ZeitungLevelOverlay>().Zurücksetzen();
        }
        #endregion
    }

    /// <summary>
    /// Main state machine, run on every tenth frame: it keeps the text data filled, reacts to the
    /// active scene, pushes the selected type and level into GeistCreator, and on the Loading scene
    /// sets up the overlay and the level load.
    /// </summary>
    public void UpdateNachXFramesZeitung()
    {
        
        // Because || stops at the first true operand, the key lookups run only when all three
        // dictionaries are non-empty; after a fill every lookup returns a non-null string, so the
        // refill happens only while a dictionary is empty.
        if (LevelLadeBildschirm.Count == 0 || LevelLadeBildschirmBeschreibung.Count == 0 || LevelLadeBildschirmFoto.Count == 0 || LevelLadeBildschirm["Haus1"] == null || LevelLadeBildschirm["Haus2"] == null || LevelLadeBildschirm["Haus3"] == null || LevelLadeBildschirm["Haus4"] == null || LevelLadeBildschirm["Haus5"] == null || LevelLadeBildschirm["Haus6"] == null || LevelLadeBildschirm["Haus7"] == null || LevelLadeBildschirm["Haus8"] == null || LevelLadeBildschirm["Haus9"] == null || LevelLadeBildschirm["Haus10"] == null || LevelLadeBildschirm["Haus11"] == null)
        {
            Erstes_LadeScreenSpracheAnpassen();
        }

        if (Netzwerk == null)
        {
            Netzwerk = GameObject.Find("PhotonNetzwerk");
        }
        if (RoomControll == null)
        {
            RoomControll = GameObject.Find("RoomController");
        }



        // Builds the article texts once the language is chosen; Begin sets
        // ArtikelSpracheEingesetzt, so this runs once until LadeScreenSpracheAnpassen clears the
        // flag.
        if (!ArtikelSpracheEingesetzt && SpracheGewählt)
        {
            Begin();
        }



        // In the main menu, clearing AufAnfangGestartet re-arms the reset for the next non-menu
        // scene visit.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {

            
            if (AufAnfangGestartet)
            {
                AufAnfangGestartet = false;
            }
            // Starts the random assignment when this visit has made no progress, no assignment is
            // running and a language is chosen; the coroutine raises Fortschritt, which stops
            // further starts.
            if (Fortschritt == 0 && GeistÜbersichtImGange == false && SpracheGewählt)
            {
                GeistÜbersichtErstellen();
                if (GeistÜbersichtZurückgesetzt)
                {
                    GeistÜbersichtZurückgesetzt = false;
                }
            }
            // Clears a stale in-progress flag when the assignment is already marked as created
            // while Fortschritt is still 0.
            if (Fortschritt == 0 && GeistÜbersichtImGange == true && GeistÜbersichtErstellt)
            {
                GeistÜbersichtImGange = false;
            }
            if (NeueGeistÜbersichtErstellt)
            {
                NeueGeistÜbersichtErstellt = false;
            }

            

        }
        else
        {
            // On entering any other scene, such as Loading, this resets the cycle once: progress,
            // flags and the placement count go back to zero and AufAnfang empties the slot lists.
            // The Haus scene that follows Loading skips it because AufAnfangGestartet is still
            // true.
            if (!AufAnfangGestartet)
            {
                Fortschritt = 0;
                GeistÜbersichtErstellt = false;
                ArtikelGeistInfoGesendet = false;
                ArtikelAussehenDurchgeführt = false;
                Anzahl_Aktuell_Monster = 0;
                AufAnfang();
            }

        }
        // Requires an object named GeistCreator in the active scene; the GetComponent calls below
        // dereference this field without a further check.
        if (GeistCreatorGO == null)
        {
            GeistCreatorGO = GameObject.Find("GeistCreator");
        }
        if (!DebugOptions)
        {
            GeistCreatorGO.transform.GetComponent<GeistCreator>().Typ = AusgewählterTyp;
        }

        // The selected level is copied on every tick, regardless of DebugOptions.
        GeistCreatorGO.transform.GetComponent<GeistCreator>().Level = AusgewähltesLVL;

        // Runs only when the scene name changes and writes scene name plus "+", e.g. "Haus3+",
        // into every WerbungZeitung.
        if (AktuellesLevel != UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
        {
            AktuellesLevel = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            foreach (GameObject Werbung in AlleWerbungen)
            {
                Werbung.transform.GetComponent<WerbungZeitung>().SceneBuffer = AktuellesLevel + "+";
            }
        }

        // All names in Level contain "Haus", so this fires in every level scene; since it runs
        // every tenth frame, it starts a new 15-second reset coroutine on each tick while an
        // overlay is referenced.
        if (AktuellesLevel.Contains("Haus"))
        {
            if (AusgewählesOverlay != null)
            {
                StartCoroutine(SetzeKreisAusgewähltZurück());
            }
        }


        // "MainMenuAfterStart" contains "Menu", so after arriving in a level or back in the menu
        // the load flag is cleared and broadcast as false, ready for the next Loading visit.
        if (AktuellesLevel.Contains("Haus") || AktuellesLevel.Contains("Menu"))
        {
            if (LadeBefehlLVLerteilt == true)
            {
                LadeBefehlLVLerteilt = false;
                LadeBefehlErteiltRPC();
            }
        }
        // Arriving in a Menu scene ends the return-to-menu sequence and re-arms the master
        // client's single menu load.
        if (AktuellesLevel.Contains("Menu"))
        {
            if (ZurückZumHM == true)
            {
                ZurückZumHM = false;
            }
            if (ZurückZumHHBefehlErteilt == true)
            {
                ZurückZumHHBefehlErteilt = false;
            }
        }


        #region Ladebildschirm Änderungen

        // Loading-scene handling: the overlays are looked up again each tick because the scene can
        // have been reloaded since the last visit.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Loading")
        {
            MainMenuOB = GameObject.Find("Einblendungen").transform.GetChild(0).gameObject;
            LevelOB = GameObject.Find("Einblendungen").transform.GetChild(1).gameObject;
            // Runs until the load has been ordered; the master client sets the flag right after
            // issuing LoadLevel and broadcasts it, which stops every client's copy of this branch.
            if (LadeBefehlLVLerteilt == false)
            {
                #region
                // Return path: shows the main-menu overlay, hides the level overlay, and has the
                // master client load MainMenuAfterStart exactly once; with AutomaticallySyncScene
                // on, the other clients follow the master's scene.
                if (ZurückZumHM)
                {
                    Text TippText = GameObject.Find("TippText").transform.GetComponent<Text>();
                    if (MainMenuOB.activeSelf == false)
                    {
                        MainMenuOB.SetActive(true);
                    }
                    if (LevelOB.activeSelf == true)
                    {
                        LevelOB.SetActive(false);
                    }
                    if (PhotonNetwork.IsMasterClient)
                    {
                        if (ZurückZumHHBefehlErteilt == false)
                        {
                            PhotonNetwork.AutomaticallySyncScene = true;
                            PhotonNetwork.LoadLevel("MainMenuAfterStart");
                            ZurückZumHHBefehlErteilt = true;
                        }

                    }

                }
                else
                {

                    // Level path: hides the main-menu overlay and fills the level overlay with the
                    // selected level's name, description and photo.
                    if (MainMenuOB.activeSelf == true)
                    {
                        MainMenuOB.SetActive(false);
                    }

                    // The master client sends its choice to all clients through the server, but
                    // only when it is one of the names in Level.
                    if (PhotonNetwork.IsMasterClient)
                    {
                        if (Level.Contains(AusgewähltesLVL))
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_LadeBildschirm", RpcTarget.AllViaServer, AusgewähltesLVL);
                        }

                    }

                    // The count checks guard against empty dictionaries only; AusgewähltesLVL must
                    // be one of the keys Haus1 to Haus11, or the indexer throws
                    // KeyNotFoundException.
                    if (LevelLadeBildschirm.Count > 0 && LevelLadeBildschirmBeschreibung.Count > 0 && LevelLadeBildschirmFoto.Count > 0)
                    {
                        LevelOB.transform.GetChild(0).transform.GetComponent<TextMeshPro>().text = LevelLadeBildschirm[AusgewähltesLVL];
                        LevelOB.transform.GetChild(1).transform.GetChild(0).GetComponent<Text>().text = LevelLadeBildschirmBeschreibung[AusgewähltesLVL];
                        List<Material> LevelFotoMaterialArray = new List<Material>(LevelOB.transform.GetChild(2).transform.GetComponent<MeshRenderer>().materials);
                        Material LevelFotoMaterial = LevelLadeBildschirmFoto[AusgewähltesLVL];
                        // Replaces the renderer's whole material array with a single-element array
                        // holding the level photo.
                        LevelOB.transform.GetChild(2).transform.GetComponent<MeshRenderer>().materials = new Material[] { LevelFotoMaterial };
                    }

                    if (LevelOB.activeSelf == false)
                    {
                        LevelOB.SetActive(true);
                    }
                    // Only the master client loads the level; AutomaticallySyncScene makes the
                    // other clients load the same scene, and the flag plus its broadcast keep the
                    // load from being issued again on the next tick.
                    if (PhotonNetwork.IsMasterClient)
                    {
                        PhotonNetwork.AutomaticallySyncScene = true;
                        PhotonNetwork.LoadLevel(AusgewähltesLVL);
                        PhotonNetwork.AutomaticallySyncScene = true;
                        LadeBefehlLVLerteilt = true;

                        LadeBefehlErteiltRPC();
                    }


                }
                #endregion
            }
            // Collects the Player-tagged objects only while the field is null.
            if (AlleSpieler == null)
            {
                AlleSpieler = GameObject.FindGameObjectsWithTag("Player");

            }
        }
        #endregion
    }

    // Update is called once per frame
    void Update()
    {
        // Runs the heavy state checks on every tenth frame, e.g. frames 10, 20 and 30, instead of
        // every frame.
        if (Time.frameCount % 10 == 0)
        {
            UpdateNachXFramesZeitung();
        }
    }

    /// <summary>
    /// Called on every client by ZurückZumHM_FKT; it sets the flag that sends the Loading scene
    /// down the return-to-menu path.
    /// </summary>
    [PunRPC]
    public void RPC_ZurückZumHM(bool Bool)
    {
        ZurückZumHM = Bool;

    }
    public void ZurückZumHM_FKT(bool Bool)
    {
        // AllViaServer delivers the call to every client, including the sender, through the
        // server, so all clients set the flag in the same order.
        transform.GetComponent<PhotonView>().RPC("RPC_ZurückZumHM", RpcTarget.AllViaServer, Bool);
    }

    public void ErstelleSchwierigkeitsgradeSprache()
    {
        // Reads the language before the translation starts, so the coroutine can compare it with
        // Sprache_Buffer after its wait.
        Sprache = GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache;
        StartCoroutine(ErstelleSchwierigkeitsgradeSpracheEinfügen());
    }
    [PunRPC]
    public void RPC_ErstelleSchwierigkeitsgradeSprache()
    {
        StartCoroutine(ErstelleSchwierigkeitsgradeSpracheEinfügen());
    }
    public IEnumerator ErstelleSchwierigkeitsgradeSpracheEinfügen()
    {
        // Starts the three translations one frame apart, then waits five seconds before checking
        // the results.
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Rookie, "Rookie_ZA"));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Hunter, "Hunter_ZA"));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Winchester, "Winchester_ZA"));
        yield return new WaitForSeconds(5);
        if (Sprache.Length < 0 || Sprache == "")
        {
            Sprache = GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache;
        }
        // Starts the whole pass again when any translated label is still empty or the language
        // differs from Sprache_Buffer. Storing the language first means a language change causes
        // one extra pass, and after that only empty labels make it repeat, once every five seconds
        // or so.
        if (String_Rookie == "" || String_Hunter == "" || String_Winchester == "" || String_Rookie.Length < 1 || String_Rookie.Length < 1 || String_Rookie.Length < 1 || Sprache != Sprache_Buffer)
        {
            String_Rookie = "";
            String_Hunter = "";
            String_Winchester = "";
            Sprache_Buffer = Sprache;
            StartCoroutine(ErstelleSchwierigkeitsgradeSpracheEinfügen());
        }

    }

    public void LadeBefehlErteiltRPC()
    {
        // Sends the local flag value to every client via the server; the master client sends true
        // after its load and each client sends false once it is in a Haus or Menu scene.
        transform.GetComponent<PhotonView>().RPC("RPC_LadeBefehlErteiltRPC", RpcTarget.AllViaServer, LadeBefehlLVLerteilt);
    }
    [PunRPC]
    public void RPC_LadeBefehlErteiltRPC(bool RPCbool)
    {
        LadeBefehlLVLerteilt = RPCbool;
    }

    void LateUpdate()
    {


        #region Ladebildschirm
        // Shows one random tip per Loading visit; the Text component on TippText is looked up on
        // every frame in that scene.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Loading")
        {
            Text TippText = GameObject.Find("TippText").transform.GetComponent<Text>();
            if (!TippAngezeigt)
            {

                // Random.Range excludes the upper bound, so with eleven tips the index is 0 to 10;
                // an empty LadeTipps list would make any index invalid.
                int RandomInt = UnityEngine.Random.Range(0, LadeTipps.Count - 0);
                TippText.text = LadeTipps[RandomInt];
                TippAngezeigt = true;

            }
        }
        else
        {
            // Outside Loading the flag is cleared, so the next Loading visit draws a new tip.
            if (TippAngezeigt)
            {
                TippAngezeigt = false;
            }
        }
        #endregion
    }

    public IEnumerator LadeLevel()
    {
        yield return new WaitForEndOfFrame();
    }
    #region
    [PunRPC]
    public void RPC_LadeBildschirm(string Haus)
    {
        // Runs on every client, so all loading screens look up the same dictionary key and the
        // master client loads the matching scene.
        AusgewähltesLVL = Haus;
    }

    [PunRPC]
    public void RPC_LoadLadeScreen()
    {
        // Each client that receives the call loads the Loading scene itself with scene sync
        // enabled.
        PhotonNetwork.AutomaticallySyncScene = true;
        PhotonNetwork.LoadLevel("Loading");
    }
    public void LoadLadeScreen()
    {
        // Only proceeds when a level is selected; it collects the players and has this client load
        // the Loading scene, which the other clients follow when this client is the master.
        if (AusgewähltesLVL != null)
        {
            AlleSpieler = GameObject.FindGameObjectsWithTag("Player");

            PhotonNetwork.AutomaticallySyncScene = true;
            PhotonNetwork.LoadLevel("Loading");
            PhotonNetwork.AutomaticallySyncScene = true;
        }
    }
    #endregion

    /// <summary>
    /// Level display names keyed by Haus1 to Haus11, filled by the two loading-screen methods and
    /// read on the Loading scene.
    /// </summary>
    public Dictionary<string, string> LevelLadeBildschirm = new Dictionary<string, string>();

    /// <summary>
    /// Level descriptions under the same keys, shown in the text under the level overlay's second
    /// child.
    /// </summary>
    public Dictionary<string, string> LevelLadeBildschirmBeschreibung = new Dictionary<string, string>();

    /// <summary>
    /// Photo materials under the same keys; Haus4 maps to the Haus3 material.
    /// </summary>
    public Dictionary<string, Material> LevelLadeBildschirmFoto = new Dictionary<string, Material>();


}
