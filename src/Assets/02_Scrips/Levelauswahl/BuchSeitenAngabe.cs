/*
 * Shows the book's page position as one-based "current / total" text when enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuchSeitenAngabe : MonoBehaviour
{
    public GameObject BuchSteuerung;

    private void OnEnable()
    {
        // Example: currentPage 2 of 5 pages shows "3 / 5"; the text changes only when the object
        // is enabled.
        transform.GetComponent<Text>().text = (BuchSteuerung.transform.GetComponent<Demo>().currentPage + 1).ToString()
            + " / "
            + BuchSteuerung.transform.GetComponent<Demo>().pages.Length.ToString();
    }
}
