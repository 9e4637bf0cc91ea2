/*
 * Refreshes the pause panel each time it is enabled. It clears the speech result text and greys or
 * whitens two labels, based on the scene name, the Geist component's JagdModus flag and Photon
 * offline mode. It asks scene objects named MetaEvents and GlobalCreatureKillCount_Conn to refresh
 * when they exist, and shows the locally saved kill count. Awake hands this panel's GameObject to
 * the parent's Pause component, so the parent must carry a Pause component.
 */
using System.Linq;
using UnityEngine;
using Photon.Pun;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.AI;
using Random = UnityEngine.Random;

public class PauseHUD : MonoBehaviour
{
    public GameObject SchriftAuftragBeenden;
    public GameObject SchriftLeaveLobby;
    
    public GameObject PausenMenu_Button_1;
    public GameObject PausenMenu_Button_2;
    public GameObject PausenMenu_Button_3;
    public GameObject PausenMenu_Button_4;
    public GameObject PausenMenu_Button_5;
    public GameObject PausenMenu_Button_6;
    public GameObject PausenMenu_Button_7;
    public GameObject PausenMenu_Einblendungen_Sonstiges;
    public Text spracherkennung_result_Text;
    public Text EigenerKillCount;
    void OnEnable()
    {
        spracherkennung_result_Text.text = "";

        // Any scene whose name contains the substring "Menu" takes the grey branch, whatever else
        // is in the name.
        if(SceneManager.GetActiveScene().name.Contains("Menu")) //als Treuhänder
        {
            if (SchriftAuftragBeenden.transform.GetComponent<Text>().color == Color.white) 
            {
                SchriftAuftragBeenden.transform.GetComponent<Text>().color = Color.gray;                                              
            }
        }
        else // Im Spiel
        {

            // In non-menu scenes an object tagged Geist with a Geist component must exist. The
            // label is white only while JagdModus is false and grey while it is true.
            if (!GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().JagdModus)
            {
                if (SchriftAuftragBeenden.transform.GetComponent<Text>().color != Color.white)
                {
                    SchriftAuftragBeenden.transform.GetComponent<Text>().color = Color.white;
                }
            }
            else
            {
                if (SchriftAuftragBeenden.transform.GetComponent<Text>().color == Color.white)
                {
                    SchriftAuftragBeenden.transform.GetComponent<Text>().color = Color.gray;
                }
            }        
        }

        // Offline mode greys the leave-lobby label; online it is white.
        if (PhotonNetwork.OfflineMode)
        {
            if (SchriftLeaveLobby.transform.GetComponent<Text>().color != Color.gray)
            {
                SchriftLeaveLobby.transform.GetComponent<Text>().color = Color.gray;
            }
        }
        else
        {
            if (SchriftLeaveLobby.transform.GetComponent<Text>().color != Color.white)
            {
                SchriftLeaveLobby.transform.GetComponent<Text>().color = Color.white;
            }
        } 
        
        // Both refreshes are optional: each is requested only when an object with exactly that
        // name is found.
        if (GameObject.Find("MetaEvents"))
        {
            GameObject.Find("MetaEvents").transform.GetComponent<MetaEvents>().CheckForEvents();
        }
        if (GameObject.Find("GlobalCreatureKillCount_Conn"))
        {
            GameObject.Find("GlobalCreatureKillCount_Conn").transform.GetComponent<GlobalCreatureKillCount_Conn>().GlobalKillCount_Abrufen(); 
        }

        EigenerKillCount.text = DataToSave.Load("CreatureKillCountEigen", "0");
    }


    /// <summary>
    /// Registers this GameObject as PauseChild on the parent's Pause component. Awake runs before
    /// the first OnEnable, so the parent holds the reference as soon as the panel first activates.
    /// </summary>
    void Awake()
    {
        transform.parent.GetComponent<Pause>().PauseChild = this.gameObject;
    }
        


}
