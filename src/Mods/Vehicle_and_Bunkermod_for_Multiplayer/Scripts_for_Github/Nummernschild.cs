using UnityEngine;

public class Nummernschild : MonoBehaviour
{
    public string Nummer; //Die Raumnummer, die auf dem Nummernschild des Autos steht
}
