/*
 * Manages the player's roles: it derives spendable role points from saved XP, tracks which of six
 * roles are unlocked, fills a dropdown with the unlocked roles' translated names and applies the
 * chosen role to the local player. Unlock flags, used points, XP and the active role number are
 * stored through DataToSave. Start reads them, builds the dropdown through UpdateDropdown, then
 * polls until translated names exist before selecting the saved role. Three lists built together
 * in UpdateDropdown map between dropdown index, displayed name and role number 0 to 6, with Nichts
 * as 0. A language change seen in Update retranslates every name, rebuilds the dropdown and
 * reselects the saved role.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RollenTracker : MonoBehaviour
{
    public GameObject LokalerSpieler;

    /// <summary>
    /// Translated name of the current role; RolleAendern takes it from the dropdown, or uses
    /// Nichts_TR when the unlocked list is empty.
    /// </summary>
    public string Aktive_Rolle;
    /// <summary>
    /// Role number 0 to 6, found as the position of the shown name in ListeAlleRollen_TR; it is
    /// saved under Rolle_Aktiv and passed to the player and the logo.
    /// </summary>
    public int Aktive_Rolle_INT;
    public Dropdown DropDown_Rollen;

    public GameObject TextImBuch;
    public Text VerfuegbarePunkte_TxtObj;
    public GameObject RollenOverlay_Obj;
    public GameObject TextInMission;

    /// <summary>
    /// Translated names of the unlocked roles in the same order as the dropdown options, so a
    /// dropdown value indexes it directly.
    /// </summary>
    public List<string> ListeFreigeschalteteRollen;
    /// <summary>
    /// All seven translated names in role-number order, used to turn a displayed name back into its
    /// number.
    /// </summary>
    public List<string> ListeAlleRollen_TR;

    /// <summary>
    /// Role numbers as strings, parallel to ListeFreigeschalteteRollen, e.g. ["0","1","3"] when
    /// Arzt and Jaeger are unlocked.
    /// </summary>
    public List<string> ListeFreigeschalteteRollen_Int;

    /// <summary>
    /// Untranslated source names that TranslateRollen hands to the translation component.
    /// </summary>
    public string Nichts_OR;
    public string Arzt_OR;
    public string Medium_OR;
    public string Jaeger_OR;
    public string Prepper_OR;
    public string Priester_OR;
    public string Psychologe_OR;

    /// <summary>
    /// Translated names; WarteDannAktiveRolleLaden waits until every one of them except Nichts_TR
    /// is non-empty.
    /// </summary>
    public string Nichts_TR;
    public string Arzt_TR;
    public string Medium_TR;
    public string Jaeger_TR;
    public string Prepper_TR;
    public string Priester_TR;
    public string Psychologe_TR;

    public GameObject SpracheObj;
    /// <summary>
    /// Sprache mirrors the language from SpracheObj; Sprache_Buffer holds the last translated
    /// value, so each change triggers retranslation once.
    /// </summary>
    public string Sprache;
    public string Sprache_Buffer;


    /// <summary>
    /// Recalculated by PunkteBerechnen from the saved XP and RollenpunkteBenutzt values; each
    /// unlock adds 50 to bereitsgenutztePunkte.
    /// </summary>
    public int Erfahrungspunkte_Spieler;
    public int Level_Spieler;
    public int Verfügbare_Punkte;
    public int bereitsgenutztePunkte;

    /// <summary>
    /// Mirrors of the saved Rollenfreigeschaltet_* keys; UpdateDropdown lists a role only when its
    /// flag is true.
    /// </summary>
    public bool Freigeschaltet_Arzt;
    public bool Freigeschaltet_Medium;
    public bool Freigeschaltet_Jaeger;
    public bool Freigeschaltet_Prepper;
    public bool Freigeschaltet_Priester;
    public bool Freigeschaltet_Psychologe;

    /// <summary>
    /// Looked up by object name in RolleAendern when it is not assigned.
    /// </summary>
    public GameObject EinblendungKreisel;

    /// <summary>
    /// Enables the O-key reset in Update.
    /// </summary>
    public bool DebugMode;

    /// <summary>
    /// Points and unlock flags are read and the dropdown is built before the delayed coroutine
    /// selects the saved role in it. If the language already differs from the buffer, retranslation
    /// starts first.
    /// </summary>
    void Start()
    {
        if (Sprache_Buffer != Sprache)
        {
            Sprache_Buffer = Sprache;

            StartCoroutine(TranslateRollen());
        }

        PunkteBerechnen();
        RollenLaden();
        StartCoroutine(WarteDannAktiveRolleLaden());

    }

    /// <summary>
    /// Reapplies the dropdown selection to the player after three seconds.
    /// </summary>
    public IEnumerator RolleUpdateNachZeit()
    {
        yield return new WaitForSeconds(3);

        RolleAendern();

    }

    /// <summary>
    /// Polls once a second until translated names exist and the dropdown has non-empty options,
    /// then selects the saved role; otherwise it restarts itself.
    /// </summary>
    public IEnumerator WarteDannAktiveRolleLaden()
    {
        yield return new WaitForSeconds(1f);

        if(Arzt_TR.Length > 0 &&
            Medium_TR.Length > 0 &&
            Jaeger_TR.Length > 0 &&
            Prepper_TR.Length > 0 &&
            Priester_TR.Length > 0 &&
            Psychologe_TR.Length > 0)
        {
            // After the loop, indi_del reflects only the last option; with no options it stays 0
            // and the poll retries.
            int indi_del = 0;


            foreach (var item in DropDown_Rollen.options)
            {
                // Each empty option text also starts another poll, whatever the outcome below.
                if (item.text == "")
                {
                    indi_del = 0;
                    StartCoroutine(WarteDannAktiveRolleLaden());
                }
                else
                {
                    indi_del = 1;
                }
            }

            if (indi_del == 1)
            {
                AktiveRolleLaden();
            }
            else
            {
                StartCoroutine(WarteDannAktiveRolleLaden());
            }
        }
        else
        {
            StartCoroutine(WarteDannAktiveRolleLaden());
        }
    }

    public void AktiveRolleLaden()
    {
        // E.g. with Arzt and Jaeger unlocked the list is ["0","1","3"], so a saved "3" selects
        // dropdown entry 2. A number whose role is not unlocked gives IndexOf -1.
        int Wert_Laden = ListeFreigeschalteteRollen_Int.IndexOf(DataToSave.Load("Rolle_Aktiv", "0")); // gespeichert ist die Rollennummer, nicht die Stelle im Dropdown
        DropDown_Rollen.value = Wert_Laden;
    }

    /// <summary>
    /// Unity runs OnEnable before Start on first activation, so the point display is also refreshed
    /// every time the object is re-enabled.
    /// </summary>
    private void OnEnable()
    {
        PunkteBerechnen();
    }

    /// <summary>
    /// Only sets flags to true, so a flag already true stays set even if its saved value is 0; the
    /// dropdown is rebuilt afterwards.
    /// </summary>
    public void RollenLaden()
    { 
        if(DataToSave.Load("Rollenfreigeschaltet_Arzt", "0") == "1")
        {
            Freigeschaltet_Arzt = true;
        }

        if (DataToSave.Load("Rollenfreigeschaltet_Medium", "0") == "1")
        {
            Freigeschaltet_Medium = true;
        }

        if (DataToSave.Load("Rollenfreigeschaltet_Jaeger", "0") == "1")
        {
            Freigeschaltet_Jaeger = true;
        }

        if (DataToSave.Load("Rollenfreigeschaltet_Prepper", "0") == "1")
        {
            Freigeschaltet_Prepper = true;
        }

        if (DataToSave.Load("Rollenfreigeschaltet_Priester", "0") == "1")
        {
            Freigeschaltet_Priester = true;
        }

        if (DataToSave.Load("Rollenfreigeschaltet_Psychologe", "0") == "1")
        {
            Freigeschaltet_Psychologe = true;
        }

        UpdateDropdown();
    }

    public void PunkteBerechnen()
    {
        // Both values are stored as strings; int.Parse throws FormatException on text that is not
        // an integer.
        Erfahrungspunkte_Spieler = int.Parse(DataToSave.Load("XP", "0"));
        bereitsgenutztePunkte = int.Parse(DataToSave.Load("RollenpunkteBenutzt", "0"));

        
        Level_Spieler = ((Erfahrungspunkte_Spieler + 150) / 150); // 0 - 150 = Level 1 (1), 150 - 300 = Level 2 (2), 300 - 450 = Level 3 (3) usw.

        // Integer division truncates toward zero. Level 3 with 0 used points gives 3 / 50 = 0, and
        // a negative difference such as 3 - 50 = -47 also gives 0.
        Verfügbare_Punkte = (Level_Spieler - bereitsgenutztePunkte) / 50;

        VerfuegbarePunkte_TxtObj.text = Verfügbare_Punkte.ToString();

        // The overlay is told to refresh only after the point fields and text have been updated.
        RollenOverlay_Obj.transform.GetComponent<RollenOverlay>().UpdateSymbole();
    }

    /// <summary>
    /// The dropdown index picks the name from the unlocked list, and the name's position in
    /// ListeAlleRollen_TR gives the role number. That number is pushed to the local player, saved
    /// and shown as a logo.
    /// </summary>
    public void RolleAendern()
    {
        if (ListeFreigeschalteteRollen.Count > 0)
        {
            Aktive_Rolle = ListeFreigeschalteteRollen[DropDown_Rollen.value];
            TextImBuch.GetComponent<Text>().text = ListeFreigeschalteteRollen[DropDown_Rollen.value];

            // IndexOf returns the first match, so this relies on the translated names being
            // distinct.
            int Rollen_Int =  ListeAlleRollen_TR.IndexOf(TextImBuch.GetComponent<Text>().text);
            Aktive_Rolle_INT = Rollen_Int;
        }
        else
        {
            // UpdateDropdown always adds Nichts, so the list is empty only if it has not run yet.
            Aktive_Rolle = Nichts_TR;
            TextImBuch.GetComponent<Text>().text = Nichts_TR;

            Aktive_Rolle_INT = 0;
        }

        if (LokalerSpieler != null)
        {
            LokalerSpieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_INT = Aktive_Rolle_INT;
            LokalerSpieler.transform.GetComponent<RollenSpieler>().AktuelleRolle_String = TextImBuch.GetComponent<Text>().text;

            LokalerSpieler.transform.GetComponent<RollenSpieler>().RolleAnpassenEinleiten(Aktive_Rolle_INT);

            // Role 1 gets the first entry of AlleRollenGegenstände, role 2 the second, and every
            // other role, including 0, gets no role item. Each write happens only when the value
            // differs.
            if (Aktive_Rolle_INT > 0)
            {
                if(Aktive_Rolle_INT == 1 && LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand != LokalerSpieler.transform.GetComponent<Steuerrung>().AlleRollenGegenstände[0])
                {
                    LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand = LokalerSpieler.transform.GetComponent<Steuerrung>().AlleRollenGegenstände[0];
                }

                if (Aktive_Rolle_INT == 2 && LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand != LokalerSpieler.transform.GetComponent<Steuerrung>().AlleRollenGegenstände[1])
                {
                    LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand = LokalerSpieler.transform.GetComponent<Steuerrung>().AlleRollenGegenstände[1];
                }

                if(Aktive_Rolle_INT != 1 && Aktive_Rolle_INT != 2 && LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand != null)
                {
                    LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand = null;
                }
            }
            else
            {
                if (LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand != null)
                {
                    LokalerSpieler.transform.GetComponent<Steuerrung>().RollenGegenstand = null;
                }
            }
        }

        // The role number is stored, not the dropdown position; AktiveRolleLaden maps it back.
        DataToSave.Save("Rolle_Aktiv", Aktive_Rolle_INT.ToString());

        // Found by name once, then kept in the field for later calls.
        if (EinblendungKreisel == null)
        {
            EinblendungKreisel = GameObject.Find("RollenEinblendungenKreisel");
        }

        EinblendungKreisel.transform.GetComponent<RollenEinblendungKreis>().PasseLogoAn(Aktive_Rolle_INT);
    }

    /// <summary>
    /// Clears unlocks, used points and the saved active role, both in storage and in memory, then
    /// recomputes points and rebuilds the dropdown. The current selection is not reapplied here.
    /// </summary>
    public void DebugSetToZero()
    {
        DataToSave.Save("Rollenfreigeschaltet_Arzt", "0");
        DataToSave.Save("Rollenfreigeschaltet_Medium", "0");
        DataToSave.Save("Rollenfreigeschaltet_Jaeger", "0");
        DataToSave.Save("Rollenfreigeschaltet_Prepper", "0");
        DataToSave.Save("Rollenfreigeschaltet_Priester", "0");
        DataToSave.Save("Rollenfreigeschaltet_Psychologe", "0");

        DataToSave.Save("RollenpunkteBenutzt", "0");
        DataToSave.Save("Rolle_Aktiv", "0");

        Freigeschaltet_Arzt = false;
        Freigeschaltet_Medium = false;
        Freigeschaltet_Jaeger = false;
        Freigeschaltet_Prepper = false;
        Freigeschaltet_Priester = false;
        Freigeschaltet_Psychologe = false;

        PunkteBerechnen();

        UpdateDropdown();
    }


    /// <summary>
    /// Rebuilds three parallel lists and the dropdown options in one order: Nichts first with
    /// number "0", then each unlocked role in fixed order 1 to 6. Keeping them aligned lets a
    /// dropdown value index ListeFreigeschalteteRollen and ListeFreigeschalteteRollen_Int directly.
    /// </summary>
    public void UpdateDropdown()
    {
        DropDown_Rollen.options.Clear();

        ListeFreigeschalteteRollen.Clear();
        ListeFreigeschalteteRollen_Int.Clear();

        ListeAlleRollen_TR.Clear();
        // Filled in role-number order, so an index into this list is the role number.
        ListeAlleRollen_TR.Add(Nichts_TR);
        ListeAlleRollen_TR.Add(Arzt_TR);
        ListeAlleRollen_TR.Add(Medium_TR);
        ListeAlleRollen_TR.Add(Jaeger_TR);
        ListeAlleRollen_TR.Add(Prepper_TR);
        ListeAlleRollen_TR.Add(Priester_TR);
        ListeAlleRollen_TR.Add(Psychologe_TR);


        AddToDropDown(Nichts_TR);
        ListeFreigeschalteteRollen.Add(Nichts_TR);
        ListeFreigeschalteteRollen_Int.Add("0");

        if (Freigeschaltet_Arzt)
        {
            AddToDropDown(Arzt_TR);
            ListeFreigeschalteteRollen.Add(Arzt_TR);
            ListeFreigeschalteteRollen_Int.Add("1");
        }

        if (Freigeschaltet_Medium)
        {
            AddToDropDown(Medium_TR);
            ListeFreigeschalteteRollen.Add(Medium_TR);
            ListeFreigeschalteteRollen_Int.Add("2");
        }

        if (Freigeschaltet_Jaeger)
        {
            AddToDropDown(Jaeger_TR);
            ListeFreigeschalteteRollen.Add(Jaeger_TR);
            ListeFreigeschalteteRollen_Int.Add("3");
        }

        if (Freigeschaltet_Prepper)
        {
            AddToDropDown(Prepper_TR);
            ListeFreigeschalteteRollen.Add(Prepper_TR);
            ListeFreigeschalteteRollen_Int.Add("4");
        }

        if (Freigeschaltet_Priester)
        {
            AddToDropDown(Priester_TR);
            ListeFreigeschalteteRollen.Add(Priester_TR);
            ListeFreigeschalteteRollen_Int.Add("5");
        }

        if (Freigeschaltet_Psychologe)
        {
            AddToDropDown(Psychologe_TR);
            ListeFreigeschalteteRollen.Add(Psychologe_TR);
            ListeFreigeschalteteRollen_Int.Add("6");
        }
    }

    /// <summary>
    /// Unlocks Arzt once; later calls do nothing. It sets the flag, rebuilds the dropdown, adds 50
    /// used points, saves both the points and the unlock, then recalculates. The five methods below
    /// repeat this for their own role.
    /// </summary>
    public void Bool_Arzt()
    {
        if (Freigeschaltet_Arzt == false)
        {
            Freigeschaltet_Arzt = true;

            UpdateDropdown();

            bereitsgenutztePunkte += 50;

            DataToSave.Save("RollenpunkteBenutzt", bereitsgenutztePunkte.ToString());
            DataToSave.Save("Rollenfreigeschaltet_Arzt", "1");

            PunkteBerechnen();
        }
    }

    public void Bool_Medium()
    {
        if (Freigeschaltet_Medium == false)
        {
            Freigeschaltet_Medium = true;

            UpdateDropdown();

            bereitsgenutztePunkte += 50;

            DataToSave.Save("RollenpunkteBenutzt", bereitsgenutztePunkte.ToString());
            DataToSave.Save("Rollenfreigeschaltet_Medium", "1");

            PunkteBerechnen();
        }
    }

    public void Bool_Jaeger()
    {
        if (Freigeschaltet_Jaeger == false)
        {
            Freigeschaltet_Jaeger = true;

            UpdateDropdown();

            bereitsgenutztePunkte += 50;

            DataToSave.Save("RollenpunkteBenutzt", bereitsgenutztePunkte.ToString());
            DataToSave.Save("Rollenfreigeschaltet_Jaeger", "1");

            PunkteBerechnen();
        }
    }

    public void Bool_Prepper()
    {
        if (Freigeschaltet_Prepper == false)
        {
            Freigeschaltet_Prepper = true;

            UpdateDropdown();

            bereitsgenutztePunkte += 50;

            DataToSave.Save("RollenpunkteBenutzt", bereitsgenutztePunkte.ToString());
            DataToSave.Save("Rollenfreigeschaltet_Prepper", "1");

            PunkteBerechnen();
        }
    }

    public void Bool_Priester()
    {
        if (Freigeschaltet_Priester == false)
        {
            Freigeschaltet_Priester = true;

            UpdateDropdown();

            bereitsgenutztePunkte += 50;

            DataToSave.Save("RollenpunkteBenutzt", bereitsgenutztePunkte.ToString());
            DataToSave.Save("Rollenfreigeschaltet_Priester", "1");

            PunkteBerechnen();
        }
    }

    public void Bool_Psychologe()
    {
        if (Freigeschaltet_Psychologe == false)
        {
            Freigeschaltet_Psychologe = true;

            UpdateDropdown();

            bereitsgenutztePunkte += 50;

            DataToSave.Save("RollenpunkteBenutzt", bereitsgenutztePunkte.ToString());
            DataToSave.Save("Rollenfreigeschaltet_Psychologe", "1");

            PunkteBerechnen();
        }
    }

    public void AddToDropDown(string Rolle)
    {
        DropDown_Rollen.transform.GetComponent<Dropdown>().options.Add(new Dropdown.OptionData() 
        {
            text = Rolle
        });
    }

    /// <summary>
    /// Requests a translation for each source name with its role number 0 to 6, one per frame.
    /// After a fixed three-second wait it rebuilds the dropdown from whatever translated names are
    /// set at that moment and reselects the saved role.
    /// </summary>
    public IEnumerator TranslateRollen()
    {

        //Wartet bis einige Variablen belegt sind bevor die Variablen Übersetzt werden

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Nichts_OR, 0, this.gameObject));

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Arzt_OR, 1, this.gameObject));

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Medium_OR, 2, this.gameObject));

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Jaeger_OR, 3, this.gameObject));

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Prepper_OR, 4, this.gameObject));

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Priester_OR, 5, this.gameObject));

        yield return new WaitForEndOfFrame();
        StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringRolle(Psychologe_OR, 6, this.gameObject));

        yield return new WaitForSeconds(3);

        UpdateDropdown();

        AktiveRolleLaden();
    }

    // Update is called once per frame
    void Update()
    {
        // The language is read every frame; a change from Sprache_Buffer starts one retranslation
        // and updates the buffer so it is not repeated.
        if (SpracheObj != null)
        {
            Sprache = SpracheObj.transform.GetComponent<spracheinstellungen>().Sprache;
        }

        if (Sprache_Buffer != Sprache)
        {
            Sprache_Buffer = Sprache;

            StartCoroutine(TranslateRollen());
        }

        if (DebugMode && Input.GetKeyDown(KeyCode.O))
        {
            DebugSetToZero();
        }

        // The role choice can be changed only in these menu and loading scenes; in any other scene
        // the dropdown is locked and TextInMission is shown. The state checks avoid rewriting the
        // same value every frame.
        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenu" ||
            UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Loading" ||
            UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            if (DropDown_Rollen.interactable == false)
            {
                DropDown_Rollen.interactable = true;
            }

            if (TextInMission.activeSelf)
            {
                TextInMission.SetActive(false);
            }
        }
        else
        {
            if (DropDown_Rollen.interactable == true)
            {
                DropDown_Rollen.interactable = false;
            }

            if (!TextInMission.activeSelf)
            {
                TextInMission.SetActive(true);
            }
        }
    }
}
