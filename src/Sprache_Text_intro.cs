/*
 * Localises one fixed piece of intro or credits text on the GameObject it is attached to. At start
 * it reads the pre-setup language name and short code from DataToSave and swaps the font of the
 * object's TextMeshPro or UI Text component. It then picks an English source string by the
 * GameObject's exact name. That string and the same text component go to a coroutine on the
 * sibling deepl_integration component. The inspector flag TMProBool decides which of the two text
 * paths runs.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Sprache_Text_intro : MonoBehaviour {


    /// <summary>
    /// Filled in Start from DataToSave before any translation coroutine is started, so an inspector
    /// value here is overwritten.
    /// </summary>
    public string Sprache;
    public string SprachKürzel;
    /// <summary>
    /// Set in the inspector: true selects the TextMeshPro path, false the UI Text path.
    /// </summary>
    public bool TMProBool;

    /// <summary>
    /// Start assigns the Cyrillic font or font asset in both paths.
    /// </summary>
    public Font Font_Latin;
    public Font Font_Cyrillic;
    public TMP_FontAsset TMP_Font_Latin;
    public TMP_FontAsset TMP_Font_Cyrillic;
    public GameObject SpracheOBJ;

    /// <summary>
    /// Whichever of these matches TMProBool is reassigned in Start by GetComponent on this object,
    /// replacing any inspector reference.
    /// </summary>
    public UnityEngine.UI.Text text;
    public TMPro.TextMeshPro TMPro_Text;


    // Use this for initialization
    void Start() {

        Sprache = DataToSave.GetLangBeforeSetup();
        SprachKürzel = DataToSave.GetLangBeforeSetupKürzel();

        // The object must carry a TextMeshPro and a deepl_integration component, or the font
        // assignment or the coroutine call throws a NullReferenceException.
        if (TMProBool == true) {
            TMPro_Text = this.transform.GetComponent<TextMeshPro>();
            TMPro_Text.font = (TMP_FontAsset)TMP_Font_Cyrillic;
            // The flag on deepl_integration is set in the same frame and before its coroutine is
            // started.
            this.transform.GetComponent<deepl_integration>().TMProBool = true;

            // Only objects named GameBy or Skip get a string here. Any other name just receives
            // the new font and keeps its existing text. The trailing true is passed straight
            // through to TranslateStringTMPro.
            if (this.gameObject.name == "GameBy") {
                string strToTranslate = "A Game by Lantern Pine Studio";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringTMPro(strToTranslate, this.transform.GetComponent<TextMeshPro>(), true));
            }

            if (this.gameObject.name == "Skip") {
                string strToTranslate = "press [Space] to skip";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringTMPro(strToTranslate, this.transform.GetComponent<TextMeshPro>(), true));
                return;
            }

        } else {
            // The same component requirements apply here, with Text in place of TextMeshPro.
            text = this.transform.GetComponent<Text>();
            text.font = Font_Cyrillic;

            // Each block compares the exact GameObject name, including spaces and case. Renaming
            // an object in the scene means no translation coroutine starts for it. Because the
            // names are distinct strings, at most one block matches.
            if (this.gameObject.name == "LegalText") {
                string strToTranslate = "© 2020-2022 Lantern Pine Studio OHG. Developed by Lantern Pine Studio. All the people who contributed to the game are mentioned in the game. This includes our community, of course. Unfortunately, we can't mention every single one, but we want to thank each and every one of you!\n \nAll rights reserved.The game is based on mythological and spiritual legends and stories. The rest is freely invented. Please do not desecrate graves.";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }
            if (this.gameObject.name == "supportedby") {
                string strToTranslate = "kindly supported by";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "additionalsfx") {
                string strToTranslate = "Additional sound effects from zapsplat.com";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "voice actors Überschrift") {
                string strToTranslate = "voice actors";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "intromusicby") {
                string strToTranslate = "Intro-Music by Jonas Kellberg";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "voice actors Jobs") {
                // The twelve role lines are joined with \n and sent in one request rather than one
                // request per line.
                string strToTranslate = "(German and English Creatures)\n(German and English Creatures)\n(Russian Creatures)\n(Russian Creatures)\n(Spanish Creatures)\n(Spanish Creatures)\n(Male Player Voice)\n(Female Player Voice)\n(Billy Voice EN)\n(Billy Voice DE)\n(Billy Voice ES)\n(Billy Voice RU)";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "MikroText") {
                string strToTranslate = "This game requires access to your microphone.\n\nPlease make sure that you have set your microphone as the default input in Windows before starting the game.";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "WarnungEpi") {
                string strToTranslate = "Please note that the game uses flickering lights and images.\nThis may cause epileptic seizures in some players. Quit the game immediately if you are not feeling well.";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "BewerteUnsHeadline") {
                string strToTranslate = "You like our game?";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

            if (this.gameObject.name == "BewerteUnsTxT") {
                string strToTranslate = "Rate us on Steam so that more players can get to know our game.\nThanks a lot!";
                StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateStringIntro(strToTranslate, this.transform.GetComponent<Text>()));
            }

        }

    }



}
