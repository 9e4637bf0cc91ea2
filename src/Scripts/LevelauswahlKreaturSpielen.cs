/*
 * Fills a dropdown with a "-" entry followed by the names of all objects tagged Player, and passes
 * the chosen player to the GeistCreator object as the one playing the creature.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelauswahlKreaturSpielen : MonoBehaviour
{
    public GameObject SpielerDerKreaturSpielt;
    public Dropdown dropdown;
    public List<GameObject> AlleSpieler;


    void OnEnable()
    {
        dropdown.options.Clear();
        dropdown.options.Add(new Dropdown.OptionData() { text = "-" });


        // AlleSpieler is rebuilt in the same order as the options, so option i maps to
        // AlleSpieler[i - 1].
        AlleSpieler.Clear();

        foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
        {
            dropdown.options.Add(new Dropdown.OptionData() { text = Spieler.transform.GetComponent<Spieler>().Spielername });
            AlleSpieler.Add(Spieler);
        }
    }


    public void PasseNurAn()
    {
        dropdown.options.Clear();
        dropdown.options.Add(new Dropdown.OptionData() { text = "-" });


        AlleSpieler.Clear();

        foreach (GameObject Spieler in GameObject.FindGameObjectsWithTag("Player"))
        {
            dropdown.options.Add(new Dropdown.OptionData() { text = Spieler.transform.GetComponent<Spieler>().Spielername });
            AlleSpieler.Add(Spieler);
        }
        // Unlike OnEnable, this also resets the choice to "-".
        dropdown.value = 0;
    }


    public void ChangeSpielerCreature()
    {
        // Index 0 is the "-" entry and clears the assignment; option 2, for example, selects
        // AlleSpieler[1].
        if (dropdown.value == 0)
        {
            GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().SpielerDerKreaturSpielt = null;
            SpielerDerKreaturSpielt = null;
        }
        else
        {
            GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().SpielerDerKreaturSpielt = AlleSpieler[dropdown.value - 1];
            SpielerDerKreaturSpielt = AlleSpieler[dropdown.value - 1];
        }
    }
}
