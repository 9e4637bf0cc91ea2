/*
 * Newspaper UI that reads a level name from a child text and lets the master client load that
 * level through Photon; it can also set a ghost type on the GeistCreator object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Photon.Pun;

public class Zeitung : MonoBehaviour
{
    public GameObject LVLName;
    public string LVNameText;
    public GameObject Spieler;
    public int Typ;
    // Start is called before the first frame update
    void Start()
    {       

    }

    // Update is called once per frame
    void Update()
    {
        // The level name comes from the first child of the second child and is refreshed every
        // frame.
        LVNameText = transform.GetChild(1).transform.GetChild(0).transform.GetComponent<Text>().text;
    }

    public void TypZu1()
    {
        Typ = 1;
        // GeistCreator is looked up by object name on every call.
        GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().Typ = Typ;
    }
    public void TypZu3()
    {
        Typ = 3;
        GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().Typ = Typ;
    }
    public void LVLChange()
    {
        // The newspaper hides itself on every client, but only the master client loads the level;
        // other clients return without loading.
        gameObject.SetActive(false);
        if (LVNameText != null)
        {
            if (PhotonNetwork.IsMasterClient)
            {
                PhotonNetwork.LoadLevel(LVNameText);
                PhotonNetwork.AutomaticallySyncScene = true;
            }
            else
            {
                return;
            }
        }
    } 
}
