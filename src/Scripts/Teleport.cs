using Photon.Pun;
using UnityEngine;

public class Teleport : MonoBehaviour
{
    public bool teleportiert; //Ist der Spieler gerade im Traumland der Kreatur?

    //Bringt den eigenen Spieler zum Spawnplatz der gerade geladenen Szene
    public void TeleportZumSpawn()
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            teleportiert = false;
            SetzePosition(GameObject.Find("PlayerSpawner").transform.position);
        }
    }

    //Die Kreatur holt den Spieler in ihr Traumland
    public void TeleportZumSpawnTP()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_TeleportZumSpawnTP", RpcTarget.AllViaServer);
    }

    [PunRPC]
    public void RPC_TeleportZumSpawnTP()
    {
        teleportiert = true;

        if (transform.GetComponent<PhotonView>().IsMine)
        {
            SetzePosition(GameObject.Find("PlayerSpawnTP").transform.position);
        }
    }

    //Der Spieler kommt aus dem Traumland zurück an die angegebene Stelle
    public void TeleportAusTraumland(Vector3 Ziel)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_TeleportAusTraumland", RpcTarget.AllViaServer, Ziel);
    }

    [PunRPC]
    public void RPC_TeleportAusTraumland(Vector3 Ziel)
    {
        teleportiert = false;

        if (transform.GetComponent<PhotonView>().IsMine)
        {
            SetzePosition(Ziel);
        }
    }

    //Das Todesobjekt des Spielers (die Leiche) wird an die angegebene Stelle gesetzt
    public void TeleportTodObjekt(Vector3 Ziel)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_TeleportTodObjekt", RpcTarget.AllViaServer, Ziel);
    }

    [PunRPC]
    public void RPC_TeleportTodObjekt(Vector3 Ziel)
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            transform.GetComponent<Spieler>().Tot.transform.position = Ziel;
        }
    }

    //Der CharacterController würde die neue Position sonst überschreiben, deshalb wird er kurz ausgeschaltet
    void SetzePosition(Vector3 Ziel)
    {
        CharacterController Controller = transform.GetComponent<CharacterController>();
        bool WarAn = Controller.enabled;
        Controller.enabled = false;
        transform.position = Ziel;
        Controller.enabled = WarAn;
    }
}
