/*
 * Keeps one skin number for each of eighteen items and shows it as Aktiv or Inaktiv colours on
 * journal images. At Start, SkinsNachStartLaden reads each item's stored value through DataToSave
 * and passes it to Switch_Skin. Switch_Skin writes the number into the matching field via
 * ChangeIntOfItem, saves it again under the same key, and recolours up to three images.
 * ExpertenSkinButton calls Switch_Skin on clicks, and ExpertenSkinChangeObjekt reads the int
 * fields to pick which skin object to show.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpertenStatusObserver : MonoBehaviour
{
    /// <summary>
    /// Skin number per item: 0 colours every image Inaktiv, and 1 to 3 colour the first, second or
    /// third image Aktiv. These fields are set only through ChangeIntOfItem.
    /// </summary>
    public int Experte_Flinte;
    public int Experte_EMF;
    public int Experte_Thermometer;
    public int Experte_Taschenlampe;
    public int Experte_BMelder;
    public int Experte_Kreide;
    public int Experte_Salz;
    public int Experte_Schaufel;
    public int Experte_Benzin;
    public int Experte_Feuerzeug;
    public int Experte_Katana;
    public int Experte_ExoBuch;
    public int Experte_Ghostbox;
    public int Experte_Weihwasser;
    public int Experte_Messer;
    public int Experte_Sake;
    public int Experte_Teppich;
    public int Experte_Kamera;

    /// <summary>
    /// Each image must carry a RawImage, because Switch_Skin reads that component to set its
    /// colour.
    /// </summary>
    public GameObject Bild_Aktiv_Journal_Flinte;
    public GameObject Bild_Aktiv_Journal_EMF;
    public GameObject Bild_Aktiv_Journal_Thermometer;
    public GameObject Bild_Aktiv_Journal_Taschenlampe;
    public GameObject Bild_Aktiv_Journal_BMelder;
    public GameObject Bild_Aktiv_Journal_Kreide;
    public GameObject Bild_Aktiv_Journal_Salz;
    public GameObject Bild_Aktiv_Journal_Schaufel;
    public GameObject Bild_Aktiv_Journal_Benzin;
    public GameObject Bild_Aktiv_Journal_Feuerzeug;
    public GameObject Bild_Aktiv_Journal_Katana;
    public GameObject Bild_Aktiv_Journal_ExoBuch;
    public GameObject Bild_Aktiv_Journal_Ghostbox;
    public GameObject Bild_Aktiv_Journal_Weihwasser;
    public GameObject Bild_Aktiv_Journal_Messer;
    public GameObject Bild_Aktiv_Journal_Sake;
    public GameObject Bild_Aktiv_Journal_Teppich;
    public GameObject Bild_Aktiv_Journal_Kamera;
    /// <summary>
    /// Second and third images exist only for Flinte (both), ExoBuch and Messer (second only);
    /// every other item passes null, so its values 2 and 3 leave every image Inaktiv.
    /// </summary>
    public GameObject Bild_Aktiv_Journal_Messer_2;
    public GameObject Bild_Aktiv_Journal_Flinte_2;
    public GameObject Bild_Aktiv_Journal_ExoBuch_2;
    public GameObject Bild_Aktiv_Journal_Flinte_3;

    public Color Aktiv;
    public Color Inaktiv;

    void Start()
    {
        SkinsNachStartLaden();
    }



    /// <summary>
    /// Each key is read with "0" as the second argument and parsed with int.Parse, which throws on
    /// text that is not an integer. Because Switch_Skin saves as well, this start-up pass writes
    /// every value back unchanged.
    /// </summary>
    public void SkinsNachStartLaden()
    {
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Flinte", "0")), "Experte_Flinte", Bild_Aktiv_Journal_Flinte, Bild_Aktiv_Journal_Flinte_2, Bild_Aktiv_Journal_Flinte_3);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_EMF", "0")), "Experte_EMF", Bild_Aktiv_Journal_EMF, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Thermometer", "0")), "Experte_Thermometer", Bild_Aktiv_Journal_Thermometer, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Taschenlampe", "0")), "Experte_Taschenlampe", Bild_Aktiv_Journal_Taschenlampe, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_BMelder", "0")), "Experte_BMelder", Bild_Aktiv_Journal_BMelder, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Kreide", "0")), "Experte_Kreide", Bild_Aktiv_Journal_Kreide, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Salz", "0")), "Experte_Salz", Bild_Aktiv_Journal_Salz, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Schaufel", "0")), "Experte_Schaufel", Bild_Aktiv_Journal_Schaufel, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Benzin", "0")), "Experte_Benzin", Bild_Aktiv_Journal_Benzin, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Feuerzeug", "0")), "Experte_Feuerzeug", Bild_Aktiv_Journal_Feuerzeug, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Katana", "0")), "Experte_Katana", Bild_Aktiv_Journal_Katana, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_ExoBuch", "0")), "Experte_ExoBuch", Bild_Aktiv_Journal_ExoBuch, Bild_Aktiv_Journal_ExoBuch_2, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Ghostbox", "0")), "Experte_Ghostbox", Bild_Aktiv_Journal_Ghostbox, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Weihwasser", "0")), "Experte_Weihwasser", Bild_Aktiv_Journal_Weihwasser, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Messer", "0")), "Experte_Messer", Bild_Aktiv_Journal_Messer, Bild_Aktiv_Journal_Messer_2, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Sake", "0")), "Experte_Sake", Bild_Aktiv_Journal_Sake, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Teppich", "0")), "Experte_Teppich", Bild_Aktiv_Journal_Teppich, null, null);
        Switch_Skin(int.Parse(DataToSave.Load("Experte_Kamera", "0")), "Experte_Kamera", Bild_Aktiv_Journal_Kamera, null, null);
    }

    /// <summary>
    /// Each key is compared separately, with no else, so every comparison runs. A key that matches
    /// no name changes no field, although Switch_Skin still saves it.
    /// </summary>
    public void ChangeIntOfItem(int INT, string Was)
    {
        if (Was == "Experte_Flinte") { Experte_Flinte = INT; }
        if (Was == "Experte_EMF") { Experte_EMF = INT; }
        if (Was == "Experte_Thermometer") { Experte_Thermometer = INT; }
        if (Was == "Experte_Taschenlampe") { Experte_Taschenlampe = INT; }
        if (Was == "Experte_BMelder") { Experte_BMelder = INT; }
        if (Was == "Experte_Kreide") { Experte_Kreide = INT; }
        if (Was == "Experte_Salz") { Experte_Salz = INT; }
        if (Was == "Experte_Schaufel") { Experte_Schaufel = INT; }
        if (Was == "Experte_Benzin") { Experte_Benzin = INT; }
        if (Was == "Experte_Feuerzeug") { Experte_Feuerzeug = INT; }
        if (Was == "Experte_Katana") { Experte_Katana = INT; }
        if (Was == "Experte_ExoBuch") { Experte_ExoBuch = INT; }
        if (Was == "Experte_Ghostbox") { Experte_Ghostbox = INT; }
        if (Was == "Experte_Weihwasser") { Experte_Weihwasser = INT; }
        if (Was == "Experte_Messer") { Experte_Messer = INT; }
        if (Was == "Experte_Sake") { Experte_Sake = INT; }
        if (Was == "Experte_Teppich") { Experte_Teppich = INT; }
        if (Was == "Experte_Kamera") { Experte_Kamera = INT; }
    }

    /// <summary>
    /// The key string serves both as the field selector in ChangeIntOfItem and as the DataToSave
    /// key, so it must match the names used in SkinsNachStartLaden. Example: INT 2 for Flinte makes
    /// the first image Inaktiv, the second Aktiv and the third Inaktiv. A value outside 0 to 3 is
    /// still stored and saved, but it leaves all colours as they were.
    /// </summary>
    public void Switch_Skin(int INT, string Was, GameObject GO_1, GameObject GO_2, GameObject GO_3)
    {
        Debug.Log("SkinButtonPressed: Switch_Skin bei Skin: " + Was + ". Mit Wert: " + INT);
        ChangeIntOfItem(INT, Was);
        DataToSave.Save(Was, INT.ToString());

        if (INT == 0)
        {
            GO_1.transform.GetComponent<RawImage>().color = Inaktiv;

            if (GO_2 != null)
            {
                GO_2.transform.GetComponent<RawImage>().color = Inaktiv;
            }

            if (GO_3 != null)
            {
                GO_3.transform.GetComponent<RawImage>().color = Inaktiv;
            }

        }

        if (INT == 1)
        {
            GO_1.transform.GetComponent<RawImage>().color = Aktiv;

            if (GO_2 != null)
            {
                GO_2.transform.GetComponent<RawImage>().color = Inaktiv;
            }

            if (GO_3 != null)
            {
                GO_3.transform.GetComponent<RawImage>().color = Inaktiv;
            }
        }

        if (INT == 2)
        {
            GO_1.transform.GetComponent<RawImage>().color = Inaktiv;

            if (GO_2 != null)
            {
                GO_2.transform.GetComponent<RawImage>().color = Aktiv;
            }

            if (GO_3 != null)
            {
                GO_3.transform.GetComponent<RawImage>().color = Inaktiv;
            }
        }

        if (INT == 3)
        {
            GO_1.transform.GetComponent<RawImage>().color = Inaktiv;

            if (GO_2 != null)
            {
                GO_2.transform.GetComponent<RawImage>().color = Inaktiv;
            }

            if (GO_3 != null)
            {
                GO_3.transform.GetComponent<RawImage>().color = Aktiv;
            }
        }
    }

}
