using System.Collections.Generic;
using UnityEngine;

// Sitzt auf einem Radialmenü der Sprachzeilen (Ghostbox oder Exorzismus): die Knöpfe des Menüs rufen RadialStimme mit ihrer Nummer auf,
// der Spieler spricht die Zeile mit der Stimme seines Skins und sie wird wie gesprochen erkannt
public class StimmerkennungRadial : MonoBehaviour
{
    public bool GB; //Menü der Ghostbox-Fragen
    public bool Exo; //Menü der Exorzismus-Zeilen
    public List<string> Sätze; //die Zeile je Knopf, in der Reihenfolge der Clips

    public List<AudioClip> ListeExo_W;
    public List<AudioClip> ListeExo_M;
    public List<AudioClip> ListeExo_Renmero;
    public List<AudioClip> ListeExo_Fensabex;

    public List<AudioClip> ListeGB_W;
    public List<AudioClip> ListeGB_M;
    public List<AudioClip> ListeGB_Renmero;
    public List<AudioClip> ListeGB_Fensabex;

    public void RadialStimme(int Nummer)
    {
        transform.GetComponent<RadialMenu>().LoklerSpieler.transform.GetComponent<Spieler>().RadialStimmeFkt(Sätze[Nummer], GB, Exo, Nummer);
    }
}
