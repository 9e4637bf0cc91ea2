/*
 * On Start, writes the name of this object's layer into its own TextMeshPro 3D text component.
 */
using TMPro;
using UnityEngine;

public class CullingMaskTestLayerName : MonoBehaviour
{
    private void Start()
    {
        transform.GetComponent<TextMeshPro>().text = LayerMask.LayerToName(this.gameObject.layer).ToString();
    }
    private void Update()
    {
    }
}
