/*
 * When a Player-tagged collider enters this trigger, the script shows Einzublenden and hides
 * Auszublenden. It also raises the Stufe of the Tutorial object, found by name in Start, to
 * ZielStufe.
 */
using UnityEngine;

public class Tutorial_Collider : MonoBehaviour
{
    public GameObject Einzublenden;
    public GameObject Auszublenden;
    public GameObject TutorialObj;
    public int ZielStufe;
    // Start is called before the first frame update
    void Start()
    {
        TutorialObj = GameObject.Find("Tutorial");
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Einzublenden.gameObject.SetActive(true);
            Auszublenden.gameObject.SetActive(false);
            // Stufe only rises: at Stufe 5, a trigger with ZielStufe 3 leaves it at 5.
            if (TutorialObj.transform.GetComponent<Tutorial>().Stufe < ZielStufe)
            {
                TutorialObj.transform.GetComponent<Tutorial>().Stufe = ZielStufe;
            }
        }
    }

}
