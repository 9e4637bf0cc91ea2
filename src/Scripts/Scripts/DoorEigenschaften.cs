using UnityEngine;

/// <summary>
/// Data-only component. WirklicherEingang is set per door in the Inspector.
/// </summary>
public class DoorEigenschaften : MonoBehaviour
{
    public bool WirklicherEingang; //einstellen, dass dies die gewünschte Tür ist, durch die man segeht
}
