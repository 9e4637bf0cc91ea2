using UnityEngine;

// Streamer-Status des Spielers: beim Speichern und Beenden (Pause) wird ein laufender Stream beendet
public class StreamParent : MonoBehaviour
{
    public bool Spieler_Ist_Streamer;
    public bool Stream_Live;

    public void EndStream()
    {
        Stream_Live = false;
    }
}
