/*
 * Marks one newspaper article as the selected level and keeps only one selection marker visible.
 * Auswählen writes the article's type and level name, plus this overlay, into the parent's
 * ZeitungLevelAuswahl. Every overlay's Update then hides its own marker (child index 1) whenever
 * the parent points at a different overlay. Zurücksetzen clears the marker and all three shared
 * fields.
 */
using UnityEngine;
using Photon.Pun;

public class ZeitungLevelOverlay : MonoBehaviour
{
    public GameObject Artikel;
    public GameObject ZeitungParent;
    public GameObject Ausgewählt;

    public GameObject GeistCreator_Obj;

    // Start is called before the first frame update
    void Start()
    {
        Ausgewählt = transform.GetChild(1).gameObject;
        GeistCreator_Obj = GameObject.Find("GeistCreator");
    }

    public void Zurücksetzen()
    {
        // The three fields are cleared together, so the start button's ready check, which needs a
        // non-empty level name, fails afterwards.
        Ausgewählt.SetActive(false);
        ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählesOverlay = null;
        ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = 0;
        ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL = "";
    }

    // Update is called once per frame
    void Update()
    {
        if (GeistCreator_Obj == null)
        {
            GeistCreator_Obj = GameObject.Find("GeistCreator");
        }

        // The marker is fetched again if it is missing, because Start may not have run yet.
        if (Ausgewählt == null)
        {
            Ausgewählt = transform.GetChild(1).gameObject;
        }

        // Only hides markers and never shows them; showing happens in Auswählen. So once a new
        // overlay takes the selection, the old marker goes dark on its next frame.
        if (ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählesOverlay != gameObject) 
        {
            Ausgewählt.SetActive(false);
        }
    }

    public void Auswählen()
    {
        // Articles with Typ 0 cannot be selected, and a click on them leaves the current selection
        // unchanged.
        if (Artikel.transform.GetComponent<ZeitungArtikel>().Typ != 0)
        {
            Ausgewählt.SetActive(true);
            ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählesOverlay = gameObject;
            ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = Artikel.transform.GetComponent<ZeitungArtikel>().Typ;
            ZeitungParent.transform.GetComponent<ZeitungLevelAuswahl>().AusgewähltesLVL = Artikel.transform.GetComponent<ZeitungArtikel>().LevelName;
        }
    }
}
