/*
 * Keeps a hover-text or hover-symbol options toggle, chosen by GameObject name, in line with the
 * stored flag "Hover_Text" or "Hover_Symbol" (default 1). A click flips the stored flag and tells
 * the player's HoverTextSchrift to re-read its settings.
 */
using UnityEngine;
using UnityEngine.UI;
using ASO2Api;

public class Optionen_Hover : MonoBehaviour
{
    public Toggle ButtonUI;
    /// <summary>
    /// Holds the stored flag, 0 or 1. Any other value leaves the toggle unchanged in Start.
    /// </summary>
    public int Aktiviert;

    /// <summary>
    /// Set at the end of Start, after the toggle has been initialised; the button handlers ignore
    /// calls until then.
    /// </summary>
    public bool StartLaden;

    public GameObject Spieler;

    public GameObject PausenMenu;

    private void OnEnable()
    {
        if (this.Spieler == null)
        {
            // Taken from the Pause component on PausenMenu, so PausenMenu must be assigned
            // whenever Spieler is not.
            this.Spieler = PausenMenu.transform.GetComponent<Pause>().Spieler;
        }

        CheckUp();
    }

    private void Start()
    {
        CheckUp();
        if (Aktiviert == 0)
        {
            ButtonUI.isOn = false;
        }
        if (Aktiviert == 1)
        {
            ButtonUI.isOn = true;
        }
        StartLaden = true;
    }

    private void CheckUp()
    {
        if (this.gameObject.name == "HoverText_BezeichnungObj")
        {
            Aktiviert = int.Parse(DataToSave.Load("Hover_Text", "1"));
        }
        if (this.gameObject.name == "HoverSymbol_BezeichnungObj")
        {
            Aktiviert = int.Parse(DataToSave.Load("Hover_Symbol", "1"));
        }
    }

    public void Button_HoverText()
    {
        if (StartLaden == true)
        {
            // Flips from the stored flag in Aktiviert, not from ButtonUI.isOn. CheckUp then
            // reloads Aktiviert only on the object whose name matches this key.
            if (Aktiviert == 1)
            {
                DataToSave.Save("Hover_Text", "0");
            }
            else
            {
                DataToSave.Save("Hover_Text", "1");
            }

            CheckUp();

            if (this.Spieler != null)
            {
                this.Spieler.transform.GetComponent<HoverTextSchrift>().Update_Hover_Bools();
            }
        }
    }
    public void Button_HoverSymbol()
    {
        if(StartLaden == true)
        {
            if (Aktiviert == 1)
            {
                DataToSave.Save("Hover_Symbol", "0");
            }
            else
            {
                DataToSave.Save("Hover_Symbol", "1");
            }

            CheckUp();

            if (this.Spieler != null)
            {
                this.Spieler.transform.GetComponent<HoverTextSchrift>().Update_Hover_Bools();
            }
        }
    }
}
