/*
 * Decides when the ghost may strike a player. FindNearestPlayer picks the closest living player
 * from the scene's Player-tagged objects. Attacke starts the damage coroutine on a single client
 * per ghost: the client that owns its PhotonView when a player steers it, otherwise the master
 * client. The GeiftGeradeAn flag blocks a second attack while one is already flagged.
 */
using UnityEngine;
using Photon.Pun;
using UnityEngine.SceneManagement;
using ExitGames.Client.Photon;


public partial class Geist : MonoBehaviour
{
    //1. GeistAttackeSpieler : findet nächsten spieler
    public static GameObject FindNearestPlayer(GameObject Quelle)
    {
        // The threshold starts at 5.0 and shrinks to each accepted distance, so later players must
        // be nearer still. With players at 4.0 and then 2.0, the threshold drops to 4.0 and then
        // to 2.0, and the second one wins. If the 2.0 player comes first, the 4.0 player is never
        // accepted.
        float entfernungGeistvsPlayer = 5.0f;
        GameObject Player = null;

        //find alle Player
        GameObject[] PlayerArray = GameObject.FindGameObjectsWithTag("Player");

        //alle im Speicher befindlichen Spieler werden überprüft
        foreach (GameObject G in PlayerArray)
        {
            //wenn der Spieler in Distanz von weniger als 5.0f gefunden wird kommt er in die Prüfung
            if (Vector3.Distance(Quelle.transform.position, G.transform.position) < entfernungGeistvsPlayer && !G.transform.GetComponent<Spieler>().gestorben)
            {
                //nur player die noch leben
                entfernungGeistvsPlayer = Vector3.Distance(Quelle.transform.position, G.transform.position);
                Player = G;
                Debug.Log("GeistAttackeSpieler Spieler ist näher dran: " + Player.transform.GetComponent<Spieler>().Spielername + ". Die Distanz betägt: " + Vector3.Distance(Quelle.transform.position, Player.transform.position));
            }
        }

        // If no living player was within 5.0, the threshold stays 5.0 and the result is null.
        // Whenever it is below 2.8, Player has been assigned, because the threshold only drops
        // when a player is accepted.
        if (entfernungGeistvsPlayer < 2.8f)
        //nur next player wird innerhalb der letzten nahesten distanz bestimmt
        {
            Debug.Log("GeistAttackeSpieler der nächste Spieler ist: " + Player.transform.GetComponent<Spieler>().Spielername + ". Die Distanz betägt: " + Vector3.Distance(Quelle.transform.position, Player.transform.position));
            return Player;
        }
        else
        {
            Debug.Log("GeistAttackeSpieler kein Spieler befindet sich in Reichweite von 2.8f!");
            return null;
        }
    }

    private void OnDestroy()
    {
    }

    /// <summary>
    /// Both branches start a coroutine only on the one client that should run the attack. On every
    /// other client the call only logs.
    /// </summary>
    public void Attacke()
    {
        Debug.Log("NeueAttacke: in Attacke!");
        if (GesteuertVonSpieler)
        {
            if (transform.GetComponent<PhotonView>().IsMine)
            {
                // While GeiftGeradeAn is true, further Attacke calls start nothing, so coroutines
                // do not stack.
                if (!GeiftGeradeAn)
                {
                    GeiftGeradeAn = true;
                    StartCoroutine(SpielerDamageGesteuertVomSpieler());
                }
            }
        }
        else
        {
            if (PhotonNetwork.IsMasterClient)
            {
                if (!GeiftGeradeAn)
                {
                    GeiftGeradeAn = true;
                    StartCoroutine(SpielerDamage());
                }
            }
        }
    }

}
