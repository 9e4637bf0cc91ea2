using UnityEngine;

public class BunkerheftRaum : MonoBehaviour
{
    //Der Bunkerraum (mit seinem BunkerRaum-Script), zu dem dieses Bunkerheft gehört
    public GameObject Raum;
}
