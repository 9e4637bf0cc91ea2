/*
 * When this object is enabled, every object tagged Player runs its Spieler.TeleportZumSpawnSpieler
 * coroutine, hosted on this component, so deactivating this object stops them.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class LvlStart : MonoBehaviour
{
    public GameObject PhotonNetzwerk;
    public int ZufallsNummer;
    public int DieseNummer;
    public GameObject MusikPlayer_Ort;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    private void OnEnable()
    {


        foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
        {
            StartCoroutine(Spieler.transform.GetComponent<Spieler>().TeleportZumSpawnSpieler());
        }
    }
}
