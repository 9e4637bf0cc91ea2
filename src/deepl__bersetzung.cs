/*
 * Flags each object in AlleObjToBeTranslated for translation through its deepl_integration
 * component.
 */
using System.Collections.Generic;
using UnityEngine;

public class deepl_übersetzung : MonoBehaviour
{
    public List<GameObject> AlleObjToBeTranslated;

    public void TranslateAll()
    {
        foreach(GameObject gO in AlleObjToBeTranslated)
        {
            // Every listed object needs a deepl_integration component, or this line throws.
            gO.transform.GetComponent<deepl_integration>().NeedsToBeTranslated = true;
        }
    }
}
