/*
 * Whenever the object is enabled, reads the saved XP and writes the derived player level into the
 * attached Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelberechnungText : MonoBehaviour
{
    public int xpgeladen;
    public int spielerlevel;
    void OnEnable()
    {
        xpgeladen = int.Parse(DataToSave.Load("XP", "0"));       
        BerechnungLevel();
    }

    void BerechnungLevel(){//NEUE Berechnung des Levels basierend auf der XP
                if(xpgeladen >= 150){
                    // Integer division: 150 XP gives 2, 299 gives 2, 300 gives 3; anything below
                    // 150 is level 1.
                    spielerlevel = (xpgeladen + 150)/ 150;
                }else{
                    spielerlevel = 1;
                }  
                transform.GetComponent<Text>().text = spielerlevel.ToString();
    }
}
