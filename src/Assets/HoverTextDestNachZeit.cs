using UnityEngine;

// Die 3D-Hoverschrift (TextPrefab der HoverTextSchrift): schaut zum Spieler und verschwindet nach ihrer Zeit,
// sobald sie nicht mehr die aktuelle Schrift des Spielers ist
public class HoverTextDestNachZeit : MonoBehaviour
{
    public GameObject DieserSpieler; //zu ihm schaut die Schrift
    public GameObject SpielerHover; //seine HoverTextSchrift hat die Schrift erstellt
    public float Zeit = 2f;

    void Update()
    {
        transform.LookAt(DieserSpieler.transform);

        Zeit -= Time.deltaTime;
        if (Zeit <= 0 && SpielerHover.transform.GetComponent<HoverTextSchrift>().AktuellerText != gameObject)
        {
            Destroy(gameObject);
        }
    }
}
