/*
 * Keeps one creature icon in step with the book's per-creature hide flags. Start takes the
 * creature name from the parent object's name. Clicking calls KreaturAusblendenFunktion, which
 * passes a hide or unhide request for that name to BuchNotizen.Igno_Kreatur. Every frame, Update
 * reads the matching Igno_ flag from the book and switches the RawImage colour between
 * NormaleFarbe and AusgeblendetFarbe. The book's flags are the state both paths share, and Update
 * is the only place in this class that changes the colour.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

public class KreaturAusblenden : MonoBehaviour
{
    /// <summary>
    /// Colour of the icon while the creature is not hidden. The click handler reads the current
    /// colour and compares it with this value to decide which request to send.
    /// </summary>
    public Color NormaleFarbe;
    /// <summary>
    /// Colour of the icon while the creature is hidden. Update only switches between this colour
    /// and NormaleFarbe, so an image that starts with some third colour keeps that colour.
    /// </summary>
    public Color AusgeblendetFarbe;
    /// <summary>
    /// Start overwrites this with the parent's name, so a value set in the Inspector only lasts
    /// until Start runs. Update matches it against the exact strings below.
    /// </summary>
    public string Kreatur;
    /// <summary>
    /// Object that carries the BuchNotizen component. Both the click handler and Update look that
    /// component up every time they run, so this field must be set before the first frame.
    /// </summary>
    public GameObject Buch;

    void Start()
    {
        // The parent object's name is the key here. It must match one of Update's strings
        // character for character, for example "Yuki Onna" with its space, or no flag is ever
        // read.
        Kreatur = transform.parent.gameObject.name;
    }

    /// <summary>
    /// Click handler. It uses the icon's current colour as the toggle state: NormaleFarbe sends
    /// true to Igno_Kreatur and any other colour sends false. It does not change the colour itself.
    /// The new colour appears only once Update sees the book's flag change.
    /// </summary>
    public void KreaturAusblendenFunktion()
    {
        // Example: the icon shows NormaleFarbe, so the call is Igno_Kreatur(Kreatur, true). An
        // icon showing a third colour falls into the else branch and sends false.
        if (GetComponent<RawImage>().color == NormaleFarbe)
        {
            Buch.transform.GetComponent<BuchNotizen>().Igno_Kreatur(Kreatur,true);
        } else
        {
            Buch.transform.GetComponent<BuchNotizen>().Igno_Kreatur(Kreatur, false);
        }
    }

    /// <summary>
    /// Polls the book every frame. Kreatur holds a single value, so at most one of the following
    /// blocks matches. A name that matches none of them leaves the colour alone.
    /// </summary>
    void Update()
    {
        // Worked example: the Igno_Geist flag is true and the icon shows NormaleFarbe, so this
        // frame sets AusgeblendetFarbe. On the next frame the colour already matches, so nothing
        // is written.
        if(Kreatur == "Geist")
        {
            if(Buch.transform.GetComponent<BuchNotizen>().Igno_Geist)
            {
                // The colour is written only when it currently equals the other colour. A value
                // that already matches is left as it is.
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            } else
            {
                // When the flag is false, only a hidden icon is switched back. An icon showing
                // NormaleFarbe is left untouched.
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // Matches a parent named "Dschinn" and reads Igno_Dschinn. The comparison is
        // case-sensitive, so "dschinn" would match no block.
        if (Kreatur == "Dschinn")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Dschinn)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // Parent named "Nonne" reads Igno_Nonne, with the same two-colour switch as above.
        if (Kreatur == "Nonne")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Nonne)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // The name must contain the "ä" character. A parent called "Daemon" would not reach
        // Igno_Dämon.
        if (Kreatur == "Dämon")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Dämon)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Nachtmahr" reads Igno_Nachtmahr. Only the icon's colour changes, and the book's flag is
        // only read here.
        if (Kreatur == "Nachtmahr")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Nachtmahr)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Poltergeist" is a separate string from "Geist". Equality, not a substring test, keeps
        // the two icons apart.
        if (Kreatur == "Poltergeist")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Poltergeist)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // Another umlaut name: "Wiedergänger" maps to Igno_Wiedergänger.
        if (Kreatur == "Wiedergänger")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Wiedergänger)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Buruburu" reads Igno_Buruburu.
        if (Kreatur == "Buruburu")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Buruburu)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Shojo" reads Igno_Shojo, with no accents or extra characters in the name.
        if (Kreatur == "Shojo")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Shojo)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // The object name has a space but the flag does not. "Yuki Onna" reads Igno_YukiOnna.
        if (Kreatur == "Yuki Onna")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_YukiOnna)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Banshee" reads Igno_Banshee.
        if (Kreatur == "Banshee")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Banshee)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Domowoj" reads Igno_Domowoj.
        if (Kreatur == "Domowoj")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Domowoj)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // The name with a space, "Baba Yaga", maps to Igno_BabaYaga without one.
        if (Kreatur == "Baba Yaga")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_BabaYaga)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Drak" reads Igno_Drak.
        if (Kreatur == "Drak")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Drak)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Phantom" reads Igno_Phantom.
        if (Kreatur == "Phantom")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Phantom)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Formwandler" reads Igno_Formwandler.
        if (Kreatur == "Formwandler")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Formwandler)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Arachne" reads Igno_Arachne.
        if (Kreatur == "Arachne")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Arachne)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Ghul" reads Igno_Ghul.
        if (Kreatur == "Ghul")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Ghul)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // Here the object name is the identifier itself. A parent named "SeasonalCreature" reads
        // Igno_SeasonalCreature.
        if (Kreatur == "SeasonalCreature")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_SeasonalCreature)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Sirene" reads Igno_Sirene.
        if (Kreatur == "Sirene")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Sirene)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Gargoyle" reads Igno_Gargoyle.
        if (Kreatur == "Gargoyle")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Gargoyle)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // "Wendigo" reads Igno_Wendigo.
        if (Kreatur == "Wendigo")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Wendigo)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }

        // Last check. If the parent's name matched none of these strings, Update ends without
        // touching the icon.
        if (Kreatur == "Werwolf")
        {
            if (Buch.transform.GetComponent<BuchNotizen>().Igno_Werwolf)
            {
                if (GetComponent<RawImage>().color == NormaleFarbe)
                {
                    GetComponent<RawImage>().color = AusgeblendetFarbe;
                }
            }
            else
            {
                if (GetComponent<RawImage>().color == AusgeblendetFarbe)
                {
                    GetComponent<RawImage>().color = NormaleFarbe;
                }
            }
        }
    }
}
