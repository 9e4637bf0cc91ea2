using UnityEngine;

public class TürGriff : MonoBehaviour
{
    public GameObject DoorObj; // die Tür, zu der dieser Trigger gehört (setzt door)
}
