/*
 * Fills one newspaper article in the UI from a story type and a level name, then keeps it in step
 * with the chosen language. ArtikelTextZuordnen is the entry point. It first calls OrtNamen to set
 * the fonts, the level photo and the level's display name. Typ then picks one of the
 * ZuordnungRandomText_ methods, each of which draws a random headline and body from parallel lists
 * on the ZeitungLevelAuswahl component of ZeitungParent. A coroutine hands the source strings kept
 * in the _OR fields to the deepl_integration component on the same object and later builds the
 * photo caption from the _TR fields, while Update copies the translated texts into the visible
 * Text components every frame and restarts translation when the language setting changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Photon.Pun
{
    /// <summary>
    /// Two flags are shared by every path that starts translation, and they keep a second
    /// translation run from starting while one is pending.
    /// </summary>
    public class ZeitungArtikel : MonoBehaviour
    {
        public Text Überschrift;
        public Text ArtikelText;
        public GameObject ZeitungParent;
        /// <summary>
        /// Story type code read by ArtikelTextZuordnen. Several codes share one pool (1 and 2, 3
        /// and 4, 6 and 7, 9 and 10, 11 and 12, 15 and 16). A value that matches no branch, such as
        /// 18 or 19, leaves the article text as it was, apart from the level setup done by
        /// OrtNamen.
        /// </summary>
        public int Typ;
        /// <summary>
        /// Level key such as "Haus1", compared as an exact string in OrtNamen and in the caption
        /// step. A value that matches none of the branches keeps the previous photo, display name
        /// and caption.
        /// </summary>
        public string LevelName;
        /// <summary>
        /// Display name chosen by OrtNamen. It is sent for translation, and its translated form is
        /// read from LevelName_Schrift_TR when the caption is built.
        /// </summary>
        public string LevelName_Schrift;
        public string LevelName_Schrift_TR;
        /// <summary>
        /// Source size words. The caption step puts exactly one of their _TR counterparts in
        /// parentheses after the level name, and the choice depends on the level.
        /// </summary>
        public string Klein_OR;
        public string Klein_TR;
        public string Mittelgross_OR;
        public string Mittelgross_TR;
        public string Gross_OR;
        public string Gross_TR;
        public string Riesig_OR;
        public string Riesig_TR;
        public string FotoBeschreibung;
        /// <summary>
        /// Set to true by ArtikelTextZuordnen; nothing in this class reads it.
        /// </summary>
        public bool TextGefunden;
        /// <summary>
        /// Level photo. Its first child is shown or hidden depending on the story type, and the
        /// first child of that child holds the caption Text.
        /// </summary>
        public RawImage FotoLevel;

        public GameObject SpracheObj;
        public Font SchritArt_Latin;
        /// <summary>
        /// OrtNamen puts this font on both the headline and the body whenever it runs.
        /// </summary>
        public Font SchriftArt_RU;

        /// <summary>
        /// One texture per level photo. There is no Haus4 field because OrtNamen shows the Haus3
        /// texture for both Haus3 and Haus4.
        /// </summary>
        public Texture Haus1;
        public Texture Haus2;
        public Texture Haus3;
        public Texture Haus6;
        public Texture Haus5;
        public Texture Haus7;
        public Texture Haus8;
        public Texture Haus9;
        public Texture Haus10;
        public Texture Haus11;

        /// <summary>
        /// Untranslated body and headline, copied from the Text components right after a story is
        /// drawn. The coroutine sends these, so Update can later overwrite the Text components with
        /// translations without losing the source.
        /// </summary>
        public string ZeitungsText_OR;
        public string ZeitungsÜberschrift_OR;

        /// <summary>
        /// Translated body and headline. This class never assigns them; it only reads them in
        /// Update. An empty value there means no translation is present yet, and translation keeps
        /// being requested.
        /// </summary>
        public string ZeitungsText_TR;
        public string ZeitungsÜberschrift_TR;

        /// <summary>
        /// Both flags are set together by TranslateEverything and cleared together on enable, on
        /// disable and on a language change. While they are true, further TranslateEverything calls
        /// do nothing.
        /// </summary>
        public bool ÜbersetzegeradeText;
        public bool ÜbersetzegeradeÜberschrift;
        /// <summary>
        /// Language last seen on the spracheinstellungen component. Update compares it with the
        /// live value to notice a switch.
        /// </summary>
        public string Sprache_aktuell;
        public string Sprache_buffer;

        // Start is called before the first frame update
        void Start()
        {
            // Reading the language once here keeps the first Update from treating it as a switch.
            // This needs an object named exactly "Spracheinstellungen" in the scene at that point.
            SpracheObj = GameObject.Find("Spracheinstellungen");
            Sprache_aktuell = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;
            ArtikelText.lineSpacing = 1;

            // OrtNamen sets bold again only when it has to replace the headline font.
            Überschrift.fontStyle = FontStyle.Bold;
        }

        /// <summary>
        /// Prepares the fonts and the level-specific header area. The matching branch sets the
        /// display name, shows the level texture with a fully opaque white tint so the image is not
        /// tinted, and narrows the article text to leave room for the photo. The names in the
        /// branches are distinct, so at most one branch runs, and Haus3 and Haus4 share one branch.
        /// The caption is not written here; the translation coroutine writes it later.
        /// </summary>
        public void OrtNamen()
        {
            // If the reference is missing, it is looked up again by name; nothing later in this
            // method reads it.
            if (SpracheObj == null)
            {
                SpracheObj = GameObject.Find("Spracheinstellungen");
            }
            // Each font is compared before assignment, so the headline is only restyled when its
            // font actually changes.
            if(Überschrift.font != SchriftArt_RU)
            {
                Überschrift.font = SchriftArt_RU;
                Überschrift.fontStyle = FontStyle.Bold;
            }
            if (ArtikelText.font != SchriftArt_RU)
            {
                ArtikelText.font = SchriftArt_RU;
            }

            if (LevelName == "Haus1")
            {
                LevelName_Schrift = "Stretford Isle"; //englisch sprach

                FotoLevel.texture = Haus1;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                // offsetMax moves the upper-right corner of the text rectangle relative to its
                // anchors. The -230 pulls the right edge 230 units left to make space for the
                // photo, and the -40 lowers the top edge by 40. The None story later resets x to 0
                // for full width.
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus2")
            {
                LevelName_Schrift = "Dawsbury Estate"; //englisch sprach

                FotoLevel.texture = Haus2;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            // Haus4 has no texture of its own and reuses the Haus3 photo and name.
            if (LevelName == "Haus3" || LevelName == "Haus4")
            {
                LevelName_Schrift = "Bradfordshire Street";  //englisch sprach

                FotoLevel.texture = Haus3;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus5")
            {
                LevelName_Schrift = "Abandoned Factory";  //englisch sprach

                FotoLevel.texture = Haus5;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus6")
            {
                LevelName_Schrift = "Salisbury Street"; //englisch sprach

                FotoLevel.texture = Haus6;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus7")
            {
                LevelName_Schrift = "Mysteria Lane"; //englisch sprach

                FotoLevel.texture = Haus7;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus8")
            {
                LevelName_Schrift = "Lehnitz Sanatoriums"; //englisch sprach

                FotoLevel.texture = Haus8;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus9")
            {
                LevelName_Schrift = "Trumbo Street 13"; //englisch sprach

                FotoLevel.texture = Haus9;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus10")
            {
                LevelName_Schrift = "St Cuthbert Monastery"; //englisch sprach

                FotoLevel.texture = Haus10;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }

            if (LevelName == "Haus11")
            {
                LevelName_Schrift = "Trumbo Street 14"; //englisch sprach

                FotoLevel.texture = Haus11;
                FotoLevel.color = new Color32(255, 255, 255, 255);
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(-230, -40);
            }
        }

        /// <summary>
        /// Entry point for filling the article. OrtNamen has to run first for two reasons: the None
        /// story then overrides the photo and width settings it made, and it sets
        /// LevelName_Schrift, which the translation run sends.
        /// </summary>
        public void ArtikelTextZuordnen()
        {
            OrtNamen();

            TextGefunden = true;

            // Typ 0 uses the None pool, which differs from every other pool. It never repeats a
            // headline already used under the same parent, and it hides the photo and caption.
            if (Typ == 0) //KEIN Zeitungsartikel da keine Story
            {
                ZuordnungRandomText_None();
            }

            //GEIST 1    2
            if (Typ == 1 || Typ == 2)
            {
                ZuordnungRandomText_Geist();
            }

            //DSCHINN 3   4 
            if (Typ == 3 || Typ == 4)
            {
                ZuordnungRandomText_Dschinn();
            }

            //NONNE 5
            if (Typ == 5)
            {
                ZuordnungRandomText_Nonne();
            }

            //nibbler, dämon
            if (Typ == 6 || Typ == 7)
            {
                ZuordnungRandomText_Dämon();
            }

            //Nachtmahr
            if (Typ == 8)
            {
                ZuordnungRandomText_Nachtmahr();

            }


            //Polter
            if (Typ == 9 || Typ == 10)
            {
                ZuordnungRandomText_Polter();
            }

            //Wiedergänger
            if (Typ == 11 || Typ == 12)
            {
                ZuordnungRandomText_Wiedergänger();
            }

            //Shojo
            if (Typ == 13)
            {
                ZuordnungRandomText_Shojo();
            }

            //Yuki Onna
            if (Typ == 14)
            {
                ZuordnungRandomText_Yuki_Onna();
            }

            //Banshee
            if (Typ == 15 || Typ == 16)
            {
                ZuordnungRandomText_Banshee();
            }

            //Buruburu
            if (Typ == 17)
            {
                ZuordnungRandomText_Buruburu();
            }

            //Domowoj
            if (Typ == 20)
            {
                ZuordnungRandomText_Domowoj();
            }

            //Baba Yaga
            if (Typ == 22)
            {
                ZuordnungRandomText_BabaYaga();
            }

            //Drak
            if (Typ == 24)
            {
                ZuordnungRandomText_Drak();
            }

            //Phantom
            if (Typ == 26)
            {
                ZuordnungRandomText_Phantom();
            }

            //Formwandler
            if (Typ == 28)
            {
                ZuordnungRandomText_Formwandler();
            }
            //Arachne
            if (Typ == 30)
            {
                ZuordnungRandomText_Arachne();
            }

            //Ghul
            if (Typ == 32)
            {
                ZuordnungRandomText_Ghul();
            }

            //Seasonal
            if (Typ == 34)
            {
                ZuordnungRandomText_SeasonalCreature();
            }
            //Sirene
            if (Typ == 36)
            {
                ZuordnungRandomText_Sirene();
            }
            //Gargoyle
            if (Typ == 38)
            {
                ZuordnungRandomText_Gargoyle();
            }

            //Wendigo
            if (Typ == 40)
            {
                ZuordnungRandomText_Wendigo();
            }

            //Werwolf
            if (Typ == 42)
            {
                ZuordnungRandomText_Werwolf();
            }


            // Usually this does nothing, because the story method that ran has already called
            // TranslateEverything and set both flags. It only starts a run when no story method
            // ran and the flags are clear.
            TranslateEverything();
        }

        /// <summary>
        /// Deactivating the GameObject makes Unity stop its running coroutines. The flags are
        /// cleared so that a stopped run does not block every later TranslateEverything.
        /// </summary>
        void OnDisable()
        {
            ÜbersetzegeradeText = false;
            ÜbersetzegeradeÜberschrift = false;
        }
        /// <summary>
        /// Re-enabling restarts translation from the stored _OR texts. The flags are cleared first
        /// because TranslateEverything only starts a run when both are false.
        /// </summary>
        void OnEnable()
        {
            ÜbersetzegeradeText = false;
            ÜbersetzegeradeÜberschrift = false;
            TranslateEverything();
        }

        /// <summary>
        /// Starts at most one translation run at a time. The flags are set even when the object is
        /// inactive and no coroutine starts; OnEnable clears them again, so the run then happens on
        /// activation.
        /// </summary>
        public void TranslateEverything()
        {
            if (!ÜbersetzegeradeText && !ÜbersetzegeradeÜberschrift)
            {
                ÜbersetzegeradeText = true;
                ÜbersetzegeradeÜberschrift = true;
                if (this.gameObject.activeInHierarchy)
                {
                    StartCoroutine(TranslateEverythingZeitung());
                }
            }
        }

        /// <summary>
        /// Sends seven source strings to deepl_integration.TranslateZeitung, one per frame, each
        /// with a label string naming its field. It then waits one second and builds the caption
        /// from the _TR fields as they are at that moment.
        /// </summary>
        public IEnumerator TranslateEverythingZeitung()
        {
            // The fields are read only after these two frame waits. A value assigned later in the
            // frame that started the run, for example by the remaining steps of
            // ArtikelTextZuordnen, is therefore the one that gets sent.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            if (this.gameObject.activeInHierarchy)
            {
                // Each request runs as its own coroutine on this object and starts one frame after
                // the previous one.
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(ZeitungsText_OR, "Zeitungstext"));
                yield return new WaitForEndOfFrame();
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(ZeitungsÜberschrift_OR, "Zeitungsüberschrift"));
                yield return new WaitForEndOfFrame();
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(LevelName_Schrift, "LevelName_Schrift"));
                yield return new WaitForEndOfFrame();
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(Klein_OR, "Klein_OR"));
                yield return new WaitForEndOfFrame();
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(Mittelgross_OR, "Mittelgross_OR"));
                yield return new WaitForEndOfFrame();
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(Gross_OR, "Gross_OR"));
                yield return new WaitForEndOfFrame();
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateZeitung(Riesig_OR, "Riesig_OR"));
                // The caption uses whatever _TR values exist after this second. Update keeps
                // refreshing the headline and body on later frames, but nothing here refreshes the
                // caption again.
                yield return new WaitForSeconds(1);

                // The caption is the translated level name, a line break, then one translated size
                // word in parentheses. For example, with LevelName "Haus5", LevelName_Schrift_TR
                // "A" and Riesig_TR "B", the text becomes "A\n(B)". Haus1, 3, 4, 6, 9 and 11 use
                // Klein; Haus2 and 7 use Mittelgross; Haus8 uses Gross; Haus5 and 10 use Riesig.
                if (LevelName == "Haus1")
                {
                    // The caption Text is found by position, as the first child of the first child
                    // of the photo, so this path must match the object layout.
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Klein_TR + ")";
                }

                if (LevelName == "Haus2")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Mittelgross_TR + ")";
                }

                if (LevelName == "Haus3" || LevelName == "Haus4")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Klein_TR + ")";
                }

                if (LevelName == "Haus5")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Riesig_TR + ")";
                }

                if (LevelName == "Haus6")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Klein_TR + ")";
                }

                if (LevelName == "Haus7")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Mittelgross_TR + ")";
                }

                if (LevelName == "Haus8")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Gross_TR + ")";
                }

                if (LevelName == "Haus9")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Klein_TR + ")";
                }

                if (LevelName == "Haus10")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Riesig_TR + ")";
                }

                if (LevelName == "Haus11")
                {
                    FotoLevel.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<Text>().text = LevelName_Schrift_TR + "\n(" + Klein_TR + ")";
                }
            }
        }

        //NONE
        public void ZuordnungRandomText_None()
        {
            // Random.Range with integers excludes the upper bound, so Rand runs from 0 to Count -
            // 1. The same index reads Text_None, so that list needs at least as many entries, in
            // matching order.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_None.Count);

            // Used headlines are kept in None_Artkel_Benutzt on the parent component. That list is
            // shared by every article with the same parent, so two of them do not show the same
            // None story. If the drawn headline is already used, the method calls itself for a
            // fresh draw.
            if (!ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().None_Artkel_Benutzt.Contains(ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_None[Rand]))
            {
                Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_None[Rand];
                ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_None[Rand];
                // Without a photo, the text gets the full width (x 0) and keeps the 40-unit top
                // margin. The photo is made invisible by a null texture and a fully transparent
                // color, and its caption child is hidden.
                ArtikelText.GetComponent<RectTransform>().offsetMax = new Vector2(0, -40);
                FotoLevel.texture = null;
                FotoLevel.color = new Color32(0, 0, 0, 0);
                FotoLevel.transform.GetChild(0).gameObject.SetActive(false);
                // The headline string is recorded, not the index, so two identical headlines in
                // the list count as one used entry.
                ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().None_Artkel_Benutzt.Add(ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_None[Rand]);

                //ÜBERSETZEN
                ZeitungsText_OR = ArtikelText.text;
                // The sources are taken from the Text components just filled, before Update
                // replaces them with translations.
                ZeitungsÜberschrift_OR = Überschrift.text;

                TranslateEverything();
            }

            else
            {
                // Each retry picks a new random index through one more nested call.
                ZuordnungRandomText_None();
            }
        }

        //Geist1  Geist2   
        public void ZuordnungRandomText_Geist()
        {
            // The story methods for all other types follow one pattern. A random index picks from
            // the parent's headline list, the same index picks from the matching text list, the
            // pair is stored as translation sources, and a translation run is requested. Unlike
            // None, they allow repeats and leave the photo as OrtNamen set it.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Geist.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Geist[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Geist[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            // If a run is already pending, no new one starts. The new sources are then sent only
            // if that run has not read them yet, or by a later run after the flags are cleared.
            TranslateEverything();

            // This shows the caption child again, which an earlier None story on this object may
            // have hidden. The caption text itself is written about a second later by the
            // coroutine.
            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //DSCHINN  3  4
        public void ZuordnungRandomText_Dschinn()
        {
            // Typ 3 and 4 both draw from the Dschinn pool, so the two codes give the same set of
            // stories.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Dschinn.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Dschinn[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Dschinn[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //NONNE 5
        public void ZuordnungRandomText_Nonne()
        {
            // Only Typ 5 reaches this pool.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Nonne.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Nonne[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Nonne[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }



        //Nachtmahr 8
        public void ZuordnungRandomText_Nachtmahr()
        {
            // Reached only from Typ 8. Überschrift_Nachtmahr and Text_Nachtmahr must be
            // index-aligned because one Rand serves both.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Nachtmahr.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Nachtmahr[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Nachtmahr[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //dämon 6  7
        public void ZuordnungRandomText_Dämon()
        {
            // Typ 6 and 7 share this pool.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Dämon.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Dämon[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Dämon[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Polter 9  10
        public void ZuordnungRandomText_Polter()
        {
            // Typ 9 and 10 share this pool. Only the headline count sets the range, so Text_Polter
            // needs at least as many entries.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Polter.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Polter[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Polter[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Wiedergänger 11  12
        public void ZuordnungRandomText_Wiedergänger()
        {
            // Typ 11 and 12 share this pool.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Wiedergänger.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Wiedergänger[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Wiedergänger[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }



        //Banshee
        public void ZuordnungRandomText_Banshee()
        {
            // Typ 15 and 16 share this pool.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Banshee.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Banshee[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Banshee[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Shojo
        public void ZuordnungRandomText_Shojo()
        {
            // Reached only from Typ 13.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Shojo.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Shojo[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Shojo[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Yuki Onna
        public void ZuordnungRandomText_Yuki_Onna()
        {
            // Reached only from Typ 14.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Yuki_Onna.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Yuki_Onna[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Yuki_Onna[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Buruburu  17
        public void ZuordnungRandomText_Buruburu()
        {
            // Reached only from Typ 17.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Buruburu.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Buruburu[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Buruburu[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }


        //Domowoj
        public void ZuordnungRandomText_Domowoj()
        {
            // Reached only from Typ 20; from here on, the story codes in ArtikelTextZuordnen are
            // even numbers.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Domowoj.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Domowoj[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Domowoj[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Baba Yaga
        public void ZuordnungRandomText_BabaYaga()
        {
            // Reached only from Typ 22. As with the other non-None pools, the same story may be
            // drawn again.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_BabaYaga.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_BabaYaga[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_BabaYaga[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Drak
        public void ZuordnungRandomText_Drak()
        {
            // Reached only from Typ 24.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Drak.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Drak[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Drak[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Phantom
        public void ZuordnungRandomText_Phantom()
        {
            // Reached only from Typ 26.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Phantom.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Phantom[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Phantom[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //FOrmwandler
        public void ZuordnungRandomText_Formwandler()
        {
            // Reached only from Typ 28.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Formwandler.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Formwandler[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Formwandler[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Arachne
        public void ZuordnungRandomText_Arachne()
        {
            // Reached only from Typ 30.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Arachne.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Arachne[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Arachne[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Ghul
        public void ZuordnungRandomText_Ghul()
        {
            // Reached only from Typ 32.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Ghul.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Ghul[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Ghul[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Sirene
        public void ZuordnungRandomText_Sirene()
        {
            // Reached only from Typ 36.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Sirene.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Sirene[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Sirene[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Gargoyle
        public void ZuordnungRandomText_Gargoyle()
        {
            // Reached only from Typ 38.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Gargoyle.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Gargoyle[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Gargoyle[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Wendigo
        public void ZuordnungRandomText_Wendigo()
        {
            // Reached only from Typ 40.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Wendigo.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Wendigo[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Wendigo[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;
            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Werwolf
        public void ZuordnungRandomText_Werwolf()
        {
            // Reached only from Typ 42.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Werwolf.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_Werwolf[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_Werwolf[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        //Seasonal
        public void ZuordnungRandomText_SeasonalCreature()
        {
            // Reached only from Typ 34, which is checked in ArtikelTextZuordnen between Ghul and
            // Sirene.
            int Rand = Random.Range(0, ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_SeasonalCreature.Count);

            Überschrift.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Überschrift_SeasonalCreature[Rand];
            ArtikelText.text = ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Text_SeasonalCreature[Rand];

            //ÜBERSETZEN
            ZeitungsText_OR = ArtikelText.text;
            ZeitungsÜberschrift_OR = Überschrift.text;

            TranslateEverything();

            FotoLevel.transform.GetChild(0).gameObject.SetActive(true);
        }

        // Update is called once per frame
        void Update()
        {
            // Runs every frame. It looks up the language object again if it is missing, restarts
            // translation on a language switch, triggers the parent's Begin while the placeholder
            // headline is showing, and copies the translations into the visible texts.
            if (SpracheObj == null)
            {
                SpracheObj = GameObject.Find("Spracheinstellungen");
            }
            else 
            {
                // A different language clears both flags, so TranslateEverything starts a new run
                // even if the previous one is still pending. The older run is not stopped.
                if(Sprache_aktuell != SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache)
                {
                    Sprache_aktuell = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;
                    ÜbersetzegeradeText = false;
                    ÜbersetzegeradeÜberschrift = false;
                    TranslateEverything();
                }
            }

            // This fires while the headline still reads the literal placeholder "Überschrift" and
            // the parent's GeistÜbersichtImGange is true. The parent flag is cleared before the
            // call, so Begin runs once instead of on every frame.
            if (Überschrift.text == "Überschrift" && ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().GeistÜbersichtImGange == true)
            {
                ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().GeistÜbersichtImGange = false;
                ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Begin();
            }

            // The body is only written when it differs, which avoids assigning the same string
            // every frame. Because the visible body is replaced by the translation, the source is
            // kept separately in ZeitungsText_OR.
            if (ZeitungsText_TR != "")
            {
                if (ArtikelText.text != ZeitungsText_TR)
                {
                    ArtikelText.text = ZeitungsText_TR;
                }
            }
            else
            {
                // While there is no translated body, a run is requested every frame. The flags
                // turn all but the first of these calls into no-ops until they are cleared.
                TranslateEverything();
            }

            // The headline gets the same handling: its translation replaces the visible text once
            // one is present.
            if (ZeitungsÜberschrift_TR != "")
            {
                if (Überschrift.text != ZeitungsÜberschrift_TR)
                {
                    Überschrift.text = ZeitungsÜberschrift_TR;
                }
            }

            else
            {
                // As with the body, an empty translated headline keeps requesting a run, and the
                // flags limit this to one pending run.
                TranslateEverything();
            }
        }
    }
}
