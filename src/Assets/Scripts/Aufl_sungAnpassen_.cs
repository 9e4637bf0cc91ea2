/*
 * Keeps a slider, its label and the DynamicResolution component in step, and stores the scale
 * setting under "Skalierung" with a default of 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class AuflösungAnpassen : MonoBehaviour
{
    public float Wert;
    public Text WertText;

    public GameObject DynamicResObj;

    private void OnEnable()
    {
        // Restores the saved value when the object is enabled; it only shows the value and does
        // not pass it to DynamicResolution.
        transform.GetComponent<Slider>().value = float.Parse(DataToSave.Load("Skalierung", "100"));
        Wert = transform.GetComponent<Slider>().value;

        WertText.text = Wert.ToString();
    }

    public void WertAnpassen()
    {
        Wert = transform.GetComponent<Slider>().value;

        WertText.text = Wert.ToString();

        DynamicResObj.transform.GetComponent<DynamicResolution>().Festlegen_WertInOptionen(Wert);
    }

    private void Update()
    {
        // Looks the object up by name until it exists.
        if (DynamicResObj == null)
        {
            DynamicResObj = GameObject.Find("DynamicResolution");
        }
    }
}
