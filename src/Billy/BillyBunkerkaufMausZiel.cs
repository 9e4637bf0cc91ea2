/*
 * Buys the bunker, on the master client only. A successful purchase costs 2000 from the saved
 * money, which defaults to 700 when nothing is stored. It saves the new balance and the
 * BunkerGekauft flag, pushes the balance into the local player and starts a random level for all
 * players through LVLrandomizer. With too little money, Billy says the NichtGenugGeld line
 * instead.
 */
using UnityEngine;
using Photon.Pun;

public class BillyBunkerkaufMausZiel : MonoBehaviour
{
    public bool Geklickt;
    public void BuyBunker()
    {
         if (PhotonNetwork.IsMasterClient)
         {
             if (Geklickt == false)
             {
                 int money = int.Parse(DataToSave.Load("Geld", "700"));
 
                 if (money >= 2000)
                 {
                     // Set before anything is saved, so a repeated click cannot buy twice; nothing
                     // in this class resets it.
                     Geklickt = true;
 
                     //  Kauf des Bunkers
                     Debug.Log("BillyBunkerkaufMausZiel: BuyBunker Der Bunker wurde gekauft!");
 
                     money -= 2000;
                     DataToSave.Save("Geld", money.ToString());
                     
                     DataToSave.Save("BunkerGekauft", "1");
 
                     GameObject[] Alle = GameObject.FindGameObjectsWithTag("Player");
 
                     foreach (var single in Alle)
                         {
                             // Only the player object owned by this client gets the new balance;
                             // for example, with 2700 saved, Kontostand becomes 700.
                             if (single.transform.GetComponent<PhotonView>().IsMine)
                             {
                                 single.transform.GetComponent<Spieler>().Kontostand = money;

                                 DataToSave.Save("Geld", money.ToString());
                             }
                         }
                         GameObject.Find("LVLRandomizer").transform.GetComponent<LVLrandomizer>().RandomStartLVL_AlleSpieler();
                 }
                 else
                 { GameObject.Find("BillyLevelauswahl").transform.GetComponent<BillyTalkScript>().BillyTalk("NichtGenugGeld", 0); }
             }
         }
    }
}
