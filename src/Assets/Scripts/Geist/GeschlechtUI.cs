/*
 * Shows the gender choice as two pairs of icons, each pair made of an active image and a dimmed
 * passive image, textured from the saved outfit. On Start the saved "Outfit" is loaded and
 * matching male and female icon textures are set. Geschlecht_M or Geschlecht_W then toggles which
 * image of each pair is shown. Choosing a gender swaps the saved outfit to that gender's default
 * when the current one belongs to the other gender. It also passes the choice to the PhotonRoom on
 * the "RoomController" object.
 */
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.UI;

public class GeschlechtUI : MonoBehaviour
{
    /// <summary>
    /// 1 for male and 0 for female, as set by Geschlecht_M and Geschlecht_W.
    /// </summary>
    public int Geschlecht;

    public GameObject M_aktiv;
    public GameObject M_passiv;
    public GameObject W_aktiv;
    public GameObject W_passiv;

    /// <summary>
    /// Outfit name read from saved data; it is empty when none has been stored.
    /// </summary>
    public string Outfit_Geladen;
    public Texture Outift_1;
    public Texture Outift_2;
    public Texture Outift_3;
    public Texture Outift_4;
    public Texture Outift_5;
    public Texture Outift_6;
    public Texture Outift_7;
    public Texture Outift_8;



    // Start is called before the first frame update
    void Start()
    {
        Outfit_Geladen = DataToSave.Load("Outfit", "");
        SymbolAnpassen();
    }

    public void SymbolAnpassen()
    {
        // Each male outfit puts its own texture (1 to 4) on the male icons and texture 5 on the
        // female icons. Each female outfit puts texture 1 on the male icons and its own texture (5
        // to 8) on the female icons.
        if(Outfit_Geladen != "")
        {
            //MÄNNCHEN

            if(Outfit_Geladen == "Hemd(blau)")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_1;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_1;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_5;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_5;
                Geschlecht_M();
            }
            if (Outfit_Geladen == "Hemd(gestreift)")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_2;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_2;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_5;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_5;
                Geschlecht_M();
            }
            if (Outfit_Geladen == "Jacke")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_3;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_3;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_5;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_5;
                Geschlecht_M();
            }
            if (Outfit_Geladen == "Anzug")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_4;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_4;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_5;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_5;
                Geschlecht_M();
            }

            //WEIBCHEN

            if (Outfit_Geladen == "Top(schwarz)")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_1;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_1;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_5;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_5;
                Geschlecht_W();
            }
            if (Outfit_Geladen == "Party-Outfit")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_1;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_1;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_6;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_6;
                Geschlecht_W();
            }
            if (Outfit_Geladen == "Bikerjacke")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_1;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_1;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_7;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_7;
                Geschlecht_W();
            }
            if (Outfit_Geladen == "Top(pink)")
            {
                M_aktiv.transform.GetComponent<RawImage>().texture = Outift_1;
                M_passiv.transform.GetComponent<RawImage>().texture = Outift_1;

                W_aktiv.transform.GetComponent<RawImage>().texture = Outift_8;
                W_passiv.transform.GetComponent<RawImage>().texture = Outift_8;
                Geschlecht_W();
            }
        }
        else
        {
            // With no saved outfit the default icons are used and female is selected. Geschlecht_W
            // then saves "Top(schwarz)", because an empty name is not one of the female outfits.
            M_aktiv.transform.GetComponent<RawImage>().texture = Outift_1;
            M_passiv.transform.GetComponent<RawImage>().texture = Outift_1;

            W_aktiv.transform.GetComponent<RawImage>().texture = Outift_5;
            W_passiv.transform.GetComponent<RawImage>().texture = Outift_5;
            Geschlecht_W();
            DataToSave.Load("Outfit", "Top(schwarz)");
        }

        // Runs for every outfit, including unknown names, which match no branch above and leave
        // textures and selection as they were. Each uvRect shows a 0.2 by 0.2 part of its texture,
        // starting at x 0.63 and at y 0.73 for male or y 0.69 for female.
        M_aktiv.transform.GetComponent<RawImage>().uvRect = new Rect(0.63f, 0.73f, 0.2f, 0.2f);
        M_passiv.transform.GetComponent<RawImage>().uvRect = new Rect(0.63f, 0.73f, 0.2f, 0.2f);

        W_aktiv.transform.GetComponent<RawImage>().uvRect = new Rect(0.63f, 0.69f, 0.2f, 0.2f);
        W_passiv.transform.GetComponent<RawImage>().uvRect = new Rect(0.63f, 0.69f, 0.2f, 0.2f);

        Color Alpha = new Color(1f, 1f, 1f);
        // Passive icons are drawn white at 20% opacity, so the unselected gender looks dimmed.
        Alpha.a = 0.2f;
        M_passiv.transform.GetComponent<RawImage>().color = Alpha;
        W_passiv.transform.GetComponent<RawImage>().color = Alpha;
    }

    public void Geschlecht_M()
    {
        Geschlecht = 1;
        // Selecting male shows the male active image and the female passive image and hides the
        // other two; each check only skips a SetActive call that would change nothing.
        if (M_aktiv.activeSelf == false)
        {
            M_aktiv.SetActive(true);
        }

        if (M_passiv.activeSelf == true)
        {
            M_passiv.SetActive(false);
        }

        if (W_aktiv.activeSelf == true)
        {
            W_aktiv.SetActive(false);
        }

        if (W_passiv.activeSelf == false)
        {
            W_passiv.SetActive(true);
        }

        // A female outfit is replaced by the male default and saved, so a saved "Party-Outfit"
        // becomes "Hemd(blau)"; a male outfit is kept.
        if(Outfit_Geladen != "Hemd(blau)" && Outfit_Geladen != "Hemd(gestreift)" && Outfit_Geladen != "Jacke" && Outfit_Geladen != "Anzug")
        {
            DataToSave.Save("Outfit", "Hemd(blau)");
            Outfit_Geladen = "Hemd(blau)";
        }

        // The room controller object is looked up by name on every selection.
        GameObject.Find("RoomController").transform.GetComponent<PhotonRoom>().Geschlecht = Geschlecht;
    }

    public void Geschlecht_W()
    {
        Geschlecht = 0;
        if (M_aktiv.activeSelf == true)
        {
            M_aktiv.SetActive(false);
        }

        if (M_passiv.activeSelf == false)
        {
            M_passiv.SetActive(true);
        }

        if (W_aktiv.activeSelf == false)
        {
            W_aktiv.SetActive(true);
        }

        if (W_passiv.activeSelf == true)
        {
            W_passiv.SetActive(false);
        }

        // Mirror of Geschlecht_M: for example, a saved "Anzug" becomes "Top(schwarz)", while any
        // female outfit is kept.
        if(Outfit_Geladen != "Top(schwarz)" && Outfit_Geladen != "Party-Outfit" && Outfit_Geladen != "Bikerjacke" && Outfit_Geladen != "Top(pink)")
        {
            DataToSave.Save("Outfit", "Top(schwarz)");
            Outfit_Geladen = "Top(schwarz)";
        }
        

        GameObject.Find("RoomController").transform.GetComponent<PhotonRoom>().Geschlecht = Geschlecht;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
