using UnityEngine;

public class NamenSammlung : MonoBehaviour
{
    // die fünf Gräber, auf die GeistCreator die Namen schreibt
    public GameObject Grab_1;
    public GameObject Grab_2;
    public GameObject Grab_3;
    public GameObject Grab_4;
    public GameObject Grab_5;
}
