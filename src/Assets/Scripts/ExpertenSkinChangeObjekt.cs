/*
 * Shows one of four skin variants of an item, a standard object plus up to three expert objects,
 * according to ExpertenSkinAktiv. An instance with Innen_Obj set reads the value from the
 * ExpertenStatusObserver found by the name "ExpertenStatus" when it is enabled. It applies the
 * value locally, then copies it to its Außen_Obj and calls ChangeSkin there. An instance without
 * Innen_Obj does not toggle anything in ChangeSkin. If it owns its PhotonView, it sends the value
 * by RPC to all clients through the server, and RPC_ChangeSkin does the toggling on each one.
 */
using UnityEngine;
using Photon.Pun;

public class ExpertenSkinChangeObjekt : MonoBehaviour
{
    /// <summary>
    /// 0 selects Standard_Skin, and 1 to 3 select Experte_Skin, Experte_Skin_2 or Experte_Skin_3.
    /// Any other value leaves both the objects and Skin unchanged.
    /// </summary>
    public int ExpertenSkinAktiv;
    public GameObject Standard_Skin;
    public GameObject Experte_Skin;
    /// <summary>
    /// Experte_Skin_2 and Experte_Skin_3 are null-checked before use, but Standard_Skin and
    /// Experte_Skin are always dereferenced.
    /// </summary>
    public GameObject Experte_Skin_2;
    public GameObject Experte_Skin_3;
    /// <summary>
    /// Chooses the branch in ChangeSkin: true toggles locally, false sends the RPC. Außen_Obj is
    /// used only when this is true.
    /// </summary>
    public bool Innen_Obj;
    public GameObject Außen_Obj;
    public GameObject ExpertenStatusObserverObj;

    /// <summary>
    /// Item flags choose which observer field HoleInfosZuSkinsVomObserver reads. If several are
    /// set, the last one checked wins, and Kamera comes last. If none is set, ExpertenSkinAktiv
    /// keeps its value.
    /// </summary>
    public bool Flinte;
    public bool EMF;
    public bool Thermometer;
    public bool Taschenlampe;
    public bool BMelder;
    public bool Kreide;
    public bool Salz;
    public bool Schaufel;
    public bool Benzin;
    public bool Feuerzeug;
    public bool Katana;
    public bool ExoBuch;
    public bool Ghostbox;
    public bool Weihwasser;
    public bool Messer;
    public bool Sake;
    public bool Teppich;
    public bool Kamera;

    /// <summary>
    /// Records the variant last applied by ChangeSkin or RPC_ChangeSkin.
    /// </summary>
    public int Skin;

    /// <summary>
    /// Every SetActive call is guarded by activeSelf, so objects already in the wanted state are
    /// left alone. Example: ExpertenSkinAktiv 2 with Experte_Skin_2 null turns Standard_Skin and
    /// Experte_Skin off, turns nothing on, and still sets Skin to 2.
    /// </summary>
    public void ChangeSkin()
    {
        if (Innen_Obj)
        {
            if (ExpertenSkinAktiv == 1)
            {
                if (Standard_Skin.activeSelf)
                {
                    Standard_Skin.SetActive(false);
                }
                if (!Experte_Skin.activeSelf)
                {
                    Experte_Skin.SetActive(true);
                }
                if (Experte_Skin_2 != null)
                {
                    if (Experte_Skin_2.activeSelf)
                    {
                        Experte_Skin_2.SetActive(false);
                    }
                }
                if (Experte_Skin_3 != null)
                {
                    if (Experte_Skin_3.activeSelf)
                    {
                        Experte_Skin_3.SetActive(false);
                    }
                }

                Skin = 1;
            }

            if (ExpertenSkinAktiv == 0)
            {
                if (!Standard_Skin.activeSelf)
                {
                    Standard_Skin.SetActive(true);
                }
                if (Experte_Skin.activeSelf)
                {
                    Experte_Skin.SetActive(false);
                }
                if (Experte_Skin_2 != null)
                {
                    if (Experte_Skin_2.activeSelf)
                    {
                        Experte_Skin_2.SetActive(false);
                    }
                }
                if (Experte_Skin_3 != null)
                {
                    if (Experte_Skin_3.activeSelf)
                    {
                        Experte_Skin_3.SetActive(false);
                    }
                }

                Skin = 0;
            }

            if (ExpertenSkinAktiv == 2)
            {
                if (Standard_Skin.activeSelf)
                {
                    Standard_Skin.SetActive(false);
                }
                if (Experte_Skin.activeSelf)
                {
                    Experte_Skin.SetActive(false);
                }
                if (Experte_Skin_2 != null)
                {
                    if (!Experte_Skin_2.activeSelf)
                    {
                        Experte_Skin_2.SetActive(true);
                    }
                }
                if (Experte_Skin_3 != null)
                {
                    if (Experte_Skin_3.activeSelf)
                    {
                        Experte_Skin_3.SetActive(false);
                    }
                }

                Skin = 2;
            }

            if (ExpertenSkinAktiv == 3)
            {
                if (Standard_Skin.activeSelf)
                {
                    Standard_Skin.SetActive(false);
                }
                if (Experte_Skin.activeSelf)
                {
                    Experte_Skin.SetActive(false);
                }
                if (Experte_Skin_2 != null)
                {
                    if (Experte_Skin_2.activeSelf)
                    {
                        Experte_Skin_2.SetActive(false);
                    }
                }
                if (Experte_Skin_3 != null)
                {
                    if (!Experte_Skin_3.activeSelf)
                    {
                        Experte_Skin_3.SetActive(true);
                    }
                }

                Skin = 3;
            }
        }
        else
        {
            // Only the owning client sends, so non-owners send nothing. RpcTarget.AllViaServer
            // also delivers the call back to the sender, so the owner applies the skin through
            // RPC_ChangeSkin as well.
            if (transform.GetComponent<PhotonView>().IsMine)
            {
                transform.GetComponent<PhotonView>().RPC("RPC_ChangeSkin", RpcTarget.AllViaServer, ExpertenSkinAktiv);
            }
        }
    }

    /// <summary>
    /// Stores the received value first, then repeats the same toggling as the Innen_Obj branch of
    /// ChangeSkin. A change to how variants map to objects must therefore be made in both places.
    /// </summary>
    [PunRPC]
    public void RPC_ChangeSkin(int ExpertenSkinAnOderWat)
    {
        ExpertenSkinAktiv = ExpertenSkinAnOderWat;

        if (ExpertenSkinAktiv == 1)
        {
            if (Standard_Skin.activeSelf)
            {
                Standard_Skin.SetActive(false);
            }
            if (!Experte_Skin.activeSelf)
            {
                Experte_Skin.SetActive(true);
            }
            if (Experte_Skin_2 != null)
            {
                if (Experte_Skin_2.activeSelf)
                {
                    Experte_Skin_2.SetActive(false);
                }
            }
            if (Experte_Skin_3 != null)
            {
                if (Experte_Skin_3.activeSelf)
                {
                    Experte_Skin_3.SetActive(false);
                }
            }

            Skin = 1;
        }

        if (ExpertenSkinAktiv == 0)
        {
            if (!Standard_Skin.activeSelf)
            {
                Standard_Skin.SetActive(true);
            }
            if (Experte_Skin.activeSelf)
            {
                Experte_Skin.SetActive(false);
            }
            if (Experte_Skin_2 != null)
            {
                if (Experte_Skin_2.activeSelf)
                {
                    Experte_Skin_2.SetActive(false);
                }
            }
            if (Experte_Skin_3 != null)
            {
                if (Experte_Skin_3.activeSelf)
                {
                    Experte_Skin_3.SetActive(false);
                }
            }

            Skin = 0;
        }

        if (ExpertenSkinAktiv == 2)
        {
            if (Standard_Skin.activeSelf)
            {
                Standard_Skin.SetActive(false);
            }
            if (Experte_Skin.activeSelf)
            {
                Experte_Skin.SetActive(false);
            }
            if (Experte_Skin_2 != null)
            {
                if (!Experte_Skin_2.activeSelf)
                {
                    Experte_Skin_2.SetActive(true);
                }
            }
            if (Experte_Skin_3 != null)
            {
                if (Experte_Skin_3.activeSelf)
                {
                    Experte_Skin_3.SetActive(false);
                }
            }

            Skin = 2;
        }

        if (ExpertenSkinAktiv == 3)
        {
            if (Standard_Skin.activeSelf)
            {
                Standard_Skin.SetActive(false);
            }
            if (Experte_Skin.activeSelf)
            {
                Experte_Skin.SetActive(false);
            }
            if (Experte_Skin_2 != null)
            {
                if (Experte_Skin_2.activeSelf)
                {
                    Experte_Skin_2.SetActive(false);
                }
            }
            if (Experte_Skin_3 != null)
            {
                if (!Experte_Skin_3.activeSelf)
                {
                    Experte_Skin_3.SetActive(true);
                }
            }

            Skin = 3;
        }
    }

    /// <summary>
    /// Unity calls OnEnable before the first Start, so OnEnable does its own lookup when this field
    /// is still null.
    /// </summary>
    void Start()
    {
        ExpertenStatusObserverObj = GameObject.Find("ExpertenStatus");
    }

    /// <summary>
    /// Reads the current skin number for the flagged item from the observer's public field. This
    /// relies on the observer having already run its start-up load for the value to match what was
    /// saved.
    /// </summary>
    public void HoleInfosZuSkinsVomObserver()
    {
        if (Flinte) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Flinte; }
        if (EMF) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_EMF; }
        if (Thermometer) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Thermometer; }
        if (Taschenlampe) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Taschenlampe; }
        if (BMelder) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_BMelder; }
        if (Kreide) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Kreide; }
        if (Salz) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Salz; }
        if (Schaufel) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Schaufel; }
        if (Benzin) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Benzin; }
        if (Feuerzeug) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Feuerzeug; }
        if (Katana) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Katana; }
        if (ExoBuch) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_ExoBuch; }
        if (Ghostbox) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Ghostbox; }
        if (Weihwasser) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Weihwasser; }
        if (Messer) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Messer; }
        if (Sake) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Sake; }
        if (Teppich) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Teppich; }
        if (Kamera) { ExpertenSkinAktiv = ExpertenStatusObserverObj.transform.GetComponent<ExpertenStatusObserver>().Experte_Kamera; }
    }

    /// <summary>
    /// Only instances with Innen_Obj set act here. If no "ExpertenStatus" object is found, the read
    /// is skipped and ChangeSkin applies whatever ExpertenSkinAktiv already holds.
    /// </summary>
    void OnEnable()
    {
        if (ExpertenStatusObserverObj == null)
        {
            ExpertenStatusObserverObj = GameObject.Find("ExpertenStatus");
        }

        if (Innen_Obj)
        {
            if (ExpertenStatusObserverObj != null)
            {
                HoleInfosZuSkinsVomObserver();
            }

            ChangeSkin();
            // The value is copied before ChangeSkin is called on Außen_Obj. That call takes the
            // branch chosen by Außen_Obj's own Innen_Obj flag, so with the flag false it is sent
            // by RPC only when that object's PhotonView is owned locally.
            Außen_Obj.transform.GetComponent<ExpertenSkinChangeObjekt>().ExpertenSkinAktiv = ExpertenSkinAktiv;
            Außen_Obj.transform.GetComponent<ExpertenSkinChangeObjekt>().ChangeSkin();
        }
    }
}
