using UnityEngine;

public class ExoSchreiArtefakteRaum : MonoBehaviour
{
    //Übungsraum für den Exorzismus im Bunker: welche Zeile des Exorzismus als nächste gesprochen wird (0 bis 3).
    //Das BunkerParentScript zählt sie für alle Spieler hoch.
    public int Exorzismus_Stufe;
}
