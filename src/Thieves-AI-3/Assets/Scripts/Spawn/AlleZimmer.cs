using System.Collections.Generic;
using UnityEngine;

public class AlleZimmer : MonoBehaviour
{
    public List<GameObject> AlleRäume = new List<GameObject>(); // die Zimmer tragen sich selbst ein
    public string GeistImZimmer; // Raum, in dem die Kreatur gerade ist
}
