/*
 * Shows a ghost's radio answer on an in-world text screen, and drives a status lamp for speech
 * recognition. TextAnzeigen picks a reply line from the name of the clip in GeistStimme and the
 * language read from the settings object. It puts the speaker and the player's phrase in front,
 * shows the screen, and starts ScreenAusblenden to hide it after three seconds. TextAnzeigenString
 * does the same with a fixed "..." reply, but only while An is active. Update turns the lamp green
 * or red from the recognizer status and, while it is off, restarts recognition under a cooldown
 * that CoolDownSpracherkennung and WarteDannCoolDownWeg keep.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using PhotonHashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
using System.Linq;

public class RadioErgebnis : MonoBehaviour
{
    /// <summary>
    /// The clip assigned here decides which reply TextAnzeigen shows, by substring matches on its
    /// name, so it must hold a clip whenever TextAnzeigen runs.
    /// </summary>
    public AudioSource GeistStimme; //GeistAudioComponent
    public TextMeshPro text;
    /// <summary>
    /// TextAnzeigenString checks only this object's own active flag (activeSelf), not whether its
    /// parents are active.
    /// </summary>
    public GameObject An;
    public GameObject Aus;
    public GameObject Screen;
    public GameObject SpracheOptionen; 
    public TMP_FontAsset Font_Latin;
    public TMP_FontAsset Font_RU;
    /// <summary>
    /// Holds the last composed screen text; TextAnzeigen first uses it for the bare reply and then
    /// overwrites it with the full line.
    /// </summary>
    public string EinzublendenerText;
    /// <summary>
    /// Resolved lazily in Update from the PauseHUD object; until it is set, Update does nothing
    /// else.
    /// </summary>
    public GameObject StimmerKennungLevelObj;
    public GameObject RedLightObj;
    /// <summary>
    /// Material arrays for the lamp's first child; Update compares them element by element with the
    /// current shared materials, so assignment happens only when the lamp state changes.
    /// </summary>
    public Material[] RedLight_Mat_Green;
    public Material[] RedLight_Mat_Red;
    /// <summary>
    /// True while a recognizer restart waits out its three seconds; it stops Update from restarting
    /// again on every frame.
    /// </summary>
    public bool CoolDownSpracherkennung;

    public string Screne_Cache;

    void Start()
    {
        // Looked up by name once; every TextAnzeigen call reads the language from it, so the
        // object must exist at scene start or those calls throw a NullReferenceException.
        SpracheOptionen = GameObject.Find("Spracheinstellungen");
        Screen.SetActive(false);
    }
    
    void OnEnable()
    {
        // Each re-enable starts with a hidden, empty screen, so an earlier message does not
        // reappear.
        Screen.SetActive(false);
        text.text = "";
    }

    /// <summary>
    /// Shows the player's phrase with a placeholder reply; it reads neither the clip nor the
    /// language, and does nothing while An is inactive.
    /// </summary>
    public void TextAnzeigenString(string stringtext, string stringSpeaker)
    {
        if (An.activeSelf)
        {
            text.font = Font_RU;
            text.color = Color.black;
            Screen.SetActive(true);
            // The reply part is fixed, e.g. speaker "A" and text "hi" give "A: hi" followed by a
            // second line "?: ...".
            EinzublendenerText = stringSpeaker + ": " + stringtext + "\n?: ...";
            text.text = EinzublendenerText;
            // Each call starts its own three-second hide timer; timers from earlier calls keep
            // running and are not stopped.
            StartCoroutine(ScreenAusblenden());
        }
    }
    
    /// <summary>
    /// Shows the player's phrase together with the ghost's reply, chosen from the current clip name
    /// and language.
    /// </summary>
    public void TextAnzeigen(string stringtext, string stringSpeaker)
    {
        
        // Fallback reply, kept when no known key appears in the clip name in any language branch.
        EinzublendenerText = "...";
        //Abfragen welche Sprache im Spiel gesetzt ist.
        if (SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
        {
            // All four branches set the same font and colour, so only the reply strings differ
            // between languages.
            text.font = Font_RU;
            text.color = Color.black;

            // The checks are independent ifs, so when a name contains several keys the last
            // matching check wins, and the order of these blocks matters.
            if (GeistStimme.clip.name.Contains("dasfragtmannicht")) 
            {
                EinzublendenerText = "Das fragt \n man nicht.";
            }
            if (GeistStimme.clip.name.Contains("ichbinhier"))
            {
                EinzublendenerText = "Ich bin hier.";
            }
            if (GeistStimme.clip.name.Contains("ichstehevordir"))
            {
                EinzublendenerText = "Ich stehe \n vor dir.";
            }
            if (GeistStimme.clip.name.Contains("rausausmeinemhaus"))
            {
                EinzublendenerText = "Raus aus  \n meinem Haus!";
            }
            if (GeistStimme.clip.name.Contains("verschwinde"))
            {
                EinzublendenerText = "Verschwinde!";
            }
            if (GeistStimme.clip.name.Contains("warm"))
            {
                EinzublendenerText = "warm...";
            }
            if (GeistStimme.clip.name.Contains("wasmachstduhier"))
            {
                EinzublendenerText = "Was machst \n du hier?";
            }
            if (GeistStimme.clip.name.Contains("werbistdu"))
            {
                EinzublendenerText = "Wer bist du?";
            }
            if (GeistStimme.clip.name.Contains("ichbineinmann"))
            {
                EinzublendenerText = "Ich bin ein Mann";
            }
            if (GeistStimme.clip.name.Contains("ichbineinefrau"))
            {
                EinzublendenerText = "Ich bin eine Frau";
            }
            if (GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "Ich bin ein Junge";
            }
            if (GeistStimme.clip.name.Contains("ichbineingirl"))
            {
                EinzublendenerText = "Ich bin ein Mädchen";
            }
            // The guard is needed because "ichbineinjunge" itself contains "jung"; without it,
            // that sentence's clip would end up shown as the single word.
            if (GeistStimme.clip.name.Contains("jung") && !GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "jung";
            }
            // A name containing "mittelalt" also contains "alt", so this sets "alt" first and the
            // next check replaces it; moving this block below the "mittelalt" one would lose that
            // case.
            if (GeistStimme.clip.name.Contains("alt"))
            {
                EinzublendenerText = "alt";
            }
            if (GeistStimme.clip.name.Contains("mittelalt"))
            {
                EinzublendenerText = "mittelalt";
            }
            if (GeistStimme.clip.name.Contains("kurz_mutter"))
            {
                EinzublendenerText = "Mama?";
            }
            // The screen is made visible here; the text set on the next line is replaced after the
            // branch by the full line with speaker and phrase.
            Screen.SetActive(true);
            text.text = EinzublendenerText;
            
        }
        else if (SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch" )
        {
            text.font = Font_RU;
            text.color = Color.black;
            if (GeistStimme.clip.name.Contains("dasfragtmannicht"))
            {
                EinzublendenerText = "Такого не \nспрашивают!";
            }
            if (GeistStimme.clip.name.Contains("ichbinhier"))
            {
                EinzublendenerText = "Я здесь!";
            }
            if (GeistStimme.clip.name.Contains("ichstehevordir"))
            {
                EinzublendenerText = "Я стою \nперед \nтобой!";
            }
            if (GeistStimme.clip.name.Contains("rausausmeinemhaus"))
            {
                EinzublendenerText = " Вон из \nмоего \nдома!";
            }
            if (GeistStimme.clip.name.Contains("verschwinde"))
            {
                EinzublendenerText = "Уходи!";
            }
            if (GeistStimme.clip.name.Contains("warm"))
            {
                EinzublendenerText = "тепло...";
            }
            if (GeistStimme.clip.name.Contains("wasmachstduhier"))
            {
                EinzublendenerText = "Что ты \nздесь \nделаешь?";
            }
            if (GeistStimme.clip.name.Contains("werbistdu"))
            {
                EinzublendenerText = "Кто ты?";
            }
            if (GeistStimme.clip.name.Contains("ichbineinmann"))
            {
                EinzublendenerText = "Я \nмужчина";
            }
            if (GeistStimme.clip.name.Contains("ichbineinefrau"))
            {
                EinzublendenerText = "Я \nженщина";
            }
            if (GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "Я \nмальчик";
            }
            if (GeistStimme.clip.name.Contains("ichbineingirl"))
            {
                EinzublendenerText = "Я \nдевушка";
            }
            // Same "jung" guard as in the German table, for the same reason.
            if (GeistStimme.clip.name.Contains("jung") && !GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "Молодой";
            }
            if (GeistStimme.clip.name.Contains("alt"))
            {
                EinzublendenerText = "Старый";
            }
            if (GeistStimme.clip.name.Contains("mittelalt"))
            {
                EinzublendenerText = "среднего \nвозраста";
            }
            if (GeistStimme.clip.name.Contains("kurz_mutter"))
            {
                EinzublendenerText = "Мама?";
            }
            Screen.SetActive(true);
            text.text = EinzublendenerText;
        }
        else if (SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch" )
        {
            text.font = Font_RU;
            text.color = Color.black;
            if (GeistStimme.clip.name.Contains("dasfragtmannicht"))
            {
                EinzublendenerText = "¡Eso no se\npregunta!";
            }
            if (GeistStimme.clip.name.Contains("ichbinhier"))
            {
                EinzublendenerText = "¡Estoy aquí!";
            }
            if (GeistStimme.clip.name.Contains("ichstehevordir"))
            {
                EinzublendenerText = "¡Estoy\ndelante\nde ti!";
            }
            if (GeistStimme.clip.name.Contains("rausausmeinemhaus"))
            {
                EinzublendenerText = "¡Sal de \nmi casa!";
            }
            if (GeistStimme.clip.name.Contains("verschwinde"))
            {
                EinzublendenerText = "¡Fuera!";
            }
            if (GeistStimme.clip.name.Contains("warm"))
            {
                EinzublendenerText = "caliente...";
            }
            if (GeistStimme.clip.name.Contains("wasmachstduhier"))
            {
                EinzublendenerText = "¿Qué haces\naquí?";
            }
            if (GeistStimme.clip.name.Contains("werbistdu"))
            {
                EinzublendenerText = "¿Quién eres tú?";
            }
            if (GeistStimme.clip.name.Contains("ichbineinmann"))
            {
                EinzublendenerText = "Soy un\nhombre";
            }
            if (GeistStimme.clip.name.Contains("ichbineinefrau"))
            {
                EinzublendenerText = "Soy una\nmujer";
            }
            if (GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "Soy un\nniño";
            }
            if (GeistStimme.clip.name.Contains("ichbineingirl"))
            {
                EinzublendenerText = "Soy una\nchica";
            }
            if (GeistStimme.clip.name.Contains("jung") && !GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "joven";
            }
            // Same ordering rule as in the other tables: "mittelalt" must be checked after "alt"
            // to override it.
            if (GeistStimme.clip.name.Contains("alt"))
            {
                EinzublendenerText = "antiguo";
            }
            if (GeistStimme.clip.name.Contains("mittelalt"))
            {
                EinzublendenerText = "de mediana\nedad";
            }
            if (GeistStimme.clip.name.Contains("kurz_mutter"))
            {
                EinzublendenerText = "¿Mamá?";
            }
            // Only the Spanish table maps "lang_mutter"; in the other languages such a clip shows
            // "..." unless its name also contains another key.
            if (GeistStimme.clip.name.Contains("lang_mutter"))
            {
                EinzublendenerText = "¿Eres mi madre?";
            }
            Screen.SetActive(true);
            text.text = EinzublendenerText;
        }
        else
        {
            text.font = Font_RU;
            text.color = Color.black;

            if (GeistStimme.clip.name.Contains("dasfragtmannicht"))
            {
                EinzublendenerText = "You don't \n ask that!";
            }
            if (GeistStimme.clip.name.Contains("ichbinhier"))
            {
                EinzublendenerText = "I'm here!";
            }
            if (GeistStimme.clip.name.Contains("ichstehevordir"))
            {
                EinzublendenerText = "I am right \n in front \n of you!";
            }
            if (GeistStimme.clip.name.Contains("rausausmeinemhaus"))
            {
                EinzublendenerText = "Get out of \n my house!";
            }
            if (GeistStimme.clip.name.Contains("verschwinde"))
            {
                EinzublendenerText = "Get out!";
            }
            if (GeistStimme.clip.name.Contains("warm"))
            {
                EinzublendenerText = "warm...";
            }
            if (GeistStimme.clip.name.Contains("wasmachstduhier"))
            {
                EinzublendenerText = "What are you \n doing here?";
            }
            if (GeistStimme.clip.name.Contains("werbistdu"))
            {
                EinzublendenerText = "Who are you?";
            }
            if (GeistStimme.clip.name.Contains("ichbineinmann"))
            {
                EinzublendenerText = "I am a man";
            }
            if (GeistStimme.clip.name.Contains("ichbineinefrau"))
            {
                EinzublendenerText = "I am a woman";
            }
            if (GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "I am a boy";
            }
            if (GeistStimme.clip.name.Contains("ichbineingirl"))
            {
                EinzublendenerText = "I am a girl";
            }
            if (GeistStimme.clip.name.Contains("jung") && !GeistStimme.clip.name.Contains("ichbineinjunge"))
            {
                EinzublendenerText = "young";
            }
            if (GeistStimme.clip.name.Contains("alt"))
            {
                EinzublendenerText = "old";
            }
            if (GeistStimme.clip.name.Contains("mittelalt"))
            {
                EinzublendenerText = "middle aged";
            }
            if (GeistStimme.clip.name.Contains("kurz_mutter"))
            {
                EinzublendenerText = "Mama?";
            }
            Screen.SetActive(true);
            text.text = EinzublendenerText;
        }

        // Composes the final text, e.g. speaker "A", phrase "wer bist du" and clip
        // "geist_werbistdu" in German give "A: wer bist du" and a second line "?: Wer bist du?".
        EinzublendenerText = stringSpeaker + ": "+ stringtext + "\n?: "+EinzublendenerText;
        text.text = EinzublendenerText;
        // Hides the screen three seconds after this call.
        StartCoroutine(ScreenAusblenden());
    }

    public IEnumerator ScreenAusblenden()
    {
        yield return new WaitForSeconds(3);
        // Only the active state is checked, so whatever text is on screen when the wait ends is
        // hidden.
        if (Screen.activeSelf)
        {
            Screen.SetActive(false);
        }
    }
    /// <summary>
    /// Ends the cooldown set in Update, so the next frame with the recognizer still off triggers
    /// another restart.
    /// </summary>
    public IEnumerator WarteDannCoolDownWeg()
    {
        //Zeit zu neustarten des Keyword Recognizers.
        yield return new WaitForSeconds(3);
        CoolDownSpracherkennung = false;
    }
    // Update is called once per frame
    void Update()
    {
        if(StimmerKennungLevelObj == null)
        {
            // The level object comes from the Pause component on the PauseHUD object; this frame
            // returns so the lamp logic runs only after the reference is set, and the lookup
            // repeats every frame while it stays null.
            StimmerKennungLevelObj = GameObject.Find("PauseHUD").transform.GetComponent<Pause>().StimmerkennungLVLObj;
            return;
        }
        
        // A true status means a green lamp; false means a red lamp plus a restart attempt.
        if (StimmerKennungLevelObj.transform.GetComponent<StimmerkennungLvL>().Status_keywordRecognizer)
        {
            // Comparing first avoids writing the materials every frame; only the first child's
            // renderer is used, so RedLightObj needs at least one child with a MeshRenderer.
            if(!RedLightObj.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().sharedMaterials.SequenceEqual(RedLight_Mat_Green))
            {
                RedLightObj.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = RedLight_Mat_Green;
            }
        }
        else
        {
            if(!RedLightObj.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().sharedMaterials.SequenceEqual(RedLight_Mat_Red))
            {
                RedLightObj.transform.GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = RedLight_Mat_Red;
            }
            // Example: if the recognizer stays off for seven seconds, restarts happen at about 0,
            // 3 and 6 seconds, because the flag blocks further calls until WarteDannCoolDownWeg
            // clears it.
            if(CoolDownSpracherkennung == false)
            {
                CoolDownSpracherkennung = true;
                StimmerKennungLevelObj.transform.GetComponent<StimmerkennungLvL>().RestartSprachErkennung();
                StartCoroutine(WarteDannCoolDownWeg());
            }
        }
    }
}
