/*
 * Toggles one saved skin choice when this button is clicked. If the stored value already equals
 * this button's number it drops back to 0; otherwise it becomes that number. The result goes to
 * the ExpertenStatusObserver, which stores and saves it and recolours the three images.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpertenSkinButton : MonoBehaviour
{
    public string Experte_String;
    public GameObject GO_1;
    public GameObject GO_2;
    public GameObject GO_3;
    public int IntOfButton;
    public GameObject ExpertenStatusObserverObject;

    void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(SkinButtonPressed);
    }

    public void SkinButtonPressed()
    {
        int LoadedIntVar = int.Parse(DataToSave.Load(Experte_String, "0"));
        Debug.Log("SkinButtonPressed: SkinButtonPressed bei Skin: " + Experte_String + ". Geladener Wert: " + LoadedIntVar);

        // Example with IntOfButton 2: a stored 2 becomes 0, while a stored 0, 1 or 3 becomes 2.
        if (LoadedIntVar == IntOfButton)
        {
            LoadedIntVar = 0;
        }
        else
        {
            LoadedIntVar = IntOfButton;
        }

        Debug.Log("SkinButtonPressed: SkinButtonPressed bei Skin: " + Experte_String + ". Neuer Wert: " + LoadedIntVar);
        ExpertenStatusObserverObject.transform.GetComponent<ExpertenStatusObserver>().Switch_Skin(LoadedIntVar, Experte_String, GO_1, GO_2, GO_3);
        
    }
}
