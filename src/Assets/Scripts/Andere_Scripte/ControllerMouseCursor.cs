/*
 * Moves a screen-space cursor object with controller stick values while a menu is open. The values
 * x and y are set on this component from outside. LateUpdate applies them each frame only when
 * Controller, MenuOffen and window focus all hold, keeping the cursor inside the screen rectangle.
 * The first child is shown only while the system cursor is locked. The static ControllerInput maps
 * logical names to legacy joystick buttons and axes for callers anywhere. CheckObMenusOffen keeps
 * MenuOffen in step with the AlleMenus list.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public class ControllerMouseCursor : MonoBehaviour
{
    /// <summary>
    /// Win32 import that places the operating-system mouse pointer at a screen pixel position; it
    /// resolves only on Windows.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool SetCursorPos(int X, int Y);

    public InputActionAsset InputActions;
    public float Pos_X;
    public float Pos_Y;
    public float Pos_Z;
    public bool debug =false;

    public bool Controller;
    public bool Controller_Buffer;

    public float x=0f;
    public float y=0f;

    public float X_multiplicator;
    public float Y_multiplicator;

    public float Maus_Soll_X;
    public float Maus_Soll_Y;
    public float Maus_Soll_Z;
    public int INT_Maus_Soll_X;
    public int INT_Maus_Soll_Y;
    public int INT_Maus_Soll_Z;
    public float Maus_X;
    public float Maus_Y;
    public float Maus_Z;

    public List<GameObject> AlleMenus;
    public bool MenuOffen=false;

    public GameObject LokalerSpieler;
    public bool RT_Pressed;
    // Start is called before the first frame update
    void Start()
    {
        // Enables every map in the asset and then the "Spieler" map explicitly. ResetInputAxes
        // zeroes the legacy axes and button states, so no carried-over press counts in this frame.
        InputActions.Enable();
        InputActions.FindActionMap("Spieler").Enable();
        Input.ResetInputAxes();

        ResetCurosPos();

        // Full stick deflection moves 15 pixels per frame by default. LateUpdate drops a
        // multiplier to 0 at a screen edge and puts it back to 15 when the cursor is free.
        X_multiplicator = 15f;
        Y_multiplicator = 15f;

        
    }

    public void ControllerSteuerung()
    {
    }

    /// <summary>
    /// Maps a logical input name to a legacy Input Manager check on the first joystick. Button
    /// names use GetKeyDown, which is true only in the frame the button goes down. LT and the
    /// arrow-pad names read axes instead and stay true every frame the axis sits at exactly 1 or
    /// -1, so a half-pulled trigger at 0.9 returns false. Unknown names return false.
    /// </summary>
    public static bool ControllerInput(string InputName)
    {
        if(InputName=="LT")
        {
            if (Input.GetAxis("ControllerLT") == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "Journal")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button6))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "DropGegenstand")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button3))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "DropRollenGegenstand")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button1))
            {
                
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "RollenFunktion")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "TanzRadial")
        {
            // The arrow pad is read as two axes: vertical -1 is TanzRadial and +1 DropCash;
            // horizontal -1 is ExoRadial and +1 RadioRadial.
            if (Input.GetAxis("ControllerPfeilTastenVertical") == -1)
            {
                
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "ExoRadial")
        {
            if (Input.GetAxis("ControllerPfeilTastenHorizontal") == -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }    
        else if (InputName == "RadioRadial")
        {
            if (Input.GetAxis("ControllerPfeilTastenHorizontal") == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }    
        else if (InputName == "DropCash")
        {
            if (Input.GetAxis("ControllerPfeilTastenVertical") == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }    
        else if (InputName == "ESC")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button7))
            {
                return true;
            }
            else
            {
                return false;
            }
        }    
        else if (InputName == "Taschenlampe")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button8))
            {
                return true;
            }
            else
            {
                return false;
            }
        }    
        else if (InputName == "PushToTalk")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button9))
            {
                return true;
            }
            else
            {
                return false;
            }
        }    
        else if (InputName == "LB")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button4))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "RB")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button5))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (InputName == "LinksKlick")
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    private void Update()
    {
        // Keeps Controller_Buffer equal to Controller at the start of each frame.
        if (Controller_Buffer != Controller)
        {
            Controller_Buffer = Controller;
        }
        ControllerSteuerung();
    }

    /// <summary>
    /// Sets MenuOffen when at least one AlleMenus entry is activeSelf; a hidden parent is not
    /// considered, and an empty list gives false. MenuOffen changes only here or by direct
    /// assignment, and LateUpdate moves only while it is true, so this must run whenever a menu
    /// opens or closes.
    /// </summary>
    public void CheckObMenusOffen()
    {
        bool Offen=false;
        foreach (var item in AlleMenus)
        {
            if (item.activeSelf)
            {
                Offen = true;
            }
        }
        MenuOffen = Offen;
    }

    private void LateUpdate()
    {    
        // Records the position each frame; the INT copies truncate toward zero, so 512.7 becomes
        // 512.
        Maus_Soll_X = transform.position.x;
        Maus_Soll_Y = transform.position.y;
        Maus_Soll_Z = transform.position.z;
        INT_Maus_Soll_X = (int)Maus_Soll_X;
        INT_Maus_Soll_Y = (int)Maus_Soll_Y;
        INT_Maus_Soll_Z = (int)Maus_Soll_Z;
        
        // Move, built from the local right and up axes, is only written to the log; the real step
        // below is applied along world x and y.
        Vector3 Move = transform.right * x + transform.up * y;
        if (debug)
        {
            Debug.Log("Cursour Move: \nmove: " + Move + "\nx: " + x + "\ny: " + y + "\ntransform.right: " + transform.right + "\ntransform.up: " + transform.up);
        }
        
        // The first child is visible while the lock mode is Locked and hidden otherwise. The
        // activeSelf checks avoid calling SetActive every frame.
        if (Cursor.lockState == CursorLockMode.Locked)
        {
            if (!transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        else
        {
            if (transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }

        // When any of the three conditions fails, a log line names it, once per frame.
        if (Controller)
        {
            Debug.Log("Controllertest: Controller ist true");
            if (MenuOffen)
            {
                Debug.Log("Controllertest: Menuoffen ist true");
                if (Application.isFocused)
                {
                    Debug.Log("Controllertest: Anwendung ist im Vordergrund (focused)");
                    // With both stick values at zero, the cursor does not move and the multipliers
                    // keep their last values.
                    if (y != 0 || x != 0)
                    {
                        // For each direction, the multiplier is 0 when the cursor already sits on
                        // or beyond the edge it is pushed toward, and 15 otherwise, so pushing
                        // away from an edge still moves it. A multiplier keeps its value across
                        // frames until that direction is pushed again.
                        if (y < 0)
                        {
                            if (transform.position.y <= 0)
                            {
                                Y_multiplicator = 0;
                            }
                            else
                            {
                                Y_multiplicator = 15f;
                            }
                        }
                        if (y > 0)
                        {
                            if (transform.position.y >= Screen.height)
                            {
                                Y_multiplicator = 0;
                            }
                            else
                            {
                                Y_multiplicator = 15f;
                            }
                        }
                        if (x < 0)
                        {
                            if (transform.position.x <= 0)
                            {
                                X_multiplicator = 0;
                            }
                            else
                            {
                                X_multiplicator = 15f;
                            }
                        }
                        if (x > 0)
                        {
                            if (transform.position.x >= Screen.width)
                            {
                                X_multiplicator = 0;
                            }
                            else
                            {
                                X_multiplicator = 15f;
                            }
                        }
                        // Clamping to 0..Screen.width and 0..Screen.height happens before the
                        // step, so after the step the cursor can pass an edge by up to one step.
                        // Example: width 1920, x at 1915 and stick 1 give multiplier 15 and a new
                        // x of 1930. In the next frame, x >= width zeroes the multiplier and the
                        // clamp pulls x back to 1920.
                        if (transform.position.x > Screen.width)
                        {
                            transform.position = new Vector3(Screen.width, transform.position.y, transform.position.z);
                        }
                        if (transform.position.x < 0)
                        {
                            transform.position = new Vector3(0, transform.position.y, transform.position.z);
                        }
                        if (transform.position.y > Screen.height)
                        {
                            transform.position = new Vector3(transform.position.x, Screen.height, transform.position.z);
                        }
                        if (transform.position.y < 0)
                        {
                            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
                        }

                        // The step is per frame and not scaled by frame time; stick 0.5 with
                        // multiplier 15 moves 7.5 pixels each frame. Z is kept.
                        transform.position = new Vector3(transform.position.x + (x * X_multiplicator), transform.position.y + (y * Y_multiplicator), transform.position.z);
                    }
                }
                else
                {
                    Debug.Log("Controllertest: Anwendung ist nicht im Vordergrund (not focused)");
                }
            }
            else
            {
                Debug.Log("Controllertest: Menuoffen ist false");
            }
        }
        else
        {
            Debug.Log("Controllertest: Controller ist false");
        }
    }

    /// <summary>
    /// Centres the cursor using integer division of the screen size, so 1920x1080 gives 960,540; z
    /// is kept.
    /// </summary>
    public void ResetCurosPos()
    {
        transform.position = new Vector3(Screen.width / 2, Screen.height / 2, transform.position.z);
    }
}
