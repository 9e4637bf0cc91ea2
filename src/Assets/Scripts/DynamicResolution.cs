using UnityEngine;

// Auf "DynamicResolution": die Render-Skalierung in Prozent, die die Option "Skalierung" einstellt
public class DynamicResolution : MonoBehaviour
{
    public float Prozent = 100;

    private void Start()
    {
        Prozent = float.Parse(DataToSave.Load("Skalierung", "100"));
    }

    public void Festlegen_WertInOptionen(float percent)
    {
        Prozent = Mathf.Clamp(percent, 1, 100);
        DataToSave.Save("Skalierung", Prozent.ToString());
    }
}
