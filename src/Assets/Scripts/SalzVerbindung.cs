/*
 * Once at Start, an object named Salzhaufen looks for the nearest other Salz-tagged object within
 * range and spawns a connecting salt prefab halfway between the two.
 */
using UnityEngine;
using Photon.Pun;
using ExitGames.Client.Photon;

public class SalzVerbindung : MonoBehaviour
{
    public float Nutzungsdauer;

    public GameObject[] AlleSalzhaufen;

    public GameObject SalzVerbindungPrefab;
    public Vector3 Mittelpunkt;

    public float MaximaleSalzDistanz;

    public bool NutzungStart;

    void Start()
    {
        if(gameObject.name == "Salzhaufen")
        {
            AlleSalzhaufen = GameObject.FindGameObjectsWithTag("Salz");

            float distance = Mathf.Infinity;
            Vector3 position = transform.position;
            GameObject naechsterSalzhaufen = null;

            foreach (GameObject go in AlleSalzhaufen)
            {
                Vector3 diff = go.transform.position - position;
                // Squared distances are compared, so MaximaleSalzDistanz is in squared units:
                // piles 3 apart give 9. A distance of 0 skips this pile itself.
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distance && curDistance != 0 && curDistance <= MaximaleSalzDistanz)
                {
                    distance = curDistance;
                    naechsterSalzhaufen = go;
                }
            }

            if (naechsterSalzhaufen != null)
            {
                #region Salzbrücke Spawnen
                Mittelpunkt = (transform.position + naechsterSalzhaufen.transform.position) / 2;
                GameObject SalzBrücke = Instantiate(SalzVerbindungPrefab, Mittelpunkt, new Quaternion(0,0,0, 0));

                // The new name differs from Salzhaufen, so if the prefab carries this component,
                // its Start does not search again.
                SalzBrücke.name = "MittelSalzhaufen";
                #endregion
            }
        }
    }
}
