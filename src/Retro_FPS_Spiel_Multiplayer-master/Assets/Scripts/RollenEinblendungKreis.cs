using System.Collections.Generic;
using UnityEngine;

public class RollenEinblendungKreis : MonoBehaviour
{
    public GameObject Kreisel; //Dessen Image füllt sich, während die Rollenfähigkeit aufgeladen wird
    public List<GameObject> RollenLogos = new List<GameObject>(); //Index = Rollennummer, 0 = keine Rolle

    //Zeigt im Kreis das Logo der gewählten Rolle
    public void PasseLogoAn(int Rolle)
    {
        for (int i = 0; i < RollenLogos.Count; i++)
        {
            RollenLogos[i].SetActive(i == Rolle);
        }
    }
}
