/*
 * Connects two UI toggles to the local player's mouse-look inversion flags and saves every change.
 * Start sets the toggles from the stored InvertedX and InvertedY values and only then sets
 * GeladenInverted; until then ChangeXAxis and ChangeYAxis do nothing. Update keeps searching for
 * the player until it is found, and the change handlers repeat that search if needed.
 */
using UnityEngine;
using UnityEngine.UI;

public class InvertedXYAxis : MonoBehaviour
{
    public GameObject AktuellerSpieler;

    public Toggle InvertedY_Button;
    public Toggle InvertedX_Button;

    public bool GeladenInverted;

    /// <summary>
    /// A missing entry defaults to "0", and any stored value other than "1" leaves the toggle off.
    /// </summary>
    void Start()
    {
        if (DataToSave.Load("InvertedY", "0") == "1")
        {
            InvertedY_Button.isOn = true;
        }
        else
        {
            InvertedY_Button.isOn = false;
        }

        if (DataToSave.Load("InvertedX", "0") == "1")
        {
            InvertedX_Button.isOn = true;
        }
        else
        {
            InvertedX_Button.isOn = false;
        }

        // If the handlers are wired to the toggles' value-change events, setting this flag only
        // after the isOn assignments keeps Start from flipping the player's flags.
        GeladenInverted = true;
    }

 
    void Update()
    {
        
        // Searches Player-tagged objects every frame until it finds one whose PhotonView is owned
        // locally; if several are, the last one found is kept.
        if(AktuellerSpieler == null)
        {
            foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
                if (item.transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
                    AktuellerSpieler = item;
        }
    }

    public void ChangeXAxis()
    {
        if (GeladenInverted == true)
        {
            if (AktuellerSpieler == null)
            {
                foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
                    if (item.transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
                        AktuellerSpieler = item;
            }

            if (AktuellerSpieler != null)
            {
                // The flag on the Mausblick component of the player's second child is flipped
                // rather than copied from the toggle. The saved value follows that flag, "1" for
                // true and "0" for false, and with no local player found nothing is flipped or
                // saved.
                AktuellerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().InvertedX = !AktuellerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().InvertedX;

                if (AktuellerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().InvertedX == true)
                {
                    DataToSave.Save("InvertedX", "1");
                }
                else
                {
                    DataToSave.Save("InvertedX", "0");
                }
            }
        }
    }

    public void ChangeYAxis()
    {
        if(GeladenInverted == true)
        {
            if (AktuellerSpieler == null)
            {
                foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
                    if (item.transform.GetComponent<Photon.Pun.PhotonView>().IsMine)
                        AktuellerSpieler = item;
            }

            if (AktuellerSpieler != null)
            {
                // The same flip-then-save as for the X axis, stored under InvertedY.
                AktuellerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().InvertedY = !AktuellerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().InvertedY;

                if (AktuellerSpieler.transform.GetChild(1).transform.GetComponent<Mausblick>().InvertedY == true)
                {
                    DataToSave.Save("InvertedY", "1");
                }
                else
                {
                    DataToSave.Save("InvertedY", "0");
                }
            }
        }

    }
}
