/*
 * Keeps the book screen's UI texts in the current language by copying strings from
 * LocalizationText.GetText onto the Text or TextMeshPro component of each GameObject slot, using a
 * fixed key per slot. Start writes every text once. Update then compares
 * LocalizationText.GetLanguage() with the stored _language each frame and calls SetAllText again
 * only when they differ, so a language switch shows up on the next frame. The language value is
 * the only state the two paths share, and LocalizationText owns the strings. Most page slots read
 * keys that drop "Seite_" from the field name; other groups use their full field name as the key
 * or reuse another slot's key.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LocalizationUpdateComponentText : MonoBehaviour
{
    

    /// <summary>
    /// The language whose texts were last written. Update compares it with
    /// LocalizationText.GetLanguage() every frame. The initializer reads the language when the
    /// component object is built. Because the field is public, Unity serializes it, so a value
    /// saved in the scene or prefab replaces that result on load.
    /// </summary>
    public string _language = LocalizationText.GetLanguage();
    private GameObject WelcomeText;
    private GameObject lblCastle;
    private GameObject CarName;



    /// <summary>
    /// Page slots are named by page number and then line index. Each slot must be assigned in the
    /// Inspector and hold a Text component on that same GameObject. SetAllText fills it from the
    /// key "Buch_&lt;page&gt;_&lt;line&gt;"; for example, Buch_Seite_0_2 gets the string for
    /// "Buch_0_2".
    /// </summary>
    public GameObject Buch_Seite_0_0;
    public GameObject Buch_Seite_0_1;
    public GameObject Buch_Seite_0_2;

    /// <summary>
    /// Page 1 has a single line slot, so SetAllText reads only Buch_1_0. Adding a line here needs
    /// both a new field and a matching assignment in SetAllText.
    /// </summary>
    public GameObject Buch_Seite_1_0;

    public GameObject Buch_Seite_2_0;
    public GameObject Buch_Seite_2_1;
    public GameObject Buch_Seite_2_2;

    public GameObject Buch_Seite_3_0;
    public GameObject Buch_Seite_3_1;
    public GameObject Buch_Seite_3_2;

    public GameObject Buch_Seite_4_0;
    public GameObject Buch_Seite_4_1;
    public GameObject Buch_Seite_4_2;

    public GameObject Buch_Seite_5_0;
    public GameObject Buch_Seite_5_1;
    public GameObject Buch_Seite_5_2;

    public GameObject Buch_Seite_6_0;
    public GameObject Buch_Seite_6_1;
    public GameObject Buch_Seite_6_2;

    public GameObject Buch_Seite_7_0;
    public GameObject Buch_Seite_7_1;
    public GameObject Buch_Seite_7_2;

    public GameObject Buch_Seite_8_0;
    public GameObject Buch_Seite_8_1;
    public GameObject Buch_Seite_8_2;

    public GameObject Buch_Seite_9_0;
    public GameObject Buch_Seite_9_1;
    public GameObject Buch_Seite_9_2;
    
    public GameObject Buch_Seite_10_0;
    public GameObject Buch_Seite_10_1;
    public GameObject Buch_Seite_10_2;


    public GameObject Buch_Seite_11_0;
    public GameObject Buch_Seite_11_1;
    public GameObject Buch_Seite_11_2;

    public GameObject Buch_Seite_12_0;
    public GameObject Buch_Seite_12_1;
    public GameObject Buch_Seite_12_2;

    public GameObject Buch_Seite_13_0;
    public GameObject Buch_Seite_13_1;
    public GameObject Buch_Seite_13_2;
    

    public GameObject Buch_Seite_14_0;
    public GameObject Buch_Seite_14_1;
    public GameObject Buch_Seite_14_2;

    public GameObject Buch_Seite_15_0;
    public GameObject Buch_Seite_15_1;
    public GameObject Buch_Seite_15_2;

    public GameObject Buch_Seite_16_0;
    public GameObject Buch_Seite_16_1;
    public GameObject Buch_Seite_16_2;

    public GameObject Buch_Seite_17_0;
    public GameObject Buch_Seite_17_1;
    public GameObject Buch_Seite_17_2;

    public GameObject Buch_Seite_18_0;
    public GameObject Buch_Seite_18_1;
    public GameObject Buch_Seite_18_2;

    public GameObject Buch_Seite_19_0;
    public GameObject Buch_Seite_19_1;
    public GameObject Buch_Seite_19_2;

    public GameObject Buch_Seite_20_0;
    public GameObject Buch_Seite_20_1;
    public GameObject Buch_Seite_20_2;
    
    public GameObject Buch_Seite_21_0;
    public GameObject Buch_Seite_21_1;
    public GameObject Buch_Seite_21_2;

    /// <summary>
    /// Page 22 declares two line slots instead of the usual three, and SetAllText writes exactly
    /// these two.
    /// </summary>
    public GameObject Buch_Seite_22_0;
    public GameObject Buch_Seite_22_1;

    public GameObject Buch_Seite_23_0;
    public GameObject Buch_Seite_23_1;
    public GameObject Buch_Seite_23_2;

    public GameObject Buch_Seite_24_0;
    public GameObject Buch_Seite_24_1;
    public GameObject Buch_Seite_24_2;

    public GameObject Buch_Seite_25_0;
    public GameObject Buch_Seite_25_1;
    public GameObject Buch_Seite_25_2;

    public GameObject Buch_Seite_26_0;
    public GameObject Buch_Seite_26_1;
    public GameObject Buch_Seite_26_2;

    public GameObject Buch_Seite_27_0;
    public GameObject Buch_Seite_27_1;
    public GameObject Buch_Seite_27_2;

    public GameObject Buch_Seite_28_0;
    public GameObject Buch_Seite_28_1;
    public GameObject Buch_Seite_28_2;

    public GameObject Buch_Seite_29_0;
    public GameObject Buch_Seite_29_1;
    public GameObject Buch_Seite_29_2;

    public GameObject Buch_Seite_30_0;
    public GameObject Buch_Seite_30_1;
    public GameObject Buch_Seite_30_2;
    
    public GameObject Buch_Seite_31_0;
    public GameObject Buch_Seite_31_1;
    public GameObject Buch_Seite_31_2;

    public GameObject Buch_Seite_32_0;
    public GameObject Buch_Seite_32_1;
    public GameObject Buch_Seite_32_2;

    public GameObject Buch_Seite_33_0;
    public GameObject Buch_Seite_33_1;
    public GameObject Buch_Seite_33_2;

    /// <summary>
    /// Pages 35 to 41 follow page 33 here, while page 34 is declared further down after the Katana
    /// group. The Inspector lists fields in declaration order, so the slots appear in that sequence
    /// when they are wired up.
    /// </summary>
    public GameObject Buch_Seite_35_0;
    public GameObject Buch_Seite_35_1;
    public GameObject Buch_Seite_35_2;

    public GameObject Buch_Seite_36_0;
    public GameObject Buch_Seite_36_1;
    public GameObject Buch_Seite_36_2;

    public GameObject Buch_Seite_37_0;
    public GameObject Buch_Seite_37_1;
    public GameObject Buch_Seite_37_2;
    
    public GameObject Buch_Seite_38_0;
    public GameObject Buch_Seite_38_1;
    public GameObject Buch_Seite_38_2;
    
    public GameObject Buch_Seite_39_0;
    public GameObject Buch_Seite_39_1;
    public GameObject Buch_Seite_39_2;
    
    public GameObject Buch_Seite_40_0;
    public GameObject Buch_Seite_40_1;
    public GameObject Buch_Seite_40_2;
    
    public GameObject Buch_Seite_41_0;
    public GameObject Buch_Seite_41_1;
    public GameObject Buch_Seite_41_2;

    /// <summary>
    /// The Katana page slots read keys equal to their full field names, such as
    /// "Buch_Seite_Katana_0". This differs from the numbered pages, whose keys omit "Seite_".
    /// </summary>
    public GameObject Buch_Seite_Katana_0;
    public GameObject Buch_Seite_Katana_1;
    public GameObject Buch_Seite_Katana_2;

    public GameObject Buch_Seite_34_0;
    public GameObject Buch_Seite_34_1;
    public GameObject Buch_Seite_34_2;
    public GameObject Buch_Seite_34_3;
    public GameObject Buch_Seite_34_4;
    public GameObject Buch_Seite_34_5;
    public GameObject Buch_Seite_34_6;
    public GameObject Buch_Seite_34_7;
    public GameObject Buch_Seite_34_8;
    public GameObject Buch_Seite_34_9;
    public GameObject Buch_Seite_34_10;
    public GameObject Buch_Seite_34_11;
    public GameObject Buch_Seite_34_12;
    public GameObject Buch_Seite_34_13;



    /// <summary>
    /// A single slot whose key in SetAllText is its own field name, "Buch_Seite_Stats".
    /// </summary>
    public GameObject Buch_Seite_Stats;
    
    
    /// <summary>
    /// The overlay slots are numbered 0, 1 and 3, with no 2. In SetAllText, slot 3 reads the same
    /// key as slot 0, so both always show the same string.
    /// </summary>
    public GameObject Buch_Overlay_Geisttyp_0;
    public GameObject Buch_Overlay_Geisttyp_1;
    public GameObject Buch_Overlay_Geisttyp_3;
    
    
    /// <summary>
    /// Twenty left bookmark labels, indexes 0 to 19. Only index 0 has a key of its own; indexes 1
    /// to 19 show page heading strings (keys "Buch_&lt;page&gt;_0"), mapped in SetAllText.
    /// </summary>
    public GameObject Buch_Lesezeichen_Links_0;
    public GameObject Buch_Lesezeichen_Links_1;
    public GameObject Buch_Lesezeichen_Links_2;
    public GameObject Buch_Lesezeichen_Links_3;
    public GameObject Buch_Lesezeichen_Links_4;
    public GameObject Buch_Lesezeichen_Links_5;
    public GameObject Buch_Lesezeichen_Links_6;
    public GameObject Buch_Lesezeichen_Links_7;
    public GameObject Buch_Lesezeichen_Links_8;
    public GameObject Buch_Lesezeichen_Links_9;
    public GameObject Buch_Lesezeichen_Links_10;
    public GameObject Buch_Lesezeichen_Links_11;
    public GameObject Buch_Lesezeichen_Links_12;
    public GameObject Buch_Lesezeichen_Links_13;
    public GameObject Buch_Lesezeichen_Links_14;
    public GameObject Buch_Lesezeichen_Links_15;
    public GameObject Buch_Lesezeichen_Links_16;
    public GameObject Buch_Lesezeichen_Links_17;
    public GameObject Buch_Lesezeichen_Links_18;
    public GameObject Buch_Lesezeichen_Links_19;
    
    
    /// <summary>
    /// Twenty right bookmark labels, indexes 0 to 19. All except index 12 read keys equal to their
    /// field names.
    /// </summary>
    public GameObject Buch_Lesezeichen_Rechts_0;
    public GameObject Buch_Lesezeichen_Rechts_1;
    public GameObject Buch_Lesezeichen_Rechts_2;
    public GameObject Buch_Lesezeichen_Rechts_3;
    public GameObject Buch_Lesezeichen_Rechts_4;
    public GameObject Buch_Lesezeichen_Rechts_5;
    public GameObject Buch_Lesezeichen_Rechts_6;
    public GameObject Buch_Lesezeichen_Rechts_7;
    public GameObject Buch_Lesezeichen_Rechts_8;
    public GameObject Buch_Lesezeichen_Rechts_9;
    public GameObject Buch_Lesezeichen_Rechts_10;
    public GameObject Buch_Lesezeichen_Rechts_11;
    public GameObject Buch_Lesezeichen_Rechts_12;
    public GameObject Buch_Lesezeichen_Rechts_13;
    public GameObject Buch_Lesezeichen_Rechts_14;
    public GameObject Buch_Lesezeichen_Rechts_15;
    public GameObject Buch_Lesezeichen_Rechts_16;
    public GameObject Buch_Lesezeichen_Rechts_17;
    public GameObject Buch_Lesezeichen_Rechts_18;
    public GameObject Buch_Lesezeichen_Rechts_19;

    
    /// <summary>
    /// Sixteen left-hand slots, indexes 0 to 15. Each reads the key equal to its field name.
    /// </summary>
    public GameObject Fazit_Links_0;
    public GameObject Fazit_Links_1;
    public GameObject Fazit_Links_2;
    public GameObject Fazit_Links_3;
    public GameObject Fazit_Links_4;
    public GameObject Fazit_Links_5;
    public GameObject Fazit_Links_6;
    public GameObject Fazit_Links_7;
    public GameObject Fazit_Links_8;
    public GameObject Fazit_Links_9;
    public GameObject Fazit_Links_10;
    public GameObject Fazit_Links_11;
    public GameObject Fazit_Links_12;
    public GameObject Fazit_Links_13;
    public GameObject Fazit_Links_14;
    public GameObject Fazit_Links_15;
    
    /// <summary>
    /// Fourteen right-hand slots, indexes 0 to 13. Only 0 and 1 read their own keys; the rest reuse
    /// other keys as listed in SetAllText.
    /// </summary>
    public GameObject Fazit_Rechts_0;
    public GameObject Fazit_Rechts_1;
    public GameObject Fazit_Rechts_2;
    public GameObject Fazit_Rechts_3;
    public GameObject Fazit_Rechts_4;
    public GameObject Fazit_Rechts_5;
    public GameObject Fazit_Rechts_6;
    public GameObject Fazit_Rechts_7;
    public GameObject Fazit_Rechts_8;
    public GameObject Fazit_Rechts_9;
    public GameObject Fazit_Rechts_10;
    public GameObject Fazit_Rechts_11;
    public GameObject Fazit_Rechts_12;
    public GameObject Fazit_Rechts_13;

   
    // Use this for initialization
    void Start()
    {
        // Writes every text once when the component starts. Without this call the labels keep
        // their scene text until the language changes, since Update refreshes only on a mismatch.
        SetAllText();
    }
    
    // Update is called once per frame
   void Update () {

       // The check runs every frame, but the full rewrite happens only on a change. For example,
       // if the stored value is A and GetLanguage() now returns B, this frame stores B and
       // rewrites everything; later frames see B equal to B and do nothing.
       if (LocalizationText.GetLanguage() != _language )
       {
           // The new language is stored before the rewrite. If SetAllText throws partway, the next
           // frame sees matching values and does not retry the rewrite.
           _language = LocalizationText.GetLanguage();
           SetAllText();
       }
   }

    void SetAllObjects(){
       
    }
    
    /// <summary>
    /// Assigns every localized string in one pass with no null checks. An unassigned slot, or a
    /// GameObject without the requested component, throws, and every assignment after it in this
    /// method is skipped for that call. The order of the lines therefore decides which texts are
    /// already set when a throw happens. The method is public, so other scripts can force a full
    /// refresh.
    /// </summary>
    public void SetAllText()
    {
       // The left-hand group reads keys identical to the field names, indexes 0 to 15.
       // GetComponent on the transform looks at the same GameObject, not its children.
       Fazit_Links_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_0");
       Fazit_Links_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_1");
       Fazit_Links_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_2");
       Fazit_Links_3.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_3");
       Fazit_Links_4.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_4");
       Fazit_Links_5.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_5");
       Fazit_Links_6.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_6");
       Fazit_Links_7.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_7");
       Fazit_Links_8.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_8");
       Fazit_Links_9.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_9");
       Fazit_Links_10.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_10");
       Fazit_Links_11.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_11");
       Fazit_Links_12.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_12");
       Fazit_Links_13.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_13");
       Fazit_Links_14.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_14");
       Fazit_Links_15.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_15");

       // Only slots 0 and 1 read right-hand keys of the same index. Slots 2 to 9 read the
       // left-hand keys "Fazit_Links_2" to "Fazit_Links_9", and slots 10 to 13 read
       // "Fazit_Rechts_2" to "Fazit_Rechts_5". For example, slot 10 shows the string stored under
       // "Fazit_Rechts_2", and changing the string for "Fazit_Links_5" changes both the left slot
       // 5 and the right slot 5.
       Fazit_Rechts_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Rechts_0");
       Fazit_Rechts_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Rechts_1");
       Fazit_Rechts_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_2");
       Fazit_Rechts_3.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_3");
       Fazit_Rechts_4.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_4");
       Fazit_Rechts_5.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_5");
       Fazit_Rechts_6.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_6");
       Fazit_Rechts_7.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_7");
       Fazit_Rechts_8.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_8");
       Fazit_Rechts_9.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Links_9");
       Fazit_Rechts_10.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Rechts_2");
       Fazit_Rechts_11.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Rechts_3");
       Fazit_Rechts_12.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Rechts_4");
       Fazit_Rechts_13.transform.GetComponent<Text>().text = LocalizationText.GetText("Fazit_Rechts_5");

       // From here on, numbered page slots map field Buch_Seite_N_M to key "Buch_N_M". The same
       // key table feeds the left bookmarks further down.
       Buch_Seite_0_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_0_0");
       Buch_Seite_0_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_0_1");
       Buch_Seite_0_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_0_2");

       // Page 1's only line, matching its single declared field.
       Buch_Seite_1_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_1_0");

       Buch_Seite_2_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_2_0");
       Buch_Seite_2_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_2_1");
       Buch_Seite_2_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_2_2");

       Buch_Seite_3_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_3_0");
       Buch_Seite_3_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_3_1");
       Buch_Seite_3_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_3_2");

       Buch_Seite_4_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_4_0");
       Buch_Seite_4_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_4_1");
       Buch_Seite_4_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_4_2");

       Buch_Seite_5_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_5_0");
       Buch_Seite_5_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_5_1");
       Buch_Seite_5_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_5_2");

       Buch_Seite_6_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_6_0");
       Buch_Seite_6_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_6_1");
       Buch_Seite_6_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_6_2");

       Buch_Seite_7_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_7_0");
       Buch_Seite_7_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_7_1");
       Buch_Seite_7_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_7_2");

       Buch_Seite_8_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_8_0");
       Buch_Seite_8_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_8_1");
       Buch_Seite_8_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_8_2");

       Buch_Seite_9_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_9_0");
       Buch_Seite_9_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_9_1");
       Buch_Seite_9_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_9_2");
       
       Buch_Seite_10_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_10_0");
       Buch_Seite_10_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_10_1");
       Buch_Seite_10_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_10_2");


       Buch_Seite_11_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_11_0");
       Buch_Seite_11_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_11_1");
       Buch_Seite_11_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_11_2");

       Buch_Seite_12_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_12_0");
       Buch_Seite_12_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_12_1");
       Buch_Seite_12_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_12_2");

       Buch_Seite_13_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_13_0");
       Buch_Seite_13_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_13_1");
       Buch_Seite_13_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_13_2");
       
       Buch_Seite_14_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_14_0");
       Buch_Seite_14_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_14_1");
       Buch_Seite_14_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_14_2");

       Buch_Seite_15_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_15_0");
       Buch_Seite_15_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_15_1");
       Buch_Seite_15_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_15_2");

       Buch_Seite_16_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_16_0");
       Buch_Seite_16_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_16_1");
       Buch_Seite_16_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_16_2");

       Buch_Seite_17_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_17_0");
       Buch_Seite_17_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_17_1");
       Buch_Seite_17_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_17_2");

       Buch_Seite_18_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_18_0");
       Buch_Seite_18_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_18_1");
       Buch_Seite_18_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_18_2");

       Buch_Seite_19_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_19_0");
       Buch_Seite_19_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_19_1");
       Buch_Seite_19_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_19_2");
       
       Buch_Seite_20_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_20_0");
       Buch_Seite_20_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_20_1");
       Buch_Seite_20_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_20_2");
       
       Buch_Seite_21_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_21_0");
       Buch_Seite_21_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_21_1");
       Buch_Seite_21_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_21_2");

       // Page 22 writes two lines, matching its two declared slots.
       Buch_Seite_22_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_22_0");
       Buch_Seite_22_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_22_1");


       Buch_Seite_23_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_23_0");
       Buch_Seite_23_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_23_1");
       Buch_Seite_23_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_23_2");

       Buch_Seite_24_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_24_0");
       Buch_Seite_24_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_24_1");
       Buch_Seite_24_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_24_2");
       
       Buch_Seite_25_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_25_0");
       Buch_Seite_25_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_25_1");
       Buch_Seite_25_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_25_2");

       Buch_Seite_26_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_26_0");
       Buch_Seite_26_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_26_1");
       Buch_Seite_26_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_26_2");

       Buch_Seite_27_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_27_0");
       Buch_Seite_27_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_27_1");
       Buch_Seite_27_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_27_2");

       Buch_Seite_28_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_28_0");
       Buch_Seite_28_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_28_1");
       Buch_Seite_28_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_28_2");

       Buch_Seite_29_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_29_0");
       Buch_Seite_29_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_29_1");
       Buch_Seite_29_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_29_2");

       Buch_Seite_30_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_30_0");
       Buch_Seite_30_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_30_1");
       Buch_Seite_30_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_30_2");
       
       Buch_Seite_31_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_31_0");
       Buch_Seite_31_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_31_1");
       Buch_Seite_31_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_31_2");
       
       Buch_Seite_32_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_32_0");
       Buch_Seite_32_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_32_1");
       Buch_Seite_32_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_32_2");

       Buch_Seite_33_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_33_0");
       Buch_Seite_33_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_33_1");
       Buch_Seite_33_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_33_2");

         // The Katana keys keep "Seite_" in the name, unlike the numbered pages around them.
         Buch_Seite_Katana_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Seite_Katana_0");
         Buch_Seite_Katana_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Seite_Katana_1");
         Buch_Seite_Katana_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Seite_Katana_2");
       
       
       Buch_Seite_34_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_34_0");
       Buch_Seite_34_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_34_1");
       Buch_Seite_34_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_34_2");
       Buch_Seite_34_11.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_34_11");
       Buch_Seite_34_12.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_34_12");
       Buch_Seite_34_3.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_3");
       Buch_Seite_34_4.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_4");
       Buch_Seite_34_5.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_5");
       Buch_Seite_34_6.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_6");
       Buch_Seite_34_7.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_7");
       Buch_Seite_34_8.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_8");
       Buch_Seite_34_9.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_9");
       Buch_Seite_34_10.transform.GetComponent<TextMeshPro>().text = LocalizationText.GetText("Buch_34_10");
       // This slot's key keeps the full field name, "Buch_Seite_34_13", unlike the other page 34
       // lines, which use "Buch_34_<line>".
       Buch_Seite_34_13.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Seite_34_13");

       Buch_Seite_Stats.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Seite_Stats");
       
       // Overlay slot 3 reads the key "Buch_Overlay_Geisttyp_0", the same as slot 0, so the two
       // always show identical text.
       Buch_Overlay_Geisttyp_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Overlay_Geisttyp_0");
       Buch_Overlay_Geisttyp_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Overlay_Geisttyp_1");
       Buch_Overlay_Geisttyp_3.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Overlay_Geisttyp_0");

       // Only left bookmark 0 has a key of its own. Indexes 1 to 19 reuse page heading keys
       // "Buch_<page>_0", starting at page 3, so each bookmark shows the same string as that
       // page's first line.
       Buch_Lesezeichen_Links_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Links_0");
       Buch_Lesezeichen_Links_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_3_0");
       Buch_Lesezeichen_Links_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_4_0");
       Buch_Lesezeichen_Links_3.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_5_0");
       Buch_Lesezeichen_Links_4.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_6_0");
       Buch_Lesezeichen_Links_5.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_7_0");
       Buch_Lesezeichen_Links_6.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_8_0");
       Buch_Lesezeichen_Links_7.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_9_0");
       Buch_Lesezeichen_Links_8.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_10_0");
       Buch_Lesezeichen_Links_9.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_11_0");
       Buch_Lesezeichen_Links_10.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_12_0");
       // The mapping is not strictly ascending here: bookmark 11 shows page 16, 12 shows page 13,
       // 13 shows page 15, and 14 shows page 14. From 15 to 19 it returns to ascending order,
       // pages 17 to 21.
       Buch_Lesezeichen_Links_11.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_16_0");
       Buch_Lesezeichen_Links_12.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_13_0");
       Buch_Lesezeichen_Links_13.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_15_0");
       Buch_Lesezeichen_Links_14.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_14_0");
       Buch_Lesezeichen_Links_15.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_17_0");
       Buch_Lesezeichen_Links_16.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_18_0");
       Buch_Lesezeichen_Links_17.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_19_0");
       Buch_Lesezeichen_Links_18.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_20_0");
       Buch_Lesezeichen_Links_19.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_21_0");

       // Right bookmarks read keys identical to their field names, except index 12.
       Buch_Lesezeichen_Rechts_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_0");
       Buch_Lesezeichen_Rechts_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_1");
       Buch_Lesezeichen_Rechts_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_2");
       Buch_Lesezeichen_Rechts_3.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_3");
       Buch_Lesezeichen_Rechts_4.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_4");
       Buch_Lesezeichen_Rechts_5.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_5");
       Buch_Lesezeichen_Rechts_6.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_6");
       Buch_Lesezeichen_Rechts_7.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_7");
       Buch_Lesezeichen_Rechts_8.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_8");
       Buch_Lesezeichen_Rechts_9.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_9");
       Buch_Lesezeichen_Rechts_10.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_10");
       Buch_Lesezeichen_Rechts_11.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_11");
       Buch_Lesezeichen_Rechts_12.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_34_12");
       Buch_Lesezeichen_Rechts_13.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_13");
       Buch_Lesezeichen_Rechts_14.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_14");
       Buch_Lesezeichen_Rechts_15.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_15");
       Buch_Lesezeichen_Rechts_16.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_16");
       Buch_Lesezeichen_Rechts_17.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_17");
       Buch_Lesezeichen_Rechts_18.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_18");
       Buch_Lesezeichen_Rechts_19.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_Lesezeichen_Rechts_19");

         // Pages 35 to 41 are written last, after the bookmarks. They follow the same "Buch_N_M"
         // key pattern as the earlier pages, three lines per page.
         Buch_Seite_35_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_35_0");
         Buch_Seite_35_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_35_1");
         Buch_Seite_35_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_35_2");

         Buch_Seite_36_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_36_0");
         Buch_Seite_36_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_36_1");
         Buch_Seite_36_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_36_2");
       
         Buch_Seite_37_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_37_0");
         Buch_Seite_37_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_37_1");
         Buch_Seite_37_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_37_2");
         
         Buch_Seite_38_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_38_0");
         Buch_Seite_38_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_38_1");
         Buch_Seite_38_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_38_2");
         
         Buch_Seite_39_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_39_0");
         Buch_Seite_39_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_39_1");
         Buch_Seite_39_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_39_2");
         
         Buch_Seite_40_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_40_0");
         Buch_Seite_40_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_40_1");
         Buch_Seite_40_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_40_2");
         
         Buch_Seite_41_0.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_41_0");
         Buch_Seite_41_1.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_41_1");
         Buch_Seite_41_2.transform.GetComponent<Text>().text = LocalizationText.GetText("Buch_41_2");
    }
    
}
