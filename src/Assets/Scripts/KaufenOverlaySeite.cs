/*
 * Keeps one of six overlay objects visible to match whichever of six page objects is active,
 * checking again every frame. Each page has its own block in Update: when that page's own active
 * flag is set, its overlay is switched on and the other five are switched off. Page and overlay
 * fields are paired by number, and pages 3 to 6 are optional, since their overlays are only
 * touched when the matching page field is assigned. If no page is active, every overlay keeps
 * whatever state it already had.
 */
using UnityEngine;
public class KaufenOverlaySeite : MonoBehaviour
{
    /// <summary>
    /// Page objects whose own active flag (activeSelf, which ignores parent objects) decides which
    /// overlay shows; leaving page 3 to 6 unassigned removes that page and its overlay from the
    /// logic.
    /// </summary>
    public GameObject OBJ_Seite_1;
    public GameObject OBJ_Seite_2;
    public GameObject OBJ_Seite_3;
    public GameObject OBJ_Seite_4;
    public GameObject OBJ_Seite_5;
    public GameObject OBJ_Seite_6;
    /// <summary>
    /// OL_Seite_1 and OL_Seite_2 are read in every block that runs, so both must be assigned
    /// whenever any page is active; OL_Seite_3 to OL_Seite_6 are only read when the page with the
    /// same number is set.
    /// </summary>
    public GameObject OL_Seite_1;
    public GameObject OL_Seite_2;
    public GameObject OL_Seite_3;
    public GameObject OL_Seite_4;
    public GameObject OL_Seite_5;
    public GameObject OL_Seite_6;
    void Start()
    {
        
    }
    /// <summary>
    /// The six blocks run in page order within one frame. If several pages are active at once, each
    /// later block switches off what an earlier one switched on. For example, with pages 2 and 5
    /// active, overlay 2 is enabled and then disabled again, so overlay 5 is the one left on.
    /// </summary>
    void Update()
    {
        if(OBJ_Seite_1 != null && OBJ_Seite_1.activeSelf)
        {
            // Each SetActive call is guarded by a state check, so an overlay is only changed when
            // its flag differs from the wanted value.
            if(OL_Seite_1.activeSelf == false)
            {
                OL_Seite_1.SetActive(true);
            }

            if(OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            // The null test is on the page field, not the overlay, so an assigned page 3 with an
            // unassigned overlay 3 would fail here.
            if(OBJ_Seite_3 != null && OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            }

            if(OBJ_Seite_4 != null && OL_Seite_4.activeSelf == true)
            {
                OL_Seite_4.SetActive(false);
            }

            if(OBJ_Seite_5 != null && OL_Seite_5.activeSelf == true)
            {
                OL_Seite_5.SetActive(false);
            }

            if(OBJ_Seite_6 != null && OL_Seite_6.activeSelf == true)
            {
                OL_Seite_6.SetActive(false);
            }
        }


        if(OBJ_Seite_2 != null && OBJ_Seite_2.activeSelf)
        {
            if(OL_Seite_2.activeSelf == false)
            {
                OL_Seite_2.SetActive(true);
            }

            if(OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if(OBJ_Seite_3 != null && OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            }

            if(OBJ_Seite_4 != null && OL_Seite_4.activeSelf == true)
            {
                OL_Seite_4.SetActive(false);
            }

            if(OBJ_Seite_5 != null && OL_Seite_5.activeSelf == true)
            {
                OL_Seite_5.SetActive(false);
            }

            if(OBJ_Seite_6 != null && OL_Seite_6.activeSelf == true)
            {
                OL_Seite_6.SetActive(false);
            }
        }

        // Pages 3 to 6 use the same pattern as pages 1 and 2, checking overlays 2 and 1 first and
        // then 3 to 6 in order.
        if(OBJ_Seite_3 != null && OBJ_Seite_3.activeSelf)
        {
            
            if(OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            if(OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if(OBJ_Seite_3 != null && OL_Seite_3.activeSelf == false)
            {
                OL_Seite_3.SetActive(true);
            }

            if(OBJ_Seite_4 != null && OL_Seite_4.activeSelf == true)
            {
                OL_Seite_4.SetActive(false);
            }

            if(OBJ_Seite_5 != null && OL_Seite_5.activeSelf == true)
            {
                OL_Seite_5.SetActive(false);
            }

            if(OBJ_Seite_6 != null && OL_Seite_6.activeSelf == true)
            {
                OL_Seite_6.SetActive(false);
            }
        }

        if(OBJ_Seite_4 != null && OBJ_Seite_4.activeSelf)
        {
         
            if(OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            if(OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if(OBJ_Seite_3 != null && OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            }

            if(OBJ_Seite_4 != null && OL_Seite_4.activeSelf == false)
            {
                OL_Seite_4.SetActive(true);
            }

            if(OBJ_Seite_5 != null && OL_Seite_5.activeSelf == true)
            {
                OL_Seite_5.SetActive(false);
            }

            if(OBJ_Seite_6 != null && OL_Seite_6.activeSelf == true)
            {
                OL_Seite_6.SetActive(false);
            }
        }

        if(OBJ_Seite_5 != null && OBJ_Seite_5.activeSelf)
        {
         
            if(OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            if(OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if(OBJ_Seite_3 != null && OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            }

            if(OBJ_Seite_4 != null && OL_Seite_4.activeSelf == true)
            {
                OL_Seite_4.SetActive(false);
            }

            if(OBJ_Seite_5 != null && OL_Seite_5.activeSelf == false)
            {
                OL_Seite_5.SetActive(true);
            }

            if(OBJ_Seite_6 != null && OL_Seite_6.activeSelf == true)
            {
                OL_Seite_6.SetActive(false);
            }
        }

        // As the last block, page 6 overrides any other active page for the frame.
        if(OBJ_Seite_6 != null && OBJ_Seite_6.activeSelf)
        {
         
            if(OL_Seite_2.activeSelf == true)
            {
                OL_Seite_2.SetActive(false);
            }

            if(OL_Seite_1.activeSelf == true)
            {
                OL_Seite_1.SetActive(false);
            }

            if(OBJ_Seite_3 != null && OL_Seite_3.activeSelf == true)
            {
                OL_Seite_3.SetActive(false);
            }

            if(OBJ_Seite_4 != null && OL_Seite_4.activeSelf == true)
            {
                OL_Seite_4.SetActive(false);
            }

            if(OBJ_Seite_5 != null && OL_Seite_5.activeSelf == true)
            {
                OL_Seite_5.SetActive(false);
            }

            if(OBJ_Seite_6 != null && OL_Seite_6.activeSelf == false)
            {
                OL_Seite_6.SetActive(true);
            }
        }
    }
}
