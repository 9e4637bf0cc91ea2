/*
 * Stores inspector references to a button, a network object, a join HUD and a player; Start,
 * Update and ZurrConnectFunction have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoinButton : MonoBehaviour
{
    public Button JButton;

    public GameObject Netzwerk;
    public GameObject BeitretenHUD;
    public GameObject Spieler;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void ZurrConnectFunction()
    {
    }
}
