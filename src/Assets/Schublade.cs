using UnityEngine;
using Photon.Pun;

// Eine Schublade: per Klick auf- oder zuschieben (Klick), Hover-Symbol in Reichweite (HoverTextSchrift)
public class Schublade : MonoBehaviour
{
    public bool offen;
    public bool MausDrüber; //Spieler schaut in Reichweite auf die Schublade
    public float Auszug = 0.3f; //so weit wird die Schublade herausgezogen
    public float speed = 1f;
    public Vector3 ZuPosition;
    public Vector3 AufPosition;

    void Start()
    {
        ZuPosition = transform.localPosition;
        AufPosition = ZuPosition + transform.localRotation * Vector3.forward * Auszug;
    }

    public void EasySchublade(GameObject Spieler)
    {
        Spieler.transform.GetComponent<Klick>().ZuletztVerwendet_Schublade = gameObject;
        GetComponent<PhotonView>().RPC("RPC_EasySchublade", RpcTarget.AllBufferedViaServer, !offen);
    }

    [PunRPC]
    void RPC_EasySchublade(bool Offen)
    {
        offen = Offen;
    }

    void Update()
    {
        if (offen)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, AufPosition, speed * Time.deltaTime);
        }
        else
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, ZuPosition, speed * Time.deltaTime);
        }
    }
}
