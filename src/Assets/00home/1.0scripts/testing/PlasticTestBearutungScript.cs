/*
 * Empty component: Start and Update have no body, so it adds no behaviour.
 */
using UnityEngine;

public class PlasticTestBearutungScript : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
}
