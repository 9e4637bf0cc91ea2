/*
 * Lets players pick a difficulty from a three-entry dropdown and passes the choice to the
 * GeistCreator component. Awake sets the English source labels and starts a first translation
 * pass. Update polls the language settings object and, when its language changes, starts
 * GetTranslations. That coroutine queues the three translations and then has LoopCreateDropDown
 * poll each frame until TranslatedDiffs reaches 3 before rebuilding the options. ChangeDiff maps
 * the dropdown index to a 1-based difficulty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZeitungLevelDiff : MonoBehaviour
{
    public GameObject DropDownMenu;
    public GameObject SpracheObj;
    /// <summary>
    /// Last language read from the settings object, compared every frame in Update to notice a
    /// language change.
    /// </summary>
    public string Sprache_Buffer;

    public GameObject GeistCreatorObj;

    /// <summary>
    /// Untranslated labels, set in Awake and passed to the translator. The String_* fields below
    /// are the texts the dropdown actually shows.
    /// </summary>
    public string OR_String_Rookie;
    public string OR_String_Hunter;
    public string OR_String_Winchester;


    public string String_Rookie;
    public string String_Hunter;
    public string String_Winchester;

    /// <summary>
    /// Count of finished label translations. This class only resets it to 0, and LoopCreateDropDown
    /// rebuilds the dropdown only once it reaches 3.
    /// </summary>
    public int TranslatedDiffs;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnEnable()
    {
        // OnEnable also fires right after Awake, before any options exist, so the push is skipped
        // while the dropdown is still empty.
        if (DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().options.Count > 0)
        {
            ChangeDiff(); 
        }
    }

    void Awake()
    {
        OR_String_Rookie =  "Rookie";
        OR_String_Hunter = "Hunter";
        OR_String_Winchester = "Winchester";

        StartCoroutine(GetFirstTranslations());
    }

    /// <summary>
    /// Finds GeistCreator by name the first time, then stores it for later calls.
    /// </summary>
    public void ChangeDiff()
    {
        if(GeistCreatorObj == null)
        {
            GeistCreatorObj = GameObject.Find("GeistCreator");
        }

        // The index is offset by one, so Rookie (0) becomes 1, Hunter becomes 2 and Winchester
        // becomes 3.
        GeistCreatorObj.transform.GetComponent<GeistCreator>().SchwierigkeitsGrad = DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().value + 1;
    }

    public void CreateDropDown()
    {
        // Clearing first keeps a rebuild after a language change from adding a second set of three
        // entries.
        DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().options.Clear();
        DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().options.Add(new Dropdown.OptionData() {  text = String_Rookie});
        DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().options.Add(new Dropdown.OptionData() { text = String_Hunter});
        DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().options.Add(new Dropdown.OptionData() { text = String_Winchester});
        DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().value = 0;
        // The caption is written by hand from option 0 so it shows the new label straight away.
        DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().captionText.text = DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().options[DropDownMenu.GetComponent<UnityEngine.UI.Dropdown>().value].text;

    }
    
    
    /// <summary>
    /// Queues the three translations one frame apart but never rebuilds the dropdown.
    /// </summary>
    public IEnumerator GetFirstTranslations()
    {
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Rookie, "Rookie"));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Hunter, "Hunter"));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Winchester, "Winchester"));
        yield return new WaitForEndOfFrame();

    }


    public IEnumerator GetTranslations()
    {
        // The counter is reset before the requests are queued, so only translations from this pass
        // count toward the 3 that LoopCreateDropDown waits for.
        TranslatedDiffs = 0;
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Rookie, "Rookie"));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Hunter, "Hunter"));
        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringDiff(OR_String_Winchester, "Winchester"));
        yield return new WaitForEndOfFrame();

        StartCoroutine(LoopCreateDropDown());
    }

    public IEnumerator LoopCreateDropDown()
    {
        // Until all three labels have arrived, each pass waits one frame and starts a fresh copy
        // of itself. That polls once per frame without blocking.
        if(TranslatedDiffs >= 3)
        {
            TranslatedDiffs = 0;
            CreateDropDown(); 
        }
        else
        {
            yield return new WaitForEndOfFrame();
            StartCoroutine(LoopCreateDropDown());
        }

        yield return new WaitForEndOfFrame();
    }


    // Update is called once per frame
    void Update()
    {
        // Keeps looking the settings object up by name every frame until it exists, and compares
        // languages only after that.
        if (SpracheObj == null)
        {
            SpracheObj = GameObject.Find("Spracheinstellungen");
        }
        else
        {
            if(Sprache_Buffer != SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache)
            {
                Sprache_Buffer = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;
                StartCoroutine(GetTranslations());
            }
        }
    }
}
