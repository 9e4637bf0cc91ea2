/*
 * Drives one page arrow of a book whose pages and current page are held in a Demo component on
 * BookController. The click handlers read the current page and turn the page only if the book is
 * not already at that end. After turning, they ask Demo to refresh the arrows and ask the local
 * player's BuchSounds to play a page sound. AussehenAnpassenPfeile colours the arrow by the page
 * position and tells left from right by the object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuchPfeile : MonoBehaviour
{
    public int AktuelleSeite;
    public int MaxSeiten;
    public GameObject BookController;

    public Color AktiveFarbe;
    public Color InaktiveFarbe;

    public Navigation navigationData;

    // Start is called before the first frame update
    void Start()
    {
        // This is only a starting value; both click handlers read the page count again before they
        // use it.
        MaxSeiten = BookController.transform.GetComponent<Demo>().pages.Length;

        navigationData = transform.GetComponent<Button>().navigation;
    }

    private void OnEnable()
    {
        // Navigation is a struct, so it is copied, changed and assigned back; mode None stops
        // keyboard and controller navigation from moving to this button.
        navigationData = transform.GetComponent<Button>().navigation;
        navigationData.mode = Navigation.Mode.None;
        transform.GetComponent<Button>().navigation = navigationData;
    }

    /// <summary>
    /// The object name "links" marks the left arrow, and any other name is treated as the right
    /// arrow.
    /// </summary>
    public void AussehenAnpassenPfeile()
    {
        // Example with five pages: page 0 greys the left arrow, pages 1 to 3 light both arrows,
        // and page 4 greys the right arrow.
        if (BookController.transform.GetComponent<Demo>().currentPage == 0)
        {
            if (gameObject.name == "links")
            {
                if (transform.GetComponent<RawImage>().color != InaktiveFarbe) { transform.GetComponent<RawImage>().color = InaktiveFarbe; }
            }
            else
            {
                if (transform.GetComponent<RawImage>().color != AktiveFarbe) { transform.GetComponent<RawImage>().color = AktiveFarbe; }
            }
            
        }
        if (BookController.transform.GetComponent<Demo>().currentPage > 0 &&
            BookController.transform.GetComponent<Demo>().currentPage < BookController.transform.GetComponent<Demo>().pages.Length - 1)
        {
            if (gameObject.name == "links")
            {
                if (transform.GetComponent<RawImage>().color != AktiveFarbe) { transform.GetComponent<RawImage>().color = AktiveFarbe; }
            }
            else
            {
                if (transform.GetComponent<RawImage>().color != AktiveFarbe) { transform.GetComponent<RawImage>().color = AktiveFarbe; }
            }

        }
        // In a one-page book, page 0 matches both this test and the first one. This one runs last,
        // so the left arrow ends active and the right arrow inactive.
        if (BookController.transform.GetComponent<Demo>().currentPage == BookController.transform.GetComponent<Demo>().pages.Length - 1)
        {
            if (gameObject.name == "links")
            {
                if (transform.GetComponent<RawImage>().color != AktiveFarbe) { transform.GetComponent<RawImage>().color = AktiveFarbe; }
            }
            else
            {
                if (transform.GetComponent<RawImage>().color != InaktiveFarbe) { transform.GetComponent<RawImage>().color = InaktiveFarbe; }
            }
            
        }
    }

    public void NächsteSeite()
    {
        Debug.Log("Buch: Pfeil nach rechts geklickt");

        AktuelleSeite = BookController.transform.GetComponent<Demo>().currentPage;
        MaxSeiten = BookController.transform.GetComponent<Demo>().pages.Length;

        // Example: with 5 pages the last index is 4, so a click on page 4 does nothing and plays
        // no sound.
        if (AktuelleSeite != MaxSeiten -1)
        {
            BookController.transform.GetComponent<Demo>().NextPage();
            BookController.transform.GetComponent<Demo>().PfeileAussehenAnpassenParent();
            // Lokaler_Spieler_Einblednung must carry a BuchSounds component.
            BookController.transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung.transform.GetComponent<BuchSounds>().SeitenSoundTrigger();
        }
    }

    public void VorherigeSeite()
    {
        Debug.Log("Buch: Pfeil nach links geklickt");
        
        AktuelleSeite = BookController.transform.GetComponent<Demo>().currentPage;
        MaxSeiten = BookController.transform.GetComponent<Demo>().pages.Length;

        // On page 0 a click changes nothing and plays no sound.
        if (AktuelleSeite != 0)
        {
            BookController.transform.GetComponent<Demo>().PreviousPage();
            BookController.transform.GetComponent<Demo>().PfeileAussehenAnpassenParent();
            BookController.transform.GetComponent<Demo>().Lokaler_Spieler_Einblednung.transform.GetComponent<BuchSounds>().SeitenSoundTrigger();
        }
    }
}
