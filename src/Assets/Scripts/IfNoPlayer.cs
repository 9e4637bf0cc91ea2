using UnityEngine;

public class IfNoPlayer : MonoBehaviour
{
    public GameObject[] Spieler;
    // Start is called before the first frame update
    void Start()
    {
        Spieler = GameObject.FindGameObjectsWithTag("Player");
        if(Spieler.Length != 0)
        {
            // Unity expects one active AudioListener, so this object steps aside as soon as any
            // Player-tagged object exists at Start.
            GetComponent<AudioListener>().enabled = false;
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
