/*
 * Sets this Text's colour each frame from whether Check_obj is active: Genutzt_Farbe while it is
 * active, Normale_Farbe otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class AuswahlFarbWechsel : MonoBehaviour
{
    public GameObject Check_obj;
    public Color Normale_Farbe;
    public Color Genutzt_Farbe;

    private void Start()
    {
        
    }

    void Update()
    {
        if (Check_obj.activeSelf == true)
        {
            // The colour is only assigned when it differs, so an unchanged state writes nothing.
            if (transform.GetComponent<Text>().color != Genutzt_Farbe)
            {
                transform.GetComponent<Text>().color = Genutzt_Farbe;
            }
        }
        else
        {
            if (transform.GetComponent<Text>().color != Normale_Farbe)
            {
                transform.GetComponent<Text>().color = Normale_Farbe;
            }
        }
    }
}
