using UnityEngine;

// Sitzt auf einer platzierten Videokamera: ihr Bildschirm, den MediaMother auf dem Medientisch anzeigt
public class CameraKomponenten : MonoBehaviour
{
    public GameObject Bildschirm;
}
