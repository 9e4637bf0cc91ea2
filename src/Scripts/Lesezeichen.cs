/*
 * Turns a UI element into a bookmark for a book driven by a Demo component. A click sets a target
 * page, and Update then steps the book one page per frame toward it until the page matches or a
 * three-second timer clears the request. Each frame the current page is copied from
 * Demo.currentPage, and ButtonGedrückt uses that copy from the latest frame to choose a flip
 * sound. When flagged as a creature bookmark, the same Update also tints the element's RawImage
 * with one of two colors, depending on whether the BuchNotizen component on BuchParent marks that
 * creature as possible.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


/// <summary>
/// Expects a Demo component on BuchScriptObj, a BuchNotizen component on BuchParent, and, when
/// Kreatur is set, a RawImage on this object; each is fetched with GetComponent on every use rather
/// than cached.
/// </summary>
public class Lesezeichen : MonoBehaviour
{
    /// <summary>
    /// Mirror of Demo.currentPage, overwritten at the start of every Update, so a value set in the
    /// Inspector does not last beyond the first frame.
    /// </summary>
    public int AktuelleSeite;
    /// <summary>
    /// Object carrying the Demo component that owns the current page and provides PreviousPage,
    /// NextPage and BuchSoundTrigger.
    /// </summary>
    public GameObject BuchScriptObj;
    /// <summary>
    /// Page this bookmark jumps to; compared against AktuelleSeite both for the per-frame stepping
    /// and for picking the flip sound.
    /// </summary>
    public int ZielSeite;
    /// <summary>
    /// True while a jump to ZielSeite is in progress; cleared on arrival in Update or by
    /// WarteDannGeklicktAus after three seconds, whichever comes first.
    /// </summary>
    public bool geklickt;
    /// <summary>
    /// Holder of the BuchNotizen component whose per-creature KommtInFrage flags decide the tint.
    /// </summary>
    public GameObject BuchParent;

    /// <summary>
    /// Enables the tinting block in Update; when false, KreaturName and both colors are ignored.
    /// </summary>
    public bool Kreatur;
    /// <summary>
    /// Must equal one of the literals tested in Update exactly, since == on strings is ordinal and
    /// case-sensitive; a name matching none of them leaves the color untouched.
    /// </summary>
    public string KreaturName;
    /// <summary>
    /// Applied while the matching KommtInFrage flag is true; the other color is applied while it is
    /// false.
    /// </summary>
    public Color Farbe_InFrageKommend;
    public Color Farbe_NichtInFrageKommend;

    /// <summary>
    /// Handle of the running timeout, kept so a new click can stop the old timer before starting a
    /// fresh one.
    /// </summary>
    private Coroutine warteCoroutine;


    void Start()
    {
        // Resets any value serialized from the Inspector so the bookmark does not start flipping
        // pages on load.
        geklickt = false;
    }

    void Update()
    {
        // Read before both the tinting and the stepping, so every comparison below in this frame
        // uses the page as it stood when the frame began.
        AktuelleSeite = BuchScriptObj.transform.GetComponent<Demo>().currentPage;

        // Each creature block below follows one pattern: pick the color from that creature's flag,
        // then write it only if the RawImage does not already show it. The blocks are separate
        // ifs, but since a name equals at most one literal, at most one block runs per frame.
        if (Kreatur == true)
        {
            if (KreaturName == "Geist")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Geist == true)
                {
                    // Comparing before assigning avoids rewriting the color every frame when
                    // nothing has changed.
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Dschinn")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Dschinn == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Nachtmahr")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Nachtmahr == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Nonne")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Nonne == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            // The literal contains an umlaut; with ordinal comparison a name typed with a
            // different Unicode form of that letter would not match.
            if (KreaturName == "Dämon")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Dämon == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Poltergeist")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Poltergeist == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Wiedergänger")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Wiedergänger == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Shojo")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Shojo == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            // The name here contains a space while the flag it reads is KommtInFrage_YukiOnna, so
            // the Inspector value must keep the space.
            if (KreaturName == "Yuki Onna")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_YukiOnna == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Banshee")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Banshee == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Buruburu")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Buruburu == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Domowoj")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Domowoj == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            // As above, the name is written with a space and the flag without one.
            if (KreaturName == "Baba Yaga")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_BabaYaga == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Drak")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Drak == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Phantom")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Phantom == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Formwandler")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Formwandler == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Arachne")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Arachne == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Ghul")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Ghul == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "SeasonalCreature")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_SeasonalCreature == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Sirene")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Sirene == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Gargoyle")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Gargoyle == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Wendigo")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Wendigo == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }

            if (KreaturName == "Werwolf")
            {
                if (BuchParent.transform.GetComponent<BuchNotizen>().KommtInFrage_Werwolf == true)
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_InFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_InFrageKommend;
                    }
                }
                else
                {
                    if (transform.GetComponent<RawImage>().color != Farbe_NichtInFrageKommend)
                    {
                        transform.GetComponent<RawImage>().color = Farbe_NichtInFrageKommend;
                    }
                }
            }
        }


        // Only one of the three branches can fire per frame because AktuelleSeite is not refreshed
        // until the next Update. Example: from page 7 to target 4, PreviousPage is called on three
        // frames, provided Demo.currentPage drops by one each time, and on the frame reading 4
        // geklickt is cleared.
        if (geklickt == true)
        {
            if (AktuelleSeite > ZielSeite)
            {
                BuchScriptObj.transform.GetComponent<Demo>().PreviousPage();
            }

            if (AktuelleSeite < ZielSeite)
            {
                BuchScriptObj.transform.GetComponent<Demo>().NextPage();
            }

            // Arrival ends the jump here; the pending timeout is not stopped and will later set
            // geklickt to false again, which has no further effect.
            if (AktuelleSeite == ZielSeite)
            {
                geklickt = false;
            }
        }
    }

    /// <summary>
    /// Chooses the flip sound from the distance between AktuelleSeite, as of the last Update, and
    /// ZielSeite: 1 for more than one page, 0 for exactly one, and no sound when already on the
    /// target. Example: from page 5 to 2 the distance is 3, so BuchSoundTrigger(1); from 3 to 2 it
    /// is 1, so BuchSoundTrigger(0).
    /// </summary>
    public void ButtonGedrückt()
    {
        // Update starts stepping on its next run even when the book already shows the target, in
        // which case it clears the flag at once.
        geklickt = true;

        if (AktuelleSeite > ZielSeite)
        {
            if ((AktuelleSeite - ZielSeite) > 1)
            {
                BuchScriptObj.transform.GetComponent<Demo>().BuchSoundTrigger(1);
            }
            else
            {
                BuchScriptObj.transform.GetComponent<Demo>().BuchSoundTrigger(0);
            }
        }

        if (AktuelleSeite < ZielSeite)
        {
            if ((ZielSeite - AktuelleSeite) > 1)
            {
                BuchScriptObj.transform.GetComponent<Demo>().BuchSoundTrigger(1);
            }
            else
            {
                BuchScriptObj.transform.GetComponent<Demo>().BuchSoundTrigger(0);
            }
        }

        
        // Stopping the earlier timer matters on repeated clicks: otherwise a timer from the first
        // click could clear geklickt part-way through the jump started by the second.
        if (warteCoroutine != null)
        {
            StopCoroutine(warteCoroutine);
        }
        warteCoroutine = StartCoroutine(WarteDannGeklicktAus());
    }


    /// <summary>
    /// Caps every jump at three seconds of scaled game time; a jump still short of ZielSeite when
    /// it fires simply stops on whatever page was reached.
    /// </summary>
    public IEnumerator WarteDannGeklicktAus()
    {
        yield return new WaitForSeconds(3);

        geklickt = false;
    }


    public void SeiteWechseln()
    {
    }
}
