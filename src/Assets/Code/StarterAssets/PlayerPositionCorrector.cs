using Photon.Pun;
using UnityEngine;

public class PlayerPositionCorrector : MonoBehaviour
{
    public GameObject[] SpielerListe;
    public bool[] SpielerBoolPos;
    public bool AlleSpielerInPos;
    // Sucht nach allen Spielern in der aktuellen scene und positioniert sie bei diesem Punkt für den Master Client

    void Start()
    {
        // This runs on every client, and each Player-tagged object present at start is moved onto
        // this point.
        if (GameObject.FindGameObjectsWithTag("Respawn") != null)
        {
            SpielerListe = GameObject.FindGameObjectsWithTag("Player");
            foreach (GameObject playerObj in SpielerListe)
            {
                playerObj.transform.position = transform.position;
            }
        }
    }
    private void Update()
    {

        // Master client only, until the flag is set. SpielerListe is filled once in Start, so
        // players spawned later are never moved here.
        if (PhotonNetwork.IsMasterClient && AlleSpielerInPos == false)
        {
            if (SpielerListe.Length != 0) //Masterclient geht alle gefundenen Spieler durch.
            {
                foreach (GameObject playerObj in SpielerListe)
                {
                    // The last player checked decides AlleSpielerInPos. After one pass every
                    // player is flagged, so the next frame sets it true and ends the loop.
                    if (playerObj.transform.GetComponent<Spieler>().TP_Nach_LVL_Wechsel == false) //Sollte der Spieler nicht nach einem LVL wechsel an diesen platz gebeamt worden sein, dann setze die position des Spielers neu und markiere ihn als gebeamt.
                    {
                        AlleSpielerInPos = false;
                        playerObj.transform.position = transform.position;
                        playerObj.transform.GetComponent<Spieler>().TP_Nach_LVL_Wechsel = true;
                    }
                    else AlleSpielerInPos = true; //Wenn die Spieler bereits gebeamt wurden, dann ist die Prozedur abgeschlossen. 
                }
            }

        }
    }
}
