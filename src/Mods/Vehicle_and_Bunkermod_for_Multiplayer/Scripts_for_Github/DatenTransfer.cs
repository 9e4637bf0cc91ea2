using UnityEngine;

public class DatenTransfer : MonoBehaviour
{
    public string Namenstext; //Der eingegebene Spielername, der an den erstellten Spieler weitergegeben wird
}
