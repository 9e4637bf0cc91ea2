/*
 * A collectable creature power-up that shows its kind, and that the locally controlled creature
 * picks up by touching it. Start calls PowerUpAussehenAnpassen, which hides every logo, writes the
 * label for PowerUpArt into each Schriften text and shows the logo at index PowerUpArt. On trigger
 * entry by a Geist that a player controls through a locally owned PhotonView, the power-up goes
 * into the first free slot of SpielerKreaturSteuerung, slot 1 before slot 2. The pickup then frees
 * its PowerUpPos, leaves the Geist's AllePowerUps list and destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using TMPro;
using UnityEngine.UI;
using Photon.Realtime;

public class KreaturPowerUp : MonoBehaviour
{
    public int PowerUpArt;  //0=Aggrozuwachs, 1=AusAllemAusweichen, 2=Furchtzuwachs, 3=Wandeln, 4=Machtzuwachs, 5=SpielerDropItem
    /// <summary>
    /// Passed to AddPowerUp for every kind. It only shows in the label for kind 0, where Wert 5
    /// gives "Aggro 5".
    /// </summary>
    public int Wert;
    /// <summary>
    /// Spawn point that holds a PowerUpPos component. The pickup code checks it for null before
    /// freeing that slot.
    /// </summary>
    public GameObject PositionZiel;
    
    public List<GameObject> PowerUpLogos;   //0 = Aggrozuwachs, 1 = AusAllemAusweichen, 2 = Furchtzuwachs, 3 = Wandeln, 4 = Machtzuwachs, 5 = SpielerDropItem
    public List<GameObject> Schriften;

    void Start()
    {
        PowerUpAussehenAnpassen();
    }

    public void PositionAnpassen()
    {
        // Places the power-up one unit above the target. A target at (3, 0, 7) gives (3, 1, 7).
        transform.position = new Vector3(PositionZiel.transform.position.x, PositionZiel.transform.position.y+1, PositionZiel.transform.position.z);
    }

    public void PowerUpAussehenAnpassen()
    {
        // Every logo is hidden first, so only the one enabled below stays visible, even on
        // repeated calls.
        foreach (GameObject PowerUpUI in PowerUpLogos)
        {
            PowerUpUI.SetActive(false);
        }

        if (PowerUpArt == 0)
        {
            foreach (GameObject Schrift in Schriften)
            {
                Schrift.transform.GetComponent<TextMeshPro>().text = ("Aggro " + Wert.ToString());
            }
        }
        if (PowerUpArt == 1)
        {
            foreach (GameObject Schrift in Schriften)
            {
                Schrift.transform.GetComponent<TextMeshPro>().text = ("Instant-Hunt");
            }
        }
        if (PowerUpArt == 2)
        {
            foreach (GameObject Schrift in Schriften)
            {
                Schrift.transform.GetComponent<TextMeshPro>().text = ("shock players");
            }
        }
        if (PowerUpArt == 3)
        {
            foreach (GameObject Schrift in Schriften)
            {
                Schrift.transform.GetComponent<TextMeshPro>().text = ("Cloak appearance");
            }
        }
        if (PowerUpArt == 4)
        {
            foreach (GameObject Schrift in Schriften)
            {
                Schrift.transform.GetComponent<TextMeshPro>().text = ("Gain power");
            }
        }
        if (PowerUpArt == 5)
        {
            foreach (GameObject Schrift in Schriften)
            {
                Schrift.transform.GetComponent<TextMeshPro>().text = ("Players drop items in hand");
            }
        }

        // PowerUpArt is used directly as a list index. It must be a valid index into PowerUpLogos
        // or this line throws. Kinds outside 0–5 also leave the label text unchanged.
        PowerUpLogos[PowerUpArt].SetActive(true);
        Debug.Log("PowerUpErstellt! "+PowerUpArt.ToString()+" (0 = AggroBoost, 1 = Instant Hunt, 2 = Furchtzuwachs, 3 = Tarnung, 4 = Machtzuwachs, 5 = SpielerDropItem)");
    }
    
    private void OnTriggerEnter(Collider other)
    {
        //Geist bekommt PowerUp
        if(other.transform.gameObject.tag == "Geist" && other.transform.GetComponent<Geist>().GesteuertVonSpieler && other.transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().IsMine)
        {
            //Wenn kein PowerUp1 belegt ist
            if (!other.transform.GetComponent<Geist>().GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().PowerUp1_vorhanden)
            {
                // Slot 1 is free. The label comes from Schriften[0], so Schriften needs at least
                // one entry. The icon is the main texture of the first material on the active
                // logo.
                other.transform.GetComponent<Geist>().GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().AddPowerUp(1, Wert, PowerUpArt, Schriften[0].transform.GetComponent<TextMeshPro>().text, PowerUpLogos[PowerUpArt].transform.GetComponent<MeshRenderer>().materials[0].mainTexture);

                //Position wieder freigeben
                if(PositionZiel != null)
                {
                    // Clears the spawn point's reference to this pickup.
                    PositionZiel.transform.GetComponent<PowerUpPos>().powerUP = null;
                }

                // The pickup leaves the Geist's list before ClearPowerUpList runs and before
                // Destroy removes the object.
                other.transform.GetComponent<Geist>().AllePowerUps.Remove(gameObject);
                other.transform.GetComponent<Geist>().ClearPowerUpList();
                Destroy(gameObject);
            }
            //Wenn ein PowerUp1 belegt ist
            //Wenn kein PowerUp2 belegt ist
            else if (!other.transform.GetComponent<Geist>().GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().PowerUp2_vorhanden)
            {
                // Reached only when slot 1 is taken. If both slots are taken, nothing happens and
                // the power-up stays in the scene for a later pickup.
                other.transform.GetComponent<Geist>().GeistKamera.transform.GetComponent<SpielerKreaturSteuerung>().AddPowerUp(2, Wert, PowerUpArt, Schriften[0].transform.GetComponent<TextMeshPro>().text, PowerUpLogos[PowerUpArt].transform.GetComponent<MeshRenderer>().materials[0].mainTexture);

                //Position wieder freigeben
                if (PositionZiel != null)
                {
                    PositionZiel.transform.GetComponent<PowerUpPos>().powerUP = null;
                }

                other.transform.GetComponent<Geist>().AllePowerUps.Remove(gameObject);
                other.transform.GetComponent<Geist>().ClearPowerUpList();
                Destroy(gameObject);
            }
        }
    }
}
