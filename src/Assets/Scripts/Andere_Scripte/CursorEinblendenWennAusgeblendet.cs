/*
 * While enabled, keeps the system cursor visible. If KlickScriptImSpielerDeaktivieren is set, it
 * also keeps the Klick component on SpielerObj disabled. OnDisable re-enables Klick but leaves the
 * cursor visible.
 */
using UnityEngine;
using static UnityEngine.GraphicsBuffer;

public class CursorEinblendenWennAusgeblendet : MonoBehaviour
{
    public bool KlickScriptImSpielerDeaktivieren;
    public GameObject SpielerObj;
    private void OnEnable()
    {
        if (!Cursor.visible)
        {
            Cursor.visible = true;
        }
        KlickDeaktivieren();
    }

    void KlickDeaktivieren()
    {
        if (KlickScriptImSpielerDeaktivieren)
        {
            if (SpielerObj != null)
            {
                if (SpielerObj.transform.GetComponent<Klick>().enabled)
                {
                    SpielerObj.transform.GetComponent<Klick>().enabled = false;
                }
            }
        }
    }
    private void OnDisable()
    {

        if (KlickScriptImSpielerDeaktivieren)
        {
            if (SpielerObj != null)
            {
                if (!SpielerObj.transform.GetComponent<Klick>().enabled)
                {
                    SpielerObj.transform.GetComponent<Klick>().enabled = true;
                }
            }
        }
    }
    private void Update()
    {
        // Rechecked every frame, so if other code hides the cursor or re-enables Klick, the next
        // frame undoes it.
        if (!Cursor.visible)
        {
            Cursor.visible = true;
        }
        KlickDeaktivieren();
    }
}
