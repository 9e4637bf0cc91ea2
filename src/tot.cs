using UnityEngine;
using Photon.Pun;

// Die Leiche eines gestorbenen Spielers (EigenePreFabs/Tot). Kind 0 trägt die Zuschauerkamera und den AudioListener des Toten
public class tot : MonoBehaviour
{
    public GameObject ToterSpieler; //der Spieler, dem diese Leiche gehört
    public string SpielerTotID; //UserId des toten Spielers
    public bool MussZurLeicheTeleportiertWerden; //im Traumland gestorben: der Spieler wird zur Leiche gebracht
    public string TR_HoverText; //übersetzter Hinweis, kommt von deepl_integration.TranslateStringFollowPlayer

    public void ToterSpielerIst(int ViewID)
    {
        GetComponent<PhotonView>().RPC("RPC_ToterSpielerIst", RpcTarget.AllBufferedViaServer, ViewID);
    }

    [PunRPC]
    void RPC_ToterSpielerIst(int ViewID)
    {
        ToterSpieler = PhotonView.Find(ViewID).gameObject;
    }

    void Start()
    {
        if (GetComponent<PhotonView>().IsMine)
        {
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateStringFollowPlayer("follow player"));

            if (MussZurLeicheTeleportiertWerden)
            {
                ToterSpieler.transform.position = transform.position;
                MussZurLeicheTeleportiertWerden = false;
            }
        }
    }
}
