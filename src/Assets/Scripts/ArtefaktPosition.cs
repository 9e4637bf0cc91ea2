using UnityEngine;

public class ArtefaktPosition : MonoBehaviour
{
    public GameObject ParentObj;
}
