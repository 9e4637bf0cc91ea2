/*
 * Every frame, sets the TextMeshPro text on this object from three inputs: its parent's name ("SP"
 * or "Join"), whether the active scene is one of the two main menu scenes, and the language string
 * read from the component on the object named "Spracheinstellungen". A language value other than
 * "Deutsch" or "English" leaves the text as it is.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

//Dieses Skript passt den Text auf dem Button je nach eingestellter Sprache und aktueller Szene an
public class MenuBeschriftungAnpassen : MonoBehaviour
{
    /// <summary>
    /// Polling each frame means a language switch or scene load shows up on the next frame. It
    /// needs a parent transform, and the SP branch and the menu Join branch need an object named
    /// "Spracheinstellungen" in the scene.
    /// </summary>
    void Update()
    {
        //Der Button "SP" zeigt im Hauptmenü die Levelauswahl an, in allen anderen Szenen das Beenden des Auftrags
        if (transform.parent.gameObject.name == "SP")
        {
            // Both menu scene names count as the main menu, and any other scene takes the else
            // branch.
            if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
            {
                // The inequality check writes the text only when it differs, so after switching
                // from English to Deutsch it is assigned once rather than every frame.
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch" && GetComponent<TextMeshPro>().text != "Levelauswahl")
                {
                    GetComponent<TextMeshPro>().text = "Levelauswahl";
                }
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "English" && GetComponent<TextMeshPro>().text != "Choose Level")
                {
                    GetComponent<TextMeshPro>().text = "Choose Level";
                }
            }
            else
            {
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch" && GetComponent<TextMeshPro>().text != "Auftrag beenden")
                {
                    GetComponent<TextMeshPro>().text = "Auftrag beenden";
                }
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "English" && GetComponent<TextMeshPro>().text != "End Mission")
                {
                    GetComponent<TextMeshPro>().text = "End Mission";
                }
            }
        }
        //Der Join Button zeigt nur im Hauptmenü einen Text an, in allen anderen Szenen wird sein Text geleert
        if (transform.parent.gameObject.name == "Join")
        {
            if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
            {
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch" && GetComponent<TextMeshPro>().text != "beitreten")
                {
                    GetComponent<TextMeshPro>().text = "beitreten";
                }
                if (GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache == "English" && GetComponent<TextMeshPro>().text != "join")
                {
                    GetComponent<TextMeshPro>().text = "join";
                }
            }
            else
            {
                // Outside the menus the Join label is cleared whatever the language, so no
                // language lookup happens here.
                if (GetComponent<TextMeshPro>().text != "")
                {
                    GetComponent<TextMeshPro>().text = "";
                }
            }
        }
    }
}
