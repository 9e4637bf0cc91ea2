/*
 * Fills in one creature's journal page and passes that creature's traits on to a shared notebook
 * component. The page picks the creature by the exact name of its parent object in the scene. It
 * then sets 17 boolean trait flags on itself, plus a display name. It copies the same flags onto
 * the BuchNotizen component of BuchParent, shows the name in a Text found in the hierarchy, and
 * sets one yes or no texture on each of 17 icons. Every page writes to the same BuchNotizen, so
 * the page enabled last decides the values it holds. OnEnable reruns all of this each time the
 * component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using Photon.Pun;
using Photon.Realtime;


public class JournalSymboleUI : MonoBehaviour
{
    public bool Abgeschlossen;

    /// <summary>
    /// Display name shown on the page's photo label. Most creature branches set it to a fixed
    /// literal, one branch picks it by language, and the seasonal branch copies it from a
    /// SeasonalCreature component. If no branch matches, it keeps whatever value it already had.
    /// </summary>
    public string Name;

    /// <summary>
    /// Label that shows Name. SendeInfosZumBuch replaces this reference with a child found by index
    /// path before each use, so a value assigned in the inspector gets overwritten.
    /// </summary>
    public Text NameAufFoto;

    /// <summary>
    /// Font used for the Deutsch, English and Spanisch settings, at size 25 bold.
    /// </summary>
    public Font NameAufFoto_Font_Latin;

    /// <summary>
    /// Font used only for the Russisch setting, at size 59 bold.
    /// </summary>
    public Font NameAufFoto_Font_RU;

    /// <summary>
    /// Object whose BuchNotizen component receives a copy of every trait flag. Each journal page
    /// writes into this one component, so whichever page ran last sets its values. It must carry a
    /// BuchNotizen component, or every write in a matching branch throws.
    /// </summary>
    public GameObject BuchParent;

    /// <summary>
    /// Icon objects, one per trait. SendeInfosZumBuch looks each one up by child index under the
    /// parent, so anything assigned here is overwritten on every call. Each must have a RawImage,
    /// because its texture is swapped to show the flag.
    /// </summary>
    public GameObject GO_Salz;
    public GameObject GO_Kreide;
    public GameObject GO_Kreide_Sieht;
    public GameObject GO_Flinte;
    public GameObject GO_WW;
    public GameObject GO_Katana;
    public GameObject GO_Messer;
    public GameObject GO_Licht;
    public GameObject GO_Licht_Destroy;
    public GameObject GO_Sicherung;
    public GameObject GO_TV;
    public GameObject GO_Wand_Blut;
    public GameObject GO_Klopfen;
    public GameObject GO_Schreit;
    public GameObject GO_Haucht;
    public GameObject GO_TL_Deak;
    public GameObject GO_Kreuz;

    /// <summary>
    /// Paired textures, one pair per icon. When the matching flag is true the JA_ texture is shown,
    /// and when it is false the NEIN_ texture is shown. A pair left unassigned leaves that icon
    /// showing no texture for that case.
    /// </summary>
    public Texture JA_Salz;
    public Texture NEIN_Salz;
    public Texture JA_Kreide;
    public Texture NEIN_Kreide;
    public Texture JA_Kreide_Sieht;
    public Texture NEIN_Kreide_Sieht;
    public Texture JA_Flinte;
    public Texture NEIN_Flinte;
    public Texture JA_WW;
    public Texture NEIN_WW;
    public Texture JA_Katana;
    public Texture NEIN_Katana;
    public Texture JA_Messer;
    public Texture NEIN_Messer;
    public Texture JA_Licht;
    public Texture NEIN_Licht;
    public Texture JA_Licht_Destroy;
    public Texture NEIN_Licht_Destroy;
    public Texture JA_Sicherung;
    public Texture NEIN_Sicherung;
    public Texture JA_TV;
    public Texture NEIN_TV;
    public Texture JA_Wand_Blut;
    public Texture NEIN_Wand_Blut;
    public Texture JA_Klopfen;
    public Texture NEIN_Klopfen;
    public Texture JA_Schreit;
    public Texture NEIN_Schreit;
    public Texture JA_Haucht;
    public Texture NEIN_Haucht;
    public Texture JA_TL_Deak;
    public Texture NEIN_TL_Deak;
    public Texture JA_Kreuz;
    public Texture NEIN_Kreuz;

    /// <summary>
    /// The trait flags for the creature this page shows. Each branch of SendeInfosZumBuch sets all
    /// 17 of them. After that they decide both the BuchNotizen copy and which texture each icon
    /// gets. HautSpielerAn drives GO_Haucht, ZerstoertLampen drives GO_Licht_Destroy and
    /// DeaktiviertTL drives GO_TL_Deak. The other flags drive the icon with the matching name.
    /// </summary>
    public bool ReagiertAufSalz;
    public bool ReagiertAufKreide;
    public bool SiehtKreide;
    public bool ReagiertAufKreuz;
    public bool SchaltetLichtAus;
    public bool SchaltetSicherungAus;
    public bool SchaltetTVan;
    public bool MitFlinteVerletzbar;
    public bool ReagiertAufWW;
    public bool MitMesserVerletzbar;
    public bool MitKatanaVerletzbar;
    public bool ReagiertAufWand_Blut;
    public bool ReagiertAufKlopf;
    public bool Schreit;
    public bool HautSpielerAn;
    public bool DeaktiviertTL;
    public bool ZerstoertLampen;

    /// <summary>
    /// Tooltip objects, assigned outside this method; unlike the icons, they are not looked up
    /// here. Each must carry a SimpleTooltip, because FindParentAndStrings is called on every one
    /// at the end of SendeInfosZumBuch.
    /// </summary>
    public GameObject GO_Salz_OL;
    public GameObject GO_Kreide_OL;
    public GameObject GO_Kreide_Sieht_OL;
    public GameObject GO_Flinte_OL;
    public GameObject GO_WW_OL;
    public GameObject GO_Katana_OL;
    public GameObject GO_Messer_OL;
    public GameObject GO_Licht_OL;
    public GameObject GO_Licht_Destroy_OL;
    public GameObject GO_Sicherung_OL;
    public GameObject GO_TV_OL;
    public GameObject GO_Wand_Blut_OL;
    public GameObject GO_Klopfen_OL;
    public GameObject GO_Schreit_OL;
    public GameObject GO_Haucht_OL;
    public GameObject GO_TL_Deak_OL;
    public GameObject GO_Kreuz_OL;


    /// <summary>
    /// Fills in the whole page in four stages: it picks a trait profile from the parent's name,
    /// labels the photo, sets the icon textures, and refreshes the tooltips. The steps must run in
    /// this order, because the label and icons read Name and the flags that the profile stage just
    /// set. The profile is chosen by exact, case-sensitive string equality against the parent
    /// object's name. The ifs are not chained, so all of them are tested, but since the names
    /// differ at most one matches. An unmatched name leaves the earlier flags and Name in place and
    /// still redraws the page with them.
    /// </summary>
    public void SendeInfosZumBuch()
    {
        // Found by name in the scene. Its spracheinstellungen component supplies the language
        // string for the Nachtmahr name and for the font choice. If no object has this name, the
        // variable is null, and the first language check throws.
        GameObject Spracheinstellungen = GameObject.Find("Spracheinstellungen");

        // Parent named exactly "Der Geist", so Name becomes "Geist". The true flags are salt, sees
        // chalk, shotgun, HautSpielerAn and DeaktiviertTL; the other twelve are false. For
        // example, GO_Salz then gets JA_Salz and GO_Kreuz gets NEIN_Kreuz. A parent named just
        // "Geist" matches no branch at all.
        if((this.transform.parent).gameObject.name == "Der Geist")
        {
            Name = "Geist";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = true;
            ReagiertAufWW = false;
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = true;
            DeaktiviertTL = true;
            ZerstoertLampen = false;
            
            // In this branch and the ones up to Das Phantom, BuchNotizen receives literal values
            // rather than the fields. So each value is written twice, and the two lists have to be
            // kept equal by hand when a trait changes. From Formwandler on, the branches copy the
            // fields instead, so there one change updates both.
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = false;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Dschinn profile. Only sees chalk, DeaktiviertTL and ZerstoertLampen are true, so
        // GO_Licht_Destroy shows JA_Licht_Destroy and GO_Salz shows NEIN_Salz.
        if((this.transform.parent).gameObject.name == "Der Dschinn")
        {
            Name = "Dschinn";
            ReagiertAufSalz = false;
            ReagiertAufKreide = false;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false;
            ReagiertAufWW = false;
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = true;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = false;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = true;
        }

        // Nonne profile, with eight true flags: chalk, sees chalk, cross, shotgun, WW, knocking,
        // Schreit and DeaktiviertTL. Salt, light, fuse, TV, blood on the wall, HautSpielerAn and
        // ZerstoertLampen stay false.
        if((this.transform.parent).gameObject.name == "Die Nonne")
        {
            Name = "Nonne";
            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = true;
            ReagiertAufWW = true;
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Dämon profile, with ten true flags: salt, chalk, sees chalk, cross, shotgun, WW, blood
        // on the wall, knocking, Schreit and ZerstoertLampen. DeaktiviertTL and HautSpielerAn are
        // false, along with light, fuse and TV.
        if((this.transform.parent).gameObject.name == "Der Dämon")
        {
            Name = "Dämon";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = true;
            ReagiertAufWW = true;
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = true;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = true;
        }

        // Nachtmahr is the only fixed branch whose Name depends on the language setting. With
        // Sprache "English" the name becomes "Nightmare". With Sprache "Russisch" it becomes the
        // Cyrillic name, and the font stage later gives it the RU font at size 59.
        if((this.transform.parent).gameObject.name == "Der Nachtmahr")
        {
            // The four language checks are independent. A Sprache value other than these four
            // exact strings leaves Name unchanged, so it keeps its earlier value while the flags
            // below are still set.
            if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
            {
                Name = "Nachtmahr";
            }

            if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "English")
            {
                Name = "Nightmare";
            }

            if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
            {
                Name = "Мара";
            }

            if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
            {
                Name = "Pesadilla";
            }
            // Nachtmahr traits: salt, chalk, light off, fuse off, TV on and WW are true. This is
            // the first branch in which sees chalk is false.
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = true;
            MitFlinteVerletzbar = false;
            ReagiertAufWW = true;
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = false;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Poltergeist profile, with eleven true flags, the most of any fixed branch: salt, sees
        // chalk, cross, light, fuse, TV, shotgun, blood on the wall, knocking, HautSpielerAn and
        // DeaktiviertTL. Chalk, WW, knife, katana, Schreit and ZerstoertLampen are false.
        if((this.transform.parent).gameObject.name == "Der Poltergeist")
        {
            Name = "Poltergeist";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = true;
            MitFlinteVerletzbar = true; 
            ReagiertAufWW = false;
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;
            Schreit = false;
            HautSpielerAn = true;
            DeaktiviertTL = true;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // This name carries no article, so the parent must be named exactly "Wiedergänger", with
        // the umlaut. True flags: salt, sees chalk, shotgun, Schreit and HautSpielerAn.
        if((this.transform.parent).gameObject.name == "Wiedergänger")
        {
            Name = "Wiedergänger";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = true; 
            ReagiertAufWW = false; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = true;
            HautSpielerAn = true;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = false;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Buruburu profile. True flags: salt, chalk, sees chalk, TV on, WW, knocking, Schreit and
        // HautSpielerAn. Shotgun, cross, light, fuse and DeaktiviertTL are false.
        if((this.transform.parent).gameObject.name == "Der Buruburu")
        {
            Name = "Buruburu";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = true;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = true;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Shojo gets the same 17 flag values as Der Geist: salt, sees chalk, shotgun,
        // HautSpielerAn and DeaktiviertTL. So the two pages show identical icons and differ only
        // in Name.
        if((this.transform.parent).gameObject.name == "Der Shojo")
        {
            Name = "Shojo";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = true; 
            ReagiertAufWW = false; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = true;
            DeaktiviertTL = true;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = false;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Yuki Onna profile. True flags: salt, sees chalk, cross, blood on the wall, knocking,
        // HautSpielerAn and ZerstoertLampen. Shotgun, WW and DeaktiviertTL are false.
        if((this.transform.parent).gameObject.name == "Die Yuki Onna")
        {
            Name = "Yuki Onna";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = true;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = false; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;
            Schreit = false;
            HautSpielerAn = true;
            DeaktiviertTL = false;
            ZerstoertLampen = true;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = true;
        }

        // Banshee profile. True flags: chalk, light off, fuse off, WW, blood on the wall, knocking
        // and Schreit. Salt and sees chalk are false, so GO_Salz shows NEIN_Salz and
        // GO_Kreide_Sieht shows NEIN_Kreide_Sieht.
        if((this.transform.parent).gameObject.name == "Der Banshee")
        {
            Name = "Banshee";
            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Domowoj profile. True flags: fuse off, WW, knocking, Schreit and HautSpielerAn. All
        // three salt and chalk flags are false.
        if((this.transform.parent).gameObject.name == "Der Domowoj")
        {
            Name = "Domowoj";
            ReagiertAufSalz = false;
            ReagiertAufKreide = false;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = true;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = true;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = true;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Baba Yaga profile, with nine true flags: chalk, sees chalk, cross, WW, blood on the
        // wall, knocking, Schreit, DeaktiviertTL and ZerstoertLampen.
        if((this.transform.parent).gameObject.name == "Die Baba Yaga")
        {
            Name = "Baba Yaga";
            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = true;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = true;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = true;
        }

        // Drak profile. True flags: chalk, light off, TV on, WW and knocking. Sees chalk and salt
        // are false.
        if((this.transform.parent).gameObject.name == "Der Drak")
        {
            Name = "Drak";
            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = true;
            SchaltetSicherungAus = false;
            SchaltetTVan = true;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = true;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = true;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = true;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Phantom has the fewest true flags of the fixed branches, two, shared with Sirene: salt
        // and fuse off. Every other icon shows its NEIN_ texture.
        if((this.transform.parent).gameObject.name == "Das Phantom")
        {
            Name = "Phantom";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = true;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = false; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = true;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = false;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = true;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = false;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = false;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = false;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = false;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = false;
        }

        // Formwandler profile. True flags: salt, chalk, light off, fuse off, TV on, shotgun and
        // WW.
        if((this.transform.parent).gameObject.name == "Formwandler")
        {
            Name = "Formwandler";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = true;
            SchaltetSicherungAus = true;
            SchaltetTVan = true;
            MitFlinteVerletzbar = true; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            // From this branch on, BuchNotizen copies the fields just set instead of repeating
            // literals. Changing one assignment above therefore changes both the page and the
            // notebook.
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // Arachne profile, with ten true flags: salt, chalk, sees chalk, TV on, WW, blood on the
        // wall, knocking, Schreit, DeaktiviertTL and ZerstoertLampen.
        if((this.transform.parent).gameObject.name == "Arachne")
        {
            Name = "Arachne";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = true;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = true;
            ReagiertAufKlopf = true;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = true;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // Ghul profile. True flags: salt, chalk, cross, WW and DeaktiviertTL. Sees chalk is false.
        if((this.transform.parent).gameObject.name == "Ghul")
        {
            Name = "Ghul";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }


        // A creature whose traits come from data instead of literals. This is the only branch that
        // can set MitMesserVerletzbar or MitKatanaVerletzbar to true, because every fixed branch
        // sets both to false. As a result, GO_Messer and GO_Katana can show their JA_ textures
        // only for a seasonal creature.
        if((this.transform.parent).gameObject.name == "SeasonalCreature")
        {
            // Climbs to the fourth ancestor of this object, which is three levels above the parent
            // named "SeasonalCreature". That object must carry the SeasonalCreature component, or
            // the reads below throw. Moving this page to a different depth in the hierarchy
            // changes which object is read.
            GameObject OP = this.transform.parent.transform.parent.transform.parent.transform.parent.gameObject;
            // Name is taken as given, with no language handling. Whatever string the component
            // holds, including null or an empty string, ends up on the photo label.
            Name = OP.transform.GetComponent<SeasonalCreature>().Kreatur_Name;

            // Each trait is stored as a string. Only the exact text "1" gives true. Any other
            // value, such as "0", "true", " 1" or null, gives false. For example,
            // Kreatur_ReagiertAufSalz "1" sets the flag true, and GO_Salz later shows JA_Salz.
            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ReagiertAufSalz == "1")
            {
                ReagiertAufSalz = true;
            }
            else
            {
                ReagiertAufSalz = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ReagiertAufKreide == "1")
            {
                ReagiertAufKreide = true;
            }
            else
            {
                ReagiertAufKreide = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_SiehtKreide == "1")
            {
                SiehtKreide = true;
            }
            else
            {
                SiehtKreide = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ReagiertAufKreuz == "1")
            {
                ReagiertAufKreuz = true;
            }
            else
            {
                ReagiertAufKreuz = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_SchaltetLichtAus == "1")
            {
                SchaltetLichtAus = true;
            }
            else
            {
                SchaltetLichtAus = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_SchaltetSicherungAus == "1")
            {
                SchaltetSicherungAus = true;
            }
            else
            {
                SchaltetSicherungAus = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_SchaltetTVan == "1")
            {
                SchaltetTVan = true;
            }
            else
            {
                SchaltetTVan = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_MitFlinteVerletzbar == "1")
            {
                MitFlinteVerletzbar = true;
            }
            else
            {
                MitFlinteVerletzbar = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ReagiertAufWW == "1")
            {
                ReagiertAufWW = true;
            }
            else
            {
                ReagiertAufWW = false;
            }

            // Only source in this method that can make the knife flag true. A value of "1" here
            // leads to JA_Messer on GO_Messer.
            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_MitMesserVerletzbar == "1")
            {
                MitMesserVerletzbar = true;
            }
            else
            {
                MitMesserVerletzbar = false;
            }

            // Likewise the only source that can make the katana flag true.
            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_MitKatanaVerletzbar == "1")
            {
                MitKatanaVerletzbar = true;
            }
            else
            {
                MitKatanaVerletzbar = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ReagiertAufWand_Blut == "1")
            {
                ReagiertAufWand_Blut = true;
            }
            else
            {
                ReagiertAufWand_Blut = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ReagiertAufKlopf == "1")
            {
                ReagiertAufKlopf = true;
            }
            else
            {
                ReagiertAufKlopf = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_Schreit == "1")
            {
                Schreit = true;
            }
            else
            {
                Schreit = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_HautSpielerAn == "1")
            {
                HautSpielerAn = true;
            }
            else
            {
                HautSpielerAn = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_DeaktiviertTL == "1")
            {
                DeaktiviertTL = true;
            }
            else
            {
                DeaktiviertTL = false;
            }

            if(OP.transform.GetComponent<SeasonalCreature>().Kreatur_ZerstoertLampen == "1")
            {
                ZerstoertLampen = true;
            }
            else
            {
                ZerstoertLampen = false;
            }
            

            // The notebook copy runs after all 17 string-to-bool conversions, so BuchNotizen
            // receives the converted booleans and never the raw strings.
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // Sirene profile: only salt and Schreit are true. So GO_Salz and GO_Schreit show their JA_
        // textures, and the other 15 icons show NEIN_.
        if((this.transform.parent).gameObject.name == "Sirene")
        {
            Name = "Sirene";
            ReagiertAufSalz = true;
            ReagiertAufKreide = false;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = false; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // Gargoyle profile. True flags: salt, chalk, sees chalk, cross, fuse off, shotgun and
        // DeaktiviertTL.
        if((this.transform.parent).gameObject.name == "Gargoyle")
        {
            Name = "Gargoyle";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = true;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = true;
            SchaltetTVan = false;
            MitFlinteVerletzbar = true; 
            ReagiertAufWW = false; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // Wendigo profile. True flags: chalk, sees chalk, WW and Schreit. Salt is false.
        if((this.transform.parent).gameObject.name == "Wendigo")
        {
            Name = "Wendigo";
            ReagiertAufSalz = false;
            ReagiertAufKreide = true;
            SiehtKreide = true;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = true;
            HautSpielerAn = false;
            DeaktiviertTL = false;
            ZerstoertLampen = false;
            
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // Werwolf profile. True flags: salt, chalk, WW and DeaktiviertTL. This is the last name
        // tested.
        if((this.transform.parent).gameObject.name == "Werwolf")
        {
            Name = "Werwolf";
            ReagiertAufSalz = true;
            ReagiertAufKreide = true;
            SiehtKreide = false;
            ReagiertAufKreuz = false;
            SchaltetLichtAus = false;
            SchaltetSicherungAus = false;
            SchaltetTVan = false;
            MitFlinteVerletzbar = false; 
            ReagiertAufWW = true; 
            MitMesserVerletzbar = false;
            MitKatanaVerletzbar = false;
            ReagiertAufWand_Blut = false;
            ReagiertAufKlopf = false;
            Schreit = false;
            HautSpielerAn = false;
            DeaktiviertTL = true;
            ZerstoertLampen = false;

            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufSalz = ReagiertAufSalz;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreide = ReagiertAufKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().SiehtKreide = SiehtKreide;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKreuz = ReagiertAufKreuz;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetLichtAus = SchaltetLichtAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetSicherungAus = SchaltetSicherungAus;
            BuchParent.transform.GetComponent<BuchNotizen>().SchaltetTVan = SchaltetTVan;
            BuchParent.transform.GetComponent<BuchNotizen>().MitFlinteVerletzbar = MitFlinteVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWW = ReagiertAufWW;
            BuchParent.transform.GetComponent<BuchNotizen>().MitMesserVerletzbar = MitMesserVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().MitKatanaVerletzbar = MitKatanaVerletzbar;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufWand_Blut = ReagiertAufWand_Blut;
            BuchParent.transform.GetComponent<BuchNotizen>().ReagiertAufKlopf = ReagiertAufKlopf;
            BuchParent.transform.GetComponent<BuchNotizen>().Schreit = Schreit;
            BuchParent.transform.GetComponent<BuchNotizen>().HautSpielerAn = HautSpielerAn;
            BuchParent.transform.GetComponent<BuchNotizen>().DeaktiviertTL = DeaktiviertTL;
            BuchParent.transform.GetComponent<BuchNotizen>().ZerstoertLampen = ZerstoertLampen;
        }

        // The label is found by index path: the parent's third child, then that child's first
        // child, then its third child. It must have a legacy Text component. Reordering those
        // children in the scene changes which object is found, or makes GetChild throw.
        NameAufFoto = this.transform.parent.GetChild(2).GetChild(0).GetChild(2).transform.GetComponent<Text>();
        // Runs whether or not a branch matched, so an unmatched parent shows the previous Name, or
        // the inspector's value.
        NameAufFoto.text = Name;

        // Deutsch, English and Spanisch all get the Latin font at size 25 bold. Russisch gets the
        // RU font at size 59 bold. Any other language string changes neither the font nor its size
        // or style.
        if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
        {
            NameAufFoto.font = NameAufFoto_Font_Latin;
            NameAufFoto.fontSize = 25;
            NameAufFoto.fontStyle = FontStyle.Bold;
        }

        if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "English")
        {
            NameAufFoto.font = NameAufFoto_Font_Latin;
            NameAufFoto.fontSize = 25;
            NameAufFoto.fontStyle = FontStyle.Bold;
        }

        // The RU font is used only for this setting, which matches the Cyrillic Nachtmahr name
        // chosen earlier. Names from other branches are still Latin-script literals and are drawn
        // in this font too.
        if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
        {
            NameAufFoto.font = NameAufFoto_Font_RU;
            NameAufFoto.fontSize = 59;
            NameAufFoto.fontStyle = FontStyle.Bold;
        }

        if (Spracheinstellungen.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
        {
            NameAufFoto.font = NameAufFoto_Font_Latin;
            NameAufFoto.fontSize = 25;
            NameAufFoto.fontStyle = FontStyle.Bold;
        }

        // The icons sit in two groups under the parent's third child. Group 0 holds seven icons at
        // child indices 1 to 7: salt, chalk, sees chalk, shotgun, WW, katana and knife. Index 0 of
        // the group is skipped. Each icon is the first child of its slot. Changing the order of
        // slots in the prefab moves which flag appears where.
        GO_Salz = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(1).GetChild(0).gameObject;
        GO_Kreide = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(2).GetChild(0).gameObject;
        GO_Kreide_Sieht = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(3).GetChild(0).gameObject;
        GO_Flinte = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(4).GetChild(0).gameObject;
        GO_WW = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(5).GetChild(0).gameObject;
        GO_Katana = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(6).GetChild(0).gameObject;
        GO_Messer = this.transform.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(7).GetChild(0).gameObject;
        // Group 1 holds ten icons at indices 1 to 10: light, lamp destroy, fuse, TV, blood on the
        // wall, knocking, Schreit, Haucht, TL_Deak and cross. Index 0 is again skipped, and the
        // cross icon is at index 10.
        GO_Licht = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(1).GetChild(0).gameObject;
        GO_Licht_Destroy = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(2).GetChild(0).gameObject;
        GO_Sicherung = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(3).GetChild(0).gameObject;
        GO_TV = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(4).GetChild(0).gameObject;
        GO_Wand_Blut = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(5).GetChild(0).gameObject;
        GO_Klopfen = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(6).GetChild(0).gameObject;
        GO_Schreit = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(7).GetChild(0).gameObject;
        GO_Haucht = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(8).GetChild(0).gameObject;
        GO_TL_Deak = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(9).GetChild(0).gameObject;
        GO_Kreuz = this.transform.parent.GetChild(2).GetChild(1).GetChild(1).GetChild(10).GetChild(0).gameObject;

        // Each flag picks one texture for its icon. The checks are independent, so their order
        // does not matter, but they must run after the icon lookups above. Otherwise they would
        // write to stale or unassigned objects.
        if(ReagiertAufSalz)
        {
            GO_Salz.transform.GetComponent<RawImage>().texture = JA_Salz;
        }
        else
        {
            GO_Salz.transform.GetComponent<RawImage>().texture = NEIN_Salz;
        }

        if(ReagiertAufKreide)
        {
            GO_Kreide.transform.GetComponent<RawImage>().texture = JA_Kreide;
        }
        else
        {
            GO_Kreide.transform.GetComponent<RawImage>().texture = NEIN_Kreide;
        }

        if(SiehtKreide)
        {
            GO_Kreide_Sieht.transform.GetComponent<RawImage>().texture = JA_Kreide_Sieht;
        }
        else
        {
            GO_Kreide_Sieht.transform.GetComponent<RawImage>().texture = NEIN_Kreide_Sieht;
        }

        if(MitFlinteVerletzbar)
        {
            GO_Flinte.transform.GetComponent<RawImage>().texture = JA_Flinte;
        }
        else
        {
            GO_Flinte.transform.GetComponent<RawImage>().texture = NEIN_Flinte;
        }

        if(ReagiertAufWW)
        {
            GO_WW.transform.GetComponent<RawImage>().texture = JA_WW;
        }
        else
        {
            GO_WW.transform.GetComponent<RawImage>().texture = NEIN_WW;
        }

        // For every fixed creature this shows NEIN_Katana, because only the seasonal branch can
        // set the katana flag.
        if(MitKatanaVerletzbar)
        {
            GO_Katana.transform.GetComponent<RawImage>().texture = JA_Katana;
        }
        else
        {
            GO_Katana.transform.GetComponent<RawImage>().texture = NEIN_Katana;
        }

        if(MitMesserVerletzbar)
        {
            GO_Messer.transform.GetComponent<RawImage>().texture = JA_Messer;
        }
        else
        {
            GO_Messer.transform.GetComponent<RawImage>().texture = NEIN_Messer;
        }

        if(SchaltetLichtAus)
        {
            GO_Licht.transform.GetComponent<RawImage>().texture = JA_Licht;
        }
        else
        {
            GO_Licht.transform.GetComponent<RawImage>().texture = NEIN_Licht;
        }

        // The lamp-destroying trait is drawn on the GO_Licht_Destroy icon, which is separate from
        // the light-off icon above.
        if(ZerstoertLampen)
        {
            GO_Licht_Destroy.transform.GetComponent<RawImage>().texture = JA_Licht_Destroy;
        }
        else
        {
            GO_Licht_Destroy.transform.GetComponent<RawImage>().texture = NEIN_Licht_Destroy;
        }

        if(SchaltetSicherungAus)
        {
            GO_Sicherung.transform.GetComponent<RawImage>().texture = JA_Sicherung;
        }
        else
        {
            GO_Sicherung.transform.GetComponent<RawImage>().texture = NEIN_Sicherung;
        }

        if(SchaltetTVan)
        {
            GO_TV.transform.GetComponent<RawImage>().texture = JA_TV;
        }
        else
        {
            GO_TV.transform.GetComponent<RawImage>().texture = NEIN_TV;
        }

        if(ReagiertAufWand_Blut)
        {
            GO_Wand_Blut.transform.GetComponent<RawImage>().texture = JA_Wand_Blut;
        }
        else
        {
            GO_Wand_Blut.transform.GetComponent<RawImage>().texture = NEIN_Wand_Blut;
        }

        if(ReagiertAufKlopf)
        {
            GO_Klopfen.transform.GetComponent<RawImage>().texture = JA_Klopfen;
        }
        else
        {
            GO_Klopfen.transform.GetComponent<RawImage>().texture = NEIN_Klopfen;
        }

        if(Schreit)
        {
            GO_Schreit.transform.GetComponent<RawImage>().texture = JA_Schreit;
        }
        else
        {
            GO_Schreit.transform.GetComponent<RawImage>().texture = NEIN_Schreit;
        }

        // The HautSpielerAn flag is drawn on the icon stored as GO_Haucht.
        if(HautSpielerAn)
        {
            GO_Haucht.transform.GetComponent<RawImage>().texture = JA_Haucht;
        }
        else
        {
            GO_Haucht.transform.GetComponent<RawImage>().texture = NEIN_Haucht;
        }

        // DeaktiviertTL drives the GO_TL_Deak icon in the second group.
        if(DeaktiviertTL)
        {
            GO_TL_Deak.transform.GetComponent<RawImage>().texture = JA_TL_Deak;
        }
        else
        {
            GO_TL_Deak.transform.GetComponent<RawImage>().texture = NEIN_TL_Deak;
        }

        if(ReagiertAufKreuz)
        {
            GO_Kreuz.transform.GetComponent<RawImage>().texture = JA_Kreuz;
        }
        else
        {
            GO_Kreuz.transform.GetComponent<RawImage>().texture = NEIN_Kreuz;
        }


        // The tooltips are refreshed last, after the name, flags and textures have all been
        // updated in this call. The order of the 17 calls does not depend on anything here. A
        // missing SimpleTooltip on any of these objects throws and stops the remaining calls.
        GO_Salz_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Kreide_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Kreide_Sieht_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Flinte_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_WW_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Katana_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Messer_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Licht_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Licht_Destroy_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Sicherung_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_TV_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Wand_Blut_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Klopfen_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Schreit_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Haucht_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_TL_Deak_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        GO_Kreuz_OL.transform.GetComponent<SimpleTooltip>().FindParentAndStrings();
        
    }


    /// <summary>
    /// Unity calls this each time the component or its object becomes enabled, so reopening the
    /// page rebuilds it from the current parent name and language. The earlier stages also need the
    /// scene objects they look up to exist at that moment: Spracheinstellungen, BuchParent's
    /// BuchNotizen, and for the seasonal creature its fourth ancestor.
    /// </summary>
    private void OnEnable() 
    {  
        // Because each enable writes into the shared BuchNotizen, enabling a page also replaces
        // whatever flags another page wrote there before.
        SendeInfosZumBuch();        
    }


}
