using UnityEngine;

public class MovementSound : MonoBehaviour
{
    public bool tür;

    // Bewegungsgeräusch, wenn die Tür von außen (Animation) bewegt wird
    public void PlaySoundExtern()
    {
        if (tür)
        {
            door TürObj = transform.GetComponent<door>();
            TürObj.Tür.PlayOneShot(TürObj.DoorCreek);
        }
    }
}
