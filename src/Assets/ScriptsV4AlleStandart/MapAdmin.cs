/*
 * Fills the level dropdown with display names and maps the chosen entry back to an internal level
 * key. AlleTypen and AlleTypenString are parallel lists, so entry i of one must match entry i of
 * the other. KreaturEinstellen passes the chosen key to ZeitungLevelAuswahl.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MapAdmin : MonoBehaviour
{
    public List<string> AlleTypen;
    public List<string> AlleTypenString;

    public GameObject LevelauswahlObj;
    public Dropdown Drop;
    // Start is called before the first frame update
    void Start()
    {
        AlleTypen.Add("Haus1");
        AlleTypen.Add("Haus2");
        AlleTypen.Add("Haus3");
        AlleTypen.Add("Haus4");
        AlleTypen.Add("Haus5");
        AlleTypen.Add("Haus6");
        AlleTypen.Add("Haus7");
        AlleTypen.Add("Haus8");
        AlleTypen.Add("Haus9");
        AlleTypen.Add("Haus10");
        AlleTypen.Add("Haus11");

        AlleTypenString.Add("Stretford Isle");
        AlleTypenString.Add("Dawsbury Estate");
        AlleTypenString.Add("Upper Bradfordshire Street");
        AlleTypenString.Add("Lower Bradfordshire Street");
        AlleTypenString.Add("Abandoned Factory");
        AlleTypenString.Add("Salisbury Street");
        AlleTypenString.Add("Mysteria Lane");
        AlleTypenString.Add("Lehnitz Sanatoriums");
        AlleTypenString.Add("Trumbo Street 13");
        AlleTypenString.Add("St Cuthbert Monastery");
        AlleTypenString.Add("Trumbo Street 14");
       

        Drop.AddOptions(AlleTypenString);
    }

    public void KreaturEinstellen()
    {
        // The index is offset by one because options added in Start follow one existing first
        // entry. Drop.value 1 gives AlleTypen[0], "Haus1", shown as "Stretford Isle"; value 0
        // gives index -1, which throws.
        LevelauswahlObj.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL = AlleTypen[Drop.value-1];

    }
}
