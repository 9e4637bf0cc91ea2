/*
 * Fills the loading screen of the active scene with a level title, a description, a photo, a
 * random tip and a random background. Start builds three dictionaries keyed by scene name, appends
 * the tip texts, and gathers the three background textures for the current scene. It then reads
 * the dictionaries with the scene name and picks the tip and the background with Random.Range.
 * Every lookup depends on the active scene name being one of the keys added here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WarteAufSpielerLevelInfo : MonoBehaviour
{
    /// <summary>
    /// Scene name read in Start; it serves as the key for every dictionary lookup and background
    /// branch.
    /// </summary>
    public string AktuellesLevel;
    /// <summary>
    /// Title, description and photo are kept per scene name and filled only in Start. The keys are
    /// scene names, not titles, and two scenes can share a title.
    /// </summary>
    public Dictionary<string, string> LevelLadeBildschirm = new Dictionary<string, string>();
    public Dictionary<string, string> LevelLadeBildschirmBeschreibung = new Dictionary<string, string>();
    public Dictionary<string, Texture> LevelLadeBildschirmFoto = new Dictionary<string, Texture>();
    /// <summary>
    /// One photo per level. There is no field for Haus4, so Start gives Haus4 the photo Foto_Haus3.
    /// </summary>
    public Texture Foto_Haus1;
    public Texture Foto_Haus2;
    public Texture Foto_Haus3;
    public Texture Foto_Haus5;
    public Texture Foto_Haus6;
    public Texture Foto_Haus7;
    public Texture Foto_Haus8;
    public Texture Foto_Haus9;
    public Texture Foto_Haus10;
    public Texture Foto_Haus11;
    /// <summary>
    /// Three background candidates per level; Start copies a level's three into BG_Foto_Sammlung
    /// only when that level is the active scene.
    /// </summary>
    public Texture BG_Foto_Haus1_1;
    public Texture BG_Foto_Haus1_2;
    public Texture BG_Foto_Haus1_3;

    public Texture BG_Foto_Haus2_1;
    public Texture BG_Foto_Haus2_2;
    public Texture BG_Foto_Haus2_3;

    public Texture BG_Foto_Haus3_1;
    public Texture BG_Foto_Haus3_2;
    public Texture BG_Foto_Haus3_3;

    public Texture BG_Foto_Haus5_1;
    public Texture BG_Foto_Haus5_2;
    public Texture BG_Foto_Haus5_3;

    public Texture BG_Foto_Haus6_1;
    public Texture BG_Foto_Haus6_2;
    public Texture BG_Foto_Haus6_3;

    public Texture BG_Foto_Haus7_1;
    public Texture BG_Foto_Haus7_2;
    public Texture BG_Foto_Haus7_3;

    public Texture BG_Foto_Haus8_1;
    public Texture BG_Foto_Haus8_2;
    public Texture BG_Foto_Haus8_3;

    public Texture BG_Foto_Haus9_1;
    public Texture BG_Foto_Haus9_2;
    public Texture BG_Foto_Haus9_3;

    public Texture BG_Foto_Haus10_1;
    public Texture BG_Foto_Haus10_2;
    public Texture BG_Foto_Haus10_3;

    public Texture BG_Foto_Haus11_1;
    public Texture BG_Foto_Haus11_2;
    public Texture BG_Foto_Haus11_3;

    /// <summary>
    /// Candidates for the random background. Start appends to it, so any entries it already holds
    /// when Start runs also take part in the draw.
    /// </summary>
    public List<Texture> BG_Foto_Sammlung;
    /// <summary>
    /// The tips below are appended to whatever the list already holds, so entries set on the
    /// component stay in the draw.
    /// </summary>
    public List<string> LadeTipps;

    /// <summary>
    /// UI targets: Foto_Obj and BG_Foto_Obj must carry a RawImage, and the other three a Text,
    /// because Start reads those components from them.
    /// </summary>
    public GameObject BG_Foto_Obj;
    public GameObject Foto_Obj;
    public GameObject LevelName_Obj;
    public GameObject LevelBeschreibung_Obj;
    public GameObject Tipp_Obj;
	

    void Start()
    {
        AktuellesLevel = SceneManager.GetActiveScene().name;
        // Dictionary.Add throws on a key that is already present, so this fill can run only once
        // per instance, which holds because Unity calls Start once per component.
        LevelLadeBildschirm.Add("Haus1", "Stretford Isle");
        LevelLadeBildschirmBeschreibung.Add("Haus1", "An infamous house on a small, sparsely populated island. Built in the 60s, the house since then provided a home for many families. Unfortunately, there were also unexplained deaths again and again. Often these deaths could not be solved. The screams of the dying fell silent in the spray of the sea. ");
        LevelLadeBildschirmFoto.Add("Haus1", Foto_Haus1);

        LevelLadeBildschirm.Add("Haus2", "Dawsbury Estate");
        LevelLadeBildschirmBeschreibung.Add("Haus2", "The noble walls of a villa, inherited for centuries, sometimes seems to attract not only tourists. Former owners of such estates are unwilling to part with such property at the end of their lives. Such buildings are often haunted places.");
        LevelLadeBildschirmFoto.Add("Haus2", Foto_Haus2);

        LevelLadeBildschirm.Add("Haus3", "Bradfordshire Street");
        LevelLadeBildschirmBeschreibung.Add("Haus3", "In a big city you can never know who lived or died in your apartment before. The walls of one's apartment can be silent witnesses of cruel events and some residents sometimes do not like to say goodbye.");
        LevelLadeBildschirmFoto.Add("Haus3", Foto_Haus3);

        // Haus4 reuses the title, description and photo of Haus3, so the two scenes differ only in
        // the random picks.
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

        //Tipps
        LadeTipps.Add("Players and also creatures can blow out the fuse by using light switches. Some creatures can also interact directly with the fuse.");
        LadeTipps.Add("Use the items to locate the creature!");
        LadeTipps.Add("First find out which creature it is!");
        LadeTipps.Add("Each type of ghost has its own characteristics. Check the journal by pressing 'J'.");
        LadeTipps.Add("Log your results in the journal before you finish the level.");
        LadeTipps.Add("Visit hauntgame.example regularly to stay up to date!");
        LadeTipps.Add("Found a bug? Report it using our page on hauntgame.example/reportbug. Thanks!");
        LadeTipps.Add("Join our discord server on hauntgame.example/discord");
        LadeTipps.Add("Make sure you take all your items with you before you finish a mission. Otherwise, you will lose said items.");
        LadeTipps.Add("It is best to always take items for self defense with you");
        LadeTipps.Add("The higher the difficulty level, the more XP and more money you get.");

        // Each branch adds the three textures of one scene, and Haus3 and Haus4 share a set. A
        // scene that no branch names adds nothing here.
        if (AktuellesLevel == "Haus1")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus1_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus1_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus1_3);
        }

        if (AktuellesLevel == "Haus2")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus2_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus2_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus2_3);
        }

        if (AktuellesLevel == "Haus3" || AktuellesLevel == "Haus4")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus3_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus3_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus3_3);
        }

        if (AktuellesLevel == "Haus5")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus5_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus5_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus5_3);
        }

        if (AktuellesLevel == "Haus6")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus6_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus6_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus6_3);
        }

        if (AktuellesLevel == "Haus7")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus7_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus7_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus7_3);
        }

        if (AktuellesLevel == "Haus8")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus8_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus8_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus8_3);
        }

        if (AktuellesLevel == "Haus9")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus9_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus9_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus9_3);
        }

        if (AktuellesLevel == "Haus10")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus10_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus10_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus10_3);
        }

        if (AktuellesLevel == "Haus11")
        {
            BG_Foto_Sammlung.Add(BG_Foto_Haus11_1);
            BG_Foto_Sammlung.Add(BG_Foto_Haus11_2);
            BG_Foto_Sammlung.Add(BG_Foto_Haus11_3);
        }

        // The indexer throws KeyNotFoundException for a scene name that was never added, which
        // ends Start before the tip and the background are set.
        Foto_Obj.transform.GetComponent<RawImage>().texture = LevelLadeBildschirmFoto[AktuellesLevel];
        LevelName_Obj.transform.GetComponent<Text>().text = LevelLadeBildschirm[AktuellesLevel];
        LevelBeschreibung_Obj.transform.GetComponent<Text>().text = LevelLadeBildschirmBeschreibung[AktuellesLevel];

        // The int overload of Random.Range leaves out the upper bound, so Zahl lies between 0 and
        // Count-1. Example: with only the 11 tips added here, Zahl runs from 0 to 10.
        int Zahl = Random.Range(0, LadeTipps.Count);
        Tipp_Obj.transform.GetComponent<Text>().text = LadeTipps[Zahl];

        // With the three textures of a listed scene, Zahl2 is 0, 1 or 2. An empty collection gives
        // 0, and the index that follows then throws.
        int Zahl2 = Random.Range(0, BG_Foto_Sammlung.Count);
        BG_Foto_Obj.transform.GetComponent<RawImage>().texture = BG_Foto_Sammlung[Zahl2];
    }
}
