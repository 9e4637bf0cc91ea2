using Photon.Pun;
using UnityEngine;

public class LVLrandomizer : MonoBehaviour
{
    public GameObject[] LvLStarts; //Die Startlevel des Hubs, Index 0 ist der Bunker (LvLStartBunker)
    public int ZufallsNummer;

    //Wählt das Startlevel für diesen Spieler: den Bunker, sobald er gekauft ist, sonst ein zufälliges der anderen
    public void RandomStartLVL()
    {
        StartLVLSetzen(StartLVLWaehlen());
    }

    //Der Host wählt das Startlevel und setzt es für alle Spieler im Raum
    public void RandomStartLVL_AlleSpieler()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_StartLVLSetzen", RpcTarget.AllViaServer, StartLVLWaehlen());
    }

    [PunRPC]
    public void RPC_StartLVLSetzen(int Nummer)
    {
        StartLVLSetzen(Nummer);
    }

    int StartLVLWaehlen()
    {
        if (DataToSave.Load("BunkerGekauft", "0") == "1")
        {
            return 0;
        }
        return Random.Range(1, LvLStarts.Length);
    }

    //Nur das gewählte Startlevel bleibt aktiv; beim Aktivieren holt dessen LvlStart die Spieler zum Spawnplatz
    void StartLVLSetzen(int Nummer)
    {
        ZufallsNummer = Nummer;

        for (int i = 0; i < LvLStarts.Length; i++)
        {
            LvLStarts[i].SetActive(i == Nummer);
        }
    }
}
