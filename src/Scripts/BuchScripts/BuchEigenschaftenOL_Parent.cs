/*
 * Each frame, this steps one book toward a chosen page after a click, and shows the page-specific
 * object for the page a second book is on. Update reads the page from the Demo component on
 * BuchScriptObj. While geklickt is set, it calls PreviousPage or NextPage once per frame until
 * that page equals ZielSeite, then clears the flag. It then reads currentPage from the Demo on
 * BuchContoller. That page decides whether this object's first child is shown, and which one of
 * the eighteen object fields is active. ZielSeite and geklickt are set by other code before
 * stepping begins.
 */
using UnityEngine;
using Photon.Pun;

public class BuchEigenschaftenOLParent : MonoBehaviour
{
    /// <summary>
    /// Book whose Demo currentPage picks what is shown. It is read separately from BuchScriptObj,
    /// which is the book that gets turned.
    /// </summary>
    public GameObject BuchContoller;

    /// <summary>
    /// The eighteen objects below are tied to pages 24 through 41 in declaration order. Geist is
    /// page 24 and Fragezeichen is page 41.
    /// </summary>
    public GameObject Geist;
    public GameObject Dschinn;
    public GameObject Nonne;
    public GameObject Dämon;
    public GameObject Nachtmahr;
    public GameObject Poltergeist;
    public GameObject Wiedergänger;
    public GameObject Buruburu;
    public GameObject Shojo;
    public GameObject YukiOnna;
    public GameObject Banshee;
    public GameObject Domowoj;
    public GameObject BabaYaga;
    public GameObject Drak;
    public GameObject Phantom;
    public GameObject Formwandler;
    public GameObject Arachne;
    public GameObject Fragezeichen;

    /// <summary>
    /// Must carry a Demo component. Its currentPage is read each frame, and its PreviousPage and
    /// NextPage are called while stepping.
    /// </summary>
    public GameObject BuchScriptObj;

    /// <summary>
    /// Overwritten at the start of every Update, so values set elsewhere do not survive a frame.
    /// </summary>
    public int AktuelleSeite;
    /// <summary>
    /// Page the turning book should end on. It is compared against AktuelleSeite only while
    /// geklickt is true.
    /// </summary>
    public int ZielSeite;
    /// <summary>
    /// Starts stepping when set true. It is cleared here only on a frame where the read page equals
    /// ZielSeite.
    /// </summary>
    public bool geklickt;

    void Update()
    {
        // Read once per frame, so all three comparisons below use the value from before this
        // frame's turn. The branches exclude each other, so at most one turn is requested per
        // frame.
        AktuelleSeite = BuchScriptObj.transform.GetComponent<Demo>().currentPage;

        if (geklickt)
        {
            // Example: current 10, target 13. NextPage is called on each frame that still reads a
            // page below 13. The flag clears on the first frame that reads 13, not on the frame of
            // the last turn.
            if (AktuelleSeite > ZielSeite)
            {
                BuchScriptObj.transform.GetComponent<Demo>().PreviousPage();
            }
            if (AktuelleSeite < ZielSeite)
            {
                BuchScriptObj.transform.GetComponent<Demo>().NextPage();
            }
            // Equality is tested with the same stale value, so clearing happens one Update after
            // the last turn takes effect.
            if (AktuelleSeite == ZielSeite)
            {
                geklickt = false;
            }
        }

        // The first child is shown for pages 24 and above except 42. For example, 23 hides it, 24
        // and 41 show it, 42 hides it, and 43 shows it again. This object needs at least one child
        // for GetChild(0) to succeed.
        if (BuchContoller.transform.GetComponent<Demo>().currentPage >= 24 && BuchContoller.transform.GetComponent<Demo>().currentPage != 42)
        {
            // The activeSelf checks mean SetActive is called only when the state actually changes,
            // not on every frame.
            if (!transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        else
        {
            if (transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }

        //Geist
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 24)
        {
            // Every block below follows this pattern with the page number one higher than the
            // block before. Outside pages 24 to 41, all eighteen objects are hidden. If the fields
            // refer to distinct objects, at most one is active at a time.
            if (!Geist.activeSelf)
            {
                Geist.SetActive(true);
            }
        }
        else
        {
            // An object is also hidden whenever the page moves away from its number. This means
            // flipping past a page turns it off again.
            if (Geist.activeSelf)
            {
                Geist.SetActive(false);
            }
        }

        //Dschinn
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 25)
        {
            if (!Dschinn.activeSelf)
            {
                Dschinn.SetActive(true);
            }
        }
        else
        {
            if (Dschinn.activeSelf)
            {
                Dschinn.SetActive(false);
            }
        }

        //Nonne
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 26)
        {
            if (!Nonne.activeSelf)
            {
                Nonne.SetActive(true);
            }
        }
        else
        {
            if (Nonne.activeSelf)
            {
                Nonne.SetActive(false);
            }
        }

        //Dämon
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 27)
        {
            if (!Dämon.activeSelf)
            {
                Dämon.SetActive(true);
            }
        }
        else
        {
            if (Dämon.activeSelf)
            {
                Dämon.SetActive(false);
            }
        }

        //Nachtmahr
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 28)
        {
            if (!Nachtmahr.activeSelf)
            {
                Nachtmahr.SetActive(true);
            }
        }
        else
        {
            if (Nachtmahr.activeSelf)
            {
                Nachtmahr.SetActive(false);
            }
        }

        //Poltergeist
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 29)
        {
            if (!Poltergeist.activeSelf)
            {
                Poltergeist.SetActive(true);
            }
        }
        else
        {
            if (Poltergeist.activeSelf)
            {
                Poltergeist.SetActive(false);
            }
        }

        //Wiedergänger
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 30)
        {

            // Wiedergänger is page 30, the midpoint of the range.
            if (!Wiedergänger.activeSelf)
            {
                Wiedergänger.SetActive(true);
            }
        }
        else
        {
            if (Wiedergänger.activeSelf)
            {
                Wiedergänger.SetActive(false);
            }
        }

        //Buruburu
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 31)
        {
            if (!Buruburu.activeSelf)
            {
                Buruburu.SetActive(true);
            }
        }
        else
        {
            if (Buruburu.activeSelf)
            {
                Buruburu.SetActive(false);
            }
        }

        //Shojo
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 32)
        {
            if (!Shojo.activeSelf)
            {
                Shojo.SetActive(true);
            }
        }
        else
        {
            if (Shojo.activeSelf)
            {
                Shojo.SetActive(false);
            }
        }

        //YukiOnna
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 33)
        {
            if (!YukiOnna.activeSelf)
            {
                YukiOnna.SetActive(true);
            }
        }
        else
        {
            if (YukiOnna.activeSelf)
            {
                YukiOnna.SetActive(false);
            }
        }

        //Banshee
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 34)
        {
            if (!Banshee.activeSelf)
            {
                Banshee.SetActive(true);
            }
        }
        else
        {
            if (Banshee.activeSelf)
            {
                Banshee.SetActive(false);
            }
        }

        //Domowoj
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 35)
        {
            if (!Domowoj.activeSelf)
            {
                Domowoj.SetActive(true);
            }
        }
        else
        {
            if (Domowoj.activeSelf)
            {
                Domowoj.SetActive(false);
            }
        }

        //BabaYaga
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 36)
        {
            if (!BabaYaga.activeSelf)
            {
                BabaYaga.SetActive(true);
            }
        }
        else
        {
            if (BabaYaga.activeSelf)
            {
                BabaYaga.SetActive(false);
            }
        }

        //Drak
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 37)
        {
            if (!Drak.activeSelf)
            {
                Drak.SetActive(true);
            }
        }
        else
        {
            if (Drak.activeSelf)
            {
                Drak.SetActive(false);
            }
        }

        //Phantom
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 38)
        {
            if (!Phantom.activeSelf)
            {
                Phantom.SetActive(true);
            }
        }
        else
        {
            if (Phantom.activeSelf)
            {
                Phantom.SetActive(false);
            }
        }

        //Formwandler
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 39)
        {
            if (!Formwandler.activeSelf)
            {
                Formwandler.SetActive(true);
            }
        }
        else
        {
            if (Formwandler.activeSelf)
            {
                Formwandler.SetActive(false);
            }
        }

        //Arachne
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 40)
        {

            // Arachne is page 40.
            if (!Arachne.activeSelf)
            {
                Arachne.SetActive(true);
            }
        }
        else
        {
            if (Arachne.activeSelf)
            {
                Arachne.SetActive(false);
            }
        }

        //Fragezeichen
        if (BuchContoller.transform.GetComponent<Demo>().currentPage == 41)
        {
            // Fragezeichen, on page 41, is the last mapped page. On page 42, both the first child
            // and all eighteen objects are hidden. From page 43 up, only the first child is shown.
            if (!Fragezeichen.activeSelf)
            {
                Fragezeichen.SetActive(true);
            }
        }
        else
        {
            if (Fragezeichen.activeSelf)
            {
                Fragezeichen.SetActive(false);
            }
        }
    }
}
