using UnityEngine;
using UnityEngine.UI;

public class AnzahlBesitz : MonoBehaviour
{
    public GameObject Kaufen;

    void Start()
    {
        UpdateAnzahl();
    }
    public void OnEnable()
    {
        UpdateAnzahl();
    }
    void OnDisable()
    {
        UpdateAnzahl();
    }

    public void UpdateAnzahl()
    {
        Kaufen.transform.GetComponent<Kaufen>().BesitzZählen();

        if (transform.parent.gameObject.name == "Flinte")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Flinte.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Flinte.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "EMF")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_EMF.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_EMF.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Thermo")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Thermo.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Thermo.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "TL")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_TL.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_TL.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "BMelder")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_BMelder.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_BMelder.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Kreide")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Kreide.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Kreide.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Salz")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Salz.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Salz.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Schaufel")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Schaufel.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Schaufel.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Benzin")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Benzin.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Benzin.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "FZ")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_FZ.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_FZ.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Katana")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Katana.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Katana.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "ExoBuch")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_ExoBuch.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_ExoBuch.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Radio")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Radio.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Radio.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "WW")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Weihwasser.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Weihwasser.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Messer")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Messer.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Messer.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Alk")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Alk.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Alk.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Teppich")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Teppich.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Teppich.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Dosen")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Dosen.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Dosen.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Modeheft")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Modeheft.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Modeheft.ToString() + ")";
        }
        if (transform.parent.gameObject.name == "Koffer")
        {
            GetComponent<Text>().text = "(" + Kaufen.transform.GetComponent<Kaufen>().Anzahl_Koffer.ToString() + "/" + Kaufen.transform.GetComponent<Kaufen>().Max_Anzahl_Koffer.ToString() + ")";
        }
    }
}
