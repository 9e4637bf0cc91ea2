/*
 * Shows one of four option pages at a time, chosen by AktuelleSeite. The public AktuelleSeite_0 to
 * AktuelleSeite_3 methods only store the page index. Update then activates the matching Option
 * object and deactivates the other three every frame, calling SetActive only where the state
 * differs. Start resets the page to 0.
 */
using UnityEngine;

public class OptionenSeiten : MonoBehaviour
{
    public int AktuelleSeite;
    public GameObject Option_1;
    public GameObject Option_2;
    public GameObject Option_3;
    public GameObject Option_4;

    // Start is called before the first frame update
    void Start()
    {
        AktuelleSeite = 0;
    }
    /// <summary>
    /// The setters act on the next Update, not at once.
    /// </summary>
    public void AktuelleSeite_0()
    {
        AktuelleSeite = 0;
    }
    public void AktuelleSeite_1()
    {
        AktuelleSeite = 1;
    }
    public void AktuelleSeite_2()
    {
        AktuelleSeite = 2;
    }
    public void AktuelleSeite_3()
    {
        AktuelleSeite = 3;
    }

    // Update is called once per frame
    void Update()
    {
        // Page index n shows Option_(n+1). Because Update enforces this every frame, activating or
        // hiding a page elsewhere is undone on the next frame unless AktuelleSeite changes too.
        if(AktuelleSeite == 0)
        {
            if(Option_1.gameObject.activeSelf == false)
            {
                Option_1.SetActive(true);
            }

            if (Option_2.gameObject.activeSelf == true)
            {
                Option_2.SetActive(false);
            }

            if (Option_3.gameObject.activeSelf == true)
            {
                Option_3.SetActive(false);
            }
            if (Option_4.gameObject.activeSelf == true)
            {
                Option_4.SetActive(false);
            }
        }
        // Same pattern as page 0: activeSelf is checked first so SetActive runs only on a real
        // change.
        if (AktuelleSeite == 1)
        {
            if (Option_1.gameObject.activeSelf == true)
            {
                Option_1.SetActive(false);
            }

            if (Option_2.gameObject.activeSelf == false)
            {
                Option_2.SetActive(true);
            }

            if (Option_3.gameObject.activeSelf == true)
            {
                Option_3.SetActive(false);
            }
            if (Option_4.gameObject.activeSelf == true)
            {
                Option_4.SetActive(false);
            }
        }
        if (AktuelleSeite == 2)
        {
            if (Option_1.gameObject.activeSelf == true)
            {
                Option_1.SetActive(false);
            }

            if (Option_2.gameObject.activeSelf == true)
            {
                Option_2.SetActive(false);
            }

            if (Option_3.gameObject.activeSelf == false)
            {
                Option_3.SetActive(true);
            }
            if (Option_4.gameObject.activeSelf == true)
            {
                Option_4.SetActive(false);
            }
        }
        // An AktuelleSeite outside 0 to 3 matches no block, so the pages stay as they were.
        if (AktuelleSeite == 3)
        {
            if (Option_1.gameObject.activeSelf == true)
            {
                Option_1.SetActive(false);
            }

            if (Option_2.gameObject.activeSelf == true)
            {
                Option_2.SetActive(false);
            }

            if (Option_3.gameObject.activeSelf == true)
            {
                Option_3.SetActive(false);
            }
            if (Option_4.gameObject.activeSelf == false)
            {
                Option_4.SetActive(true);
            }
        }

    }
}
