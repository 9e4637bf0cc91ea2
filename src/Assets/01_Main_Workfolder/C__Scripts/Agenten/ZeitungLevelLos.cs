/*
 * Starts a level from the newspaper once an article is selected in the shared ZeitungLevelAuswahl
 * on the parent. Update polls that selection each frame, turning the first child's label red and
 * setting ready when a level name is present. StarteLVL runs only on the master client. It plays
 * the engine sound on every client through an RPC, shows the loading screen, turns on Photon's
 * scene sync, closes the user's windows and resets the journal.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class ZeitungLevelLos : MonoBehaviour
{
    public GameObject ZeitungParent;
    public bool ready;

    public bool WechselGestartet;

    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    public bool LadeBefehlLVLerteilt;

    public AudioSource Motor;
    public AudioClip MotorLosSound;

    // Start is called before the first frame update
    void Start()
    {
        transform.GetChild(0).transform.GetComponent<Text>().color = Color.white;
        ready = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL != "")
        {
            transform.GetChild(0).transform.GetComponent<Text>().color = Color.red;
            ready = true;
        }
        else
        {
            transform.GetChild(0).transform.GetComponent<Text>().color = Color.white;
            ready = false;
        }
    }

    [PunRPC]
    public void RPC_StartEngine()
    {
        // The audio source is looked up by name only on the first call, and the stored reference
        // is reused after that.
        if (Motor == null)
        {
            Motor = GameObject.Find("MotorSound").transform.GetComponent<AudioSource>();
        }

        // Stopping first cuts off whatever the source is playing before the one-shot clip starts.
        Motor.Stop();

        Motor.PlayOneShot(MotorLosSound);


    }

    public void StartEngine()
    {
        // AllViaServer routes the call through the server, so the master also gets it in the same
        // order as the other clients.
        transform.GetComponent<PhotonView>().RPC("RPC_StartEngine", RpcTarget.AllViaServer);
    }

    public void StarteLVL()
    {
        if (ready && ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählesOverlay != null && ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL != "" && !WechselGestartet)
        {
            // Non-master clients leave here; for them the level switch happens only through the
            // master's scene sync.
            if (!PhotonNetwork.IsMasterClient) 
            {
                return;
            }

            

             StartEngine();

            ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().LoadLadeScreen();
            // With this on, a later scene load by the master is carried over to the other clients
            // in the room.
            PhotonNetwork.AutomaticallySyncScene = true;


            WechselGestartet = true;
            ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().Benutzer.transform.GetComponent<Steuerrung>().AlleFensterSchließen();
            // The journal exists only in some scenes, so the lookup is checked for null before
            // reset.
            if (GameObject.Find("Buch") != null)
            {
                GameObject.Find("Buch").transform.GetComponent<BuchNotizen>().ResetJournal();
            }

           
        }

        WechselGestartet = false;
    }
}
