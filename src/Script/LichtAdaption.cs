using System.Collections.Generic;
using UnityEngine;

public class LichtAdaption : MonoBehaviour
{
    public bool LichtAdapt_An;
    public List<GameObject> V_Box;
    public Light Licht;
    public List<GameObject> V_Box_Sichtbar;
    public int Intervall;
    void Update()
    {   
        if (LichtAdapt_An == true){
            Berechnung();
        }

        if (Input.GetKeyDown(KeyCode.L)){//zu Testzwecken
            if(LichtAdapt_An == true){
                LichtAdapt_An = false;
            }else{
                LichtAdapt_An = true;
            }
        }

    }
    
    /// <summary>
    /// Intervall must not be zero, as the modulo divides by it.
    /// </summary>
    public void Berechnung(){
        // On frames that are multiples of Intervall, the visible boxes are gathered and the light
        // follows them. On every other frame the list is emptied. With Intervall 10, frames 11–19
        // clear the list and frame 20 checks again.
        if (Time.frameCount % Intervall == 0){//Wir nutzen das Intervall für einige Performanceverbesserungen
            foreach (GameObject Box in V_Box){
                // isVisible is true while any camera renders the box, including the editor scene
                // view.
                if (Box.transform.GetComponent<Renderer>().isVisible == true){//Ist die V-Box sichtbar, wird sie in eine Liste hinzugefügt
                    V_Box_Sichtbar.Add(Box);
                }
            }
            if (V_Box_Sichtbar.Count > 0){//Wenn es V-Boxen in der Liste gibt
                if( Licht.enabled == false ){//und das Licht aus ist, soll es angehen
                    Licht.enabled = true;
                }
            }else if( Licht.enabled == true ){//wenn die Liste leer ist UND das Licht noch an ist soll es ausgehen (Energie sparen). 
                Licht.enabled = false;
            }         
        }else{
            V_Box_Sichtbar.Clear();
        }
    }

}
