using UnityEngine;

// Haelt die uebersetzten Namen der Bildschirmmodi, die deepl_integration.TranslateScreenMode eintraegt
public class ScreenModeChange : MonoBehaviour
{
    public string Vollbild_TR;
    public string Rahmenlos_TR;
    public string Fenster_TR;
    public bool Übersetzegerade;
}
