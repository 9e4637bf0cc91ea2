/*
 * Turns its parent object into a throwable physics item. Start gives the parent, or its rendered
 * children, convex mesh colliders, removes any box collider, adds a Rigidbody to this object and
 * an audio source to the parent, then swaps the hierarchy so the former parent becomes this
 * object's child. A throw goes through Geistwirft, which sends an RPC to all clients via the
 * server. Only the master client applies the impulse, but every client marks the item as thrown.
 * Update then plays the clip once the body's speed reaches zero.
 */
using System.Collections;
using UnityEngine;
using Photon.Pun;

public class Gegenstand_Geist : MonoBehaviour
{
    public GameObject Gegenstand;

    public MeshCollider MC;
    public Rigidbody RB;

    public bool Wurf;
    public bool Gelandet;

    public AudioSource AudioS;
    public AudioClip AudioC;

    public Mesh Soll_Mesh;
    public bool  verfügbar;
    public float magnitude;
    public string Bezeichnung;

    void  Start()
    {
        Gegenstand = transform.parent.gameObject;

        // Child 0 goes to layer 12 and is left out of the collider setup below; Start needs a
        // parent and at least one child, or these lookups fail.
        transform.GetChild(0).gameObject.layer = 12;

        // Without a renderer on the parent, only the rendered children get colliders and MC is not
        // assigned here, so the mesh and convex steps below then depend on an Inspector value.
        if (transform.parent.transform.GetComponent<MeshRenderer>() == null)
        {
            var childs = transform.parent.transform.GetComponentsInChildren<MeshRenderer>();

            foreach (var kind in childs)
            {
                // Skips child 0 and this object so that neither gets a collider.
                if (kind.gameObject != transform.GetChild(0).gameObject && kind.gameObject != gameObject)
                {
                    if (kind.gameObject.transform.GetComponent<MeshCollider>())
                    {
                        kind.gameObject.transform.GetComponent<MeshCollider>().convex = true;
                    } else
                    {
                        kind.gameObject.AddComponent(typeof(MeshCollider));
                        kind.gameObject.transform.GetComponent<MeshCollider>().convex = true;
                    }
                }
            }
        } else
        {
            if (transform.parent.transform.GetComponent<MeshCollider>() == null)
            {
                MC = (MeshCollider) transform.parent.transform.gameObject.AddComponent(typeof(MeshCollider));
            } else
            {
                MC = transform.parent.transform.GetComponent<MeshCollider>();
            }
        }

        if (transform.parent.transform.GetComponent<BoxCollider>())
        {
            Destroy(transform.parent.transform.GetComponent<BoxCollider>());
        }

        // Soll_Mesh replaces the collider shape only when one is provided.
        if (Soll_Mesh != null && MC != null)
        {
            MC.sharedMesh = Soll_Mesh;
        }

        if (MC != null)
        {
            // Convex so the collider can move with the non-kinematic Rigidbody added next.
            MC.convex = true;
        }

        RB = (Rigidbody) transform.gameObject.AddComponent(typeof(Rigidbody));

        AudioS = (AudioSource) transform.parent.transform.gameObject.AddComponent(typeof(AudioSource));
        AudioS.playOnAwake = false;
        AudioS.spatialBlend = 1;
        AudioS.clip = AudioC;
        AudioS.maxDistance = 10f;
       

        transform.parent.transform.gameObject.tag = "Gegenstand_Kreatur";

        verfügbar = true;

        // Detach first, then attach the item under this object; in the reverse order the item
        // would become a child of its own child.
        transform.parent = null;

        Gegenstand.transform.parent = transform;
        gameObject.layer = 10;
    }

    public IEnumerator WarteDannGegenstandZuParent()
    {
        yield return new WaitForSeconds(1);
        transform.SetParent(Gegenstand.transform);
    }

    public IEnumerator CoolDown()
    {
        verfügbar = false;
        yield return new WaitForSeconds(10);
        verfügbar = true;
    }

   

   
    void  Update()
    {
        if (Wurf && !Gelandet)
        {
            // Only an exactly zero speed counts as landed; the sound then plays once and the flags
            // stop further checks.
            if (RB.velocity.magnitude <= 0)
            {
                PlaySound();
                Gelandet = true;
                Wurf = false;
            }
        }
    }

    public void PlaySound()
    {
        AudioS.PlayOneShot(AudioC);
    }

    [PunRPC]
    public void RPC_GeistWirft(float pos_x, float pos_y, float pos_z)
    {
        // Only the master client pushes the body; other clients only set the flags below.
        if (PhotonNetwork.IsMasterClient)
        {
            Vector3 GegenstandPos = transform.position;
            Vector3 GeistPos = new Vector3(pos_x, pos_y, pos_z);

            // The push points from ghost to item and grows with distance, e.g. item (2,0,0), ghost
            // (0,0,0), magnitude 3 gives an impulse of (6,0,0).
            Vector3 Schubkraft = GegenstandPos - GeistPos;

            RB.AddTorque(transform.right * 2);
            RB.AddForce(Schubkraft * magnitude, ForceMode.Impulse);
        }

        Wurf = true;
        Gelandet = false;
    }

    public void Geistwirft(Vector3 GeistPos)
    {
        // AllViaServer also delivers the call back to the sender through the server.
        transform.GetComponent<PhotonView>().RPC("RPC_GeistWirft", RpcTarget.AllViaServer, GeistPos.x, GeistPos.y, GeistPos.z);
    }
}
