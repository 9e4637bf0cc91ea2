/*
 * Highlights and activates slices of an on-screen radial menu from the mouse direction relative to
 * the screen centre. Each frame that direction becomes an angle, which picks one of eight slices
 * when Achtel is set or one of four when Viertel is set. The matching RadialOpt image gets
 * Farbe_ImKreis and the others get Farbe_Normal, and the "interagieren" input invokes the matching
 * Inter button's onClick. Enabling and disabling the object sets RadialOffen on the local player's
 * Steuerrung component, so that flag follows whether the menu is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using UnityEngine.EventSystems;

public class RadialMenu : MonoBehaviour
{
    /// <summary>
    /// Both flags can be set at once; then both blocks in Update run, one after the other.
    /// </summary>
    public bool Achtel = false;
    public bool Viertel = false;

    /// <summary>
    /// Unit vector from the screen centre toward the pointer, rebuilt every frame.
    /// </summary>
    public Vector2 moveInput;
    public GameObject Player;

    /// <summary>
    /// Inter_n and RadialOpt_n with the same n belong to one slice: the button is clicked and the
    /// image is coloured.
    /// </summary>
    public Button Inter_1;
    public Button Inter_2;
    public Button Inter_3;
    public Button Inter_4;
    public Button Inter_5;
    public Button Inter_6;
    public Button Inter_7;
    public Button Inter_8;

    public GameObject RadialOpt_1;
    public GameObject RadialOpt_2;
    public GameObject RadialOpt_3;
    public GameObject RadialOpt_4;
    public GameObject RadialOpt_5;
    public GameObject RadialOpt_6;
    public GameObject RadialOpt_7;
    public GameObject RadialOpt_8;



    /// <summary>
    /// Farbe_Normal marks idle slices and Farbe_ImKreis marks the slice under the pointer.
    /// </summary>
    public Color Farbe_Normal;
    public Color Farbe_ImKreis;
    public Color Farbe_Klick;

    //Lokler Spieler
    public GameObject LoklerSpieler;

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// OnEnable sets the flag and OnDisable clears it, so it follows this object's active state.
    /// </summary>
    private void OnEnable()
    {
        LoklerSpieler.transform.GetComponent<Steuerrung>().RadialOffen = true;
    }
    void OnDisable()
    {
        LoklerSpieler.transform.GetComponent<Steuerrung>().RadialOffen = false;
    }

    /// <summary>
    /// Resets GO's image to Farbe_Normal one second after it starts. It has an effect only when run
    /// with StartCoroutine, and Update may recolour the image before then.
    /// </summary>
    public IEnumerator AusblendenNachKlick(GameObject GO)
    {
        yield return new WaitForSeconds(1);
        GO.transform.GetComponent<RawImage>().color = Farbe_Normal;
    }


    // Update is called once per frame
    void Update()
    {
        // Pointer position minus the screen centre: on a 1920×1080 screen, a pointer at (960,
        // 1000) gives (0, 460), which normalises to (0, 1).
        moveInput.x = Mouse.current.position.ReadUnprocessedValue().x - Screen.width / 2f;
        moveInput.y = Mouse.current.position.ReadUnprocessedValue().y - Screen.height / 2f;
        moveInput.Normalize();
        // When the pointer sits exactly on the centre, Normalize leaves a zero vector, so nothing
        // is recoloured or clicked and the previous colours stay.
        if (moveInput != Vector2.zero) //Immer eine Richtung in den Eingabewerten?
        {
            // x is negated, so 0 degrees points left and the angle grows through up (90), right
            // (180) and down (-90, later 270), clockwise on screen.
            float joystickAngle = (Mathf.Atan2(moveInput.y, -moveInput.x) / Mathf.PI); //Atan2 - Koordinatenversatz - Bogenmaß

            // Atan2 divided by PI lies in (-1, 1], so the result lies in (-180, 180].
            joystickAngle *= 180; //Umrechnung in Grad - 360 Grad

            //Unterteilung Pie-Slice-Style
            if (Achtel) //Für 8 kompakt nebeneinander
            {
                // After this the angle lies in (0, 360]. Every bound below is exclusive, so a
                // pointer exactly on a multiple of 45, such as straight up at 90 or straight left
                // at 0, matches no slice.
                if (joystickAngle < 0) { joystickAngle += 360; } //Um die für den 2. Fall erstellten negativ Angles einzubacken
                // Each line colours one slice and resets it otherwise, so at most one slice is
                // lit; a pointer slightly right of straight up, at 120 degrees, lights
                // RadialOpt_1.
                if (joystickAngle > 0 && joystickAngle < 45) { RadialOpt_7.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_7.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 45 && joystickAngle < 90) { RadialOpt_8.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_8.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 90 && joystickAngle < 135) { RadialOpt_1.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_1.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 135 && joystickAngle < 180) { RadialOpt_2.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_2.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 180 && joystickAngle < 225) { RadialOpt_3.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_3.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 225 && joystickAngle < 270) { RadialOpt_4.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_4.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 270 && joystickAngle < 315) { RadialOpt_5.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_5.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 315 && joystickAngle < 360) { RadialOpt_6.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_6.transform.GetComponent<RawImage>().color = Farbe_Normal; }

                // Uses the same ranges as the colouring, so the click goes to the highlighted
                // slice's button; with no slice highlighted, nothing fires.
                if (SpielerInput_Tasten.IsPressedDown("interagieren"))
                {
                    if (joystickAngle > 0 && joystickAngle < 45) { Inter_7.onClick.Invoke(); }
                    if (joystickAngle > 45 && joystickAngle < 90) { Inter_8.onClick.Invoke(); }
                    if (joystickAngle > 90 && joystickAngle < 135) { Inter_1.onClick.Invoke(); }
                    if (joystickAngle > 135 && joystickAngle < 180) { Inter_2.onClick.Invoke(); }
                    if (joystickAngle > 180 && joystickAngle < 225) { Inter_3.onClick.Invoke(); }
                    if (joystickAngle > 225 && joystickAngle < 270) { Inter_4.onClick.Invoke(); }
                    if (joystickAngle > 270 && joystickAngle < 315) { Inter_5.onClick.Invoke(); }
                    if (joystickAngle > 315 && joystickAngle < 360) { Inter_6.onClick.Invoke(); } 
                }
            }

            // Uses slots 7, 1, 3 and 5 as 90-degree quadrants, and slots 2, 4, 6 and 8 keep their
            // last colour. If Achtel is also set, the angle is already shifted, so the add below
            // does nothing and these colours replace the ones just set.
            if (Viertel) //Für 4 kompakt im Kreis
            {
                if (joystickAngle < 0) { joystickAngle += 360; } //Um die für den 2. Fall erstellten negativ Angles einzubacken
                // Quadrants: upper-left is 7, upper-right is 1, lower-right is 3 and lower-left is
                // 5.
                if (joystickAngle > 0 && joystickAngle < 90) { RadialOpt_7.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_7.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 90 && joystickAngle < 180) { RadialOpt_1.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_1.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 180 && joystickAngle < 270) { RadialOpt_3.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_3.transform.GetComponent<RawImage>().color = Farbe_Normal; }
                if (joystickAngle > 270 && joystickAngle < 360) { RadialOpt_5.transform.GetComponent<RawImage>().color = Farbe_ImKreis; } else { RadialOpt_5.transform.GetComponent<RawImage>().color = Farbe_Normal; }

                // The same quadrant ranges pick the button; if Achtel is also set, one press can
                // invoke a button from each block.
                if (SpielerInput_Tasten.IsPressedDown("interagieren"))
                {
                    if (joystickAngle > 0 && joystickAngle < 90) { Inter_7.onClick.Invoke(); }
                    if (joystickAngle > 90 && joystickAngle < 180) { Inter_1.onClick.Invoke(); }
                    if (joystickAngle > 180 && joystickAngle < 270) { Inter_3.onClick.Invoke(); }
                    if (joystickAngle > 270 && joystickAngle < 360) { Inter_5.onClick.Invoke(); }
                }
            }
        }
    }
}
