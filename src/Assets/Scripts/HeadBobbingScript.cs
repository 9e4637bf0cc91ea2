/*
 * Backs a settings toggle that is saved under the key "HeadBobbing" and applied to the local
 * player's InventarAußenFollow component on child 1. Start first loads the saved value into the
 * toggle and only then sets HeadBobbingGeladen. Before that flag is set, UseToggleHeadBobbing only
 * reads the stored value; after it, each call saves the toggle and applies it to the player.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

public class HeadBobbingScript : MonoBehaviour
{
    public GameObject Spieler;
    public Toggle toggle;

    public bool HeadBobbingGeladen;

    private void OnEnable()
    {
        if(Spieler==null)
        {
            Spieler = FindeLokalenSpieler();
        }
    }
    /// <summary>
    /// Returns the last "Player"-tagged object whose PhotonView is owned locally, or null if none
    /// exists. Every Player object needs a PhotonView.
    /// </summary>
    public static GameObject FindeLokalenSpieler()
    {
        GameObject gefunden=null;
        if (GameObject.FindGameObjectsWithTag("Player").Length > 0)
        {
            foreach (GameObject SpielerGO in GameObject.FindGameObjectsWithTag("Player"))
            {

                if (SpielerGO.transform.GetComponent<PhotonView>().IsMine)
                {
                    gefunden = SpielerGO;
                }
            }
        }
        else
        {
            gefunden = null;
        }


        return gefunden;
    }
    private void Start()
    {

        UseToggleHeadBobbing();
        HeadBobbingGeladen = true;
    }

    /// <summary>
    /// Looks up the local player again if needed, and does nothing if none exists yet.
    /// </summary>
    public void ChangeHeadBobbing()
    {
        if (Spieler == null)
        {
            Spieler = FindeLokalenSpieler();
        }
        if (Spieler == null)
        {
            return;
        }
        if (toggle.isOn == true)
        {
            Spieler.transform.GetChild(1).transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = true;
        }
        if (toggle.isOn == false)
        {
            Spieler.transform.GetChild(1).transform.GetComponent<InventarAußenFollow>().AußenInventarAktiv = false;
        }
    }
    /// <summary>
    /// A missing key defaults to "1", so the toggle starts on. A stored value other than "1" or "0"
    /// leaves the toggle unchanged.
    /// </summary>
    public void UseToggleHeadBobbing()
    {

        if (HeadBobbingGeladen == true)
        {
            if (toggle.isOn == true)
            {
                DataToSave.Save("HeadBobbing", "1");
            }
            if (toggle.isOn == false)
            {
                DataToSave.Save("HeadBobbing", "0");
            }
            ChangeHeadBobbing();
        }
        else
        {
            if (DataToSave.Load("HeadBobbing", "1") == "1")
            {
                toggle.isOn = true;
            }
            else if (DataToSave.Load("HeadBobbing", "1") == "0")
            {
                toggle.isOn = false;
            }            
        }
    }
}
