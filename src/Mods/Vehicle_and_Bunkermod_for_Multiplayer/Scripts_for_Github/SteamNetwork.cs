using UnityEngine;

public class SteamNetwork : MonoBehaviour
{
    public string RaumName; //Der Name des Photon-Raums, zu dem die Steam-Lobby gehört

    public void ErhalteRaumNamen(string Name)
    {
        RaumName = Name;
    }
}
