/*
 * Each frame enables this object's Camera and the Light on Beleuchtung while the first child of
 * "Autofarbe" is active, and disables both otherwise. That child is looked up once in Start, so
 * "Autofarbe" must exist by then.
 */
using UnityEngine;

public class LinkZuDosenLichtUndCam : MonoBehaviour
{
    public GameObject AutoMenu;
    public GameObject Beleuchtung;

    // Start is called before the first frame update
    void Start()
    {
        AutoMenu = GameObject.Find("Autofarbe").transform.GetChild(0).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // The enabled checks mean each component is only written when its state actually has to
        // change.
        if (AutoMenu.gameObject.activeSelf == true){
            if (Beleuchtung.transform.GetComponent<Light>().enabled == false){
                Beleuchtung.transform.GetComponent<Light>().enabled = true;
            }
            if (transform.GetComponent<Camera>().enabled == false){
                transform.GetComponent<Camera>().enabled = true;
            }
        }else{
            if (Beleuchtung.transform.GetComponent<Light>().enabled == true){
                Beleuchtung.transform.GetComponent<Light>().enabled = false;
            }
            if (transform.GetComponent<Camera>().enabled == true){
                transform.GetComponent<Camera>().enabled = false;
            }
        }
    }
}
