/*
 * Picks which of several apartments is the target and shows the same one to every networked
 * player. Each client rolls an index in Start, but only the master client broadcasts its value, as
 * a buffered RPC that also reaches late joiners. RPC_SendeWohnungsNummer stores the value and
 * calls AnpassenWohnung to move the apartment and open its door.
 */
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

public class WohnungRandomizer : MonoBehaviour
{
    public int Ziel_Wohnung;
    public int Anzahl_Wohnungen;
    public int Debug_Ziel_Wohnung_Buffer;
    public GameObject[] DummyDoorsArray;
    public GameObject WohnungsObjekt;
    public GameObject[] WohnungsPosObjekte;
    public float[] Y_ZielKoordinaten;
    public List<GameObject> AlleFakeFenster;

    // Start is called before the first frame update
    void Start()
    {
        Anzahl_Wohnungen = DummyDoorsArray.Length;
        // Index from 0 to the door count minus 1; on non-master clients it is replaced when the
        // RPC arrives.
        Ziel_Wohnung = Random.Range(0, Anzahl_Wohnungen);
        Debug_Ziel_Wohnung_Buffer = Ziel_Wohnung;
        if (PhotonNetwork.IsMasterClient)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_SendeWohnungsNummer", RpcTarget.AllBufferedViaServer, Ziel_Wohnung);
        }        
    }

    // Update is called once per frame
    void Update()
    {
        // Changing Ziel_Wohnung directly, for example in the inspector, triggers a fresh random
        // roll rather than using the entered value, and the master broadcasts the new value.
        if (Debug_Ziel_Wohnung_Buffer != Ziel_Wohnung)
        {
            Ziel_Wohnung = Random.Range(0, Anzahl_Wohnungen);
            Debug_Ziel_Wohnung_Buffer = Ziel_Wohnung;
            if (PhotonNetwork.IsMasterClient)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_SendeWohnungsNummer", RpcTarget.AllBufferedViaServer, Ziel_Wohnung);
            }
        }
        

    }

    public void AnpassenWohnung()
    {
        // Keeps x and z and takes only the height of the chosen position object.
        WohnungsObjekt.transform.position = new Vector3(WohnungsObjekt.transform.position.x, 
            WohnungsPosObjekte[Ziel_Wohnung].transform.position.y, WohnungsObjekt.transform.position.z);

        // All doors and fake windows are switched on first and then only the chosen door is
        // hidden, so the door hidden for an earlier choice comes back.
        foreach (GameObject ACC in DummyDoorsArray)
        {
            ACC.SetActive(true);
        }
        foreach (GameObject ACC in AlleFakeFenster)
        {
            ACC.SetActive(true);
        }

        DummyDoorsArray[Ziel_Wohnung].SetActive(false);
    }

    [PunRPC]
    public void RPC_SendeWohnungsNummer(int WNr)
    {
        Ziel_Wohnung = WNr;
        // The buffer is synced too, so Update doesn't treat the received value as a local change.
        Debug_Ziel_Wohnung_Buffer = WNr;
        AnpassenWohnung();
    }
}
