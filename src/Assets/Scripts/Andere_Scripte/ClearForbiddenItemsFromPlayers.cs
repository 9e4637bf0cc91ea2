/*
 * Empties the VerboteneItems collection on the Spieler component of each Player-tagged object,
 * both when this object is enabled and when it is disabled. FindGameObjectsWithTag returns only
 * active objects, so inactive players keep their lists.
 */
using UnityEngine;

public class ClearForbiddenItemsFromPlayers : MonoBehaviour
{
    private void OnEnable()
    {
        GameObject[] _Spieler = GameObject.FindGameObjectsWithTag("Player");
        //Jeden Spieler durchgehen
        foreach (var item in _Spieler)
        {
            item.transform.GetComponent<Spieler>().VerboteneItems.Clear();
        }
    }
    private void OnDisable()
    {
        GameObject[] _Spieler = GameObject.FindGameObjectsWithTag("Player");
        //Jeden Spieler durchgehen
        foreach (var item in _Spieler)
        {
            item.transform.GetComponent<Spieler>().VerboteneItems.Clear();
        }
    }
}
