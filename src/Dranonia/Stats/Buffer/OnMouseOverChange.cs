/*
 * Recolours an assigned Text red or back to white through two public methods; when no Text is
 * assigned both calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnMouseOverChange : MonoBehaviour
{
    public Text TextObj;
    public void Rotwerden()
    {
        if (TextObj)
        {
            TextObj.color = Color.red;
        }
    }
    public void WeissWerden()
    {
        if (TextObj)
        {
            TextObj.color = Color.white;
        }
    }

}
