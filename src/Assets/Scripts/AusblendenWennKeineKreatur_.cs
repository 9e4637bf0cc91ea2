/*
 * Shows or hides the first child depending on the book page currently shown by the Demo component
 * on BuchContoller, checking each frame.
 */
using UnityEngine;

public class AusblendenWennKeineKreatur : MonoBehaviour
{
    public GameObject BuchContoller;

    void Update()
    {
        // Hidden on pages below 24 and on pages 47 to 51. For example, page 30 shows the child and
        // page 48 hides it.
        if (BuchContoller.transform.GetComponent<Demo>().currentPage < 24 || BuchContoller.transform.GetComponent<Demo>().currentPage == 47 || BuchContoller.transform.GetComponent<Demo>().currentPage == 48
            || BuchContoller.transform.GetComponent<Demo>().currentPage == 49 || BuchContoller.transform.GetComponent<Demo>().currentPage == 50 || BuchContoller.transform.GetComponent<Demo>().currentPage == 51)
        {
            if (transform.GetChild(0).gameObject.activeSelf == true)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        else
        {
            // Page 46 depends on the creature: the child is shown only if the SeasonalCreature two
            // transforms above BuchContoller has a non-empty Kreatur_ID.
            if (BuchContoller.transform.GetComponent<Demo>().currentPage == 46)
            {
                if (BuchContoller.transform.parent.transform.parent.transform.GetComponent<SeasonalCreature>().Kreatur_ID != "")
                {
                    if (transform.GetChild(0).gameObject.activeSelf == false)
                    {
                        transform.GetChild(0).gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (transform.GetChild(0).gameObject.activeSelf == true)
                    {
                        transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // All other pages, from 24 to 45 and above 51, show the child.
                if (transform.GetChild(0).gameObject.activeSelf == false)
                {
                    transform.GetChild(0).gameObject.SetActive(true);
                }
            }
        }
    }
}
