using UnityEngine;

public class NamenSchildPosScript : MonoBehaviour
{
    public bool AuszeichnungSeparat; //Sitzt die Auszeichnung bei diesem Outfit getrennt vom Namensschild?
    public Vector3 Pos_Standard;
    public Vector3 Pos_Separat;
}
