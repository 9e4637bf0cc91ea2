using UnityEngine;

// Auf der Beschriftung einer Tasten-Schaltflaeche: wartet diese Schaltflaeche gerade auf die neue Taste?
public class TastenBelegungUI : MonoBehaviour
{
    public bool WaitForKeyNewInput;
}
