/*
 * Collects the local player's name, outfit, balance and item counts into public fields, writes
 * them through DataToSave under string keys, and reads them back at start to refill the car
 * inventory and the global inventory. Update hides Menu while Optionen is active and shows it
 * otherwise. Whenever Spieler is null, Update also starts a one-second-delayed search for the
 * locally owned "Player" object, and SucheSpieler blocks a second search while one is waiting.
 * Saving runs DatenSammelVorSpeichern, which fills the fields and then calls SaveNew; Speichern
 * goes on to end a live stream and quit, while NurSpeichern stays in the game. Laden deletes an
 * old save file, loads every key, pushes the counts into AutoInventar and GlobalInventarSystem,
 * and only then sets geladen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using Photon.Pun;
using Steamworks;
using UnityEngine.SceneManagement;

/// <summary>
/// A single component that holds the pause menu's UI links, the player lookup, and the save and
/// load logic. Each save or load step works on the public fields below rather than passing values
/// between methods.
/// </summary>
public class Pause : MonoBehaviour
{
    #region Public Variable
    public GameObject PauseChild; //Pausen Übersicht bei drücken der ESC Taste
    /// <summary>
    /// SpielerName, Outfit and Geld are filled from the player's components in
    /// DatenSammelVorSpeichern or from stored keys in Laden. SaveNew writes them out as strings.
    /// </summary>
    public string SpielerName;
    public string Outfit;
    public int Geld;
    public string Versionsnummer;
    /// <summary>
    /// Set to true only as the last statement of Laden. If any earlier step throws, such as an
    /// int.Parse or a missing scene object, it stays false.
    /// </summary>
    public bool geladen = false;
    public int AutoFarbe;
    public string Sprache;
    /// <summary>
    /// Reassigned in OnEnable, DatenSammelVorSpeichern and Laden from the first child of the scene
    /// object named "Auto". GameObject.Find returns null when no such object exists, so the
    /// GetChild call then throws.
    /// </summary>
    public GameObject AutoInventar;

    //Verlinkungen:
    public List<string> Liste_Inventar_Auto_Flinte;
    /// <summary>
    /// These list fields receive references in OnEnable, not copies. List&lt;string&gt; is a
    /// reference type, so the fields point at the same list objects the AutoInventar component
    /// holds, and additions made through either side are visible to both.
    /// </summary>
    public List<string> Liste_Inventar_Auto_TL;
    public List<string> Liste_Inventar_Auto_EMF;
    public List<string> Liste_Inventar_Auto_Salz;
    public List<string> Liste_Inventar_Auto_Kreide;
    public List<string> Liste_Inventar_Auto_BMelder;
    public List<string> Liste_Inventar_Auto_Thermo;
    public List<string> Liste_Inventar_Auto_FZ;
    public List<string> Liste_Inventar_Auto_Benzin;
    public List<string> Liste_Inventar_Auto_Schaufel;
    public List<string> Liste_Inventar_Auto_Katana;
    public List<string> Liste_Inventar_Auto_ExoBuch;
    public List<string> Liste_Inventar_Auto_Radio;
    public List<string> Liste_Inventar_Auto_Weihwasser;
    public List<string> Liste_Inventar_Auto_Messer;
    public List<string> Liste_Inventar_Auto_Alk;
    public List<string> Liste_Inventar_Auto_Teppich;
    public List<string> Liste_Inventar_Auto_Dosen;
    public List<string> Liste_Inventar_Auto_Modeheft;
    public List<string> Liste_Inventar_Auto_Koffer;

    //Anzahl der Objekte im Auto laden
    public int Lade_Anzahl_TL;
    /// <summary>
    /// The car counts. DatenSammelVorSpeichern fills them from the player's SteuerungInventar
    /// *_Lokal values, Laden fills them by parsing the "Anzahl..." keys, and Laden then copies them
    /// into the AutoInventar component.
    /// </summary>
    public int Lade_Anzahl_Flinte;
    public int Lade_Anzahl_EMF;
    public int Lade_Anzahl_Salz;
    public int Lade_Anzahl_Kreide;
    public int Lade_Anzahl_BMelder;
    public int Lade_Anzahl_Thermo;
    public int Lade_Anzahl_FZ;
    public int Lade_Anzahl_Benzin;
    public int Lade_Anzahl_Schaufel;
    public int Lade_Anzahl_Katana;
    public int Lade_Anzahl_Exobuch;
    public int Lade_Anzahl_Radio;
    public int Lade_Anzahl_Weihwasser;
    public int Lade_Anzahl_Messer;
    public int Lade_Anzahl_Alk;
    public int Lade_Anzahl_Teppich;
    public int Lade_Anzahl_Dosen;
    public int Lade_Anzahl_Modeheft;
    public int Lade_Anzahl_Koffer;

    //Anzahl der Objekte im inventar Des Spielers einladen
    public int Spieler_Lade_Anzahl_TL;
    /// <summary>
    /// The player counts. DatenSammelVorSpeichern sets them to 1 or 0 depending on whether a
    /// matching string is in the player's Inventar list, so they record presence rather than
    /// quantity. Laden parses whatever integer was stored under the "Spieler_Anzahl..." keys.
    /// </summary>
    public int Spieler_Lade_Anzahl_Flinte;
    public int Spieler_Lade_Anzahl_EMF;
    public int Spieler_Lade_Anzahl_Salz;
    public int Spieler_Lade_Anzahl_Kreide;
    public int Spieler_Lade_Anzahl_BMelder;
    public int Spieler_Lade_Anzahl_Thermo;
    public int Spieler_Lade_Anzahl_FZ;
    public int Spieler_Lade_Anzahl_Benzin;
    public int Spieler_Lade_Anzahl_Schaufel;
    public int Spieler_Lade_Anzahl_Katana;
    public int Spieler_Lade_Anzahl_Exobuch;
    public int Spieler_Lade_Anzahl_Radio;
    public int Spieler_Lade_Anzahl_Weihwasser;
    public int Spieler_Lade_Anzahl_Messer;
    public int Spieler_Lade_Anzahl_Alk;
    public int Spieler_Lade_Anzahl_Teppich;
    public int Spieler_Lade_Anzahl_Dosen;
    public int Spieler_Lade_Anzahl_Modeheft;
    public int Spieler_Lade_Anzahl_Koffer;

    /// <summary>
    /// Holds a reference to the player's Inventar list, taken in DatenSammelVorSpeichern. SaveNew
    /// does not write this list, so only the derived 0/1 flags reach storage.
    /// </summary>
    public List<string> SpielerInventar;

    /// <summary>
    /// Reset to false in OnEnable. Speichern and NurSpeichern also clear it first and set it to
    /// true only after the data has been collected and written.
    /// </summary>
    public bool Gespeichert = false; //Damit die Daten speichernt aber man nicht das Spiel beenden muss
    //Objekte
    public GameObject Optionen; //Optionen Menu bei drücken der Optionen Taste
    public GameObject Menu;
    public GameObject LautstärkeAllgemein_Slider; //Audioslider Allgemein in PauseMenu/Optionen
    public GameObject LautstärkeMusik_Slider; //Audioslider Musik in PauseMenu/Optionen
    public GameObject SchriftAuftragBeenden;

    /// <summary>
    /// The player object whose PhotonView.IsMine is true. If several "Player"-tagged objects report
    /// IsMine, the last one in the returned array wins, because both search loops keep overwriting
    /// the field.
    /// </summary>
    public GameObject Spieler;
    /// <summary>
    /// True only while WarteDannSpielerSuche is between its start and its end. Update reads it so
    /// that at most one delayed search is pending at a time.
    /// </summary>
    public bool SucheSpieler = false;
    public GameObject StreamerParentObj;
    public GameObject StimmerkennungLVLObj;

    public GameObject DemoCrazyMenu;
    public GameObject DemoCrazyMenuButton;
    #endregion

    //Hauptbefehle

    private void Update()
    {
        // Runs every frame. While no player is known, a search is started unless one is already
        // waiting. StartCoroutine runs the coroutine synchronously up to its first yield, so
        // SucheSpieler is already true before the next frame checks it.
        if(Spieler == null)
        {
            if (!SucheSpieler)
            {
                StartCoroutine(WarteDannSpielerSuche());
            }
        }
            // Menu is only toggled when its state differs from the wanted one, so SetActive is not
            // called every frame. The effect is that Optionen and Menu are never shown together.
            if (Optionen.gameObject.activeSelf == true) //Wenn man auf Optionen geht soll das Pause Screen wegbleiben
        {
            if (Menu.gameObject.activeSelf == true)
            {
                Menu.gameObject.SetActive(false);
            }
        }
        else
        {
            if (Menu.gameObject.activeSelf == false)
            {
                Menu.gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Waits one second, then scans all "Player"-tagged objects for the locally owned one. If none
    /// is found, Spieler stays null and SucheSpieler returns to false, so Update starts another
    /// wait. The result is a retry roughly once per second until the player appears.
    /// </summary>
    public IEnumerator WarteDannSpielerSuche()
    {
        SucheSpieler = true;
        yield return new WaitForSeconds(1);
        foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
            if (item.transform.GetComponent<PhotonView>().IsMine)
                Spieler = item;
        SucheSpieler = false;
    }

    /// <summary>
    /// Runs each time this component becomes enabled, so the car lists, the version string and the
    /// language are re-read every time the pause object is switched on.
    /// </summary>
    private void OnEnable()
    {
        Gespeichert = false;

        //AutoVerlinkungen:

        AutoInventar = GameObject.Find("Auto").transform.GetChild(0).gameObject;
        Liste_Inventar_Auto_Flinte = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Flinte;
        Liste_Inventar_Auto_TL = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_TL;
        Liste_Inventar_Auto_EMF = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_EMF;
        Liste_Inventar_Auto_Salz = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Salz;
        Liste_Inventar_Auto_Kreide = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Kreide;
        Liste_Inventar_Auto_BMelder = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_BMelder;
        Liste_Inventar_Auto_Thermo = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Thermo;
        Liste_Inventar_Auto_FZ = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_FZ;
        Liste_Inventar_Auto_Benzin = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Benzin;
        Liste_Inventar_Auto_Schaufel = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Schaufel;
        Liste_Inventar_Auto_Katana = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Katana;
        Liste_Inventar_Auto_ExoBuch = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_ExoBuch;
        Liste_Inventar_Auto_Radio = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Radio;
        Liste_Inventar_Auto_Weihwasser = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Weihwasser;
        Liste_Inventar_Auto_Messer = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Messer;
        Liste_Inventar_Auto_Alk = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Alk;
        Liste_Inventar_Auto_Teppich = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Teppich;
        Liste_Inventar_Auto_Dosen = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Dosen;
        Liste_Inventar_Auto_Modeheft = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Modeheft;
        Liste_Inventar_Auto_Koffer = AutoInventar.transform.GetComponent<AutoInventar>().Liste_Inventar_Auto_Koffer;

        // Application.version is the version string set in the Unity player settings. It is only
        // stored in the field and is not written by SaveNew.
        Versionsnummer = Application.version;

        // Copies the current language from the component on the "Spracheinstellungen" object. Find
        // returns null if that object is absent, and the GetComponent call on it then throws.
        Sprache = GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache;
    }

    /// <summary>
    /// Converts the current field values to strings and hands each one to DataToSave under a fixed
    /// key. It saves whatever the fields hold at that moment, so it must run after
    /// DatenSammelVorSpeichern has filled them, which is the only caller shown.
    /// </summary>
    public void SaveNew()
    {
        DataToSave.Save("SpielerName", SpielerName);
        DataToSave.Save("Outfit", Outfit);
        DataToSave.Save("Geld", Geld.ToString());
        DataToSave.Save("Sprache", Sprache);

        DataToSave.Save("Outfit", Outfit);
        DataToSave.Save("Outfit", Outfit);
        DataToSave.Save("Outfit", Outfit);
        DataToSave.Save("Outfit", Outfit);
        DataToSave.Save("Outfit", Outfit);

        //Auto Inventar

        DataToSave.Save("AnzahlTL", Lade_Anzahl_TL.ToString());
        // Each key here must match the key Laden parses back. For example, Lade_Anzahl_EMF = 3 is
        // stored as "3" under "AnzahlEMF" and comes back as 3 through int.Parse. The Flinte count
        // uses the plural key "AnzahlFlinten", and Laden reads that same spelling.
        DataToSave.Save("AnzahlFlinten", Lade_Anzahl_Flinte.ToString());
        DataToSave.Save("AnzahlEMF", Lade_Anzahl_EMF.ToString());
        DataToSave.Save("AnzahlSalz", Lade_Anzahl_Salz.ToString());
        DataToSave.Save("AnzahlThermo", Lade_Anzahl_Thermo.ToString());
        DataToSave.Save("AnzahlKreide", Lade_Anzahl_Kreide.ToString());
        DataToSave.Save("AnzahlBMelder", Lade_Anzahl_BMelder.ToString());
        DataToSave.Save("AnzahlFZ", Lade_Anzahl_FZ.ToString());
        DataToSave.Save("AnzahlBenzin", Lade_Anzahl_Benzin.ToString());
        DataToSave.Save("AnzahlSchaufel", Lade_Anzahl_Schaufel.ToString());
        DataToSave.Save("AnzahlKatana", Lade_Anzahl_Katana.ToString());
        DataToSave.Save("AnzahlExoBuch", Lade_Anzahl_Exobuch.ToString());
        DataToSave.Save("AnzahlRadio", Lade_Anzahl_Radio.ToString());
        DataToSave.Save("AnzahlWeihwasser", Lade_Anzahl_Weihwasser.ToString());
        DataToSave.Save("AnzahlMesser", Lade_Anzahl_Messer.ToString());
        DataToSave.Save("AnzahlAlk", Lade_Anzahl_Alk.ToString());
        DataToSave.Save("AnzahlTeppich", Lade_Anzahl_Teppich.ToString());
        DataToSave.Save("AnzahlDosen", Lade_Anzahl_Dosen.ToString());
        DataToSave.Save("AnzahlModeheft", Lade_Anzahl_Modeheft.ToString());
        DataToSave.Save("AnzahlKoffer", Lade_Anzahl_Koffer.ToString());

        //Spieler Inventar

        DataToSave.Save("Spieler_AnzahlTL", Spieler_Lade_Anzahl_TL.ToString());
        // The "Spieler_" prefix keeps the player's flags apart from the car counts, which are
        // stored under the same base names.
        DataToSave.Save("Spieler_AnzahlFlinten", Spieler_Lade_Anzahl_Flinte.ToString());
        DataToSave.Save("Spieler_AnzahlEMF", Spieler_Lade_Anzahl_EMF.ToString());
        DataToSave.Save("Spieler_AnzahlSalz", Spieler_Lade_Anzahl_Salz.ToString());
        DataToSave.Save("Spieler_AnzahlThermo", Spieler_Lade_Anzahl_Thermo.ToString());
        DataToSave.Save("Spieler_AnzahlKreide", Spieler_Lade_Anzahl_Kreide.ToString());
        DataToSave.Save("Spieler_AnzahlBMelder", Spieler_Lade_Anzahl_BMelder.ToString());
        DataToSave.Save("Spieler_AnzahlFZ", Spieler_Lade_Anzahl_FZ.ToString());
        DataToSave.Save("Spieler_AnzahlBenzin", Spieler_Lade_Anzahl_Benzin.ToString());
        DataToSave.Save("Spieler_AnzahlSchaufel", Spieler_Lade_Anzahl_Schaufel.ToString());
        DataToSave.Save("Spieler_AnzahlKatana", Spieler_Lade_Anzahl_Katana.ToString());
        DataToSave.Save("Spieler_AnzahlExoBuch", Spieler_Lade_Anzahl_Exobuch.ToString());
        DataToSave.Save("Spieler_AnzahlRadio", Spieler_Lade_Anzahl_Radio.ToString());
        DataToSave.Save("Spieler_AnzahlWeihwasser", Spieler_Lade_Anzahl_Weihwasser.ToString());
        DataToSave.Save("Spieler_AnzahlMesser", Spieler_Lade_Anzahl_Messer.ToString());
        DataToSave.Save("Spieler_AnzahlAlk", Spieler_Lade_Anzahl_Alk.ToString());
        DataToSave.Save("Spieler_AnzahlTeppich", Spieler_Lade_Anzahl_Teppich.ToString());
        DataToSave.Save("Spieler_AnzahlDosen", Spieler_Lade_Anzahl_Dosen.ToString());
        DataToSave.Save("Spieler_AnzahlModeheft", Spieler_Lade_Anzahl_Modeheft.ToString());
        DataToSave.Save("Spieler_AnzahlKoffer", Spieler_Lade_Anzahl_Koffer.ToString());


    }

    /// <summary>
    /// The master client calls AlleVerlassenPause on its own player object, which requires Spieler
    /// to be set. Other clients call OfflineGehen on the PhotonLobby of the "PhotonNetzwerk"
    /// object, but only when PhotonNetwork.OfflineMode is false. A non-master client in offline
    /// mode does nothing here.
    /// </summary>
    public void LeaveLobbyPause()
    {
        if (PhotonNetwork.IsMasterClient)
        {
            Spieler.transform.GetComponent<Spieler>().AlleVerlassenPause();
        }
        else
        {
            if (!PhotonNetwork.OfflineMode)
            {
                GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().OfflineGehen();
            }
        }
    }

    /// <summary>
    /// Performs the same IsMine search as the coroutine but without the one-second delay, so a save
    /// can still find the player before the coroutine has. A locally owned "Player" object must
    /// exist, or Spieler stays null and the component reads below throw.
    /// </summary>
    public void DatenSammelVorSpeichern() //Einfach die Daten sammeln
    {
        if(Spieler == null)
        {
            GameObject[] allspieler = GameObject.FindGameObjectsWithTag("Player");
            foreach (GameObject playeris in allspieler)
            {
                if (playeris.transform.GetComponent<PhotonView>().IsMine)
                {
                    Spieler = playeris;
                }
            }
        }
        // Name and balance come from the Spieler component, while Outfit comes from the Kleidung
        // field of the Steuerrung component.
        SpielerName = Spieler.transform.GetComponent<Spieler>().Spielername;
        Outfit = Spieler.transform.GetComponent<Steuerrung>().Kleidung;
        Geld = Spieler.transform.GetComponent<Spieler>().Kontostand;

        SpielerInventar = Spieler.transform.GetComponent<SteuerungInventar>().Inventar;

        AutoInventar = GameObject.Find("Auto").transform.GetChild(0).gameObject; 
        // The car counts are taken from the player's SteuerungInventar *_Lokal fields, not read
        // back from the AutoInventar component.
        Lade_Anzahl_TL = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal;
        Lade_Anzahl_Flinte = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal;
        Lade_Anzahl_EMF = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal;
        Lade_Anzahl_Salz = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal;
        Lade_Anzahl_Kreide = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal;
        Lade_Anzahl_BMelder = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal;
        Lade_Anzahl_Thermo = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal;
        Lade_Anzahl_FZ = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal;
        Lade_Anzahl_Benzin = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal;
        Lade_Anzahl_Schaufel = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal;
        Lade_Anzahl_Katana = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal;
        Lade_Anzahl_Exobuch = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal;
        Lade_Anzahl_Radio = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal;
        Lade_Anzahl_Weihwasser = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal;
        Lade_Anzahl_Messer = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal;
        Lade_Anzahl_Alk = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal;
        Lade_Anzahl_Teppich = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal;
        Lade_Anzahl_Dosen = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal;
        Lade_Anzahl_Modeheft = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal;
        Lade_Anzahl_Koffer = Spieler.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal;

        //Spieler Inventar

        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Taschenlampe"))
        {
            // Each check uses List.Contains, which is an exact, case-sensitive string match, so an
            // item held twice still yields 1. For example, an Inventar of {"EMF", "EMF", "Salz"}
            // sets the EMF and Salz flags to 1 and the Flinte flag to 0.
            Spieler_Lade_Anzahl_TL = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_TL = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Flinte"))
        {
            Spieler_Lade_Anzahl_Flinte = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Flinte = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("EMF"))
        {
            Spieler_Lade_Anzahl_EMF = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_EMF = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Salz"))
        {
            Spieler_Lade_Anzahl_Salz = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Salz = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Kreide"))
        {
            Spieler_Lade_Anzahl_Kreide = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Kreide = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("BMelder"))
        {
            Spieler_Lade_Anzahl_BMelder = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_BMelder = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Thermo"))
        {
            Spieler_Lade_Anzahl_Thermo = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Thermo = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("FZ"))
        {
            Spieler_Lade_Anzahl_FZ = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_FZ = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Benzin"))
        {
            Spieler_Lade_Anzahl_Benzin = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Benzin = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Schaufel"))
        {
            Spieler_Lade_Anzahl_Schaufel = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Schaufel = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Katana"))
        {
            Spieler_Lade_Anzahl_Katana = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Katana = 0;
        }
        // The string searched for here is "Exobuch", while the save key spells it "ExoBuch". Only
        // the string in this Contains call has to match the entries in the player's Inventar list.
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Exobuch"))
        {
            Spieler_Lade_Anzahl_Exobuch = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Exobuch = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Radio"))
        {
            Spieler_Lade_Anzahl_Radio = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Radio = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Weihwasser"))
        {
            Spieler_Lade_Anzahl_Weihwasser = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Weihwasser = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Messer"))
        {
            Spieler_Lade_Anzahl_Messer = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Messer = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Alk"))
        {
            Spieler_Lade_Anzahl_Alk = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Alk = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Teppich"))
        {
            Spieler_Lade_Anzahl_Teppich = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Teppich = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("Koffer"))
        {
            Spieler_Lade_Anzahl_Koffer = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Koffer = 0;
        }
        if (Spieler.transform.GetComponent<SteuerungInventar>().Inventar.Contains("VideoCamera"))
        {
            Spieler_Lade_Anzahl_Koffer = 1;
        }
        else
        {
            Spieler_Lade_Anzahl_Koffer = 0;
        }

        // Sprache is read again right before saving, so a language change made after OnEnable is
        // still captured.
        Sprache = GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache;


        // This call must come last, after every field above is filled. Otherwise SaveNew would
        // write values left over from the previous save or load.
        SaveNew(); //Die neuen Daten zum Speicher hinzufügen
    }

    /// <summary>
    /// The order is to collect and write the data first, then end the stream, then quit. Saving
    /// therefore happens before Application.Quit is requested.
    /// </summary>
    public void Speichern()
    {
        Gespeichert = false;
        DatenSammelVorSpeichern();

        // EndStream is called only when both StreamParent flags are true: the player is a streamer
        // and the stream is live.
        if (StreamerParentObj.transform.GetComponent<StreamParent>().Spieler_Ist_Streamer)
        {
            if (StreamerParentObj.transform.GetComponent<StreamParent>().Stream_Live)
            {
                StreamerParentObj.transform.GetComponent<StreamParent>().EndStream();
            }
        }

        Gespeichert = true;
        // ExitGame only calls Application.Quit, which has no effect inside the Unity editor. In
        // the editor, this method therefore saves and ends the stream but keeps running.
        ExitGame(); //Damit man das Spiel wieder Schließen/ zurück nach Hause gehen kann
    }

    /// <summary>
    /// Saves in the same way as Speichern but neither touches the stream nor quits, leaving
    /// Gespeichert true at the end.
    /// </summary>
    public void NurSpeichern()
    {
        Gespeichert = false;
        DatenSammelVorSpeichern();
        Gespeichert = false;
        Gespeichert = true;
    }

    /// <summary>
    /// BackToMM is reached only when every condition holds: Spieler is set, an object tagged
    /// "Geist" exists and has a Geist component, its JagdModus is false, and the active scene name
    /// does not contain "Menu". If any condition fails, the method does nothing. PauseAn runs
    /// before BackToMM.
    /// </summary>
    public void Auftragbeenden() //Wird benutzt wenn das PauseMenu nicht an einer Pause Sache hängt.
    {
        if(Spieler != null)
        {
            if (GameObject.FindGameObjectWithTag("Geist"))
            {
                // FindGameObjectWithTag is called again for each check. With several
                // "Geist"-tagged objects, Unity does not guarantee which one is returned.
                if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>())
                {
                    if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().JagdModus == false)
                    {
                        if (!UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("Menu"))
                        {
                            Spieler.transform.GetComponent<movementplayer>().PauseAn();
                            Spieler.transform.GetComponent<Klick>().BackToMM();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Skips the ghost and scene checks as well as PauseAn, and requires only that Spieler is set
    /// before calling BackToMM.
    /// </summary>
    public void Force_Auftragbeenden()
    {
        if (Spieler != null)
        {
            Spieler.transform.GetComponent<Klick>().BackToMM();
        }
    }

    public void AltenSpielStandLoeschen()
    {
        // The path is built from Application.dataPath, whose location depends on the platform. The
        // File.Exists check makes the deletion a no-op when the file is missing.
        string path = Application.dataPath + "/Speicherstand.ppp";
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    public void Laden() //Beim Start des Spiels 1x ausführen
    {
        // The old save file is removed before anything is loaded, so each call to Laden deletes it
        // again if it exists.
        AltenSpielStandLoeschen();
        Versionsnummer = Application.version;

        // The second argument passed to DataToSave.Load depends on this branch. When SteamAPI.Init
        // succeeds, the Steam persona name is passed; otherwise "NoName" is.
        if (SteamAPI.Init())
        {
            SpielerName = DataToSave.Load("SpielerName", SteamFriends.GetPersonaName());
        }
        else
        {
            SpielerName = DataToSave.Load("SpielerName", "NoName");
        }
        Outfit = DataToSave.Load("Outfit", "Top(schwarz)");
        // Each loaded count goes through int.Parse. For example, "7" becomes 7, while a
        // non-numeric string such as "abc" throws a FormatException, which stops Laden before
        // geladen is set.
        Geld = int.Parse(DataToSave.Load("Geld","700"));
        Sprache = DataToSave.Load("Spiel_Sprache", "English");

        Lade_Anzahl_TL = int.Parse(DataToSave.Load("AnzahlTL", "0"));
        Lade_Anzahl_Flinte = int.Parse(DataToSave.Load("AnzahlFlinten", "0"));
        Lade_Anzahl_EMF = int.Parse(DataToSave.Load("AnzahlEMF", "0"));
        Lade_Anzahl_Salz = int.Parse(DataToSave.Load("AnzahlSalz", "0"));
        Lade_Anzahl_Kreide = int.Parse(DataToSave.Load("AnzahlKreide", "0"));
        Lade_Anzahl_BMelder = int.Parse(DataToSave.Load("AnzahlBMelder", "0"));
        Lade_Anzahl_Thermo = int.Parse(DataToSave.Load("AnzahlThermo", "0"));
        Lade_Anzahl_FZ = int.Parse(DataToSave.Load("AnzahlFZ", "0"));
        Lade_Anzahl_Benzin = int.Parse(DataToSave.Load("AnzahlBenzin", "0"));
        Lade_Anzahl_Schaufel = int.Parse(DataToSave.Load("AnzahlSchaufel", "0"));
        Lade_Anzahl_Katana = int.Parse(DataToSave.Load("AnzahlKatana", "0"));
        Lade_Anzahl_Exobuch = int.Parse(DataToSave.Load("AnzahlExoBuch", "0"));
        Lade_Anzahl_Radio = int.Parse(DataToSave.Load("AnzahlRadio", "0"));
        Lade_Anzahl_Weihwasser = int.Parse(DataToSave.Load("AnzahlWeihwasser", "0"));
        Lade_Anzahl_Messer = int.Parse(DataToSave.Load("AnzahlMesser", "0"));
        Lade_Anzahl_Alk = int.Parse(DataToSave.Load("AnzahlAlk", "0"));
        Lade_Anzahl_Teppich = int.Parse(DataToSave.Load("AnzahlTeppich", "0"));
        Lade_Anzahl_Dosen = int.Parse(DataToSave.Load("AnzahlDosen", "0"));
        Lade_Anzahl_Modeheft = int.Parse(DataToSave.Load("AnzahlModeheft", "0"));
        Lade_Anzahl_Koffer = int.Parse(DataToSave.Load("AnzahlKoffer", "0"));

        //Spieler Inventar

        Spieler_Lade_Anzahl_TL = int.Parse(DataToSave.Load("Spieler_AnzahlTL", "0"));
        Spieler_Lade_Anzahl_Flinte = int.Parse(DataToSave.Load("Spieler_AnzahlFlinten", "0"));
        Spieler_Lade_Anzahl_EMF = int.Parse(DataToSave.Load("Spieler_AnzahlEMF", "0"));
        Spieler_Lade_Anzahl_Salz = int.Parse(DataToSave.Load("Spieler_AnzahlSalz", "0"));
        Spieler_Lade_Anzahl_Thermo = int.Parse(DataToSave.Load("Spieler_AnzahlThermo", "0"));
        Spieler_Lade_Anzahl_Kreide = int.Parse(DataToSave.Load("Spieler_AnzahlKreide", "0"));
        Spieler_Lade_Anzahl_BMelder = int.Parse(DataToSave.Load("Spieler_AnzahlBMelder", "0"));
        Spieler_Lade_Anzahl_FZ = int.Parse(DataToSave.Load("Spieler_AnzahlFZ", "0"));
        Spieler_Lade_Anzahl_Benzin = int.Parse(DataToSave.Load("Spieler_AnzahlBenzin", "0"));
        Spieler_Lade_Anzahl_Schaufel = int.Parse(DataToSave.Load("Spieler_AnzahlSchaufel", "0"));
        Spieler_Lade_Anzahl_Katana = int.Parse(DataToSave.Load("Spieler_AnzahlKatana", "0"));
        Spieler_Lade_Anzahl_Exobuch = int.Parse(DataToSave.Load("Spieler_AnzahlExoBuch", "0"));
        Spieler_Lade_Anzahl_Radio = int.Parse(DataToSave.Load("Spieler_AnzahlRadio", "0"));
        Spieler_Lade_Anzahl_Weihwasser = int.Parse(DataToSave.Load("Spieler_AnzahlWeihwasser", "0"));
        Spieler_Lade_Anzahl_Messer = int.Parse(DataToSave.Load("Spieler_AnzahlMesser", "0"));
        Spieler_Lade_Anzahl_Alk = int.Parse(DataToSave.Load("Spieler_AnzahlAlk", "0"));
        Spieler_Lade_Anzahl_Teppich = int.Parse(DataToSave.Load("Spieler_AnzahlTeppich", "0"));
        Spieler_Lade_Anzahl_Dosen = int.Parse(DataToSave.Load("Spieler_AnzahlDosen", "0"));
        Spieler_Lade_Anzahl_Modeheft = int.Parse(DataToSave.Load("Spieler_AnzahlModeheft", "0"));
        Spieler_Lade_Anzahl_Koffer = int.Parse(DataToSave.Load("Spieler_AnzahlKoffer", "0"));

        AutoInventar = GameObject.Find("Auto").transform.GetChild(0).gameObject;
        // The twenty car counts are copied into the AutoInventar component one by one, and each
        // copy fetches the component again with GetComponent.
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlTL = Lade_Anzahl_TL;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlFlinten = Lade_Anzahl_Flinte;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlEMF = Lade_Anzahl_EMF;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlSalz = Lade_Anzahl_Salz;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlKreide = Lade_Anzahl_Kreide;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlBMelder = Lade_Anzahl_BMelder;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlThermo = Lade_Anzahl_Thermo;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlFZ = Lade_Anzahl_FZ;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlBenzin = Lade_Anzahl_Benzin;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlSchaufel = Lade_Anzahl_Schaufel;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlKatana = Lade_Anzahl_Katana;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlExoBuch = Lade_Anzahl_Exobuch;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlRadio = Lade_Anzahl_Radio;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlWeihwasser = Lade_Anzahl_Weihwasser;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlMesser = Lade_Anzahl_Messer;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlAlk = Lade_Anzahl_Alk;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlTeppich = Lade_Anzahl_Teppich;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlDosen = Lade_Anzahl_Dosen;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlModeheft = Lade_Anzahl_Modeheft;
        AutoInventar.transform.GetComponent<AutoInventar>().AnzahlKoffer = Lade_Anzahl_Koffer;

        // Called only after every count has been assigned, so it works with the full set of loaded
        // values.
        AutoInventar.transform.GetComponent<AutoInventar>().LoopKaufeObjekte();

        //Jetzt den Globalen Inventar setzen

        GameObject GlobalInventar = GameObject.Find("GlobalInventarSystem");

        // The global inventar component is taken from the scene object named
        // "GlobalInventarSystem". If that object is absent, Find returns null and the first access
        // here throws.
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_TL = Spieler_Lade_Anzahl_TL;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Flinte = Spieler_Lade_Anzahl_Flinte;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_EMF = Spieler_Lade_Anzahl_EMF;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Salz = Spieler_Lade_Anzahl_Salz;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Thermo = Spieler_Lade_Anzahl_Thermo;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Kreide = Spieler_Lade_Anzahl_Kreide;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_BMelder = Spieler_Lade_Anzahl_BMelder;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_FZ = Spieler_Lade_Anzahl_FZ;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Benzin = Spieler_Lade_Anzahl_Benzin;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Schaufel = Spieler_Lade_Anzahl_Schaufel;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Katana = Spieler_Lade_Anzahl_Katana;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Exobuch = Spieler_Lade_Anzahl_Exobuch;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Radio = Spieler_Lade_Anzahl_Radio;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Weihwasser = Spieler_Lade_Anzahl_Weihwasser;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Messer = Spieler_Lade_Anzahl_Messer;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Alk = Spieler_Lade_Anzahl_Alk;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Teppich = Spieler_Lade_Anzahl_Teppich;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Dosen = Spieler_Lade_Anzahl_Dosen;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Modeheft = Spieler_Lade_Anzahl_Modeheft;
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().Spieler_Lade_Anzahl_Koffer = Spieler_Lade_Anzahl_Koffer;

        // Like LoopKaufeObjekte above, this call comes after all twenty player counts have been
        // assigned.
        GlobalInventar.transform.GetComponent<GlobalInventarSystem>().LoopZumInventarAdden();

        // Setting geladen is the final step, so a true value means every Find, parse and push
        // above completed without throwing.
        geladen = true;
    }

    /// <summary>
    /// A static method, so it can be called without a Pause instance. Application.Quit is ignored
    /// in the editor and takes effect in a built player.
    /// </summary>
    public static void ExitGame() //Spiel beenden
    {
        Application.Quit();
    }
}
