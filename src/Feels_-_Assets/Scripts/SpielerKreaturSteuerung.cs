/*
 * Drives a player-controlled creature from a first-person rig. Each frame it copies the creature's
 * health, aggro and power values into fill bars, keeps MenüOffen in step with the pause menu, and
 * shows or hides the HUD and cursor based on that menu and the wait-for-players screen. Only on
 * the client that owns the creature's PhotonView does it read input: it moves the NavMeshAgent,
 * starts listed interactions, attempts attacks, rotates the view and spends the two power-up
 * slots. Start must run first, because it loads saved settings and resolves the pause menu and
 * waiting object that Update reads every frame. AddPowerUp fills a slot that UsePowerUp later
 * applies and empties.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Photon.Pun;


public class SpielerKreaturSteuerung : MonoBehaviour
{
    /// <summary>
    /// Creature object whose Geist, PhotonView and NavMeshAgent components this script reads and
    /// drives; nearly every method dereferences it, so it must be assigned.
    /// </summary>
    public GameObject geistObj;
    public GameObject PausenMenu;
    public GameObject PressLeftClickGO;
    /// <summary>
    /// Mirrors whether the pause menu is active; Update resyncs it every frame before deciding the
    /// cursor and HUD state.
    /// </summary>
    public bool MenüOffen;
    public float mouseX;
    public float mouseY;
    /// <summary>
    /// Loaded in Start from the saved MausEmpfindlichkeit value, then multiplied with
    /// MausMultiplikator and, for controllers, also ControllerMultiplikator to scale look input.
    /// </summary>
    public float mouseSensitivity;
    public float MausMultiplikator;
    public float ControllerMultiplikator;
    public bool InvertedY;
    public bool InvertedX;
    public Image HP_fill;
    public Image Angriff_fill;
    public Image Aggro_fill;
    public Image Power_fill;
    public GameObject PlayingAs;
    public GameObject DuBistGetarnt;
    /// <summary>
    /// Accumulated pitch in degrees, clamped each frame and applied to this object's local
    /// rotation.
    /// </summary>
    public float xRotation;
    /// <summary>
    /// Accumulated yaw in degrees applied to the creature; it grows by mouseX each frame and is not
    /// clamped.
    /// </summary>
    public float yRotation;
    public GameObject WarteAufMitspielerObj;
    /// <summary>
    /// Placeholder icon put into a power-up slot once it has been spent.
    /// </summary>
    public Texture trans;

    public GameObject PowerUpSlots;


    /// <summary>
    /// Slot UI object whose child 0 holds the RawImage icon and child 2 the Text label; the
    /// _vorhanden flag marks the slot as filled, _Art selects the effect in UsePowerUp and _int is
    /// the amount used by effect 0.
    /// </summary>
    public GameObject PowerUp1;
    public bool PowerUp1_vorhanden;
    public int PowerUp1_int;
    public int PowerUp1_Art;
    public string PowerUp1_String;

    public GameObject PowerUp2;
    public bool PowerUp2_vorhanden;
    public int PowerUp2_int;
    public int PowerUp2_Art;
    public string PowerUp2_String; 

    void Start()
    {
        // float.Parse throws if the stored value is not a number; with nothing saved the default
        // gives a sensitivity of 100.
        mouseSensitivity = float.Parse(DataToSave.Load("MausEmpfindlichkeit", "100"));
        // GameObject.Find only returns active objects, so the waiting screen must be active when
        // Start runs, since Update reads this object every frame.
        WarteAufMitspielerObj = GameObject.Find("WarteAufSpieler");

        // Only the stored string "1" enables inversion; any other value, including the default
        // "0", leaves the axis normal.
        if (DataToSave.Load("InvertedY", "0") == "1")
        {
            InvertedY = true;
        }
        else
        {
            InvertedY = false;
        }

        if (DataToSave.Load("InvertedX", "0") == "1")
        {
            InvertedX = true;
        }
        else
        {
            InvertedX = false;
        }

        // Replaces any inspector value with the first child of the lobby's pause menu; this throws
        // if no active object named PhotonNetzwerk exists.
        PausenMenu = GameObject.Find("PhotonNetzwerk").transform.GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;

        // A stored "2" makes the left-click hint start hidden.
        if (DataToSave.Load("TippCreature", "0") == "2")
        {
            PressLeftClickGO.SetActive(false);
        }
    }

    /// <summary>
    /// Called every frame from Update. HP is cast to float before dividing, so HP 30 of HP_Voll 120
    /// gives a fill of 0.25 instead of integer 0. Each bar is written only when its value has
    /// changed.
    /// </summary>
    public void UpdateUI()
    {
        if (HP_fill.fillAmount != ((float)geistObj.transform.GetComponent<Geist>().HP / (float)geistObj.transform.GetComponent<Geist>().HP_Voll))
        {
            HP_fill.fillAmount = ((float)geistObj.transform.GetComponent<Geist>().HP / (float)geistObj.transform.GetComponent<Geist>().HP_Voll);
        }

        // Aggro and usable power are divided by 100 to give their fill amounts.
        if (Aggro_fill.fillAmount != geistObj.transform.GetComponent<Geist>().AggroLevel / 100)
        {
            Aggro_fill.fillAmount = geistObj.transform.GetComponent<Geist>().AggroLevel / 100;
        }

        if (Power_fill.fillAmount != geistObj.transform.GetComponent<Geist>().Macht_Verwendbar / 100)
        {
            Power_fill.fillAmount = geistObj.transform.GetComponent<Geist>().Macht_Verwendbar / 100;
        }
    }

    /// <summary>
    /// Shows (true) or hides (false) the creature HUD as one unit: bars, power-up slots,
    /// interaction list, playing-as label and cloak notice. Update uses the HP bar's active state
    /// to tell whether this has been applied, so HP_fill must keep being toggled here along with
    /// the rest.
    /// </summary>
    public void AnzeigenEinblendungen(bool BOOL)
    {
        if (BOOL)
        {
            Aggro_fill.gameObject.SetActive(true);
            Power_fill.gameObject.SetActive(true);

            PowerUpSlots.gameObject.SetActive(true);

            geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.SetActive(true);
            // The left-click hint comes back only while the saved tip state is not "2".
            if (DataToSave.Load("TippCreature", "0") != "2")
            {
                PressLeftClickGO.SetActive(true);
            }


            HP_fill.gameObject.SetActive(true);
            Angriff_fill.gameObject.SetActive(true);

            PlayingAs.SetActive(true);

            // The cloak notice is shown only if the creature is currently cloaked; otherwise it is
            // left as it was.
            if (geistObj.transform.GetComponent<Geist>().getarnt)
            {
                DuBistGetarnt.SetActive(true);
            }
        }
        else
        {
            Aggro_fill.gameObject.SetActive(false);
            Power_fill.gameObject.SetActive(false);

            PowerUpSlots.gameObject.SetActive(false);

            geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.SetActive(false);
            PressLeftClickGO.SetActive(false);

            HP_fill.gameObject.SetActive(false);
            Angriff_fill.gameObject.SetActive(false);

            PlayingAs.SetActive(false);

            DuBistGetarnt.SetActive(true);
            DuBistGetarnt.SetActive(false);

        }
    }

    /// <summary>
    /// Slot 1 fills the first slot and any other value fills the second; an occupied slot is
    /// overwritten without a check. Art picks the effect UsePowerUp applies, Wert is its amount,
    /// and String is the label shown under the icon.
    /// </summary>
    public void AddPowerUp(int Slot,int Wert,int Art,string String,Texture texture)
    {
        if (Slot == 1)
        {
            PowerUp1_vorhanden = true;
            PowerUp1_Art = Art;
            PowerUp1_int = Wert;
            PowerUp1_String = String;

            PowerUp1.transform.GetChild(0).transform.GetComponent<RawImage>().texture = texture;
            PowerUp1.transform.GetChild(2).transform.GetComponent<Text>().text = PowerUp1_String;
        }
        else
        {
            PowerUp2_vorhanden = true;
            PowerUp2_Art = Art;
            PowerUp2_int = Wert;
            PowerUp2_String = String;

            PowerUp2.transform.GetChild(0).transform.GetComponent<RawImage>().texture = texture;
            PowerUp2.transform.GetChild(2).transform.GetComponent<Text>().text = PowerUp2_String;
        }

    }

    /// <summary>
    /// Applies the effect stored in slot 1 (Taste 1) or slot 2 (any other value), then empties that
    /// slot. Update calls it only when the slot's _vorhanden flag is set. On an empty slot, Art and
    /// Wert are both 0, so effect 0 adds 0 aggro and nothing changes.
    /// </summary>
    public void UsePowerUp(int Taste)
    {
        int Art = 0;
        int Wert = 0;
        if (Taste == 1)
        {
            Art = PowerUp1_Art;
            Wert = PowerUp1_int;
        }
        else
        {
            Art = PowerUp2_Art;
            Wert = PowerUp2_int;
        }

        // Effect 0 raises aggro by the slot's value; for example, AggroLevel 40 with Wert 25
        // becomes 65.
        if (Art == 0)
        {
            geistObj.transform.GetComponent<Geist>().AggroLevel = geistObj.transform.GetComponent<Geist>().AggroLevel + Wert;
        }

        // Effect 1 clears the hunt cooldown and sets aggro straight to 100.
        if (Art == 1)
        {
            geistObj.transform.GetComponent<Geist>().JagdCoolDown = false;
            geistObj.transform.GetComponent<Geist>().AggroLevel = 100;
        }

        // Effect 2 starts the creature's spooky event with the argument 100.
        if (Art == 2)
        {
            geistObj.transform.GetComponent<Geist>().Start_SpookyEvent(100f);
        }

        // Effect 3 sends the cloaked state through SonstigeGeistSync and shows the local cloak
        // notice at once.
        if (Art == 3)
        {
            geistObj.transform.GetComponent<Geist>().SonstigeGeistSync("getarnt",true,0,0f,0f,0f);
            DuBistGetarnt.SetActive(true);
        }

        // Effect 4 sets usable power to 100 and effect 5 calls SpielerDropObjects; any other Art
        // value applies nothing but still empties the slot below.
        if (Art == 4)
        {
            geistObj.transform.GetComponent<Geist>().Macht_Verwendbar = 100;
        }

        if (Art == 5)
        {
            geistObj.transform.GetComponent<Geist>().SpielerDropObjects();
        }


        // Clearing resets the flag, effect and amount and shows the placeholder icon and "-"; the
        // stored label string stays until the next AddPowerUp.
        if (Taste == 1)
        {
            PowerUp1_vorhanden = false;
            PowerUp1_Art = 0;
            PowerUp1_int = 0;
            PowerUp1.transform.GetChild(0).transform.GetComponent<RawImage>().texture = trans;
            PowerUp1.transform.GetChild(2).transform.GetComponent<Text>().text = "-";
        }
        else
        {
            PowerUp2_vorhanden = false;
            PowerUp2_Art = 0;
            PowerUp2_int = 0;
            PowerUp2.transform.GetChild(0).transform.GetComponent<RawImage>().texture = trans;
            PowerUp2.transform.GetChild(2).transform.GetComponent<Text>().text = "-";
        }
    }

    /// <summary>
    /// Per frame, it refreshes the bars, syncs MenüOffen with the pause menu and sets the cursor
    /// and HUD; then, on the owning client only, it handles input.
    /// </summary>
    void Update()
    {
        UpdateUI();

        // This sync runs on every client; the owner's branch below repeats it.
        if (PausenMenu.activeSelf == false)
        {
            if (MenüOffen)
            {
                MenüOffen = false;
            }
        }
        else
        {
            if (!MenüOffen)
            {
                MenüOffen = true;
            }
        }

        // While the waiting screen is shown, the HUD is hidden and the cursor is not touched.
        // Otherwise an open menu confines the visible cursor to the window and hides the HUD, and
        // a closed menu locks and hides the cursor and shows the HUD. Checking the HP bar's active
        // state means AnzeigenEinblendungen runs once per change instead of every frame.
        if (WarteAufMitspielerObj.gameObject.activeSelf == false)
        {
            if (MenüOffen)
            {
                if (Cursor.visible == false)
                {
                    Cursor.visible = true;
                }
                if (Cursor.lockState != CursorLockMode.Confined)
                {
                    Cursor.lockState = CursorLockMode.Confined;
                }
                if (HP_fill.gameObject.activeSelf)
                {
                    AnzeigenEinblendungen(false);
                }
            }
            else
            {
                if (Cursor.visible == true)
                {
                    Cursor.visible = false;
                }
                if (Cursor.lockState != CursorLockMode.Locked)
                {
                    Cursor.lockState = CursorLockMode.Locked;
                }
                if (HP_fill.gameObject.activeSelf == false)
                {
                    AnzeigenEinblendungen(true);
                }
            }

        }
        else
        {
            if (HP_fill.gameObject.activeSelf)
            {
                AnzeigenEinblendungen(false);
            }
        }

        // Input is read only on the client owning the creature's PhotonView, so other clients'
        // copies of this script ignore local keys.
        if ((geistObj.transform.GetComponent<PhotonView>().IsMine == true))
        {
            // The hint dismissal and power-up keys do nothing while the waiting screen is up.
            if (WarteAufMitspielerObj.gameObject.activeSelf == false)
            {
                if ((PressLeftClickGO.activeSelf) && (SpielerInput_Tasten.IsPressedDown("use_item")))
                {
                    PressLeftClickGO.SetActive(false);
                    DataToSave.Load("TippCreature", "2");
                }

                // The Ghostbox key spends slot 1 and the Exo key spends slot 2, each only if that
                // slot is filled.
                if (SpielerInput_Tasten.IsPressedDown("Ghostbox") && PowerUp1_vorhanden)
                {
                    UsePowerUp(1);
                }

                if (SpielerInput_Tasten.IsPressedDown("Exo") && PowerUp2_vorhanden)
                {
                    UsePowerUp(2);
                }
            }

            if ((PausenMenu.activeSelf == true))
            {
                if (MenüOffen == false)
                {
                    MenüOffen = true;

                }
            }
            else
            {
                if (MenüOffen)
                {
                    MenüOffen = false;
                }

                // A destroyed creature gets no movement, interaction, attack or look input, and
                // the else branch hides its HUD once.
                if (geistObj.transform.GetComponent<Geist>().Zerstört == false)
                {

                    // Control is blocked while trapped in the pentagram, while ExoStopAndGoBool is
                    // set, or when the animator speed is 0 or below.
                    if ((geistObj.transform.GetComponent<Geist>().ImPentaGefangen == false) && (geistObj.transform.GetComponent<Geist>().ExoStopAndGoBool == false) && (geistObj.transform.GetComponent<Geist>().Anim.speed > 0))
                    {

                        // Directions add up and follow this object's facing, not the creature's.
                        // For example, holding front and right with Speed 4 at 0.02 s per frame
                        // moves 0.08 units forward and 0.08 units right.
                        if (SpielerInput_Tasten.IsPressedHold("Laufen_Front") || SpielerInput_Tasten.IsPressedHold("Laufen_Back") || SpielerInput_Tasten.IsPressedHold("Laufen_Left") || SpielerInput_Tasten.IsPressedHold("Laufen_Right"))
                        {
                            if (SpielerInput_Tasten.IsPressedHold("Laufen_Front"))
                            {
                                geistObj.transform.GetComponent<NavMeshAgent>().Move(transform.forward * geistObj.transform.GetComponent<Geist>().Speed * Time.deltaTime);
                                geistObj.transform.GetComponent<Geist>().Bewegung = true;
                            }
                            if (SpielerInput_Tasten.IsPressedHold("Laufen_Back"))
                            {
                                geistObj.transform.GetComponent<NavMeshAgent>().Move(-transform.forward * geistObj.transform.GetComponent<Geist>().Speed * Time.deltaTime);
                            }
                            if (SpielerInput_Tasten.IsPressedHold("Laufen_Left"))
                            {
                                geistObj.transform.GetComponent<NavMeshAgent>().Move(-transform.right * geistObj.transform.GetComponent<Geist>().Speed * Time.deltaTime);
                            }
                            if (SpielerInput_Tasten.IsPressedHold("Laufen_Right"))
                            {
                                geistObj.transform.GetComponent<NavMeshAgent>().Move(transform.right * geistObj.transform.GetComponent<Geist>().Speed * Time.deltaTime);
                            }
                            // Bewegung is true whenever any direction is held and false when none
                            // is.
                            geistObj.transform.GetComponent<Geist>().Bewegung = true;
                        }
                        else
                        {
                            geistObj.transform.GetComponent<Geist>().Bewegung = false;
                        }

                        // Keys 1 to 9 start the interaction at list index 0 to 8; the Count check
                        // skips keys beyond the list, so with three entries only keys 1 to 3 act.
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_1")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 1))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[0].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[0].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_2")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 2))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[1].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[1].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_3")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 3))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[2].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[2].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_4")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 4))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[3].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[3].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_5")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 5))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[4].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[4].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_6")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 6))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[5].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[5].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_7")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 7))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[6].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[6].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_8")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 8))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[7].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[7].Bezeichnung);
                        }
                        if ((SpielerInput_Tasten.IsPressedDown("ChangeInventar_9")) && (geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe.Count >= 9))
                        {
                            geistObj.transform.GetComponent<Geist>().GeistInteraktionStarten(geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[8].Objekt, geistObj.transform.GetComponent<Geist>().GeistInteraktionenObj.transform.GetComponent<SpielerKreaturInteraktionen>().GeistInteraktionenListe[8].Bezeichnung);
                        }

                        // An attack needs hunt mode, AngriffMöglich, a nearest player, and that
                        // player among the sensor's detected objects; each failed check only logs
                        // a message.
                        if (SpielerInput_Tasten.IsPressedDown("interagieren"))
                        {
                            //Spieler soll ggf. Schaden zufügen
                            Debug.Log("GeistAttackeSpieler Linksklick ");


                            if (geistObj.transform.GetComponent<Geist>().JagdModus)
                            {
                                Debug.Log("GeistAttackeSpieler Linksklick JagdModus == true");
                                if (geistObj.transform.GetComponent<Geist>().AngriffMöglich)
                                {
                                    Debug.Log("GeistAttackeSpieler Linksklick AngriffMöglich == true");
                                    if (Geist.FindNearestPlayer(geistObj.gameObject) != null)
                                    {
                                        // FindNearestPlayer is called anew for each use, so the
                                        // target and the victim are both set to the nearest player
                                        // found at that moment, before SpielerErwischtFkt runs.
                                        if (geistObj.transform.GetComponent<Geist>().sensor.DetectedObjects.Contains(Geist.FindNearestPlayer(geistObj.gameObject)))
                                        {
                                            geistObj.transform.GetComponent<Geist>().SpielerInReichweite = true;
                                            geistObj.transform.GetComponent<Geist>().AktuellesZiel = Geist.FindNearestPlayer(geistObj.gameObject);
                                            geistObj.transform.GetComponent<Geist>().Opfer = Geist.FindNearestPlayer(geistObj.gameObject);

                                            geistObj.transform.GetComponent<Geist>().SpielerErwischtFkt();
                                        }
                                        else
                                        {
                                            Debug.LogError("Geist versucht Spieler zu schlagen, der nicht im Blickfeld ist. Ein Spieler ist womöglich hinter der Kreatur und näher dran als der angeguckte?");
                                        }
                                    }
                                    else
                                    {
                                        Debug.Log("GeistAttackeSpieler Es gibt keinen Spieler in der Nähe!");
                                    }

                                }
                                else
                                {
                                    Debug.Log("GeistAttackeSpieler Linksklick AngriffMöglich == false");
                                }


                            }
                            else
                            {
                                Debug.Log("GeistAttackeSpieler Linksklick JagdModus == false");
                            }
                        }

                        // Controller input is scaled once more by ControllerMultiplikator. For
                        // example, stick x 0.5, sensitivity 100, MausMultiplikator 0.01 and
                        // ControllerMultiplikator 3 give mouseX 1.5.
                        if (SpielerInput_Tasten.isControllerUsed())
                        {
                            mouseX = SpielerInput_Tasten.IsMovedValue().x * mouseSensitivity * MausMultiplikator * ControllerMultiplikator;
                            mouseY = SpielerInput_Tasten.IsMovedValue().y * mouseSensitivity * MausMultiplikator * ControllerMultiplikator;
                        }
                        else
                        {
                            mouseX = SpielerInput_Tasten.IsMovedValue().x * mouseSensitivity * MausMultiplikator;
                            mouseY = SpielerInput_Tasten.IsMovedValue().y * mouseSensitivity * MausMultiplikator;
                        }

                        // Inversion flips the sign after scaling, so it works the same way for
                        // mouse and controller.
                        if (InvertedY)
                        {
                            mouseY = -mouseY;
                        }
                        if (InvertedX)
                        {
                            mouseX = -mouseX;
                        }


                        geistObj.transform.Rotate(Vector3.up * mouseX);

                        // xRotation decreases with mouseY and yRotation increases with mouseX.
                        xRotation -= mouseY;
                        yRotation -= -mouseX;

                        // Pitch is held between -50 and 75 degrees.
                        xRotation = Mathf.Clamp(xRotation, -50f, 75f);

                        // Yaw turns the creature while pitch tilts only this object, so the
                        // creature's body is never pitched.
                        geistObj.transform.localRotation = Quaternion.Euler(geistObj.transform.localRotation.x, yRotation, 0f);
                        transform.localRotation = Quaternion.Euler(xRotation, transform.localRotation.y, 0f);

                    }
                }
                else
                {
                    geistObj.transform.GetComponent<Geist>().Bewegung = false;
                    if (HP_fill.gameObject.activeSelf)
                    {
                        AnzeigenEinblendungen(false);
                    }
                }
            }


            // Pause toggles the menu; the MenüOffen sync picks up the change on the next frame.
            if (SpielerInput_Tasten.IsPressedDown("Pause"))
            {

                PauseAn();

            }
        }


    }

    /// <summary>
    /// Flips the pause menu child resolved in Start; it also serves as a public entry point, for
    /// example for a menu button.
    /// </summary>
    public void PauseAn()
    {
        PausenMenu.SetActive(!PausenMenu.activeSelf);
    }
}
