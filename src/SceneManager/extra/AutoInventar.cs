/*
 * Keeps a car's shared item storage in step across the clients of a Photon room and shows it as
 * rows of slot objects. Each item type has a list of fixed strings, a count and a block of indices
 * in Obj_Inventar, while each player object tagged "Player" holds its own per-type counts in
 * SteuerungInventar. Adding and taking go out as buffered RPCs that change the list and the
 * owner's count on every client, then a DisplayInventar broadcast rereads the lists and toggles
 * slots. Two merge paths set the counts first and let LoopKaufeObjekte resize the lists to match.
 * Update also places the car by scene name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs a PhotonView on the same object, a parent transform, and an Obj_Inventar array of at least
/// 75 entries, because Start lays out indices up to 74 (Koffer at 72–74). Player objects must carry
/// both a PhotonView and a SteuerungInventar, since the loops here read one or both from every
/// object tagged "Player" without a null check.
/// </summary>
public class AutoInventar : MonoBehaviour
{
    /// <summary>
    /// Assigned from GetComponent in Start; the RPC calls in this class fetch the PhotonView again
    /// through GetComponent each time instead of reading this field.
    /// </summary>
    public PhotonView PV;

    /// <summary>
    /// Slot objects switched on and off by DisplayInventar. Index blocks follow the StartPos values
    /// set in Start: 0–5 TL, 6–11 Flinte, 12–17 EMF, 18–23 Salz, 24–29 Thermo, 30–35 Kreide, 36–41
    /// BMelder, 42–44 Schaufel, 45 Benzin, 46–51 FZ, 52–54 Katana, 55 ExoBuch, 56–61 Radio, 62–64
    /// Weihwasser, 65–67 Messer, 68 Alk, 69 Teppich, 70 Dosen, 71 Modeheft, 72–74 Koffer.
    /// </summary>
    public Transform[] Obj_Inventar;
    /// <summary>
    /// One list per item type; each entry stands for one stored item and every entry of a list
    /// holds the same fixed string, such as "Taschenlampe" for TL or "Bewegungsmelder" for BMelder.
    /// Only Count drives the display. LoopKaufeObjekte shrinks a list with Remove by that exact
    /// string, while the other removal paths take the last entry by index, so entries with other
    /// text would only leave through those.
    /// </summary>
    public List<string> Liste_Inventar_Auto_Flinte;
    public List<string> Liste_Inventar_Auto_TL;
    public List<string> Liste_Inventar_Auto_EMF;
    public List<string> Liste_Inventar_Auto_Salz;
    public List<string> Liste_Inventar_Auto_Kreide;
    public List<string> Liste_Inventar_Auto_BMelder;
    public List<string> Liste_Inventar_Auto_Thermo;
    public List<string> Liste_Inventar_Auto_FZ;
    public List<string> Liste_Inventar_Auto_Benzin;
    public List<string> Liste_Inventar_Auto_Schaufel;
    public List<string> Liste_Inventar_Auto_Katana;
    public List<string> Liste_Inventar_Auto_ExoBuch;
    public List<string> Liste_Inventar_Auto_Radio;
    public List<string> Liste_Inventar_Auto_Weihwasser;
    public List<string> Liste_Inventar_Auto_Messer;
    public List<string> Liste_Inventar_Auto_Alk;
    public List<string> Liste_Inventar_Auto_Teppich;
    public List<string> Liste_Inventar_Auto_Dosen;
    public List<string> Liste_Inventar_Auto_Modeheft;
    public List<string> Liste_Inventar_Auto_Koffer;
    /// <summary>
    /// Start overwrites every StartPos value, so values set in the inspector have no effect once
    /// Start has run. Each is the first Obj_Inventar index of its type's block, and DisplayInventar
    /// adds 0 to 5, or 0 to 2 for three-slot types, to reach the rest of the block.
    /// </summary>
    public int StartPos_TL;
    public int StartPos_Flinte;
    public int StartPos_EMF;
    public int StartPos_Thermo;
    public int StartPos_Salz;
    public int StartPos_BMelder;
    public int StartPos_Kreide;
    public int StartPos_FZ;
    public int StartPos_Benzin;
    public int StartPos_Schaufel;
    public int StartPos_Katana;
    public int StartPos_ExoBuch;
    public int StartPos_Radio;
    public int StartPos_Weihwassser;
    public int StartPos_Messer;
    public int StartPos_Alk;
    public int StartPos_Teppich;
    public int StartPos_Dosen;
    public int StartPos_Modeheft;
    public int StartPos_Koffer;

    /// <summary>
    /// Auto is the transform moved onto CarSpawner's position and rotation in a gameplay scene;
    /// Licht, Motor, Abblendlicht and Standlicht are switched by PosFinden according to the active
    /// scene's name.
    /// </summary>
    public GameObject Auto;
    public GameObject Licht;
    public GameObject Motor;
    /// <summary>
    /// Looked up by name in PosFinden. Update reruns PosFinden whenever this reference compares
    /// equal to null, which in Unity also holds after the spawner object has been destroyed by a
    /// scene change, so the car is placed again in the next scene.
    /// </summary>
    public GameObject CarSpawner;
    public GameObject Abblendlicht;
    public GameObject Standlicht;
    /// <summary>
    /// Each of the four lamps needs a LichtSchattenUpdater; SchattenUpdate calls it on all four at
    /// the end of every DisplayInventar.
    /// </summary>
    public GameObject LampeImKofferraum_1;
    public GameObject LampeImKofferraum_2;
    public GameObject LampeImKofferraum_3;
    public GameObject LampeImKofferraum_4;

    /// <summary>
    /// False means Update calls PosFinden again on the next frame. The menu branch keeps it false,
    /// so the check repeats every frame until a gameplay scene places the car and sets it true.
    /// </summary>
    public bool AutoPosKorrekt = false;
    /// <summary>
    /// While true, DisplayInventar keeps the current Anzahl values as targets instead of
    /// overwriting them from the list counts. BearbeiteInventarVomServer raises it;
    /// LoopKaufeObjekte clears it once the lists match, and the coroutine clears it again after its
    /// two-second wait.
    /// </summary>
    public bool WarteUndBearbeiteServerInventar = false;

    /// <summary>
    /// Per-type counts with two roles. Normally DisplayInventar copies them from the list counts;
    /// in the merge paths they are set first and act as targets that LoopKaufeObjekte moves the
    /// lists toward. They are also copied into the local player by RPC_LadeLokalenBesitz and sent
    /// as the payload of RPC_SendeAnzahlObjekteServer.
    /// </summary>
    public int AnzahlTL = 0;
    public int AnzahlFlinten = 0;
    public int AnzahlEMF = 0;
    public int AnzahlSalz = 0;
    public int AnzahlKreide = 0;
    public int AnzahlBMelder = 0;
    public int AnzahlThermo = 0;
    public int AnzahlFZ = 0;
    public int AnzahlBenzin = 0;
    public int AnzahlSchaufel = 0;
    public int AnzahlKatana = 0;
    public int AnzahlExoBuch = 0;
    public int AnzahlRadio = 0;
    public int AnzahlWeihwasser = 0;
    public int AnzahlMesser = 0;
    public int AnzahlAlk = 0;
    public int AnzahlTeppich = 0;
    public int AnzahlDosen = 0;
    public int AnzahlModeheft = 0;
    public int AnzahlKoffer = 0;

    /// <summary>
    /// The player object whose PhotonView IsMine on this client, searched for in Start, Update and
    /// SucheLokalenSpieler. Every Kaufe_ and Nehme_ method, RPC_Nehme_TL and RPC_LadeLokalenBesitz
    /// dereference it, so they need it found first.
    /// </summary>
    public GameObject LokalerSpieler;
    /// <summary>
    /// Written by SendeInventarInfoAnServer and RPC_SendeAnzahlObjekteServer from the owned
    /// player's ViewID; the receiver compares it with the sender's ID to ignore its own broadcast.
    /// </summary>
    public int Lokal_ViewID;

    /// <summary>
    /// Objects carrying an AnzahlBesitz component, refreshed by AnzahlObjekteUpdaten; taken from
    /// the Kaufen component on the first call that finds this list empty.
    /// </summary>
    public List<GameObject> Anzahl_Obj;

    /// <summary>
    /// Sets car state from the active scene's name: the two menu scenes start the engine sound and
    /// turn Licht and Abblendlicht on, the scene named "Loading" turns Abblendlicht off and
    /// Standlicht on, and any other scene moves the car onto the CarSpawner object. Update calls it
    /// while AutoPosKorrekt is false or CarSpawner is null.
    /// </summary>
    public void PosFinden()
    {
        // Repeated on every call so the parent object survives scene loads; Unity applies this
        // only to root objects, so the parent is expected to sit at the scene root.
        DontDestroyOnLoad(transform.parent.gameObject);

        // Both menu names take this branch; the test compares exact scene names, so any other name
        // falls through to the "Loading" check and then to placement.
        if (SceneManager.GetActiveScene().name == "MainMenu" || SceneManager.GetActiveScene().name == "MainMenuAfterStart")
        {
            // PosFinden runs every frame while in the menu, so the isPlaying check keeps Play from
            // restarting the engine sound on each frame.
            if (!Motor.transform.GetComponent<AudioSource>().isPlaying)
                Motor.transform.GetComponent<AudioSource>().Play();

            // Each light is switched only when its state differs, so repeated menu frames leave
            // already-correct objects alone.
            if (!Licht.gameObject.activeSelf)
                Licht.gameObject.SetActive(true);

            if (!Abblendlicht.activeSelf)
                Abblendlicht.SetActive(true);

            if (Standlicht.activeSelf)
                Standlicht.SetActive(false);

            // Kept false so Update keeps calling PosFinden and the first scene that is neither a
            // menu nor "Loading" triggers placement.
            AutoPosKorrekt = false;
        }
        else if (SceneManager.GetActiveScene().name != "Loading")
        {
            // GameObject.Find returns null when no active object has this name, and the next line
            // would then throw; scenes other than the menus and "Loading" are expected to contain
            // a CarSpawner.
            CarSpawner = GameObject.Find("CarSpawner");

            Auto.transform.position = CarSpawner.transform.position;
            Auto.transform.rotation = CarSpawner.transform.rotation;
            // With this true and the spawner alive, Update stops calling PosFinden, so the car is
            // placed once per scene rather than every frame.
            AutoPosKorrekt = true;
        }
        else
        {
            // During "Loading" only the lights change; AutoPosKorrekt keeps its last value and the
            // car is not moved.
            if (Abblendlicht.activeSelf)
                Abblendlicht.SetActive(false);

            if (!Standlicht.activeSelf)
                Standlicht.SetActive(true);
        }
    }

    #region countPlayers

    /// <summary>
    /// Rebuilds every car count from the per-player counts of all objects tagged "Player", then
    /// lets LoopKaufeObjekte resize the lists to the result. For each type the total is reset to 0,
    /// a player's count is added only while the running total is below the type's cap, and a final
    /// clamp trims overshoot. Caps: 6 for TL, EMF, Salz, Thermo, Kreide, BMelder, FZ and Radio; 3
    /// for Schaufel, Katana, Weihwasser, Messer and Koffer; 1 for Flinten, Benzin, ExoBuch, Alk,
    /// Teppich, Dosen and Modeheft.
    /// </summary>
    [PunRPC]
    public void RPC_CountJedenBesitzNachJoin()
    {
        // One snapshot of the player objects serves all twenty loops; each object must carry a
        // SteuerungInventar, otherwise the count read on it throws.
        var players = GameObject.FindGameObjectsWithTag("Player");

        // Resetting first discards whatever the car held before, so the result depends only on the
        // players present now.
        AnzahlTL = 0;
        foreach (GameObject item in players)
        {
            // Example with players holding 4, 3 and 2: 0 < 6 adds 4, 4 < 6 adds 3 giving 7, 7 < 6
            // fails so the 2 is skipped, and the clamp below turns 7 into 6. Players holding 0 are
            // passed over by the first test.
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal > 0 && AnzahlTL < 6)
            {
                AnzahlTL += item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal;
            }
        }
        // Needed because one addition can jump past the cap, as in the 4 + 3 case above.
        if (AnzahlTL > 6)
        {
            AnzahlTL = 6;
        }

        // Cap 1: with two players holding one each, the first brings the total to 1 and the second
        // fails 1 < 1; a single player holding 2 gives 2, which the clamp below cuts to 1.
        AnzahlFlinten = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal > 0 && AnzahlFlinten < 1)
            {
                AnzahlFlinten += item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal;
            }
        }
        if (AnzahlFlinten > 1)
        {
            AnzahlFlinten = 1;
        }

        // Same rule with cap 6: players holding 6 and 1 give 6, since the second test 6 < 6 fails.
        AnzahlEMF = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal > 0 && AnzahlEMF < 6)
            {
                AnzahlEMF += item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal;
            }
        }
        if (AnzahlEMF > 6)
        {
            AnzahlEMF = 6;
        }

        // Cap 6: players holding 5 and 2 give 7, because 5 < 6 still lets the second count in, and
        // the clamp cuts it to 6.
        AnzahlSalz = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal > 0 && AnzahlSalz < 6)
            {
                AnzahlSalz += item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal;
            }
        }
        if (AnzahlSalz > 6)
        {
            AnzahlSalz = 6;
        }

        // Cap 6. Thermo is recounted before Kreide here although the fields list Kreide first;
        // each total is independent, so the order of the blocks has no effect.
        AnzahlThermo = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal > 0 && AnzahlThermo < 6)
            {
                AnzahlThermo += item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal;
            }
        }
        if (AnzahlThermo > 6)
        {
            AnzahlThermo = 6;
        }

        // Cap 6 for Kreide, same accumulate-then-clamp rule as the blocks above.
        AnzahlKreide = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal > 0 && AnzahlKreide < 6)
            {
                AnzahlKreide += item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal;
            }
        }
        if (AnzahlKreide > 6)
        {
            AnzahlKreide = 6;
        }

        // Cap 6 for BMelder; a lone player holding 8 gives 8, clamped to 6.
        AnzahlBMelder = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal > 0 && AnzahlBMelder < 6)
            {
                AnzahlBMelder += item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal;
            }
        }
        if (AnzahlBMelder > 6)
        {
            AnzahlBMelder = 6;
        }

        // Cap 6 for FZ, matching its six slots at indices 46–51.
        AnzahlFZ = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal > 0 && AnzahlFZ < 6)
            {
                AnzahlFZ += item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal;
            }
        }
        if (AnzahlFZ > 6)
        {
            AnzahlFZ = 6;
        }

        // Cap 1 for Benzin, matching its single slot at index 45.
        AnzahlBenzin = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal > 0 && AnzahlBenzin < 1)
            {
                AnzahlBenzin += item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal;
            }
        }
        if (AnzahlBenzin > 1)
        {
            AnzahlBenzin = 1;
        }

        // Cap 3: players holding 2 and 2 give 4, since 2 < 3 lets the second count in, and the
        // clamp cuts it to 3.
        AnzahlSchaufel = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal > 0 && AnzahlSchaufel < 3)
            {
                AnzahlSchaufel += item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal;
            }
        }
        if (AnzahlSchaufel > 3)
        {
            AnzahlSchaufel = 3;
        }

        // Cap 3 for Katana, matching its three slots at 52–54.
        AnzahlKatana = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal > 0 && AnzahlKatana < 3)
            {
                AnzahlKatana += item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal;
            }
        }
        if (AnzahlKatana > 3)
        {
            AnzahlKatana = 3;
        }

        // Cap 1 for ExoBuch; once one player contributes, every later player fails the < 1 test.
        AnzahlExoBuch = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal > 0 && AnzahlExoBuch < 1)
            {
                AnzahlExoBuch += item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal;
            }
        }
        if (AnzahlExoBuch > 1)
        {
            AnzahlExoBuch = 1;
        }

        // Cap 6 for Radio, matching its six slots at 56–61.
        AnzahlRadio = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal > 0 && AnzahlRadio < 6)
            {
                AnzahlRadio += item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal;
            }
        }
        if (AnzahlRadio > 6)
        {
            AnzahlRadio = 6;
        }

        // Cap 3 for Weihwasser, matching its three slots at 62–64.
        AnzahlWeihwasser = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal > 0 && AnzahlWeihwasser < 3)
            {
                AnzahlWeihwasser += item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal;
            }
        }
        if (AnzahlWeihwasser > 3)
        {
            AnzahlWeihwasser = 3;
        }

        // Cap 3 for Messer; players holding 1, 1, 1 and 1 give 3, the fourth failing 3 < 3.
        AnzahlMesser = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal > 0 && AnzahlMesser < 3)
            {
                AnzahlMesser += item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal;
            }
        }
        if (AnzahlMesser > 3)
        {
            AnzahlMesser = 3;
        }

        // Cap 1 for Alk, single slot at 68.
        AnzahlAlk = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal > 0 && AnzahlAlk < 1)
            {
                AnzahlAlk += item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal;
            }
        }
        if (AnzahlAlk > 1)
        {
            AnzahlAlk = 1;
        }

        // Cap 1 for Teppich, single slot at 69.
        AnzahlTeppich = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal > 0 && AnzahlTeppich < 1)
            {
                AnzahlTeppich += item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal;
            }
        }
        if (AnzahlTeppich > 1)
        {
            AnzahlTeppich = 1;
        }

        // Cap 1 for Dosen, single slot at 70.
        AnzahlDosen = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal > 0 && AnzahlDosen < 1)
            {
                AnzahlDosen += item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal;
            }
        }
        if (AnzahlDosen > 1)
        {
            AnzahlDosen = 1;
        }

        // Cap 1 for Modeheft, single slot at 71.
        AnzahlModeheft = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal > 0 && AnzahlModeheft < 1)
            {
                AnzahlModeheft += item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal;
            }
        }
        if (AnzahlModeheft > 1)
        {
            AnzahlModeheft = 1;
        }

        // Cap 3 for Koffer, matching its three slots at 72–74.
        AnzahlKoffer = 0;
        foreach (GameObject item in players)
        {
            if (item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal > 0 && AnzahlKoffer < 3)
            {
                AnzahlKoffer += item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal;
            }
        }
        if (AnzahlKoffer > 3)
        {
            AnzahlKoffer = 3;
        }

        // Runs on every client that receives the RPC, so each client resizes its lists to the
        // recounted targets; clients get the same lists as long as they see the same per-player
        // counts.
        LoopKaufeObjekte();
    }

    /// <summary>
    /// Sends the recount through the server to everyone, the caller included. Because it is
    /// buffered, a client joining later runs it too when the buffered call reaches it, counting the
    /// player objects present at that moment.
    /// </summary>
    public void CountJedenBesitzNachJoin()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_CountJedenBesitzNachJoin", RpcTarget.AllBufferedViaServer, null);
    }

    #endregion countPlayers
    #region sendItems

    /// <summary>
    /// Moves each type's list one entry toward its Anzahl target per pass, then calls itself until
    /// every list count equals its target. The recursion depth equals the largest gap: a TL list of
    /// 2 with target 5 becomes 3, 4 and finally 5 over three passes. Once all twenty match, it
    /// redraws the slots and clears the wait flag.
    /// </summary>
    public void LoopKaufeObjekte()
    {
        // At most one step per type per pass: after an add the count is at most the target, so the
        // remove test just below cannot fire in the same pass.
        if (Liste_Inventar_Auto_TL.Count < AnzahlTL)
        {
            Liste_Inventar_Auto_TL.Add("Taschenlampe");
        }
        // Remove drops the first entry equal to the given string, which works because every entry
        // of the list holds that same text.
        if (Liste_Inventar_Auto_TL.Count > AnzahlTL)
        {
            Liste_Inventar_Auto_TL.Remove("Taschenlampe");
        }

        // Flinte target is at most 1 when it comes from the recount or a clamped display, so this
        // pair moves the list by one entry at most.
        if (Liste_Inventar_Auto_Flinte.Count < AnzahlFlinten)
        {
            Liste_Inventar_Auto_Flinte.Add("Flinte");
        }
        if (Liste_Inventar_Auto_Flinte.Count > AnzahlFlinten)
        {
            Liste_Inventar_Auto_Flinte.Remove("Flinte");
        }

        if (Liste_Inventar_Auto_EMF.Count < AnzahlEMF)
        {
            Liste_Inventar_Auto_EMF.Add("EMF");
        }
        if (Liste_Inventar_Auto_EMF.Count > AnzahlEMF)
        {
            Liste_Inventar_Auto_EMF.Remove("EMF");
        }

        if (Liste_Inventar_Auto_Salz.Count < AnzahlSalz)
        {
            Liste_Inventar_Auto_Salz.Add("Salz");
        }
        if (Liste_Inventar_Auto_Salz.Count > AnzahlSalz)
        {
            Liste_Inventar_Auto_Salz.Remove("Salz");
        }

        if (Liste_Inventar_Auto_Thermo.Count < AnzahlThermo)
        {
            Liste_Inventar_Auto_Thermo.Add("Thermo");
        }
        if (Liste_Inventar_Auto_Thermo.Count > AnzahlThermo)
        {
            Liste_Inventar_Auto_Thermo.Remove("Thermo");
        }

        if (Liste_Inventar_Auto_Kreide.Count < AnzahlKreide)
        {
            Liste_Inventar_Auto_Kreide.Add("Kreide");
        }
        if (Liste_Inventar_Auto_Kreide.Count > AnzahlKreide)
        {
            Liste_Inventar_Auto_Kreide.Remove("Kreide");
        }

        if (Liste_Inventar_Auto_BMelder.Count < AnzahlBMelder)
        {
            // BMelder entries are stored as "Bewegungsmelder", the same string RPC_Kaufe_Objekt
            // adds, so Remove here finds them.
            Liste_Inventar_Auto_BMelder.Add("Bewegungsmelder");
        }
        if (Liste_Inventar_Auto_BMelder.Count > AnzahlBMelder)
        {
            Liste_Inventar_Auto_BMelder.Remove("Bewegungsmelder");
        }

        if (Liste_Inventar_Auto_FZ.Count < AnzahlFZ)
        {
            Liste_Inventar_Auto_FZ.Add("FZ");
        }
        if (Liste_Inventar_Auto_FZ.Count > AnzahlFZ)
        {
            Liste_Inventar_Auto_FZ.Remove("FZ");
        }

        // Benzin uses the same add-or-remove step; the list entry text is "Benzin".
        if (Liste_Inventar_Auto_Benzin.Count < AnzahlBenzin)
        {
            Liste_Inventar_Auto_Benzin.Add("Benzin");
        }
        if (Liste_Inventar_Auto_Benzin.Count > AnzahlBenzin)
        {
            Liste_Inventar_Auto_Benzin.Remove("Benzin");
        }

        // Schaufel list moves toward a target of 0 to 3 in the same way.
        if (Liste_Inventar_Auto_Schaufel.Count < AnzahlSchaufel)
        {
            Liste_Inventar_Auto_Schaufel.Add("Schaufel");
        }
        if (Liste_Inventar_Auto_Schaufel.Count > AnzahlSchaufel)
        {
            Liste_Inventar_Auto_Schaufel.Remove("Schaufel");
        }

        if (Liste_Inventar_Auto_Katana.Count < AnzahlKatana)
        {
            Liste_Inventar_Auto_Katana.Add("Katana");
        }
        if (Liste_Inventar_Auto_Katana.Count > AnzahlKatana)
        {
            Liste_Inventar_Auto_Katana.Remove("Katana");
        }

        if (Liste_Inventar_Auto_ExoBuch.Count < AnzahlExoBuch)
        {
            Liste_Inventar_Auto_ExoBuch.Add("ExoBuch");
        }
        if (Liste_Inventar_Auto_ExoBuch.Count > AnzahlExoBuch)
        {
            Liste_Inventar_Auto_ExoBuch.Remove("ExoBuch");
        }

        if (Liste_Inventar_Auto_Radio.Count < AnzahlRadio)
        {
            Liste_Inventar_Auto_Radio.Add("Radio");
        }
        if (Liste_Inventar_Auto_Radio.Count > AnzahlRadio)
        {
            Liste_Inventar_Auto_Radio.Remove("Radio");
        }

        // Weihwasser list moves toward its target one entry per pass.
        if (Liste_Inventar_Auto_Weihwasser.Count < AnzahlWeihwasser)
        {
            Liste_Inventar_Auto_Weihwasser.Add("Weihwasser");
        }
        if (Liste_Inventar_Auto_Weihwasser.Count > AnzahlWeihwasser)
        {
            Liste_Inventar_Auto_Weihwasser.Remove("Weihwasser");
        }

        if (Liste_Inventar_Auto_Messer.Count < AnzahlMesser)
        {
            Liste_Inventar_Auto_Messer.Add("Messer");
        }
        if (Liste_Inventar_Auto_Messer.Count > AnzahlMesser)
        {
            Liste_Inventar_Auto_Messer.Remove("Messer");
        }

        if (Liste_Inventar_Auto_Alk.Count < AnzahlAlk)
        {
            Liste_Inventar_Auto_Alk.Add("Alk");
        }
        if (Liste_Inventar_Auto_Alk.Count > AnzahlAlk)
        {
            Liste_Inventar_Auto_Alk.Remove("Alk");
        }

        if (Liste_Inventar_Auto_Teppich.Count < AnzahlTeppich)
        {
            Liste_Inventar_Auto_Teppich.Add("Teppich");
        }
        if (Liste_Inventar_Auto_Teppich.Count > AnzahlTeppich)
        {
            Liste_Inventar_Auto_Teppich.Remove("Teppich");
        }

        if (Liste_Inventar_Auto_Dosen.Count < AnzahlDosen)
        {
            Liste_Inventar_Auto_Dosen.Add("Dosen");
        }
        if (Liste_Inventar_Auto_Dosen.Count > AnzahlDosen)
        {
            Liste_Inventar_Auto_Dosen.Remove("Dosen");
        }

        if (Liste_Inventar_Auto_Modeheft.Count < AnzahlModeheft)
        {
            Liste_Inventar_Auto_Modeheft.Add("Modeheft");
        }
        if (Liste_Inventar_Auto_Modeheft.Count > AnzahlModeheft)
        {
            Liste_Inventar_Auto_Modeheft.Remove("Modeheft");
        }

        // Koffer is the last type handled in a pass; the check below then looks at all twenty at
        // once.
        if (Liste_Inventar_Auto_Koffer.Count < AnzahlKoffer)
        {
            Liste_Inventar_Auto_Koffer.Add("Koffer");
        }
        if (Liste_Inventar_Auto_Koffer.Count > AnzahlKoffer)
        {
            Liste_Inventar_Auto_Koffer.Remove("Koffer");
        }

        // All twenty lists must match at once; a single mismatch triggers another full pass, in
        // which types already at their target do nothing.
        if (Liste_Inventar_Auto_TL.Count == AnzahlTL
            && Liste_Inventar_Auto_Flinte.Count == AnzahlFlinten
            && Liste_Inventar_Auto_EMF.Count == AnzahlEMF
            && Liste_Inventar_Auto_Salz.Count == AnzahlSalz
            && Liste_Inventar_Auto_Thermo.Count == AnzahlThermo
            && Liste_Inventar_Auto_Kreide.Count == AnzahlKreide
            && Liste_Inventar_Auto_BMelder.Count == AnzahlBMelder
            && Liste_Inventar_Auto_FZ.Count == AnzahlFZ
            && Liste_Inventar_Auto_Benzin.Count == AnzahlBenzin
            && Liste_Inventar_Auto_Schaufel.Count == AnzahlSchaufel
            && Liste_Inventar_Auto_Katana.Count == AnzahlKatana
            && Liste_Inventar_Auto_ExoBuch.Count == AnzahlExoBuch
            && Liste_Inventar_Auto_Radio.Count == AnzahlRadio
            && Liste_Inventar_Auto_Weihwasser.Count == AnzahlWeihwasser
            && Liste_Inventar_Auto_Messer.Count == AnzahlMesser
            && Liste_Inventar_Auto_Alk.Count == AnzahlAlk
            && Liste_Inventar_Auto_Teppich.Count == AnzahlTeppich
            && Liste_Inventar_Auto_Dosen.Count == AnzahlDosen
            && Liste_Inventar_Auto_Modeheft.Count == AnzahlModeheft
            && Liste_Inventar_Auto_Koffer.Count == AnzahlKoffer)
        {
            // The lists now equal the targets, so DisplayInventar shows the same numbers whether
            // or not the wait flag makes it keep the current Anzahl values.
            DisplayInventar();
            // Clearing here lets later DisplayInventar calls read counts from the lists again;
            // BearbeiteInventarVomServer clears it once more after its two-second wait.
            WarteUndBearbeiteServerInventar = false;
        }
        else
        {
            // Recursion rather than a loop; each level handles one more step for every type still
            // short of or above its target.
            LoopKaufeObjekte();
        }
    }

    /// <summary>
    /// Copies the car's twenty counts into the SteuerungInventar of this client's own player. Sent
    /// to all clients, so each client writes the car totals into its own local player; other player
    /// objects on that client keep their counts.
    /// </summary>
    [PunRPC]
    public void RPC_LadeLokalenBesitz()
    {
        // Throws on any receiving client that has not yet found LokalerSpieler;
        // SucheLokalenSpieler checks for it only on the sending side.
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal = AnzahlTL;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal = AnzahlFlinten;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal = AnzahlEMF;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal = AnzahlSalz;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal = AnzahlKreide;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal = AnzahlBMelder;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal = AnzahlThermo;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal = AnzahlFZ;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal = AnzahlBenzin;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal = AnzahlSchaufel;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal = AnzahlKatana;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal = AnzahlExoBuch;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal = AnzahlRadio;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal = AnzahlWeihwasser;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal = AnzahlMesser;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal = AnzahlAlk;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal = AnzahlTeppich;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal = AnzahlDosen;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal = AnzahlModeheft;
        LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal = AnzahlKoffer;
    }
    /// <summary>
    /// Buffered, so clients that join later run the copy as well, using the car counts they hold
    /// when the buffered call arrives.
    /// </summary>
    public void LadeLokalenBesitz()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_LadeLokalenBesitz", RpcTarget.AllBufferedViaServer, null);
    }

    /// <summary>
    /// Applies counts merged from another client; must be started with StartCoroutine. The flag
    /// goes up first so DisplayInventar draws the merged Anzahl values instead of overwriting them
    /// with list counts; that call also clamps any value above its cap and drops one list entry for
    /// each clamped type. LoopKaufeObjekte then resizes the lists to the clamped targets.
    /// </summary>
    public IEnumerator BearbeiteInventarVomServer()
    {
        // Raised before DisplayInventar so the Anzahl values summed in
        // RPC_SendeAnzahlObjekteServer survive that call.
        WarteUndBearbeiteServerInventar = true;
        // Example: an own TL list of 2 plus 5 received gives AnzahlTL 7; this call shows six
        // slots, removes one entry (list now 1) and sets 6, and LoopKaufeObjekte grows the list to
        // 6. That removal needs at least one entry in the list, since RemoveAt(-1) throws.
        DisplayInventar();
        // Ends with the flag cleared, because LoopKaufeObjekte only returns after every list has
        // reached its target.
        LoopKaufeObjekte();
        // By now LoopKaufeObjekte has already cleared the flag, so the line after this wait only
        // matters if another run raised it again in the meantime; it then clears that flag when
        // this wait ends.
        yield return new WaitForSeconds(2);
        WarteUndBearbeiteServerInventar = false;
    }

    /// <summary>
    /// Broadcasts this client's car counts and its player ViewID after a one-second and then a
    /// five-second wait; every other client adds the counts to its own. Must be started with
    /// StartCoroutine.
    /// </summary>
    public IEnumerator SendeInventarInfoAnServer()
    {
        // One-second delay before the counts are read.
        yield return new WaitForSeconds(1);

        // Counts are taken from the list lengths here rather than from whatever the Anzahl fields
        // held, so the broadcast matches what this client actually stores.
        AnzahlTL = Liste_Inventar_Auto_TL.Count;
        AnzahlFlinten = Liste_Inventar_Auto_Flinte.Count;
        AnzahlEMF = Liste_Inventar_Auto_EMF.Count;
        AnzahlSalz = Liste_Inventar_Auto_Salz.Count;
        AnzahlKreide = Liste_Inventar_Auto_Kreide.Count;
        AnzahlBMelder = Liste_Inventar_Auto_BMelder.Count;
        AnzahlThermo = Liste_Inventar_Auto_Thermo.Count;
        AnzahlFZ = Liste_Inventar_Auto_FZ.Count;
        AnzahlBenzin = Liste_Inventar_Auto_Benzin.Count;
        AnzahlSchaufel = Liste_Inventar_Auto_Schaufel.Count;
        AnzahlKatana = Liste_Inventar_Auto_Katana.Count;
        AnzahlExoBuch = Liste_Inventar_Auto_ExoBuch.Count;
        AnzahlRadio = Liste_Inventar_Auto_Radio.Count;
        AnzahlWeihwasser = Liste_Inventar_Auto_Weihwasser.Count;
        AnzahlMesser = Liste_Inventar_Auto_Messer.Count;
        AnzahlAlk = Liste_Inventar_Auto_Alk.Count;
        AnzahlTeppich = Liste_Inventar_Auto_Teppich.Count;
        AnzahlDosen = Liste_Inventar_Auto_Dosen.Count;
        AnzahlModeheft = Liste_Inventar_Auto_Modeheft.Count;
        AnzahlKoffer = Liste_Inventar_Auto_Koffer.Count;

        // If several player objects were owned by this client, the last one found wins; if none is
        // found, Lokal_ViewID keeps its previous value and that is what gets sent.
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("Player"))
        {
            if (item.transform.GetComponent<PhotonView>().IsMine)
            {
                Lokal_ViewID = item.transform.GetComponent<PhotonView>().ViewID;
            }
        }

        // The sent counts are those read before this wait; changes made during these five seconds
        // are not included.
        yield return new WaitForSeconds(5);
        // Arguments are positional and must follow the RPC's parameter order: ViewID, then TL,
        // Flinten, EMF, Salz, Kreide, BMelder, Thermo, FZ, Benzin, Schaufel, Katana, ExoBuch,
        // Radio, Weihwasser, Messer, Alk, Teppich, Dosen, Modeheft, Koffer. Buffered, so clients
        // joining later also receive and add it.
        transform.GetComponent<PhotonView>().RPC("RPC_SendeAnzahlObjekteServer", RpcTarget.AllBufferedViaServer, Lokal_ViewID,
            AnzahlTL, AnzahlFlinten, AnzahlEMF, AnzahlSalz, AnzahlKreide, AnzahlBMelder, AnzahlThermo, AnzahlFZ, AnzahlBenzin, AnzahlSchaufel, AnzahlKatana, AnzahlExoBuch, AnzahlRadio, AnzahlWeihwasser, AnzahlMesser, AnzahlAlk, AnzahlTeppich, AnzahlDosen, AnzahlModeheft, AnzahlKoffer);
    }

    /// <summary>
    /// Adds another client's car counts to this client's Anzahl values and starts the list resize.
    /// The sender also receives its own call through the server and skips it by comparing ViewIDs.
    /// No cap is applied here; capping happens in the DisplayInventar call that
    /// BearbeiteInventarVomServer makes.
    /// </summary>
    [PunRPC]
    public void RPC_SendeAnzahlObjekteServer(int ViedID_Lokal, int RPC_AnzahlTL, int RPC_AnzahlFlinten, int RPC_AnzahlEMF, int RPC_AnzahlSalz, int RPC_AnzahlKreide, int RPC_AnzahlBMelder, int RPC_AnzahlThermo, int RPC_AnzahlFZ, int RPC_AnzahlBenzin, int RPC_AnzahlSchaufel, int RPC_AnzahlKatana, int RPC_AnzahlExoBuch,
        int RPC_AnzahlRadio, int RPC_AnzahlWeihwasser, int RPC_AnzahlMesser, int RPC_AnzahlAlk, int RPC_AnzahlTeppich, int RPC_AnzahlDosen, int RPC_AnzahlModeheft, int RPC_AnzahlKoffer)
    {
        // Recomputed on receipt because this client may never have run SendeInventarInfoAnServer
        // itself.
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("Player"))
        {
            if (item.transform.GetComponent<PhotonView>().IsMine)
            {
                Lokal_ViewID = item.transform.GetComponent<PhotonView>().ViewID;
            }
        }

        // ViedID_Lokal is the sender's player ViewID. Example: client A sends 2 TL while client B
        // holds 3; B ends with a target of 5, and A, whose own ViewID matches, changes nothing.
        if (ViedID_Lokal != Lokal_ViewID)
        {
            // Adds on top of the current Anzahl values, so several senders accumulate, one
            // addition per received call.
            AnzahlTL += RPC_AnzahlTL;
            AnzahlFlinten += RPC_AnzahlFlinten;
            AnzahlEMF += RPC_AnzahlEMF;
            AnzahlSalz += RPC_AnzahlSalz;
            AnzahlKreide += RPC_AnzahlKreide;
            AnzahlBMelder += RPC_AnzahlBMelder;
            AnzahlThermo += RPC_AnzahlThermo;
            AnzahlFZ += RPC_AnzahlFZ;
            AnzahlBenzin += RPC_AnzahlBenzin;
            AnzahlSchaufel += RPC_AnzahlSchaufel;
            AnzahlKatana += RPC_AnzahlKatana;
            AnzahlExoBuch += RPC_AnzahlExoBuch;
            AnzahlRadio += RPC_AnzahlRadio;
            AnzahlWeihwasser += RPC_AnzahlWeihwasser;
            AnzahlMesser += RPC_AnzahlMesser;
            AnzahlAlk += RPC_AnzahlAlk;
            AnzahlTeppich += RPC_AnzahlTeppich;
            AnzahlDosen += RPC_AnzahlDosen;
            AnzahlModeheft += RPC_AnzahlModeheft;
            AnzahlKoffer += RPC_AnzahlKoffer;
            // Each accepted call starts its own coroutine, so merges from different senders can
            // overlap.
            StartCoroutine(BearbeiteInventarVomServer());
        }
    }
    #endregion sendItems

    /// <summary>
    /// Keeps the car across scenes, caches the PhotonView, looks for the local player, fixes the
    /// slot layout and draws the slots once from the current lists.
    /// </summary>
    private void Start()
    {
        // Same call PosFinden repeats; here it covers the first frame, before Update has run.
        DontDestroyOnLoad(transform.parent.gameObject);
        PV = GetComponent<PhotonView>();

        // The owned player may not exist yet at Start; Update keeps searching while LokalerSpieler
        // is null.
        foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
            if (item.transform.GetComponent<PhotonView>().IsMine)
                LokalerSpieler = item;

        // The six-slot blocks for TL, Flinte, EMF, Salz, Thermo and Kreide run back to back from
        // index 0 to 35.
        StartPos_TL = 0;
        StartPos_Flinte = 6;

        StartPos_EMF = 12;
        StartPos_Salz = 18;
        StartPos_Thermo = 24;
        StartPos_Kreide = 30;
        // BMelder takes 36–41, the last of the six-slot blocks before the mixed section.
        StartPos_BMelder = 36;

        // FZ at 46 sits after Benzin at 45 and Schaufel at 42–44, so these three are not in
        // declaration order; FZ uses 46–51.
        StartPos_FZ = 46;
        StartPos_Benzin = 45;
        StartPos_Schaufel = 42;

        // Katana 52–54 and ExoBuch 55 lead into Radio's six slots 56–61.
        StartPos_Katana = 52;
        StartPos_ExoBuch = 55;
        StartPos_Radio = 56;

        // Three slots 62–64 for Weihwasser.
        StartPos_Weihwassser = 62;

        // Messer 65–67 and Alk's single slot 68.
        StartPos_Messer = 65;
        StartPos_Alk = 68;

        // Single slots for Teppich at 69 and Dosen at 70.
        StartPos_Teppich = 69;
        StartPos_Dosen = 70;

        // Modeheft at 71 and Koffer's three slots 72–74, the highest index any type uses.
        StartPos_Modeheft = 71;
        StartPos_Koffer = 72;

        // First draw: with the wait flag false this copies the list counts into the Anzahl fields
        // and sets every slot.
        DisplayInventar();
    }

    #region getItem

    /// <summary>
    /// Adds an item on behalf of any player ViewID, but only when this client is the master client;
    /// elsewhere the call does nothing. Objektbezeichnung must be one of the codes RPC_Kaufe_Objekt
    /// tests, such as "TL" or "ExoBuch".
    /// </summary>
    public void AddObject_Remote(int RPC_ViewID, string Objektbezeichnung)
    {
        if (PhotonNetwork.IsMasterClient)
        {
            // Buffered through the server, so every client, and any later joiner, adds the entry
            // and credits the given player.
            transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, RPC_ViewID, Objektbezeichnung);
            // The redraw is not buffered; a late joiner draws its slots from its own Start call
            // instead.
            transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
        }
    }

    /// <summary>
    /// Adds one entry for the given code to the car list and raises that type's count on the player
    /// whose ViewID matches, on every client. The tests are separate ifs on exact strings, so an
    /// unknown code changes nothing. No cap applies here: a seventh TL makes the list 7 until
    /// DisplayInventar trims it back to 6, while the player's count stays raised.
    /// </summary>
    [PunRPC]
    private void RPC_Kaufe_Objekt(int RPC_ViewID, string Objektbezeichnung)
    {
        // Snapshot of the player objects taken once; only the block for the matching code walks
        // it.
        var players = GameObject.FindGameObjectsWithTag("Player");

        if (Objektbezeichnung == "TL")
        {
            // TL entries are stored as "Taschenlampe", the string LoopKaufeObjekte also removes.
            Liste_Inventar_Auto_TL.Add("Taschenlampe");

            foreach (GameObject item in players)
            {
                // If no player object has this ViewID, for example because it has left, the list
                // still grows but no player count changes.
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal + 1;
                }
            }
        }
        // Code "Flinte"; the matching player field is AnzahlFlinten_Lokal.
        if (Objektbezeichnung == "Flinte")
        {
            Liste_Inventar_Auto_Flinte.Add("Flinte");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal + 1;
                }
            }
        }
        // Code "EMF", entry text "EMF".
        if (Objektbezeichnung == "EMF")
        {
            Liste_Inventar_Auto_EMF.Add("EMF");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal + 1;
                }
            }
        }
        // Code "Thermo", entry text "Thermo".
        if (Objektbezeichnung == "Thermo")
        {
            Liste_Inventar_Auto_Thermo.Add("Thermo");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal + 1;
                }
            }
        }
        // Code "Salz", entry text "Salz".
        if (Objektbezeichnung == "Salz")
        {
            Liste_Inventar_Auto_Salz.Add("Salz");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal + 1;
                }
            }
        }
        // Code "Kreide", entry text "Kreide".
        if (Objektbezeichnung == "Kreide")
        {
            Liste_Inventar_Auto_Kreide.Add("Kreide");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal + 1;
                }
            }
        }
        // The code "BMelder" stores the string "Bewegungsmelder", matching what LoopKaufeObjekte
        // removes.
        if (Objektbezeichnung == "BMelder")
        {
            Liste_Inventar_Auto_BMelder.Add("Bewegungsmelder");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal + 1;
                }
            }
        }
        // Code "FZ", entry text "FZ".
        if (Objektbezeichnung == "FZ")
        {
            Liste_Inventar_Auto_FZ.Add("FZ");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal + 1;
                }
            }
        }
        // Code "Benzin"; a second Benzin makes the list 2 until DisplayInventar trims it to 1.
        if (Objektbezeichnung == "Benzin")
        {
            Liste_Inventar_Auto_Benzin.Add("Benzin");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal + 1;
                }
            }
        }
        // Code "Schaufel", entry text "Schaufel".
        if (Objektbezeichnung == "Schaufel")
        {
            Liste_Inventar_Auto_Schaufel.Add("Schaufel");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal + 1;
                }
            }
        }
        // Code "Katana", entry text "Katana".
        if (Objektbezeichnung == "Katana")
        {
            Liste_Inventar_Auto_Katana.Add("Katana");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal + 1;
                }
            }
        }
        // Code "ExoBuch"; Kaufe_Exo sends this exact string.
        if (Objektbezeichnung == "ExoBuch")
        {
            Liste_Inventar_Auto_ExoBuch.Add("ExoBuch");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal + 1;
                }
            }
        }
        // Code "Radio", entry text "Radio".
        if (Objektbezeichnung == "Radio")
        {
            Liste_Inventar_Auto_Radio.Add("Radio");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal + 1;
                }
            }
        }
        // Code "Weihwasser", entry text "Weihwasser".
        if (Objektbezeichnung == "Weihwasser")
        {
            Liste_Inventar_Auto_Weihwasser.Add("Weihwasser");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal + 1;
                }
            }
        }
        // Code "Messer", entry text "Messer".
        if (Objektbezeichnung == "Messer")
        {
            Liste_Inventar_Auto_Messer.Add("Messer");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal + 1;
                }
            }
        }
        // Code "Alk", entry text "Alk".
        if (Objektbezeichnung == "Alk")
        {
            Liste_Inventar_Auto_Alk.Add("Alk");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal + 1;
                }
            }
        }
        // Code "Teppich", entry text "Teppich".
        if (Objektbezeichnung == "Teppich")
        {
            Liste_Inventar_Auto_Teppich.Add("Teppich");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal + 1;
                }
            }
        }
        // Code "Dosen"; DisplayInventar caps the count at 1 but leaves extra Dosen entries in this
        // list.
        if (Objektbezeichnung == "Dosen")
        {
            Liste_Inventar_Auto_Dosen.Add("Dosen");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal + 1;
                }
            }
        }
        // Code "Modeheft"; as with Dosen, extra entries stay in the list after the display cap.
        if (Objektbezeichnung == "Modeheft")
        {
            Liste_Inventar_Auto_Modeheft.Add("Modeheft");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal + 1;
                }
            }
        }
        // Code "Koffer", entry text "Koffer".
        if (Objektbezeichnung == "Koffer")
        {
            Liste_Inventar_Auto_Koffer.Add("Koffer");

            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal + 1;
                }
            }
        }
    }

    /// <summary>
    /// Removes the last entry of the given type's list on every client and settles whose count
    /// drops. With Lokal true the requester held at least one, so its own count drops on every
    /// client. With Lokal false only the master client picks the first player, in
    /// FindGameObjectsWithTag order, who still owns one and sends RPC_ObjektausDemBesitzEntfernen
    /// for that player. Finally each receiving client broadcasts DisplayInventar.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Objekt(int RPC_ViewID, string Objektbezeichnung, bool Lokal)
    {
        // Snapshot used by whichever branch runs for the given code.
        var players = GameObject.FindGameObjectsWithTag("Player");

        if (Objektbezeichnung == "TL")
        {
            // Needs a non-empty list: RemoveAt(Count - 1) on an empty list throws
            // ArgumentOutOfRangeException and the rest of this RPC does not run on that client.
            Liste_Inventar_Auto_TL.RemoveAt(Liste_Inventar_Auto_TL.Count - 1);
            if (!Lokal)
            {
                // Only the master sends the follow-up, so the owner is chosen once instead of once
                // per client.
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal > 0)
                        {
                            // Buffered through the server, so every client, and any later joiner,
                            // applies the same decrement to the chosen owner.
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            // Stops after one owner, matching the single entry removed above.
                            break;
                        }
                    }
                }
            }
            else
            {
                // Every client runs this branch, so the requester's count drops by one on all of
                // them; there is no zero check here, as the sender chose true only after seeing
                // its count above 0.
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal - 1;
                    }
                }
            }
        }
        // Flinte follows the same flow with AnzahlFlinten_Lokal.
        if (Objektbezeichnung == "Flinte")
        {
            Liste_Inventar_Auto_Flinte.RemoveAt(Liste_Inventar_Auto_Flinte.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal - 1;
                    }
                }
            }
        }
        // EMF follows the same flow with AnzahlEMF_Lokal.
        if (Objektbezeichnung == "EMF")
        {
            Liste_Inventar_Auto_EMF.RemoveAt(Liste_Inventar_Auto_EMF.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal - 1;
                    }
                }
            }
        }
        // Thermo follows the same flow with AnzahlThermo_Lokal.
        if (Objektbezeichnung == "Thermo")
        {
            Liste_Inventar_Auto_Thermo.RemoveAt(Liste_Inventar_Auto_Thermo.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal - 1;
                    }
                }
            }
        }
        // Salz follows the same flow with AnzahlSalz_Lokal.
        if (Objektbezeichnung == "Salz")
        {
            Liste_Inventar_Auto_Salz.RemoveAt(Liste_Inventar_Auto_Salz.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal - 1;
                    }
                }
            }
        }
        // Kreide follows the same flow with AnzahlKreide_Lokal.
        if (Objektbezeichnung == "Kreide")
        {
            Liste_Inventar_Auto_Kreide.RemoveAt(Liste_Inventar_Auto_Kreide.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal - 1;
                    }
                }
            }
        }
        // Code "BMelder" removes the last "Bewegungsmelder" entry by index, so the entry text does
        // not matter here.
        if (Objektbezeichnung == "BMelder")
        {
            Liste_Inventar_Auto_BMelder.RemoveAt(Liste_Inventar_Auto_BMelder.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal - 1;
                    }
                }
            }
        }
        // FZ follows the same flow with AnzahlFZ_Lokal.
        if (Objektbezeichnung == "FZ")
        {
            Liste_Inventar_Auto_FZ.RemoveAt(Liste_Inventar_Auto_FZ.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal - 1;
                    }
                }
            }
        }
        // Benzin follows the same flow; with a cap of 1 the list usually holds one entry before
        // this.
        if (Objektbezeichnung == "Benzin")
        {
            Liste_Inventar_Auto_Benzin.RemoveAt(Liste_Inventar_Auto_Benzin.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal - 1;
                    }
                }
            }
        }
        // Schaufel follows the same flow with AnzahlSchaufel_Lokal.
        if (Objektbezeichnung == "Schaufel")
        {
            Liste_Inventar_Auto_Schaufel.RemoveAt(Liste_Inventar_Auto_Schaufel.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal - 1;
                    }
                }
            }
        }
        // Katana follows the same flow with AnzahlKatana_Lokal.
        if (Objektbezeichnung == "Katana")
        {
            Liste_Inventar_Auto_Katana.RemoveAt(Liste_Inventar_Auto_Katana.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal - 1;
                    }
                }
            }
        }
        // Code "ExoBuch", as sent by Nehme_Exo, with AnzahlExoBuch_Lokal.
        if (Objektbezeichnung == "ExoBuch")
        {
            Liste_Inventar_Auto_ExoBuch.RemoveAt(Liste_Inventar_Auto_ExoBuch.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal - 1;
                    }
                }
            }
        }
        // Radio follows the same flow with AnzahlRadio_Lokal.
        if (Objektbezeichnung == "Radio")
        {
            Liste_Inventar_Auto_Radio.RemoveAt(Liste_Inventar_Auto_Radio.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal - 1;
                    }
                }
            }
        }
        // Weihwasser follows the same flow with AnzahlWeihwasser_Lokal.
        if (Objektbezeichnung == "Weihwasser")
        {
            Liste_Inventar_Auto_Weihwasser.RemoveAt(Liste_Inventar_Auto_Weihwasser.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal - 1;
                    }
                }
            }
        }
        // Messer follows the same flow with AnzahlMesser_Lokal.
        if (Objektbezeichnung == "Messer")
        {
            Liste_Inventar_Auto_Messer.RemoveAt(Liste_Inventar_Auto_Messer.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal - 1;
                    }
                }
            }
        }
        // Alk follows the same flow with AnzahlAlk_Lokal.
        if (Objektbezeichnung == "Alk")
        {
            Liste_Inventar_Auto_Alk.RemoveAt(Liste_Inventar_Auto_Alk.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal - 1;
                    }
                }
            }
        }
        // Teppich follows the same flow with AnzahlTeppich_Lokal.
        if (Objektbezeichnung == "Teppich")
        {
            Liste_Inventar_Auto_Teppich.RemoveAt(Liste_Inventar_Auto_Teppich.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal - 1;
                    }
                }
            }
        }
        // Dosen removes one entry here even when the list holds more than the displayed 1, so the
        // slot stays on until the list is empty.
        if (Objektbezeichnung == "Dosen")
        {
            Liste_Inventar_Auto_Dosen.RemoveAt(Liste_Inventar_Auto_Dosen.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal - 1;
                    }
                }
            }
        }
        // Modeheft behaves like Dosen: one entry per call, slot on while any remain.
        if (Objektbezeichnung == "Modeheft")
        {
            Liste_Inventar_Auto_Modeheft.RemoveAt(Liste_Inventar_Auto_Modeheft.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal - 1;
                    }
                }
            }
        }
        // Koffer follows the same flow with AnzahlKoffer_Lokal.
        if (Objektbezeichnung == "Koffer")
        {
            Liste_Inventar_Auto_Koffer.RemoveAt(Liste_Inventar_Auto_Koffer.Count - 1);
            if (!Lokal)
            {
                if (PhotonNetwork.IsMasterClient)
                {
                    foreach (GameObject item in players)
                    {
                        if (item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal > 0)
                        {
                            transform.GetComponent<PhotonView>().RPC("RPC_ObjektausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID, Objektbezeichnung);
                            break;
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in players)
                {
                    if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                    {
                        item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal - 1;
                    }
                }
            }
        }

        // Sent by every client that ran this RPC, so with three clients in the room each client
        // receives three DisplayInventar calls for one removal, plus the one sent by the Nehme_
        // method.
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lowers the named type's count on the player with the given ViewID by one, never below 0. The
    /// master client sends it from RPC_Nehme_Objekt when the client taking an item held none of
    /// that type itself.
    /// </summary>
    [PunRPC]
    private void RPC_ObjektausDemBesitzEntfernen(int RPC_ViewID, string Objektbezeichnung)
    {
        // Snapshot walked by the block whose code matches.
        var players = GameObject.FindGameObjectsWithTag("Player");

        if (Objektbezeichnung == "TL")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    // The > 0 test keeps a count of 0 at 0 rather than letting it go negative.
                    if(item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal > 0)
                         item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal - 1;
                }
            }
        }
        // Flinte, same clamped decrement on AnzahlFlinten_Lokal.
        if (Objektbezeichnung == "Flinte")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal - 1;
                }
            }
        }
        // EMF, same clamped decrement on AnzahlEMF_Lokal.
        if (Objektbezeichnung == "EMF")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal - 1;
                }
            }
        }
        // Thermo, same clamped decrement on AnzahlThermo_Lokal.
        if (Objektbezeichnung == "Thermo")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal - 1;
                }
            }
        }
        // Salz, same clamped decrement on AnzahlSalz_Lokal.
        if (Objektbezeichnung == "Salz")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal - 1;
                }
            }
        }
        // Kreide, same clamped decrement on AnzahlKreide_Lokal.
        if (Objektbezeichnung == "Kreide")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal - 1;
                }
            }
        }
        // Code "BMelder", clamped decrement on AnzahlBMelder_Lokal.
        if (Objektbezeichnung == "BMelder")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal - 1;
                }
            }
        }
        // FZ, same clamped decrement on AnzahlFZ_Lokal.
        if (Objektbezeichnung == "FZ")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal - 1;
                }
            }
        }
        // Benzin, same clamped decrement on AnzahlBenzin_Lokal.
        if (Objektbezeichnung == "Benzin")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal - 1;
                }
            }
        }
        // Schaufel, same clamped decrement on AnzahlSchaufel_Lokal.
        if (Objektbezeichnung == "Schaufel")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal - 1;
                }
            }
        }
        // Katana, same clamped decrement on AnzahlKatana_Lokal.
        if (Objektbezeichnung == "Katana")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal - 1;
                }
            }
        }
        // ExoBuch, same clamped decrement on AnzahlExoBuch_Lokal.
        if (Objektbezeichnung == "ExoBuch")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal - 1;
                }
            }
        }
        // Radio, same clamped decrement on AnzahlRadio_Lokal.
        if (Objektbezeichnung == "Radio")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal - 1;
                }
            }
        }
        // Weihwasser, same clamped decrement on AnzahlWeihwasser_Lokal.
        if (Objektbezeichnung == "Weihwasser")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal - 1;
                }
            }
        }
        // Messer, same clamped decrement on AnzahlMesser_Lokal.
        if (Objektbezeichnung == "Messer")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal - 1;
                }
            }
        }
        // Alk, same clamped decrement on AnzahlAlk_Lokal.
        if (Objektbezeichnung == "Alk")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal - 1;
                }
            }
        }
        // Teppich, same clamped decrement on AnzahlTeppich_Lokal.
        if (Objektbezeichnung == "Teppich")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal - 1;
                }
            }
        }
        // Dosen, same clamped decrement on AnzahlDosen_Lokal.
        if (Objektbezeichnung == "Dosen")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal - 1;
                }
            }
        }
        // Modeheft, same clamped decrement on AnzahlModeheft_Lokal.
        if (Objektbezeichnung == "Modeheft")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal - 1;
                }
            }
        }
        // Koffer, same clamped decrement on AnzahlKoffer_Lokal.
        if (Objektbezeichnung == "Koffer")
        {
            foreach (GameObject item in players)
            {
                if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal > 0)
                        item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal - 1;
                }
            }
        }
    }
    #endregion getItem

    // $$$ TL

    public void Kaufe_TL()
    {
        // Adds one TL credited to this client's own player on every client, buffered so late
        // joiners rebuild the same list; needs LokalerSpieler to be set.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "TL");
        // Redraw broadcast; unlike the add it is not buffered.
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// The Lokal flag is chosen from this client's own TL count: above 0 means the local player
    /// gives up one of their own, otherwise the master client takes it from another owner.
    /// </summary>
    public void Nehme_TL()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "TL",true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "TL", false);
        }
        // Redraw sent once more from here, on top of the broadcasts every receiver of
        // RPC_Nehme_Objekt sends.
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Removes the last TL and, on the master client only, hands the ownership drop to the first
    /// player with a TL count above 0 through RPC_EineTLausDemBesitzEntfernen. The ownership step
    /// is skipped when the given ViewID is 0 or equals the ViewID of the receiving client's own
    /// player.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_TL(int RPC_ViewID)
    {
        // Needs at least one TL entry, since RemoveAt(-1) throws on an empty list.
        Liste_Inventar_Auto_TL.RemoveAt(Liste_Inventar_Auto_TL.Count - 1);

        // LokalerSpieler differs on each client, so the master compares the requester with its own
        // player.
        if (RPC_ViewID != 0 && RPC_ViewID != LokalerSpieler.transform.GetComponent<PhotonView>().ViewID)
        {
            if (PhotonNetwork.IsMasterClient)
            {
                foreach (GameObject item in GameObject.FindGameObjectsWithTag("Player"))
                {
                    if (item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal > 0)
                    {
                        transform.GetComponent<PhotonView>().RPC("RPC_EineTLausDemBesitzEntfernen", RpcTarget.AllBufferedViaServer, item.transform.GetComponent<PhotonView>().ViewID);
                        // Returns after the first owner, so only one count drops per removed
                        // entry.
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lowers the TL count of the player with the given ViewID by one, without the zero test
    /// RPC_ObjektausDemBesitzEntfernen has, so a count of 0 would become -1.
    /// </summary>
    [PunRPC]
    private void RPC_EineTLausDemBesitzEntfernen(int RPC_ViewID)
    {
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("Player"))
        {
            if (item.transform.GetComponent<PhotonView>().ViewID == RPC_ViewID)
            {
                item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal = item.transform.GetComponent<SteuerungInventar>().AnzahlTL_Lokal - 1;
            }
        }
    }

    // $$$ Flinte

    public void Kaufe_Flinte()
    {
        // Adds one Flinte for this client's own player; DisplayInventar trims a second one back to
        // the cap of 1.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Flinte");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from this client's own AnzahlFlinten_Lokal, as in Nehme_TL.
    /// </summary>
    public void Nehme_Flinte()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlFlinten_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Flinte", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Flinte", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Flinte entry only; no player count changes and no redraw follows from it.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Flinte()
    {
        Liste_Inventar_Auto_Flinte.RemoveAt(Liste_Inventar_Auto_Flinte.Count - 1);
    }

    // $$$ EMF

    public void Kaufe_EMF()
    {
        // Adds one EMF for this client's own player, buffered for late joiners.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "EMF");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlEMF_Lokal.
    /// </summary>
    public void Nehme_EMF()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlEMF_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "EMF", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "EMF", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last EMF entry only, with no ownership or display change.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_EMF()
    {
        Liste_Inventar_Auto_EMF.RemoveAt(Liste_Inventar_Auto_EMF.Count - 1);
    }

    // $$$ Thermo

    public void Kaufe_Thermo()
    {
        // Adds one Thermo for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Thermo");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlThermo_Lokal.
    /// </summary>
    public void Nehme_Thermo()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlThermo_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Thermo", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Thermo", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Thermo entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Thermo()
    {
        Liste_Inventar_Auto_Thermo.RemoveAt(Liste_Inventar_Auto_Thermo.Count - 1);
    }

    // $$$ Salz

    public void Kaufe_Salz()
    {
        // Adds one Salz for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Salz");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlSalz_Lokal.
    /// </summary>
    public void Nehme_Salz()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlSalz_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Salz", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Salz", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Salz entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Salz()
    {
        Liste_Inventar_Auto_Salz.RemoveAt(Liste_Inventar_Auto_Salz.Count - 1);
    }

    // $$$ Kreide

    public void Kaufe_Kreide()
    {
        // Adds one Kreide for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Kreide");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlKreide_Lokal.
    /// </summary>
    public void Nehme_Kreide()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlKreide_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Kreide", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Kreide", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Kreide entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Kreide()
    {
        Liste_Inventar_Auto_Kreide.RemoveAt(Liste_Inventar_Auto_Kreide.Count - 1);
    }

    // $$$ BMelder

    public void Kaufe_BMelder()
    {
        // Sends the code "BMelder"; RPC_Kaufe_Objekt stores it as "Bewegungsmelder".
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "BMelder");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlBMelder_Lokal.
    /// </summary>
    public void Nehme_BMelder()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlBMelder_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "BMelder", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "BMelder", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last BMelder entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_BMelder()
    {
        Liste_Inventar_Auto_BMelder.RemoveAt(Liste_Inventar_Auto_BMelder.Count - 1);
    }

    // $$$ FZ

    public void Kaufe_FZ()
    {
        // Adds one FZ for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "FZ");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlFZ_Lokal.
    /// </summary>
    public void Nehme_FZ()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlFZ_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "FZ", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "FZ", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last FZ entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_FZ()
    {
        Liste_Inventar_Auto_FZ.RemoveAt(Liste_Inventar_Auto_FZ.Count - 1);
    }

    // $$$ Benzin

    public void Kaufe_Benzin()
    {
        // Adds one Benzin; a second one is trimmed away by the next DisplayInventar.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Benzin");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlBenzin_Lokal.
    /// </summary>
    public void Nehme_Benzin()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlBenzin_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Benzin", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Benzin", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Benzin entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Benzin()
    {
        Liste_Inventar_Auto_Benzin.RemoveAt(Liste_Inventar_Auto_Benzin.Count - 1);
    }

    // $$$ Schaufel

    public void Kaufe_Schaufel()
    {
        // Adds one Schaufel for this client's own player; a fourth is trimmed by DisplayInventar.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Schaufel");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlSchaufel_Lokal.
    /// </summary>
    public void Nehme_Schaufel()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlSchaufel_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Schaufel", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Schaufel", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Schaufel entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Schaufel()
    {
        Liste_Inventar_Auto_Schaufel.RemoveAt(Liste_Inventar_Auto_Schaufel.Count - 1);
    }

    // $$$ Katana

    public void Kaufe_Katana()
    {
        // Adds one Katana for this client's own player; a fourth is trimmed by DisplayInventar.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Katana");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlKatana_Lokal.
    /// </summary>
    public void Nehme_Katana()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlKatana_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Katana", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Katana", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Katana entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Katana()
    {
        Liste_Inventar_Auto_Katana.RemoveAt(Liste_Inventar_Auto_Katana.Count - 1);
    }

    // $$$ Exo

    public void Kaufe_Exo()
    {
        // Sends the code "ExoBuch", the string RPC_Kaufe_Objekt tests for this type.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "ExoBuch");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlExoBuch_Lokal, sending the code "ExoBuch".
    /// </summary>
    public void Nehme_Exo()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlExoBuch_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "ExoBuch", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "ExoBuch", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last ExoBuch entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Exo()
    {
        Liste_Inventar_Auto_ExoBuch.RemoveAt(Liste_Inventar_Auto_ExoBuch.Count - 1);
    }

    // $$$ Radio

    public void Kaufe_Radio()
    {
        // Adds one Radio for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Radio");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlRadio_Lokal.
    /// </summary>
    public void Nehme_Radio()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlRadio_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Radio", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Radio", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Radio entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Radio()
    {
        Liste_Inventar_Auto_Radio.RemoveAt(Liste_Inventar_Auto_Radio.Count - 1);
    }

    // $$$ Weihwasser

    public void Kaufe_Weihwasser()
    {
        // Adds one Weihwasser for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Weihwasser");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlWeihwasser_Lokal.
    /// </summary>
    public void Nehme_Weihwasser()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlWeihwasser_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Weihwasser", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Weihwasser", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Weihwasser entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Weihwasser()
    {
        Liste_Inventar_Auto_Weihwasser.RemoveAt(Liste_Inventar_Auto_Weihwasser.Count - 1);
    }

    // $$$ Messer

    public void Kaufe_Messer()
    {
        // Adds one Messer for this client's own player.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Messer");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlMesser_Lokal.
    /// </summary>
    public void Nehme_Messer()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlMesser_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Messer", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Messer", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Messer entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Messer()
    {
        Liste_Inventar_Auto_Messer.RemoveAt(Liste_Inventar_Auto_Messer.Count - 1);
    }

    // $$$ Alk

    public void Kaufe_Alk()
    {
        // Adds one Alk; a second one is trimmed by DisplayInventar.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Alk");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlAlk_Lokal.
    /// </summary>
    public void Nehme_Alk()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlAlk_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Alk", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Alk", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Alk entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Alk()
    {
        Liste_Inventar_Auto_Alk.RemoveAt(Liste_Inventar_Auto_Alk.Count - 1);
    }

    // $$$ Teppich

    public void Kaufe_Teppich()
    {
        // Adds one Teppich; a second one is trimmed by DisplayInventar.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Teppich");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlTeppich_Lokal.
    /// </summary>
    public void Nehme_Teppich()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlTeppich_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Teppich", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Teppich", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Teppich entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Teppich()
    {
        Liste_Inventar_Auto_Teppich.RemoveAt(Liste_Inventar_Auto_Teppich.Count - 1);
    }

    // $$$ Dosen

    public void Kaufe_Dosen()
    {
        // Adds one Dosen; extra entries stay in the list, since DisplayInventar only caps the
        // count for this type.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Dosen");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlDosen_Lokal.
    /// </summary>
    public void Nehme_Dosen()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlDosen_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Dosen", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Dosen", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Dosen entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Dosen()
    {
        Liste_Inventar_Auto_Dosen.RemoveAt(Liste_Inventar_Auto_Dosen.Count - 1);
    }

    // $$$ Modeheft

    public void Kaufe_Modeheft()
    {
        // Adds one Modeheft; like Dosen, extra entries stay in the list.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Modeheft");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlModeheft_Lokal.
    /// </summary>
    public void Nehme_Modeheft()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlModeheft_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Modeheft", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Modeheft", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Modeheft entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Modeheft()
    {
        Liste_Inventar_Auto_Modeheft.RemoveAt(Liste_Inventar_Auto_Modeheft.Count - 1);
    }

    // $$$ Koffer

    public void Kaufe_Koffer()
    {
        // Adds one Koffer for this client's own player; a fourth is trimmed by DisplayInventar.
        transform.GetComponent<PhotonView>().RPC("RPC_Kaufe_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Koffer");
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Lokal flag chosen from the local player's AnzahlKoffer_Lokal.
    /// </summary>
    public void Nehme_Koffer()
    {
        if (LokalerSpieler.transform.GetComponent<SteuerungInventar>().AnzahlKoffer_Lokal > 0)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Koffer", true);
        }
        else
        {
            transform.GetComponent<PhotonView>().RPC("RPC_Nehme_Objekt", RpcTarget.AllBufferedViaServer, LokalerSpieler.transform.GetComponent<PhotonView>().ViewID, "Koffer", false);
        }
        transform.GetComponent<PhotonView>().RPC("DisplayInventar", RpcTarget.AllViaServer, null);
    }

    /// <summary>
    /// Drops the last Koffer entry only.
    /// </summary>
    [PunRPC]
    private void RPC_Nehme_Koffer()
    {
        Liste_Inventar_Auto_Koffer.RemoveAt(Liste_Inventar_Auto_Koffer.Count - 1);
    }

    /// <summary>
    /// Refreshes every AnzahlBesitz counter object. The list is fetched lazily: while it is empty,
    /// the objects tagged "Buch" are searched for one named "Kaufen" and the list of its Kaufen
    /// component is taken. If none is found the list stays empty and the search repeats on the next
    /// call.
    /// </summary>
    public void AnzahlObjekteUpdaten()
    {
        if (Anzahl_Obj.Count == 0)
        {
            foreach (GameObject i in GameObject.FindGameObjectsWithTag("Buch"))
            {
                // If several tagged objects are named "Kaufen", the last one found supplies the
                // list.
                if (i.name == "Kaufen")
                {
                    Anzahl_Obj = i.transform.GetComponent<Kaufen>().Anzahl_Obj;
                }
            }
        }

        foreach (GameObject item in Anzahl_Obj)
        {
            // Every object in the list must carry an AnzahlBesitz component, or this call throws
            // before the slots below are drawn.
            item.transform.GetComponent<AnzahlBesitz>().UpdateAnzahl();
        }
    }

    /// <summary>
    /// Redraws the slots from the counts and is also the target of the redraw broadcasts. With the
    /// wait flag clear it first copies every list count into its Anzahl field. For each type it
    /// then turns on the first N slots of its block and turns the rest off, and if N exceeds the
    /// cap it drops one list entry and sets the count to the cap. Counts below 0 match no branch
    /// and leave the slots as they were.
    /// </summary>
    [PunRPC]
    public void DisplayInventar()
    {
        // Runs first, before any list trimming below.
        AnzahlObjekteUpdaten();
        // While BearbeiteInventarVomServer holds the flag, the merged Anzahl targets are drawn
        // instead of the list counts.
        if (!WarteUndBearbeiteServerInventar)
        {
            AnzahlTL = Liste_Inventar_Auto_TL.Count;
            AnzahlFlinten = Liste_Inventar_Auto_Flinte.Count;
            AnzahlEMF = Liste_Inventar_Auto_EMF.Count;
            AnzahlSalz = Liste_Inventar_Auto_Salz.Count;
            AnzahlThermo = Liste_Inventar_Auto_Thermo.Count;
            AnzahlKreide = Liste_Inventar_Auto_Kreide.Count;
            AnzahlBMelder = Liste_Inventar_Auto_BMelder.Count;
            AnzahlFZ = Liste_Inventar_Auto_FZ.Count;
            AnzahlBenzin = Liste_Inventar_Auto_Benzin.Count;
            AnzahlSchaufel = Liste_Inventar_Auto_Schaufel.Count;
            AnzahlKatana = Liste_Inventar_Auto_Katana.Count;
            AnzahlExoBuch = Liste_Inventar_Auto_ExoBuch.Count;
            AnzahlRadio = Liste_Inventar_Auto_Radio.Count;
            AnzahlWeihwasser = Liste_Inventar_Auto_Weihwasser.Count;
            AnzahlMesser = Liste_Inventar_Auto_Messer.Count;
            AnzahlAlk = Liste_Inventar_Auto_Alk.Count;
            AnzahlTeppich = Liste_Inventar_Auto_Teppich.Count;
            AnzahlDosen = Liste_Inventar_Auto_Dosen.Count;
            AnzahlModeheft = Liste_Inventar_Auto_Modeheft.Count;
            AnzahlKoffer = Liste_Inventar_Auto_Koffer.Count;
        }

        // The branches are separate ifs on exact values, so exactly one of the 0 to 5 cases or the
        // >= 6 case fires for a count of 0 or more. Example: AnzahlTL 3 turns on indices 0–2 and
        // off 3–5.
        if (AnzahlTL == 0)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(false);
        }
        if (AnzahlTL == 1)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(false);
        }
        if (AnzahlTL == 2)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(false);
        }
        if (AnzahlTL == 3)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(false);
        }
        if (AnzahlTL == 4)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(false);
        }
        if (AnzahlTL == 5)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(false);
        }
        // Six or more turns on all six slots; the next test additionally trims counts of seven or
        // more.
        if (AnzahlTL >= 6)
        {
            Obj_Inventar[StartPos_TL].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_TL + 5].gameObject.SetActive(true);
        }
        // Trims exactly one entry per call, not down to six: a list of 9 becomes 8 while the count
        // is set to 6, and the next call with the flag clear reads 8 and trims again.
        if (AnzahlTL >= 7)
        {
            Liste_Inventar_Auto_TL.RemoveAt(Liste_Inventar_Auto_TL.Count - 1);
            AnzahlTL = 6;
        }

        // Flinte has a six-slot block but only its first slot is ever turned on; counts 0 and 1
        // both switch the other five off.
        if (AnzahlFlinten == 0)
        {
            Obj_Inventar[StartPos_Flinte].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 5].gameObject.SetActive(false);
        }
        if (AnzahlFlinten == 1)
        {
            Obj_Inventar[StartPos_Flinte].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Flinte + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Flinte + 5].gameObject.SetActive(false);
        }
        // A count of 2 or more matches neither branch above, so the Flinte slots keep their
        // previous state for this call while one entry is removed and the count set to 1.
        if (AnzahlFlinten >= 2)
        {
            Liste_Inventar_Auto_Flinte.RemoveAt(Liste_Inventar_Auto_Flinte.Count - 1);
            AnzahlFlinten = 1;
        }

        // EMF uses indices 12–17; a count of 5 turns on 12–16 and off 17.
        if (AnzahlEMF == 0)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(false);
        }
        if (AnzahlEMF == 1)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(false);
        }
        if (AnzahlEMF == 2)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(false);
        }
        if (AnzahlEMF == 3)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(false);
        }
        if (AnzahlEMF == 4)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(false);
        }
        if (AnzahlEMF == 5)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(false);
        }
        if (AnzahlEMF >= 6)
        {
            Obj_Inventar[StartPos_EMF].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_EMF + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim as TL, for EMF.
        if (AnzahlEMF >= 7)
        {
            Liste_Inventar_Auto_EMF.RemoveAt(Liste_Inventar_Auto_EMF.Count - 1);
            AnzahlEMF = 6;
        }

        // Salz uses indices 18–23; a count of 2 turns on 18 and 19.
        if (AnzahlSalz == 0)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(false);
        }
        if (AnzahlSalz == 1)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(false);
        }
        if (AnzahlSalz == 2)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(false);
        }
        if (AnzahlSalz == 3)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(false);
        }
        if (AnzahlSalz == 4)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(false);
        }
        if (AnzahlSalz == 5)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(false);
        }
        if (AnzahlSalz >= 6)
        {
            Obj_Inventar[StartPos_Salz].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Salz + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim, for Salz.
        if (AnzahlSalz >= 7)
        {
            Liste_Inventar_Auto_Salz.RemoveAt(Liste_Inventar_Auto_Salz.Count - 1);
            AnzahlSalz = 6;
        }

        // Thermo uses indices 24–29.
        if (AnzahlThermo == 0)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(false);
        }
        if (AnzahlThermo == 1)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(false);
        }
        if (AnzahlThermo == 2)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(false);
        }
        if (AnzahlThermo == 3)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(false);
        }
        if (AnzahlThermo == 4)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(false);
        }
        if (AnzahlThermo == 5)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(false);
        }
        if (AnzahlThermo >= 6)
        {
            Obj_Inventar[StartPos_Thermo].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Thermo + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim, for Thermo.
        if (AnzahlThermo >= 7)
        {
            Liste_Inventar_Auto_Thermo.RemoveAt(Liste_Inventar_Auto_Thermo.Count - 1);
            AnzahlThermo = 6;
        }

        // Kreide uses indices 30–35.
        if (AnzahlKreide == 0)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(false);
        }
        if (AnzahlKreide == 1)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(false);
        }
        if (AnzahlKreide == 2)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(false);
        }
        if (AnzahlKreide == 3)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(false);
        }
        if (AnzahlKreide == 4)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(false);
        }
        if (AnzahlKreide == 5)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(false);
        }
        if (AnzahlKreide >= 6)
        {
            Obj_Inventar[StartPos_Kreide].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Kreide + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim, for Kreide.
        if (AnzahlKreide >= 7)
        {
            Liste_Inventar_Auto_Kreide.RemoveAt(Liste_Inventar_Auto_Kreide.Count - 1);
            AnzahlKreide = 6;
        }

        // BMelder uses indices 36–41.
        if (AnzahlBMelder == 0)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(false);
        }
        if (AnzahlBMelder == 1)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(false);
        }
        if (AnzahlBMelder == 2)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(false);
        }
        if (AnzahlBMelder == 3)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(false);
        }
        if (AnzahlBMelder == 4)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(false);
        }
        if (AnzahlBMelder == 5)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(false);
        }
        if (AnzahlBMelder >= 6)
        {
            Obj_Inventar[StartPos_BMelder].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_BMelder + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim, for BMelder.
        if (AnzahlBMelder >= 7)
        {
            Liste_Inventar_Auto_BMelder.RemoveAt(Liste_Inventar_Auto_BMelder.Count - 1);
            AnzahlBMelder = 6;
        }

        // FZ uses indices 46–51, after Benzin's slot at 45.
        if (AnzahlFZ == 0)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(false);
        }
        if (AnzahlFZ == 1)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(false);
        }
        if (AnzahlFZ == 2)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(false);
        }
        if (AnzahlFZ == 3)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(false);
        }
        if (AnzahlFZ == 4)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(false);
        }
        if (AnzahlFZ == 5)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(false);
        }
        if (AnzahlFZ >= 6)
        {
            Obj_Inventar[StartPos_FZ].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_FZ + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim, for FZ.
        if (AnzahlFZ >= 7)
        {
            Liste_Inventar_Auto_FZ.RemoveAt(Liste_Inventar_Auto_FZ.Count - 1);
            AnzahlFZ = 6;
        }

        // Benzin has a single slot at index 45, on for any count of 1 or more.
        if (AnzahlBenzin == 0)
        {
            Obj_Inventar[StartPos_Benzin].gameObject.SetActive(false);
        }
        if (AnzahlBenzin >= 1)
        {
            Obj_Inventar[StartPos_Benzin].gameObject.SetActive(true);
        }
        // A second Benzin entry is removed here and the count set back to 1.
        if (AnzahlBenzin >= 2)
        {
            Liste_Inventar_Auto_Benzin.RemoveAt(Liste_Inventar_Auto_Benzin.Count - 1);
            AnzahlBenzin = 1;
        }

        // Schaufel uses three slots, 42–44; a count of 2 turns on 42 and 43.
        if (AnzahlSchaufel == 0)
        {
            Obj_Inventar[StartPos_Schaufel].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Schaufel + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Schaufel + 2].gameObject.SetActive(false);
        }
        if (AnzahlSchaufel == 1)
        {
            Obj_Inventar[StartPos_Schaufel].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Schaufel + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Schaufel + 2].gameObject.SetActive(false);
        }
        if (AnzahlSchaufel == 2)
        {
            Obj_Inventar[StartPos_Schaufel].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Schaufel + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Schaufel + 2].gameObject.SetActive(false);
        }
        if (AnzahlSchaufel >= 3)
        {
            Obj_Inventar[StartPos_Schaufel].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Schaufel + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Schaufel + 2].gameObject.SetActive(true);
        }
        // Four or more trims one entry and sets the count to 3.
        if (AnzahlSchaufel >= 4)
        {
            Liste_Inventar_Auto_Schaufel.RemoveAt(Liste_Inventar_Auto_Schaufel.Count - 1);
            AnzahlSchaufel = 3;
        }

        // Katana uses three slots, 52–54.
        if (AnzahlKatana == 0)
        {
            Obj_Inventar[StartPos_Katana].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Katana + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Katana + 2].gameObject.SetActive(false);
        }
        if (AnzahlKatana == 1)
        {
            Obj_Inventar[StartPos_Katana].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Katana + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Katana + 2].gameObject.SetActive(false);
        }
        if (AnzahlKatana == 2)
        {
            Obj_Inventar[StartPos_Katana].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Katana + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Katana + 2].gameObject.SetActive(false);
        }
        if (AnzahlKatana >= 3)
        {
            Obj_Inventar[StartPos_Katana].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Katana + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Katana + 2].gameObject.SetActive(true);
        }
        // Four or more trims one Katana entry and sets the count to 3.
        if (AnzahlKatana >= 4)
        {
            Liste_Inventar_Auto_Katana.RemoveAt(Liste_Inventar_Auto_Katana.Count - 1);
            AnzahlKatana = 3;
        }

        // ExoBuch has a single slot at index 55.
        if (AnzahlExoBuch == 0)
        {
            Obj_Inventar[StartPos_ExoBuch].gameObject.SetActive(false);
        }
        if (AnzahlExoBuch >= 1)
        {
            Obj_Inventar[StartPos_ExoBuch].gameObject.SetActive(true);
        }
        // A second ExoBuch entry is removed here and the count set back to 1.
        if (AnzahlExoBuch >= 2)
        {
            Liste_Inventar_Auto_ExoBuch.RemoveAt(Liste_Inventar_Auto_ExoBuch.Count - 1);
            AnzahlExoBuch = 1;
        }

        // Radio uses indices 56–61.
        if (AnzahlRadio == 0)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(false);
        }
        if (AnzahlRadio == 1)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(false);
        }
        if (AnzahlRadio == 2)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(false);
        }
        if (AnzahlRadio == 3)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(false);
        }
        if (AnzahlRadio == 4)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(false);
        }
        if (AnzahlRadio == 5)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(false);
        }
        if (AnzahlRadio >= 6)
        {
            Obj_Inventar[StartPos_Radio].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 2].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 3].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 4].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Radio + 5].gameObject.SetActive(true);
        }
        // Same one-entry trim, for Radio.
        if (AnzahlRadio >= 7)
        {
            Liste_Inventar_Auto_Radio.RemoveAt(Liste_Inventar_Auto_Radio.Count - 1);
            AnzahlRadio = 6;
        }

        // Weihwasser uses three slots, 62–64.
        if (AnzahlWeihwasser == 0)
        {
            Obj_Inventar[StartPos_Weihwassser].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Weihwassser + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Weihwassser + 2].gameObject.SetActive(false);
        }
        if (AnzahlWeihwasser == 1)
        {
            Obj_Inventar[StartPos_Weihwassser].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Weihwassser + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Weihwassser + 2].gameObject.SetActive(false);
        }
        if (AnzahlWeihwasser == 2)
        {
            Obj_Inventar[StartPos_Weihwassser].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Weihwassser + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Weihwassser + 2].gameObject.SetActive(false);
        }
        if (AnzahlWeihwasser >= 3)
        {
            Obj_Inventar[StartPos_Weihwassser].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Weihwassser + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Weihwassser + 2].gameObject.SetActive(true);
        }
        // Four or more trims one Weihwasser entry and sets the count to 3.
        if (AnzahlWeihwasser >= 4)
        {
            Liste_Inventar_Auto_Weihwasser.RemoveAt(Liste_Inventar_Auto_Weihwasser.Count - 1);
            AnzahlWeihwasser = 3;
        }

        // Messer uses three slots, 65–67.
        if (AnzahlMesser == 0)
        {
            Obj_Inventar[StartPos_Messer].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Messer + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Messer + 2].gameObject.SetActive(false);
        }
        if (AnzahlMesser == 1)
        {
            Obj_Inventar[StartPos_Messer].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Messer + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Messer + 2].gameObject.SetActive(false);
        }
        if (AnzahlMesser == 2)
        {
            Obj_Inventar[StartPos_Messer].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Messer + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Messer + 2].gameObject.SetActive(false);
        }
        if (AnzahlMesser >= 3)
        {
            Obj_Inventar[StartPos_Messer].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Messer + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Messer + 2].gameObject.SetActive(true);
        }
        // Four or more trims one Messer entry and sets the count to 3.
        if (AnzahlMesser >= 4)
        {
            Liste_Inventar_Auto_Messer.RemoveAt(Liste_Inventar_Auto_Messer.Count - 1);
            AnzahlMesser = 3;
        }

        // Alk has a single slot at index 68.
        if (AnzahlAlk == 0)
        {
            Obj_Inventar[StartPos_Alk].gameObject.SetActive(false);
        }
        if (AnzahlAlk >= 1)
        {
            Obj_Inventar[StartPos_Alk].gameObject.SetActive(true);
        }
        // A second Alk entry is removed here and the count set back to 1.
        if (AnzahlAlk >= 2)
        {
            Liste_Inventar_Auto_Alk.RemoveAt(Liste_Inventar_Auto_Alk.Count - 1);
            AnzahlAlk = 1;
        }

        // Teppich has a single slot at index 69.
        if (AnzahlTeppich == 0)
        {
            Obj_Inventar[StartPos_Teppich].gameObject.SetActive(false);
        }
        if (AnzahlTeppich >= 1)
        {
            Obj_Inventar[StartPos_Teppich].gameObject.SetActive(true);
        }
        // A second Teppich entry is removed here and the count set back to 1.
        if (AnzahlTeppich >= 2)
        {
            Liste_Inventar_Auto_Teppich.RemoveAt(Liste_Inventar_Auto_Teppich.Count - 1);
            AnzahlTeppich = 1;
        }

        // Dosen has a single slot at index 70.
        if (AnzahlDosen == 0)
        {
            Obj_Inventar[StartPos_Dosen].gameObject.SetActive(false);
        }
        if (AnzahlDosen >= 1)
        {
            Obj_Inventar[StartPos_Dosen].gameObject.SetActive(true);
        }
        // Unlike the other single-slot types, this branch leaves the list as it is and only sets
        // the count to 1, so the next call with the wait flag clear reads the full list length
        // again.
        if (AnzahlDosen >= 2)
        {
            Obj_Inventar[StartPos_Dosen].gameObject.SetActive(true);
            AnzahlDosen = 1;
        }

        // Modeheft has a single slot at index 71.
        if (AnzahlModeheft == 0)
        {
            Obj_Inventar[StartPos_Modeheft].gameObject.SetActive(false);
        }
        if (AnzahlModeheft >= 1)
        {
            Obj_Inventar[StartPos_Modeheft].gameObject.SetActive(true);
        }
        // As with Dosen, the list keeps its extra entries and only the count is set to 1.
        if (AnzahlModeheft >= 2)
        {
            Obj_Inventar[StartPos_Modeheft].gameObject.SetActive(true);
            AnzahlModeheft = 1;
        }

        // Koffer uses three slots, 72–74, the last indices of Obj_Inventar used here.
        if (AnzahlKoffer == 0)
        {
            Obj_Inventar[StartPos_Koffer].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Koffer + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Koffer + 2].gameObject.SetActive(false);
        }
        if (AnzahlKoffer == 1)
        {
            Obj_Inventar[StartPos_Koffer].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Koffer + 1].gameObject.SetActive(false);
            Obj_Inventar[StartPos_Koffer + 2].gameObject.SetActive(false);
        }
        if (AnzahlKoffer == 2)
        {
            Obj_Inventar[StartPos_Koffer].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Koffer + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Koffer + 2].gameObject.SetActive(false);
        }
        if (AnzahlKoffer >= 3)
        {
            Obj_Inventar[StartPos_Koffer].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Koffer + 1].gameObject.SetActive(true);
            Obj_Inventar[StartPos_Koffer + 2].gameObject.SetActive(true);
        }
        // Four or more trims one Koffer entry and sets the count to 3.
        if (AnzahlKoffer >= 4)
        {
            Liste_Inventar_Auto_Koffer.RemoveAt(Liste_Inventar_Auto_Koffer.Count - 1);
            AnzahlKoffer = 3;
        }

        // Shadows are refreshed only after every slot has been switched, so the lamps see the
        // final set of active objects.
        SchattenUpdate();
    }

    /// <summary>
    /// Asks the LichtSchattenUpdater on each of the four lamp objects to refresh; all four
    /// references must be assigned, or the first missing one throws.
    /// </summary>
    public void SchattenUpdate()
    {
        LampeImKofferraum_1.transform.GetComponent<LichtSchattenUpdater>().UpdateSchattenVoid();
        LampeImKofferraum_2.transform.GetComponent<LichtSchattenUpdater>().UpdateSchattenVoid();
        LampeImKofferraum_3.transform.GetComponent<LichtSchattenUpdater>().UpdateSchattenVoid();
        LampeImKofferraum_4.transform.GetComponent<LichtSchattenUpdater>().UpdateSchattenVoid();
    }

    /// <summary>
    /// Finds this client's owned player if needed and, once found, broadcasts RPC_LadeLokalenBesitz
    /// so every client copies its car counts into its own local player.
    /// </summary>
    public void SucheLokalenSpieler()
    {
        if (LokalerSpieler == null)
        {
            foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
            {
                // If several owned player objects exist, the last one found is kept.
                if (item.transform.GetComponent<PhotonView>().IsMine)
                {
                    LokalerSpieler = item;
                }
            }
        }
        if (LokalerSpieler != null)
        {
            // Skipped while no owned player exists on this client; receivers still need their own
            // LokalerSpieler for the copy to succeed.
            LadeLokalenBesitz();
        }
    }

    /// <summary>
    /// Runs every frame: retries car placement until it succeeds in the current scene, and keeps
    /// looking for the local player until one is found.
    /// </summary>
    private void Update()
    {
        // In the menus AutoPosKorrekt stays false, so PosFinden runs every frame there; in
        // gameplay scenes it runs again only after the spawner reference becomes null.
        if (!AutoPosKorrekt || CarSpawner == null)
        {
            PosFinden();
        }

        // FindGameObjectsWithTag runs each frame until an owned player appears; after that the
        // check costs a single null test.
        if (LokalerSpieler == null)
        {
            foreach (var item in GameObject.FindGameObjectsWithTag("Player"))
            {
                if (item.transform.GetComponent<PhotonView>().IsMine)
                {
                    LokalerSpieler = item;
                }
            }
        }
    }
}
