using UnityEngine;

public class RollenObjekt_Arbeitsraum : MonoBehaviour
{
    public int Rollennummer; //Die Rolle, zu der dieser Arbeitsplatz im Bunker gehört
    public string RollenObjektName; //Der Name des Rollenobjekts unter Drops/RollenObjekte

    //Der Spieler nimmt das Rollenobjekt dieses Arbeitsplatzes auf und kann es später mit "drop_rollobject" ablegen
    public void RollenObjektAufheben(GameObject Spieler)
    {
        Spieler.transform.GetComponent<RollenSpieler>().RollenObjekt = RollenObjektName;
    }
}
