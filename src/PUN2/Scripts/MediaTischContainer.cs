/*
 * Switches three camera objects on or off to match how many entries Kameras holds: the first N are
 * active and the rest inactive, for N from 0 to 3. The count is compared with KameraCount_Buffer,
 * so the objects are touched only on frames where the count changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class MediaTischContainer : MonoBehaviour
{

    public List<GameObject> Kameras;
    public int KameraCount_Buffer;
    public GameObject Kamera1;
    public GameObject Kamera2;
    public GameObject Kamera3;
    public GameObject Bildschirm1;
    public GameObject Bildschirm2;
    public GameObject Bildschirm3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A count above 3 matches no case, so the objects keep their state, yet the buffer still
        // records that count.
        if (Kameras.Count != KameraCount_Buffer)
        {
            if (Kameras.Count == 3)
            {
                Kamera1.gameObject.SetActive(true);
                Kamera2.gameObject.SetActive(true);
                Kamera3.gameObject.SetActive(true);
            }
            if (Kameras.Count == 2)
            {
                Kamera1.gameObject.SetActive(true);
                Kamera2.gameObject.SetActive(true);
                Kamera3.gameObject.SetActive(false);
            }
            if (Kameras.Count == 1)
            {
                Kamera1.gameObject.SetActive(true);
                Kamera2.gameObject.SetActive(false);
                Kamera3.gameObject.SetActive(false);
            }
            if (Kameras.Count == 0)
            {
                Kamera1.gameObject.SetActive(false);
                Kamera2.gameObject.SetActive(false);
                Kamera3.gameObject.SetActive(false);
            }
            KameraCount_Buffer = Kameras.Count;
        }
    }


}
