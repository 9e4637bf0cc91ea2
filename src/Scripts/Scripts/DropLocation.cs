/*
 * Chooses a drop spot among four marker objects around this one. CheckDrops casts a ray straight
 * down from each marker, ignoring the Triggers layers. A marker counts as free when its ray hits
 * an object tagged "SetupGround" and that direction's Collider_Frei flag is set. Free markers are
 * painted with Mat_Getroffen and kept in Drop_InFrageKommend; the others are painted with
 * Mat_Nichts and removed. CheckDrops then calls ChooseDrop, which stores the preferred free marker
 * in Drop_Ausgewählt and paints it with Mat_Gewählt. Update is empty, so nothing runs unless
 * CheckDrops is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class DropLocation : MonoBehaviour
{
    public GameObject Drop_Vorne;
    public GameObject Drop_Hinten;
    public GameObject Drop_Rechts;
    public GameObject Drop_Links;

    /// <summary>
    /// Layers excluded from the downward rays, because the casts use the inverted mask ~Triggers.
    /// </summary>
    public LayerMask Triggers;

    public bool Frei_Vorne;
    public bool Frei_Hinten;
    public bool Frei_Rechts;
    public bool Frei_Links;

    /// <summary>
    /// An extra per-direction condition a marker needs besides ground below it; these flags are
    /// only read in this class.
    /// </summary>
    public bool Collider_Frei_Vorne;
    public bool Collider_Frei_Hinten;
    public bool Collider_Frei_Rechts;
    public bool Collider_Frei_Links;

    /// <summary>
    /// Markers currently judged free; CheckDrops keeps each one at most once because it checks
    /// Contains before adding.
    /// </summary>
    public List<GameObject> Drop_InFrageKommend;
    public GameObject Drop_Ausgewählt;

    public GameObject Getroffen_Vorne;
    public GameObject Getroffen_Hinten;
    public GameObject Getroffen_Rechts;
    public GameObject Getroffen_Links;

    public Material[] Mat_Nichts;
    public Material[] Mat_Getroffen;
    public Material[] Mat_Gewählt;
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Picks by candidate count. A single candidate is taken directly. With two, or four or more,
    /// Vorne wins if present, else a random one is taken; Random.Range's upper bound is exclusive,
    /// so every index is reachable. An empty list sets Drop_Ausgewählt to null and leaves all
    /// materials alone.
    /// </summary>
    public void ChooseDrop()
    {
        if (Drop_InFrageKommend.Count > 0)
        {
            if (Drop_InFrageKommend.Count == 1)
            {
                Drop_Ausgewählt = Drop_InFrageKommend[0];
            }
            else if (Drop_InFrageKommend.Count == 2)
            {
                if (Drop_InFrageKommend.Contains(Drop_Vorne))
                {
                    Drop_Ausgewählt = Drop_Vorne;
                }
                else
                {
                    // Only reached when Vorne is absent, so either of the two remaining markers
                    // may be chosen.
                    int Zahl = Random.Range(0, Drop_InFrageKommend.Count);
                    Drop_Ausgewählt = Drop_InFrageKommend[Zahl];
                }
            }
            else if (Drop_InFrageKommend.Count == 3)
            {
                // With three of the four distinct markers, one opposite pair is always complete.
                // If Links and Rechts are both in, they are removed so the remaining Vorne or
                // Hinten sits at index 0, then appended again. For example, [Vorne, Rechts, Links]
                // picks Vorne and becomes [Vorne, Links, Rechts].
                if (Drop_InFrageKommend.Contains(Drop_Links) && Drop_InFrageKommend.Contains(Drop_Rechts))
                {
                    Drop_InFrageKommend.Remove(Drop_Links);
                    Drop_InFrageKommend.Remove(Drop_Rechts);
                    Drop_Ausgewählt = Drop_InFrageKommend[0];
                    Drop_InFrageKommend.Add(Drop_Links);
                    Drop_InFrageKommend.Add(Drop_Rechts);
                }
                else if (Drop_InFrageKommend.Contains(Drop_Hinten) && Drop_InFrageKommend.Contains(Drop_Vorne))
                {
                    Drop_InFrageKommend.Remove(Drop_Hinten);
                    Drop_InFrageKommend.Remove(Drop_Vorne);
                    Drop_Ausgewählt = Drop_InFrageKommend[0];
                    Drop_InFrageKommend.Add(Drop_Hinten);
                    Drop_InFrageKommend.Add(Drop_Vorne);
                }
                else
                {
                    int Zahl = Random.Range(0, Drop_InFrageKommend.Count);
                    Drop_Ausgewählt = Drop_InFrageKommend[Zahl];
                }
            }
            else
            {
                if (Drop_InFrageKommend.Contains(Drop_Vorne))
                {
                    Drop_Ausgewählt = Drop_Vorne;
                }
                else
                {
                    int Zahl = Random.Range(0, Drop_InFrageKommend.Count);
                    Drop_Ausgewählt = Drop_InFrageKommend[Zahl];
                }
            }
            // Marks the pick. CheckDrops has just reset every marker to Mat_Getroffen or
            // Mat_Nichts, so an earlier pick loses this material.
            Drop_Ausgewählt.GetComponent<MeshRenderer>().materials = Mat_Gewählt;
        }
        else
        {
            Drop_Ausgewählt = null;
        }
    }


    /// <summary>
    /// Each of the four markers is handled the same way; the only state carried between calls is
    /// the candidate list and the Frei and Getroffen fields.
    /// </summary>
    public void CheckDrops()
    {
        RaycastHit hit;

        // An unlimited ray along the marker's local down direction. A hit counts only when the
        // object hit is tagged SetupGround and Collider_Frei_Vorne is set; the marker then turns
        // Mat_Getroffen, records the ground in Getroffen_Vorne and joins the list.
        if (Physics.Raycast(Drop_Vorne.transform.position, Drop_Vorne.transform.TransformDirection(Vector3.down), out hit, Mathf.Infinity, ~Triggers))
        {
            // A green debug ray to the hit point, visible in the Scene view only.
            Debug.DrawRay(Drop_Vorne.transform.position, Drop_Vorne.transform.TransformDirection(Vector3.down) * hit.distance, Color.green);
            if (hit.transform.gameObject.tag == "SetupGround" && Collider_Frei_Vorne)
            {
                Frei_Vorne = true;
                Drop_Vorne.GetComponent<MeshRenderer>().materials = Mat_Getroffen;
                Getroffen_Vorne = hit.transform.gameObject;
                if (!Drop_InFrageKommend.Contains(Drop_Vorne))
                {
                    Drop_InFrageKommend.Add(Drop_Vorne);
                }
            }
            else
            {
                Frei_Vorne = false;
                Drop_Vorne.GetComponent<MeshRenderer>().materials = Mat_Nichts;
                Getroffen_Vorne = null;
                if (Drop_InFrageKommend.Contains(Drop_Vorne))
                {
                    Drop_InFrageKommend.Remove(Drop_Vorne);
                }
            }
        }
        else
        {
            // No hit at all: a red debug ray is drawn 1000 units long, and the marker is treated
            // as blocked.
            Debug.DrawRay(Drop_Vorne.transform.position, Drop_Vorne.transform.TransformDirection(Vector3.down) * 1000, Color.red);
            Frei_Vorne = false;
            Drop_Vorne.GetComponent<MeshRenderer>().materials = Mat_Nichts;
            Getroffen_Vorne = null;
            if (Drop_InFrageKommend.Contains(Drop_Vorne))
            {
                Drop_InFrageKommend.Remove(Drop_Vorne);
            }
        }


        // Same test as for Vorne, using Collider_Frei_Hinten and Getroffen_Hinten.
        if (Physics.Raycast(Drop_Hinten.transform.position, Drop_Hinten.transform.TransformDirection(Vector3.down), out hit, Mathf.Infinity, ~Triggers))
        {
            Debug.DrawRay(Drop_Hinten.transform.position, Drop_Hinten.transform.TransformDirection(Vector3.down) * hit.distance, Color.green);
            if (hit.transform.gameObject.tag == "SetupGround" && Collider_Frei_Hinten)
            {
                Frei_Hinten = true;
                Drop_Hinten.GetComponent<MeshRenderer>().materials = Mat_Getroffen;
                Getroffen_Hinten = hit.transform.gameObject;
                if (!Drop_InFrageKommend.Contains(Drop_Hinten))
                {
                    Drop_InFrageKommend.Add(Drop_Hinten);
                }
            }
            else
            {
                Frei_Hinten = false;
                Drop_Hinten.GetComponent<MeshRenderer>().materials = Mat_Nichts;
                Getroffen_Hinten = null;
                if (Drop_InFrageKommend.Contains(Drop_Hinten))
                {
                    Drop_InFrageKommend.Remove(Drop_Hinten);
                }
            }

        }
        else
        {
            Debug.DrawRay(Drop_Hinten.transform.position, Drop_Hinten.transform.TransformDirection(Vector3.down) * 1000, Color.red);
            Frei_Hinten = false;
            Drop_Hinten.GetComponent<MeshRenderer>().materials = Mat_Nichts;
            Getroffen_Hinten = null;
            if (Drop_InFrageKommend.Contains(Drop_Hinten))
            {
                Drop_InFrageKommend.Remove(Drop_Hinten);
            }
        }
        // Same test as for Vorne, using Collider_Frei_Rechts and Getroffen_Rechts.
        if (Physics.Raycast(Drop_Rechts.transform.position, Drop_Rechts.transform.TransformDirection(Vector3.down), out hit, Mathf.Infinity, ~Triggers))
        {
            Debug.DrawRay(Drop_Rechts.transform.position, Drop_Rechts.transform.TransformDirection(Vector3.down) * hit.distance, Color.green);
            if (hit.transform.gameObject.tag == "SetupGround" && Collider_Frei_Rechts)
            {
                Frei_Rechts = true;
                Drop_Rechts.GetComponent<MeshRenderer>().materials = Mat_Getroffen;
                Getroffen_Rechts = hit.transform.gameObject;
                if (!Drop_InFrageKommend.Contains(Drop_Rechts))
                {
                    Drop_InFrageKommend.Add(Drop_Rechts);
                }
            }
            else
            {
                Frei_Rechts = false;
                Drop_Rechts.GetComponent<MeshRenderer>().materials = Mat_Nichts;
                Getroffen_Rechts = null;
                if (Drop_InFrageKommend.Contains(Drop_Rechts))
                {
                    Drop_InFrageKommend.Remove(Drop_Rechts);
                }
            }

        }
        else
        {
            Debug.DrawRay(Drop_Rechts.transform.position, Drop_Rechts.transform.TransformDirection(Vector3.down) * 1000, Color.red);
            Frei_Rechts = false;
            Drop_Rechts.GetComponent<MeshRenderer>().materials = Mat_Nichts;
            Getroffen_Rechts = null;
            if (Drop_InFrageKommend.Contains(Drop_Rechts))
            {
                Drop_InFrageKommend.Remove(Drop_Rechts);
            }
        }
        // Same test as for Vorne, using Collider_Frei_Links and Getroffen_Links.
        if (Physics.Raycast(Drop_Links.transform.position, Drop_Links.transform.TransformDirection(Vector3.down), out hit, Mathf.Infinity, ~Triggers))
        {
            Debug.DrawRay(Drop_Links.transform.position, Drop_Links.transform.TransformDirection(Vector3.down) * hit.distance, Color.green);
            if (hit.transform.gameObject.tag == "SetupGround" && Collider_Frei_Links)
            {
                Frei_Links = true;
                Drop_Links.GetComponent<MeshRenderer>().materials = Mat_Getroffen;
                Getroffen_Links = hit.transform.gameObject;
                if (!Drop_InFrageKommend.Contains(Drop_Links))
                {
                    Drop_InFrageKommend.Add(Drop_Links);
                }
            }
            else
            {
                Frei_Links = false;
                Drop_Links.GetComponent<MeshRenderer>().materials = Mat_Nichts;
                Getroffen_Links = null;
                if (Drop_InFrageKommend.Contains(Drop_Links))
                {
                    Drop_InFrageKommend.Remove(Drop_Links);
                }
            }

        }
        else
        {
            Debug.DrawRay(Drop_Links.transform.position, Drop_Links.transform.TransformDirection(Vector3.down) * 1000, Color.red);
            Frei_Links = false;
            Drop_Links.GetComponent<MeshRenderer>().materials = Mat_Nichts;
            Getroffen_Links = null;
            if (Drop_InFrageKommend.Contains(Drop_Links))
            {
                Drop_InFrageKommend.Remove(Drop_Links);
            }
        }

        // Choosing runs after all four casts, so the pick always reflects this call's results.
        ChooseDrop();

    }
}
