/*
 * Runs a networked role object whose behaviour depends on the integer Rolle. On Awake it may end
 * the hunt or schedule its own removal. On the master client only, it may also spawn Salz, Kreide
 * or ExoBuch drops and register them on every client through RPC_RollenDropsDropsAnpassen.
 * Registered drops sit in two parallel lists, Inhalt for the objects and InhaltString for their
 * names, and RPC_LeereListe shrinks both by name when one is taken. Each frame every client pins
 * the remaining drops to the spawn points, and the owner removes the object once Inhalt is empty;
 * removal goes through an RPC so only the PhotonView owner calls PhotonNetwork.Destroy.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Photon.Pun;
using UnityEngine;

public class RollenObjekt_Objekt : MonoBehaviour
{
    /// <summary>
    /// Rolle 2 and 5 end the hunt on Awake, and 2 also removes itself after five seconds; 4 and 5
    /// spawn drops on the master; 1 and 6 are used up by RollenObjektFunktion.
    /// </summary>
    public int Rolle = 0;
    public bool InhaltPrüfen = false;
    public List<GameObject> Inhalt;
    public List<string> InhaltString;
    /// <summary>
    /// Set to 1 by BeendeJagd when a Geist was found; Update waits for it before removing a Rolle 5
    /// object.
    /// </summary>
    public int FunktionBenutzt;
    public bool wirdbenutzt = false;
    public bool DestroyImGange;
    public List<GameObject> Spawnpunkte;
    /// <summary>
    /// Set only by RPC_RollenDropsDropsAnpassen, so Update's removal and repositioning run only on
    /// objects that received drops.
    /// </summary>
    public bool InhaltErstellt;

    void Awake()
    {
        if (this.gameObject.name.Contains("(Clone)"))
        {
            string result = gameObject.name.Replace("(Clone)", "");
            this.gameObject.name = result;
        }
        if (Rolle == 2 || Rolle == 5)
        {
            BeendeJagd();
            if (Rolle == 2)
            {
                StartCoroutine(WarteDannDestroy());
            }
        }
        // Only the master spawns, so each drop exists once on the network; other clients learn of
        // it through the RPC.
        if (PhotonNetwork.IsMasterClient)
        {
            if (Rolle == 4)
            {
                // Spawnpunkte needs at least four entries here: indices 0 and 1 get Salz, 2 and 3
                // get Kreide, and each Pos passed on matches that index.
                GameObject Drop_1 = PhotonNetwork.Instantiate(Path.Combine("Drops", "Salz"), new Vector3(Spawnpunkte[0].transform.position.x, Spawnpunkte[0].transform.position.y, Spawnpunkte[0].transform.position.z), Quaternion.LookRotation(transform.position));
                GameObject Drop_2 = PhotonNetwork.Instantiate(Path.Combine("Drops", "Salz"), new Vector3(Spawnpunkte[1].transform.position.x, Spawnpunkte[1].transform.position.y, Spawnpunkte[1].transform.position.z), Quaternion.LookRotation(transform.position));
                GameObject Drop_3 = PhotonNetwork.Instantiate(Path.Combine("Drops", "Kreide"), new Vector3(Spawnpunkte[2].transform.position.x, Spawnpunkte[2].transform.position.y, Spawnpunkte[2].transform.position.z), Quaternion.LookRotation(transform.position));
                GameObject Drop_4 = PhotonNetwork.Instantiate(Path.Combine("Drops", "Kreide"), new Vector3(Spawnpunkte[3].transform.position.x, Spawnpunkte[3].transform.position.y, Spawnpunkte[3].transform.position.z), Quaternion.LookRotation(transform.position));
                RollenDropsDropsAnpassen(Drop_1.transform.GetComponent<PhotonView>().ViewID, "Salz", 0);
                RollenDropsDropsAnpassen(Drop_2.transform.GetComponent<PhotonView>().ViewID, "Salz", 1);
                RollenDropsDropsAnpassen(Drop_3.transform.GetComponent<PhotonView>().ViewID, "Kreide", 2);
                RollenDropsDropsAnpassen(Drop_4.transform.GetComponent<PhotonView>().ViewID, "Kreide", 3);
            }

            if (Rolle == 5)
            {
                GameObject Drop_Buch_0 = PhotonNetwork.Instantiate(Path.Combine("Drops", "ExoBuch"), new Vector3(Spawnpunkte[0].transform.position.x, Spawnpunkte[0].transform.position.y, Spawnpunkte[0].transform.position.z), Quaternion.LookRotation(transform.position));
                RollenDropsDropsAnpassen(Drop_Buch_0.transform.GetComponent<PhotonView>().ViewID, "ExoBuch", 0);
            }
        }

        // Inspector-assigned contents get their names into InhaltString too, so the name checks in
        // RPC_LeereListe see them.
        foreach (GameObject item in Inhalt)
        {
            InhaltString.Add(item.name);
        }
    }

    public void RollenDropsDropsAnpassen(int ID, string Name, int Pos)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_RollenDropsDropsAnpassen", RpcTarget.AllViaServer, ID, Name, Pos);
    }
    [PunRPC]
    public void RPC_RollenDropsDropsAnpassen(int ID, string Name, int Pos)
    {
        GameObject Drop = PhotonNetwork.GetPhotonView(ID).gameObject;
        Drop.transform.position = Spawnpunkte[Pos].transform.position;
        // Renaming removes the (Clone) suffix, so the name lookups in RPC_LeereListe match "Salz"
        // and "Kreide".
        Drop.gameObject.name = Name;
        Drop.transform.GetComponent<global::Drop>().DropAufladen();
        // Kinematic and trigger, so the drop neither falls nor pushes things while Update holds it
        // at its spawn point.
        Drop.transform.GetComponent<Rigidbody>().isKinematic = true;
        Drop.transform.GetComponent<BoxCollider>().isTrigger = true;
        Inhalt.Add(Drop);
        InhaltString.Add(Name);
        InhaltErstellt = true;
    }
    /// <summary>
    /// wirdbenutzt drops a second request until this client's own RPC returns through the server
    /// and clears the flag at the end of RPC_LeereListe.
    /// </summary>
    public void LeereListe(int INT)
    {
        Debug.Log("RollenObjekt: LeereListe");
        if (wirdbenutzt == false)
        {
            wirdbenutzt = true;
            transform.GetComponent<PhotonView>().RPC("RPC_LeereListe", RpcTarget.AllViaServer, INT);
        }
    }
    [PunRPC]
    public void RPC_LeereListe(int INT)
    {
        Debug.Log("RollenObjekt: RPC_LeereListe");
        wirdbenutzt = true;
        // INT 0 empties Inhalt only and leaves InhaltString as is; 1 removes one Salz and 2
        // removes one Kreide from both lists, the first match by name.
        if (INT == 0)
        {
            Inhalt.Clear();
        }
        if (INT == 1)
        {
            if (InhaltString.Contains("Salz") == true)
            {
                // Example: Inhalt Salz, Salz, Kreide, Kreide gives i = 0; the three entries left
                // are moved by Update to spawn points 0, 1 and 2.
                int i = Inhalt.FindIndex(g => g != null && g.name == "Salz");
                InhaltString.Remove("Salz");
                if (i >= 0)
                {
                    Inhalt.RemoveAt(i);
                }
            }
        }
        if (INT == 2)
        {
            if (InhaltString.Contains("Kreide") == true)
            {
                int i = Inhalt.FindIndex(g => g != null && g.name == "Kreide");
                InhaltString.Remove("Kreide");
                if (i >= 0)
                {
                    Inhalt.RemoveAt(i);
                }
            }
        }
        wirdbenutzt = false;
    }
    public IEnumerator WarteDannDestroy()
    {
        DestroyImGange = true;
        yield return new WaitForSeconds(5);
        DestroyThisGameObject();
    }
    /// <summary>
    /// Ends the hunt only when an object tagged Geist with a Geist component exists, and records
    /// that in FunktionBenutzt.
    /// </summary>
    public void BeendeJagd()
    {
        if (GameObject.FindGameObjectWithTag("Geist") == true)
        {
            if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>() == true)
            {
                if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>() == true)
                {
                    FunktionBenutzt = 1;
                    GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().BeendeJagdExtern();
                }
            }
        }
    }
    /// <summary>
    /// Rolle 1 fills HP to HP_Max and Rolle 6 sets Angst to 0; the object is removed only when the
    /// value actually changed, so a player who doesn't need it doesn't use it up.
    /// </summary>
    public void RollenObjektFunktion(GameObject SpielerObj)
    {
        if (Rolle == 1)
        {
            if (SpielerObj.transform.GetComponent<Spieler>().HP != SpielerObj.transform.GetComponent<Spieler>().HP_Max)//HP
            {
                SpielerObj.transform.GetComponent<Spieler>().HP = SpielerObj.transform.GetComponent<Spieler>().HP_Max;//HP
                DestroyThisGameObject();
            }
        }
        if (Rolle == 6)
        {
            if (SpielerObj.transform.GetComponent<Spieler>().Angst != 0)
            {
                SpielerObj.transform.GetComponent<Spieler>().Angst = 0;//Angst
                DestroyThisGameObject();
            }
        }
    }
    public void DestroyThisGameObject()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_DestroyThisGameObject", RpcTarget.AllViaServer);
    }
    [PunRPC]
    public void RPC_DestroyThisGameObject()
    {
        Debug.Log("RollenObjekt: DestroyThisGameObject");
        // The RPC reaches every client, but only the owner calls PhotonNetwork.Destroy, which
        // removes the object for all.
        if (transform.GetComponent<PhotonView>().Owner == PhotonNetwork.LocalPlayer)
        {
            Debug.Log("RollenObjekt: DestroyThisGameObject. Ich bin der Besitzer und kann den Gegenstand löschen.");
            PhotonNetwork.Destroy(transform.GetComponent<PhotonView>());
        }
        else
        {
            Debug.Log("RollenObjekt: DestroyThisGameObject. Ich bin nicht der Besitzer und kann den Gegenstand nicht löschen.");
        }
    }
    void OnDestroy()
    {
        Debug.Log("RollenObjekt: OnDestroy. Objekt wurde gelöscht. Rolle: " + Rolle + ", Inhalt: " + Inhalt.Count);
    }
    // Update is called once per frame
    void Update()
    {
        if (transform.GetComponent<PhotonView>().IsMine)
        {
            if (InhaltPrüfen == true && InhaltErstellt == true)
            {
                if (Inhalt.Count <= 0)
                {
                    // A Rolle 5 object waits for FunktionBenutzt and then removes itself after
                    // five seconds; any other role is removed as soon as the list is empty.
                    if (Rolle == 5)
                    {
                        if (FunktionBenutzt == 1)
                        {
                            if (DestroyImGange == false)
                            {
                                Debug.Log("RollenObjekt: Starte WarteDannDestroy");
                                StartCoroutine(WarteDannDestroy());
                            }

                        }
                    }
                    else
                    {
                        Debug.Log("RollenObjekt: Starte DestroyThisGameObject");
                        DestroyThisGameObject();
                    }
                }
            }
        }
        if (InhaltPrüfen == true && InhaltErstellt == true)
        {
            if (Inhalt.Count > 0)
            {
                // Nulls go first, so a drop destroyed elsewhere frees its slot; each remaining
                // drop is then pinned to the spawn point at its own list index.
                Inhalt.RemoveAll(GameObject => GameObject == null);
                foreach (GameObject item in Inhalt)
                {
                    item.transform.position = Spawnpunkte[Inhalt.IndexOf(item)].transform.position;
                    item.transform.rotation = Spawnpunkte[Inhalt.IndexOf(item)].transform.rotation;
                }
            }
        }
    }
}
