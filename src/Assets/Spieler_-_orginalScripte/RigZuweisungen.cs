using UnityEngine;

// Sitzt auf jedem Charakter-Skin: die Rig-Objekte der Arme dieses Skins, die SteuerungInventar.WechselPosObj beim Skinwechsel übernimmt
public class RigZuweisungen : MonoBehaviour
{
    public GameObject ArmPos; //rechter Arm (TwoBoneIK), Kinder: Aktiv-, Inaktiv- und Aktiv2-Position
    public GameObject ArmPosTargetItem; //Ziel des rechten Arms für den Gegenstand in der Hand
    public GameObject ArmPosL; //linker Arm (TwoBoneIK)
    public GameObject ArmPos_TL_Links; //linker Arm für die Taschenlampe links
    public GameObject ArmPos_L_Koffer; //linker Arm für den Koffer
    public GameObject ArmPos_R_Koffer; //rechter Arm für den Koffer
}
