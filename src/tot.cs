using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

// Die Leiche eines gestorbenen Spielers (EigenePreFabs/Tot). Kind 0 trägt die Zuschauerkamera und den AudioListener des Toten:
// zeigt er damit auf einen lebenden Spieler, erscheint der Hinweis (TR_HoverText), per Klick folgt die Kamera diesem Spieler
public class tot : MonoBehaviour
{
    public GameObject ToterSpieler; //der Spieler, dem diese Leiche gehört
    public string SpielerTotID; //UserId des toten Spielers
    public bool MussZurLeicheTeleportiertWerden; //im Traumland gestorben: der Spieler wird zur Leiche gebracht
    public string TR_HoverText; //übersetzter Hinweis, kommt von deepl_integration.TranslateStringFollowPlayer
    public Text HoverText; //Anzeige des Hinweises
    public GameObject VerfolgterSpieler; //dem folgt die Zuschauerkamera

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

    void Update()
    {
        if (GetComponent<PhotonView>().IsMine)
        {
            Camera Zuschauerkamera = transform.GetChild(0).transform.GetComponent<Camera>();
            HoverText.text = "";

            if (Physics.Raycast(Zuschauerkamera.ScreenPointToRay(SpielerInput_Tasten.MousePosition()), out RaycastHit hit) && hit.collider.gameObject.tag == "Player" && hit.collider.gameObject != ToterSpieler)
            {
                HoverText.text = TR_HoverText;
                if (SpielerInput_Tasten.IsPressedDown("interagieren"))
                {
                    VerfolgterSpieler = hit.collider.gameObject;
                }
            }

            if (VerfolgterSpieler != null)
            {
                Zuschauerkamera.transform.position = VerfolgterSpieler.transform.position + VerfolgterSpieler.transform.rotation * new Vector3(0, 2f, -2.5f);
                Zuschauerkamera.transform.LookAt(VerfolgterSpieler.transform);
            }
        }
    }
}
