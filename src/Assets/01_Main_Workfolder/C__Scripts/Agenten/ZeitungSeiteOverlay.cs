/*
 * Mirrors which of three newspaper pages is active onto three matching overlay objects. Each frame
 * it shows the overlay for an active page and hides the other two. If no page is active, the
 * overlays keep their last state.
 */
using UnityEngine;

public class ZeitungSeiteOverlay : MonoBehaviour
{
    public GameObject OBJ_Seite_1;
    public GameObject OBJ_Seite_2;
    public GameObject OBJ_Seite_3;

    public GameObject OL_Seite_1;
    public GameObject OL_Seite_2;
    public GameObject OL_Seite_3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each check reads activeSelf before calling SetActive, so an overlay is toggled only when
        // its state actually changes.
        if(OBJ_Seite_1.activeSelf)
        {
            if (OL_Seite_1.activeSelf == false)
            {
                OL_Seite_1.SetActive(true);
            }

            if (OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            if (OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            } 
        }

        // The blocks run in page order. If several pages are active, the later block wins: with
        // pages 1 and 2 both active, overlay 1 is turned on and then off again in the same frame.
        if (OBJ_Seite_2.activeSelf)
        {
            if (OL_Seite_2.activeSelf == false)
            {
                OL_Seite_2.SetActive(true);
            }

            if (OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if (OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            }
        }

        if (OBJ_Seite_3.activeSelf)
        {
            if (OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            if (OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if (OL_Seite_3.activeSelf == false)
            {
                OL_Seite_3.SetActive(true);
            }
        }
    }
}
