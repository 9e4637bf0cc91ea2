/*
 * Fills a debug panel each frame with the ghost's state and the network connection status. Outside
 * the menu and loading scenes it finds the object tagged "Geist" and copies its name, type, aggro,
 * difficulty, sighting, hunt and target fields into the text fields. Inside those scenes all ghost
 * fields show "-". The online label is updated in every scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Photon.Pun;

public class GeistDebugPlayer : MonoBehaviour
{
    public GameObject Geist;

    //UI
    public Text aktAggro;
    public Text Schwierigkeit;
    public Text GeistSiehtDich;
    public Text SichtAggroMulti;
    public Text JagdModus;
    public Text GejagterSpieler;
    public Text DebugAggro;
    public Text Vernichtet;
    public Text GeisterName;
    public Text GeisterTyp;
    public Text Tödlich;
    public Text Ziel;
    public Text Online;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // These three scenes are treated as having no ghost, so the panel shows placeholders
        // there.
        if(SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "MainMenuAfterStart" && SceneManager.GetActiveScene().name != "Loading")
        {
            // The ghost is searched for again every frame, so a newly spawned or replaced ghost
            // appears without extra setup.
            Geist = GameObject.FindGameObjectWithTag("Geist");

            GeisterName.text = Geist.transform.GetComponent<Geist>().Vorname.ToString() + " " + Geist.transform.GetComponent<Geist>().Nachname.ToString();
            GeisterTyp.text = Geist.transform.GetComponent<Geist>().Geist_Typ.ToString();

            aktAggro.text = Geist.transform.GetComponent<Geist>().AggroLevel.ToString();
            Schwierigkeit.text = Geist.transform.GetComponent<Geist>().Schwierigkeitsgrad.ToString();

            GeistSiehtDich.text = Geist.transform.GetComponent<Geist>().GeistSiehtSpieler.ToString();
            SichtAggroMulti.text = Geist.transform.GetComponent<Geist>().AggroBoostBeiSichtStart.ToString();

            JagdModus.text = Geist.transform.GetComponent<Geist>().JagdModus.ToString();

            // Shows only the first entry of Jobs, or "KEINE" when the list is empty.
            if (Geist.transform.GetComponent<Geist>().Jobs.Count != 0)
            {
                Tödlich.text = Geist.transform.GetComponent<Geist>().Jobs[0];
            }
            else
            {
                Tödlich.text = "KEINE";
            }
            
            
            // Shows the hunted player's name through its Spieler component, or "-" when there is
            // no victim.
            if(Geist.transform.GetComponent<Geist>().Opfer != null)
            {
                GejagterSpieler.text = Geist.transform.GetComponent<Geist>().Opfer.transform.GetComponent<Spieler>().Spielername;
            }
            else
            {
                GejagterSpieler.text = "-";
            }


            DebugAggro.text = Geist.transform.GetComponent<Geist>().SofortAggroBeiSicht.ToString();
            Vernichtet.text = Geist.transform.GetComponent<Geist>().Zerstört.ToString();

            if(Geist.transform.GetComponent<Geist>().AktuellesZiel != null)
            {
                Ziel.text = Geist.transform.GetComponent<Geist>().AktuellesZiel.name;
            }
            else
            {
                Ziel.text = "-";
            }
            
        }
        else
        {
            DebugAggro.text = "-";
            GeisterName.text = "-";
            GeisterTyp.text = "-";
            aktAggro.text = "-";
            Schwierigkeit.text = "-";

            GeistSiehtDich.text = "-";
            SichtAggroMulti.text = "-";

            JagdModus.text = "-";
            Tödlich.text = "-";
            GejagterSpieler.text = "-";
            Vernichtet.text = "-";
            Ziel.text = "-";
        }

        // Shows a green "ONLINE" when Photon is connected and ready for operations, and a red
        // "OFFLINE" otherwise, including while it is still connecting.
        if (PhotonNetwork.IsConnectedAndReady == true)
        {
            Online.text = "ONLINE";
            Online.color = new Color32(76, 255, 0, 255);
        }
        else
        {
            Online.text = "OFFLINE";
            Online.color = new Color32(255, 18, 0, 255);
        }

    }
}
