/*
 * Fills a dropdown with creature type names. KreaturEinstellen writes the matching numeric type
 * into the Typ field of the GeistCreator component on GeistCreatorGO. AlleTypen and
 * AlleTypenString are parallel lists of 23 entries each, and entry i of one belongs to entry i of
 * the other.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CreatureAdmin : MonoBehaviour
{
    public List<string> AlleTypen;
    public List<string> AlleTypenString;
    public GameObject GeistCreatorGO;

    public Dropdown Drop;
    // Start is called before the first frame update
    void Start()
    {
        // Start appends to the lists, so entries already set in the Inspector stay in front of
        // these and shift the index pairing.
        AlleTypen.Add("1");
        AlleTypen.Add("3");
        AlleTypen.Add("5");
        AlleTypen.Add("8");
        AlleTypen.Add("6");
        AlleTypen.Add("9");
        AlleTypen.Add("11");
        AlleTypen.Add("13");
        AlleTypen.Add("14");
        AlleTypen.Add("15");
        AlleTypen.Add("17");
        AlleTypen.Add("20");
        AlleTypen.Add("22");
        AlleTypen.Add("24");
        AlleTypen.Add("26");
        AlleTypen.Add("28");
        AlleTypen.Add("30");
        AlleTypen.Add("32");
        AlleTypen.Add("34");
        AlleTypen.Add("36");
        AlleTypen.Add("38");
        AlleTypen.Add("40");
        AlleTypen.Add("42");

        AlleTypenString.Add("Spirit");
        AlleTypenString.Add("Djinn");
        AlleTypenString.Add("Nun");
        AlleTypenString.Add("Nightmare");
        AlleTypenString.Add("Demon");
        AlleTypenString.Add("Polter");
        AlleTypenString.Add("Revanant");
        AlleTypenString.Add("Shojo");
        AlleTypenString.Add("Yuki Onna");       
        AlleTypenString.Add("Banshee");
        AlleTypenString.Add("Buruburu");
        AlleTypenString.Add("Domovoy");
        AlleTypenString.Add("Baba Yaga");
        AlleTypenString.Add("Drake");
        AlleTypenString.Add("Phantom");
        AlleTypenString.Add("Shapeshifter");
        AlleTypenString.Add("Arachne");
        AlleTypenString.Add("Ghoul");
        AlleTypenString.Add("Krampus");
        AlleTypenString.Add("Sirene");
        AlleTypenString.Add("Gargoyle");
        AlleTypenString.Add("Wendigo");
        AlleTypenString.Add("Werwolf");

        //Die Möglichkeiten hinzufügen
        Drop.AddOptions(AlleTypenString);
    }

    public void KreaturEinstellen()
    {
        // Dropdown value n reads AlleTypen[n-1], so the names line up only if exactly one option
        // comes before the added ones. With that layout, value 2 picks "3", which int.Parse turns
        // into Typ 3.
        GeistCreatorGO.transform.GetComponent<GeistCreator>().Typ = int.Parse(AlleTypen[Drop.value - 1]);
    }
}
