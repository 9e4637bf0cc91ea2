/*
 * Runs a step-by-step tutorial on the local client. In Start, a saved flag decides whether it runs
 * at all. AktuelleAufgabe indexes the task texts in AufgabenDic, which are shown translated
 * through deepl_integration. Other scripts report progress through AufgabeErledigt, which may open
 * an extra hint and always moves to the next task. While a hint is open, the task text is not
 * refreshed, and Space closes the hint and completes tasks 17 and 18 itself. Update also pins the
 * local player's Ego_FZ ammo and, in house scenes, the Geist-tagged object's values. It removes
 * the tutorial when it leaves the allowed steps, is skipped or is finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tutorial : MonoBehaviour
{
    /// <summary>
    /// True when the saved completion flag is still "0".
    /// </summary>
    public bool Tutorial_An;
    /// <summary>
    /// Maps task numbers 1 to 22 to their English text; it is filled only when the tutorial runs.
    /// </summary>
    public Dictionary<int, string> AufgabenDic = new Dictionary<int, string>();
    /// <summary>
    /// Not read in this class; Tutorial_Collider and Tutorial_Kaufen raise it.
    /// </summary>
    public int Stufe;
    public Animator Anim;
    /// <summary>
    /// Current task, starting at 1; a value above AufgabenDic.Count (23 after the loading scene)
    /// means the tutorial is finished.
    /// </summary>
    public int AktuelleAufgabe;
    /// <summary>
    /// Last task whose text was sent for translation; when it differs from AktuelleAufgabe, the
    /// text is refreshed.
    /// </summary>
    public int Aufgabe_Buffer;
    /// <summary>
    /// Task numbers reported done, each stored at most once.
    /// </summary>
    public List<int> Aufgaben_Erledigt;
    public Text AufgabeAufDisplay;
    public Text HinweisAufDisplay;
    /// <summary>
    /// While true, Update neither refreshes the task text nor shows the completion message, and
    /// Space closes the hint.
    /// </summary>
    public bool HinweisAktiv;
    public GameObject HinweisBG;
    public GameObject SprachObj;
    /// <summary>
    /// Language last applied; when it changes, the current task is translated again.
    /// </summary>
    public string Sprache_Buffer;
    public GameObject Kreatur;
    public GameObject LokalerSpieler;
    

    /// <summary>
    /// The number passed only chooses an extra hint or action. The step forward at the end happens
    /// for any number, so passing a task other than the current one still moves AktuelleAufgabe on
    /// by one.
    /// </summary>
    public void AufgabeErledigt(int Aufgabe)
    {
        if (Anim != null)
        {
            Anim.SetTrigger("Geschafft");
        }

        if (Aufgabe == 11)
        {
            StartCoroutine(TutorialZusatzHinweis("The green bookmarks on the left explain the items and tools. \nOn the right you will find all the important information about the creatures on the red bookmarks. \nBelow you will find the evidence page and the statistics. \nPress Space to continue the tutorial"));
        }

        if (Aufgabe == 13)
        {
            StartCoroutine(TutorialZusatzHinweis("In MetaPhysical you can specialize in certain creatures. \nOn the right side you will find a summary of your expert points and victories over creatures. \nOn the left side you will find your current level and your experience points. The higher your level, the more items you will unlock in the purchase menu.\nOn the bookmark creature wiki you will find the explanation of our expert system.  \nPress Space to continue the tutorial."));
        }
        
        if (Aufgabe == 12)
        {
            StartCoroutine(TutorialZusatzHinweis("For certain creatures you have to find out a name to defeat them. On the left side you will find an explanation. During a mission you will also find a list of all possible names on this page and you can enter the corresponding names. \nOn the right side you will find all possible evidence. For example, if you find out that the creature can be located by an EMF device, you can click on it here and see by the red bookmarks which creatures are still possible. With another click on a piece of evidence, you can also exclude the corresponding evidence. In the dropdown menu you will find a list of possible creatures. \nTip: Don't forget to log the creature into the dropdown menu during a mission before you finish the mission. \nPress Space to continue the tutorial."));
        }
        if (Aufgabe == 16)
        {
            StartCoroutine(TutorialZusatzHinweis("When you are ready, you can choose a mission in this newspaper. With the missions you will always find a photo of the map. \nIn the bottom left corner you can also adjust the difficulty level. The higher the difficulty level, the higher the money and your experience points, if you can find out what creature it is or even defeat it. \nAs in the all other magazines, you can flip through the paper. \nPress Space to continue the tutorial."));
        }
        if (Aufgabe == 17)
        {
            StartCoroutine(TutorialZusatzHinweis("Normally, you would choose a mission from the newspaper. However, we have also prepared a safe introductory mission for you. \nPress Space to continue the tutorial."));
        }
        if (Aufgabe == 18)
        {
            // Task 18 starts the intro mission directly instead of opening a hint.
            StarteIntroMission();
        }
        if (Aufgabe == 19)
        {
            StartCoroutine(TutorialZusatzHinweis("In the house you will find 5 pieces of paper. If three of the notes contain the same name, you know which grave to light. Note that you can open some drawers. \nNow go through the house with your items and collect evidence. When the EMF device goes off, log this in the journal on the evidence page. When you are sure which creature it is, you can get the tools from the trunk and light the correct grave in the backyard. \nUse the journal if you need further help. \nWhen you have lit the grave, finish the mission by opening the pause menu and clicking Finish Mission there. \nPress Space to continue the tutorial."));

        }
        if (Aufgabe == 20)
        {
            StartCoroutine(TutorialZusatzHinweis("In the cemetery you will find a tombstone with the name you found three times in the house.\nWith the shovel you can remove the earth in front of the tombstone.\nYou also need the shovel to break open the coffin!\nHold the shovel in your right hand and right click to use the shovel.\nAfter that you need your gasoline. Look at the coffin and right click.\nOnce you have poured gasoline on the coffin, pick up the lighter.Right click to turn on the lighter.With the G key you can throw the lighter into the grave. \nPress Space to continue the tutorial."));
        }
        if (!Aufgaben_Erledigt.Contains(Aufgabe))
        {
            Aufgaben_Erledigt.Add(Aufgabe);
        }
        // Example: AufgabeErledigt(16) on task 16 opens the newspaper hint and moves to task 17.
        AktuelleAufgabe++;
    }

    public void SkipTutorial()
    {
        AufgabeAufDisplay.text = "You skipped the tutorial.";
        // The flag is saved at once, so Start skips the tutorial on the next load even if the
        // fade-out never finishes.
        DataToSave.Save("Tutorial_Abgeschlossen", "1");
        StartCoroutine(TutorialAusblenden());
    }

    private void Start()
    {
        // Any saved value other than "0" counts as finished; on a first run the default "0" turns
        // the tutorial on.
        if (DataToSave.Load("Tutorial_Abgeschlossen", "0") == "0")
        {
            Tutorial_An = true;
        }
        else
        {
            Tutorial_An = false;
        }

        if (Tutorial_An)
        {
            AufgabenDic.Add(1, "Go to the trunk");
            AufgabenDic.Add(2, "Click on the magazine in the trunk");
            AufgabenDic.Add(3, "Buy a flashlight");
            AufgabenDic.Add(4, "Buy a package of salt");
            AufgabenDic.Add(5, "Buy a shovel");
            AufgabenDic.Add(6, "Buy a can of gasoline");
            AufgabenDic.Add(7, "Buy a lighter");
            AufgabenDic.Add(8, "Buy an EMF device");
            AufgabenDic.Add(9, "Buy a thermometer");
            AufgabenDic.Add(10, "Press ESC to exit the buying menu");
            AufgabenDic.Add(11, "Press J to open the journal");
            AufgabenDic.Add(12, "Click on the Evidence bookmark");
            AufgabenDic.Add(13, "Click on the Expert Status bookmark");
            AufgabenDic.Add(14, "Press ESC to exit the journal");
            AufgabenDic.Add(15, "Go to the driver's door");
            AufgabenDic.Add(16, "Click on the window");
            AufgabenDic.Add(17, "Choose a mission and start it");
            AufgabenDic.Add(18, "Press Space to start the introduction mission");
            AufgabenDic.Add(19, "Pick up the Flashlight, EMF, Thermometer and enter the house");
            AufgabenDic.Add(20, "Collect evidence using your equipment. Collect names on the notes and write them into your Journal. Find out what creature it is. Then go to the cemetery behind the house.");
            AufgabenDic.Add(21, "Open the grave with the name you found 3 times in the house, pour gasoline on the opened coffin and throw in a lighter! Please note that the lighter will not last forever. When a lighter is empty, you can't refill it!");
            AufgabenDic.Add(22,
                "Go to the driver's door and finish the mission.\nYou can also finish the mission from the pause menu as long as the creature is not hunting.");
            AktuelleAufgabe = 1;
        }
        else
        {
            // Removed at once when the tutorial was already finished.
            Destroy(this.gameObject);
        }
    }

    public IEnumerator TutorialZusatzHinweis(string Hinweis)
    {
        // The hint is cleared first, then filled in HinweisAufDisplay by the translation
        // coroutine.
        HinweisAufDisplay.text = "";
        StartCoroutine(this.transform.GetComponent<deepl_integration>().TranslateString(Hinweis, HinweisAufDisplay));
        yield return new WaitForEndOfFrame();
        HinweisAktiv = true;
        yield return new WaitForSeconds(1);
        // After one second, any literal backslash-n pairs in the shown text become real line
        // breaks, and only then is the background shown.
        if (HinweisAufDisplay.text.Contains("\\n"))
        {
            string Hinweis1 = HinweisAufDisplay.text.Replace("\\n", "\n");
            HinweisAufDisplay.text = Hinweis1;
        }
        HinweisBG.SetActive(true);
    }

    public IEnumerator LetzteAufgabe()
    {
        HinweisAktiv = true;
        yield return new WaitForSeconds(1);
    }

    public IEnumerator TutorialAusblenden()
    {
        DataToSave.Save("Tutorial_Abgeschlossen", "1");
        // The object is destroyed three seconds later, so the last message stays visible until
        // then.
        yield return new WaitForSeconds(3);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The dictionary lookup throws KeyNotFoundException for a task with no entry, so Update calls
    /// this only while AktuelleAufgabe is within AufgabenDic.Count.
    /// </summary>
    public void Sprachen()
    {
        StartCoroutine(this.transform.GetComponent<deepl_integration>()
            .TranslateString(AufgabenDic[AktuelleAufgabe], AufgabeAufDisplay));
    }

    /// <summary>
    /// Sets type 1 and level Haus1 on the Levelauswahl object. The overlay points at this object
    /// only for the GeschlechtAnpassenFuerGeistCreator call, and afterwards at a new empty
    /// GameObject.
    /// </summary>
    public void StarteIntroMission()
    {
        GameObject Shop = GameObject.Find("Levelauswahl");
        Shop.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählesOverlay = this.gameObject;
        Shop.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = 1;
        Shop.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL = "Haus1";
        Shop.transform.GetComponent<ZeitungLevelAuswahl>().GeschlechtAnpassenFuerGeistCreator();
        GameObject Dummy = new GameObject();
        Shop.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählesOverlay = Dummy;
        // The launch itself waits until the end of the frame.
        StartCoroutine(StarteMissionNachEndeDesFrames());
    }

    public IEnumerator StarteMissionNachEndeDesFrames()
    {
        yield return new WaitForEndOfFrame();
        GameObject Shop = GameObject.Find("Levelauswahl");
        // Starts the level through the GogogoOV overlay, then tells the PhotonNetzwerk lobby to
        // start the mission.
        Shop.transform.GetComponent<ZeitungLevelAuswahl>().GogogoOV.transform.GetComponent<ZeitungLevelLos>().StarteLVL();
        GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().MissionStarten();
    }

    private void Update()
    {
        // The local player is the Player-tagged object whose PhotonView IsMine; until one is
        // found, the ammo step is skipped.
        if(LokalerSpieler == null)
        {
            foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
                if (item.transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
                    LokalerSpieler = item;
        }
        else
        {
            // Whenever Munition differs from Start_Mun_FZ it is set back the same frame, so it
            // cannot stay changed while the tutorial exists.
            if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Munition !=  LokalerSpieler.transform.GetComponent<SteuerungInventar>().Ego_FZ.transform.GetComponent<ObjektFunktion>().Start_Mun_FZ)
            {
                LokalerSpieler.transform.GetComponent<SteuerungInventar>().Ego_FZ.transform
                    .GetComponent<ObjektFunktion>().Munition = LokalerSpieler.transform.GetComponent<SteuerungInventar>()
                    .Ego_FZ.transform.GetComponent<ObjektFunktion>().Start_Mun_FZ;
            }
        }

        // In scenes whose name contains "Haus", the Geist-tagged object's AggroLevel and
        // Macht_Verwendbar are set back to 90 and 900 in any frame where they differ.
        if (SceneManager.GetActiveScene().name.Contains("Haus"))
        {
            if (Kreatur == null)
            {
                Kreatur = GameObject.FindGameObjectWithTag("Geist");
            }
            else
            {
                if (Kreatur.transform.GetComponent<Geist>().AggroLevel != 90)
                {
                    Kreatur.transform.GetComponent<Geist>().AggroLevel = 90;
                }

                if (Kreatur.transform.GetComponent<Geist>().Macht_Verwendbar != 900)
                {
                    Kreatur.transform.GetComponent<Geist>().Macht_Verwendbar = 900;
                }
            }
            // Only tasks 19 to 24 may be active in a house scene. Entering a house while still on
            // task 17, for example, removes the tutorial.
            if(AktuelleAufgabe != 19 && AktuelleAufgabe != 20 && AktuelleAufgabe != 21 && AktuelleAufgabe != 22 && AktuelleAufgabe != 23 && AktuelleAufgabe != 24)
            {
                Debug.Log("TutorialTest: AktuelleAufgabe: " + AktuelleAufgabe);
                Destroy(this.gameObject);
            }
        }
        else
        {
            if (SceneManager.GetActiveScene().name.Contains("Loading"))
            {
                // Reaching a Loading scene on task 22 completes it and moves to 23, past the last
                // text, which leads to the completion message below.
                if(AktuelleAufgabe == 22) AufgabeErledigt(22);
            }
        }

        if (SpielerInput_Tasten.IsPressedDown("SkipTutorial"))
        {
            SkipTutorial();
        }

        if (SprachObj == null)
        {
            SprachObj = GameObject.Find("Spracheinstellungen");
        }
        // Task 18 is checked before task 17, so one press moves at most one step. Example: on 17,
        // Space completes 17, opens its hint and sets 18; the check for 18 has already run, so a
        // second press is needed to start the intro mission.
        if (HinweisAktiv && SpielerInput_Tasten.IsPressedDown("LeertastePlayer"))
        {
            HinweisAufDisplay.text = "";
            HinweisBG.SetActive(false);
            HinweisAktiv = false;
            if (AktuelleAufgabe == 18)
            {
                AufgabeErledigt(18);
            }
            if (AktuelleAufgabe == 17)
            {
                AufgabeErledigt(17);
            }
        }

        if (AktuelleAufgabe <= AufgabenDic.Count)
        {

            if (Aufgabe_Buffer != AktuelleAufgabe)
            {
                // A step reached while a hint is open waits until the hint closes before its text
                // is translated.
                if (HinweisAktiv)
                {
                }
                else
                {
                    Aufgabe_Buffer = AktuelleAufgabe;
                    Sprachen();
                }

            }

            // A language change re-translates the current task right away, even while a hint is
            // open.
            if (Sprache_Buffer != SprachObj.transform.GetComponent<spracheinstellungen>().Sprache)
            {
                Sprache_Buffer = SprachObj.transform.GetComponent<spracheinstellungen>().Sprache;
                Sprachen();
            }
        }
        else
        {
            // Past the last task, the message and fade-out start only once no hint is open.
            if (HinweisAktiv)
            {
            }
            else
            {
                StartCoroutine(transform.GetComponent<deepl_integration>().TranslateString("Congratulations! You have completed the tutorial!", AufgabeAufDisplay));
                StartCoroutine(TutorialAusblenden());
            }
        }
    }
}
