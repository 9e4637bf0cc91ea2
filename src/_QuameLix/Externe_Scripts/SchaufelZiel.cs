using UnityEngine;

// Sitzt auf der Grab- und Benzinzone eines Grabes (Schaufel, Salz, Benzin)
public class SchaufelZiel : MonoBehaviour
{
    public GameObject Grab; //das Grab, zu dem diese Zone gehört
}
