/*
 * Each time this object is enabled, it clears SpielerDerKreaturSpielt on the GeistCreator object
 * and calls PasseNurAn on LevelauswahlKreaturSpielen. It then shows the parent of
 * SpielerSteuertObj only when more than one Player-tagged object exists.
 */
using UnityEngine;
using Photon.Pun;

public class KreaturDropDownAnpassenSpieler : MonoBehaviour
{
    public GameObject SpielerSteuertObj;

    private void OnEnable()
    {
        GameObject.Find("GeistCreator").transform.GetComponent<GeistCreator>().SpielerDerKreaturSpielt = null;
        SpielerSteuertObj.transform.GetComponent<LevelauswahlKreaturSpielen>().PasseNurAn();

        //Optionsmenü deaktivieren wenn man der Einzige ist
        if(GameObject.FindGameObjectsWithTag("Player").Length <= 1)
        {
            SpielerSteuertObj.transform.parent.gameObject.SetActive(false);
        } else
        {
            SpielerSteuertObj.transform.parent.gameObject.SetActive(true);
        }
    }
}
