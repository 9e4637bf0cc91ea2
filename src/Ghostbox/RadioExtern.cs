/*
 * Plays randomly chosen ghost voice clips over a networked radio, matched to the active language
 * setting and to the ghost's Geschlecht and Alter. SetupStimmErkennung picks one clip per phrase
 * slot from the clip pools. AddToLists then groups those picks into five answer lists, and
 * RPC_Geiststimme_Fkt reads from them by index. Update rebuilds the picks whenever the ghost's
 * values or the language setting no longer match the cached copies. A voice request goes from
 * Geiststimme_Fkt to RPC_Geiststimme_Macht, where only the master client checks the ghost's power,
 * then through Geiststimme_Nach_Macht to RPC_Geiststimme_Fkt on every client, which plays the
 * clip, shows the text and starts a spooky event. Rauschen switches the noise on every client
 * through RPC_Rauschen.
 */
using Photon.Pun;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each client holds its own instance and builds its clip picks and answer lists locally; only
/// Antwort, Zufall, the phrase text and the speaker travel over the network.
/// </summary>
public class RadioExtern : MonoBehaviour
{
    /// <summary>
    /// Radio_Geiststimme plays the chosen voice clip and Radio_Rauschen plays the noise toggled by
    /// RPC_Rauschen.
    /// </summary>
    public AudioSource Radio_Geiststimme, Radio_Rauschen;
    /// <summary>
    /// Must carry a RadioErgebnis component, because RPC_Geiststimme_Fkt calls its TextAnzeigen
    /// with the phrase and speaker whenever a clip plays.
    /// </summary>
    public GameObject RadioErgebnis_Obj;

    /// <summary>
    /// Current pick for each phrase slot, written by SetupStimmErkennung from the matching pool and
    /// copied into the answer lists by AddToLists. OnEnable uses ichbinhier as a marker: while it
    /// is null, no pick has been made yet.
    /// </summary>
    public AudioClip
        dasfragtmannicht,
        ichbinhier,
        ichstehevordir,
        rausausmeinemhaus,
        verschwinde,
        warm,
        wasmachstduhier,
        werbistdu,
        ichbin_Alter,
        IchBin_Geschlecht;

    public GameObject SpracheOptionen;
    public string SpracheSpiel;

    #region ZUFALLS LISTEN

    /// <summary>
    /// Clip pools, one per phrase slot, language suffix (DE, EN, RU, ES) and voice group suffix (M,
    /// W, K). Every pool used by the current language and ghost must hold at least one clip, since
    /// Random.Range(0, 0) returns 0 and indexing an empty list throws. The K groups have a single
    /// ichbinjung pool plus both IchBinEinJunge and IchBinEinGirl pools, while M and W have
    /// ichbinalt and ichbinmittelalt pools and one gender pool each.
    /// </summary>
    public List<AudioClip>
        dasfragtmannicht_DE_M,
        ichbinhier_DE_M,
        ichstehevordir_DE_M,
        rausausmeinemhaus_DE_M,
        verschwinde_DE_M,
        warm_DE_M,
        wasmachstduhier_DE_M,
        werbistdu_DE_M,
        ichbinalt_DE_M,
        ichbinmittelalt_DE_M,
        IchBinEinMann_DE_M,

    dasfragtmannicht_EN_M,
    ichbinhier_EN_M,
    ichstehevordir_EN_M,
    rausausmeinemhaus_EN_M,
    verschwinde_EN_M,
    warm_EN_M,
    wasmachstduhier_EN_M,
    werbistdu_EN_M,
    ichbinalt_EN_M,
    ichbinmittelalt_EN_M,
    IchBinEinMann_EN_M,

    dasfragtmannicht_RU_M,
    ichbinhier_RU_M,
    ichstehevordir_RU_M,
    rausausmeinemhaus_RU_M,
    verschwinde_RU_M,
    warm_RU_M,
    wasmachstduhier_RU_M,
    werbistdu_RU_M,
    ichbinalt_RU_M,
    ichbinmittelalt_RU_M,
    IchBinEinMann_RU_M,

    dasfragtmannicht_ES_M,
    ichbinhier_ES_M,
    ichstehevordir_ES_M,
    rausausmeinemhaus_ES_M,
    verschwinde_ES_M,
    warm_ES_M,
    wasmachstduhier_ES_M,
    werbistdu_ES_M,
    ichbinalt_ES_M,
    ichbinmittelalt_ES_M,
    IchBinEinMann_ES_M,

    dasfragtmannicht_DE_W,
    ichbinhier_DE_W,
    ichstehevordir_DE_W,
    rausausmeinemhaus_DE_W,
    verschwinde_DE_W,
    warm_DE_W,
    wasmachstduhier_DE_W,
    werbistdu_DE_W,
    ichbinalt_DE_W,
    ichbinmittelalt_DE_W,
    IchBinEineFrau_DE_W,

    dasfragtmannicht_EN_W,
    ichbinhier_EN_W,
    ichstehevordir_EN_W,
    rausausmeinemhaus_EN_W,
    verschwinde_EN_W,
    warm_EN_W,
    wasmachstduhier_EN_W,
    werbistdu_EN_W,
    ichbinalt_EN_W,
    ichbinmittelalt_EN_W,
    IchBinEineFrau_EN_W,

    dasfragtmannicht_RU_W,
    ichbinhier_RU_W,
    ichstehevordir_RU_W,
    rausausmeinemhaus_RU_W,
    verschwinde_RU_W,
    warm_RU_W,
    wasmachstduhier_RU_W,
    werbistdu_RU_W,
    ichbinalt_RU_W,
    ichbinmittelalt_RU_W,
    IchBinEineFrau_RU_W,

    dasfragtmannicht_ES_W,
    ichbinhier_ES_W,
    ichstehevordir_ES_W,
    rausausmeinemhaus_ES_W,
    verschwinde_ES_W,
    warm_ES_W,
    wasmachstduhier_ES_W,
    werbistdu_ES_W,
    ichbinalt_ES_W,
    ichbinmittelalt_ES_W,
    IchBinEineFrau_ES_W,

    dasfragtmannicht_DE_K,
    ichbinhier_DE_K,
    ichstehevordir_DE_K,
    rausausmeinemhaus_DE_K,
    verschwinde_DE_K,
    warm_DE_K,
    wasmachstduhier_DE_K,
    werbistdu_DE_K,
    ichbinjung_DE_K,
    IchBinEinJunge_DE_K,
    IchBinEinGirl_DE_K,

    dasfragtmannicht_EN_K,
    ichbinhier_EN_K,
    ichstehevordir_EN_K,
    rausausmeinemhaus_EN_K,
    verschwinde_EN_K,
    warm_EN_K,
    wasmachstduhier_EN_K,
    werbistdu_EN_K,
    ichbinjung_EN_K,
    IchBinEinJunge_EN_K,
    IchBinEinGirl_EN_K,

    dasfragtmannicht_RU_K,
    ichbinhier_RU_K,
    ichstehevordir_RU_K,
    rausausmeinemhaus_RU_K,
    verschwinde_RU_K,
    warm_RU_K,
    wasmachstduhier_RU_K,
    werbistdu_RU_K,
    ichbinjung_RU_K,
    IchBinEinJunge_RU_K,
    IchBinEinGirl_RU_K,

    dasfragtmannicht_ES_K,
    ichbinhier_ES_K,
    ichstehevordir_ES_K,
    rausausmeinemhaus_ES_K,
    verschwinde_ES_K,
    warm_ES_K,
    wasmachstduhier_ES_K,
    werbistdu_ES_K,
    ichbinjung_ES_K,
    IchBinEinJunge_ES_K,
    IchBinEinGirl_ES_K;
    #endregion


    #region AntwortListen

    /// <summary>
    /// Answer lists that RPC_Geiststimme_Fkt indexes with Antwort and Zufall. AddToLists fills
    /// A_Ort with ichbinhier, ichstehevordir and warm at indices 0 to 2, and A_GeistFragtZUrück
    /// with rausausmeinemhaus, verschwinde, wasmachstduhier and werbistdu at indices 0 to 3. The
    /// other three lists get one clip each at index 0. None of them may be null, because Update
    /// clears them.
    /// </summary>
    public List<AudioClip>
        A_Ort,
        A_FragtManNicht,
        A_GeistFragtZUrück,
        A_Alter,
        A_Geschlecht;
    #endregion

    /// <summary>
    /// Cached copies of the ghost's values, which Update compares each frame with the live values
    /// on the ghost's Geist component to decide when to rebuild.
    /// </summary>
    public string Geschlecht;
    public int Alter;
    /// <summary>
    /// Both are found by the "Geist" tag: GeistObj by Update and SetupStimmErkennung, Geist on
    /// demand by the voice RPCs.
    /// </summary>
    public GameObject GeistObj, Geist;

    #region Aktivieren, Deaktivieren der Radio Geiststimme
    // Da die Geiststimme nur aktiv sein soll, wenn das Radio aktiviert wurde, ist alles andere nur bereitgestellt.
    public void OnEnable()
    {
        // Builds only while no clip has been picked. Re-enabling the radio after a successful
        // setup therefore keeps the existing picks and does not append a second set to the answer
        // lists.
        if (ichbinhier == null)
        {
            SetupStimmErkennung();
        }
    }
    #endregion

    /// <summary>
    /// Runs every frame outside the two menu scenes. Until a tagged ghost exists it only tries to
    /// find one. After that it rebuilds when the ghost's values change, and the language check runs
    /// on every frame either way.
    /// </summary>
    private void Update()
    {
        if (SceneManager.GetActiveScene().name != "MainMenu")
        {
            if (SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                if (GeistObj == null)
                {
                    GeistObj = GameObject.FindGameObjectWithTag("Geist");
                }
                else
                {
                    // The two assignments below copy the ghost's values before rebuilding, so the
                    // next frame compares equal and the rebuild is not repeated every frame.
                    if (Geschlecht != GeistObj.transform.GetComponent<Geist>().Geschlecht || Alter != GeistObj.transform.GetComponent<Geist>().Alter)
                    {
                        Geschlecht = GeistObj.transform.GetComponent<Geist>().Geschlecht;
                        Alter = GeistObj.transform.GetComponent<Geist>().Alter;
                        // Clearing is needed because AddToLists only appends. Without it, A_Ort
                        // would grow to six entries with the old three still at indices 0 to 2,
                        // and RPCs would keep finding the old voice.
                        A_Ort.Clear();
                        A_FragtManNicht.Clear();
                        A_GeistFragtZUrück.Clear();
                        A_Alter.Clear();
                        A_Geschlecht.Clear();
                        SetupStimmErkennung();
                    }
                }

                // Compares against the cached SpracheSpiel, which only SetupStimmErkennung
                // updates; once setup has run with the new language the values match again. The
                // lookup expects an object named "Spracheinstellungen" with a spracheinstellungen
                // component in every scene this branch runs in.
                if (SpracheSpiel != GameObject.Find("Spracheinstellungen").transform.GetComponent<spracheinstellungen>().Sprache)
                {
                    A_Ort.Clear();
                    A_FragtManNicht.Clear();
                    A_GeistFragtZUrück.Clear();
                    A_Alter.Clear();
                    A_Geschlecht.Clear();
                    SetupStimmErkennung();
                }
            }
        }
    }

    /// <summary>
    /// Runs on every client when Rauschen sends it. True starts the noise. False stops it and also
    /// cuts any voice clip still playing, so the voice never outlasts the noise.
    /// </summary>
    [PunRPC]
    public void RPC_Rauschen(bool Aktiv)
    {
        if (Aktiv)
        {
            Radio_Rauschen.Play();
        }
        else
        {
            Radio_Rauschen.Stop();

            if (Radio_Geiststimme.isPlaying)
            {
                Radio_Geiststimme.Stop();
            }
        }
    }

    #region Liste mit Geiststimmen erstellen
    /// <summary>
    /// Picks one clip per slot for the current language and ghost, then starts AddToLists to
    /// publish the picks. Does nothing in the two menu scenes, in "Loading", or while no object
    /// named "Geist" exists. The presence check finds the ghost by name, while GeistObj is then
    /// found by tag.
    /// </summary>
    public void SetupStimmErkennung()
    {
        if (SceneManager.GetActiveScene().name != "MainMenu")
        {
            if (SceneManager.GetActiveScene().name != "MainMenuAfterStart")
            {
                if (SceneManager.GetActiveScene().name != "Loading")
                {
                    if (GameObject.Find("Geist") != null)
                    {
                        GeistObj = GameObject.FindGameObjectWithTag("Geist");
                        //Hier kann die Sprache eingestellt werden.
                        SpracheOptionen = GameObject.Find("Spracheinstellungen");
                        // Caching the language, Geschlecht and Alter here is what lets Update
                        // notice later that any of them has changed.
                        SpracheSpiel = SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache;
                        Geschlecht = GeistObj.transform.GetComponent<Geist>().Geschlecht;
                        Alter = GeistObj.transform.GetComponent<Geist>().Alter;

                        // Der Stimmgenerator für ein Deutsches Spiel
                        if (SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache == "Deutsch")
                        {
                            #region Deutschland Kinder
                            // Alter 1 selects the K pools for every slot whatever the Geschlecht
                            // is. Only IchBin_Geschlecht then depends on it: "w" draws from
                            // IchBinEinGirl, and any other value, null included, draws from
                            // IchBinEinJunge. Every other Alter takes the adult branch.
                            if (Alter == 1)
                            {
                                // Random.Range with int arguments excludes the upper bound, so a
                                // pool with Count 3 yields index 0, 1 or 2, always inside the
                                // list.
                                dasfragtmannicht = dasfragtmannicht_DE_K[Random.Range(0, dasfragtmannicht_DE_K.Count)];
                                ichbinhier = ichbinhier_DE_K[Random.Range(0, ichbinhier_DE_K.Count)];
                                ichstehevordir = ichstehevordir_DE_K[Random.Range(0, ichstehevordir_DE_K.Count)];
                                rausausmeinemhaus = rausausmeinemhaus_DE_K[Random.Range(0, rausausmeinemhaus_DE_K.Count)];
                                verschwinde = verschwinde_DE_K[Random.Range(0, verschwinde_DE_K.Count)];
                                warm = warm_DE_K[Random.Range(0, warm_DE_K.Count)];
                                wasmachstduhier = wasmachstduhier_DE_K[Random.Range(0, wasmachstduhier_DE_K.Count)];
                                werbistdu = werbistdu_DE_K[Random.Range(0, werbistdu_DE_K.Count)];
                                ichbin_Alter = ichbinjung_DE_K[Random.Range(0, ichbinjung_DE_K.Count)];
                                if (Geschlecht == "w")
                                {
                                    IchBin_Geschlecht = IchBinEinGirl_DE_K[Random.Range(0, IchBinEinGirl_DE_K.Count)];
                                }
                                else
                                {
                                    IchBin_Geschlecht = IchBinEinJunge_DE_K[Random.Range(0, IchBinEinJunge_DE_K.Count)];
                                }
                            }
                            #endregion

                            #region Deutschland Erwachsene
                            else
                            {
                                // Adults use the W pools when Geschlecht is "w" and the M pools
                                // when it is "m". These are two separate checks, so any other
                                // value leaves every clip from the previous setup in place.
                                if (Geschlecht == "w")
                                {
                                    dasfragtmannicht = dasfragtmannicht_DE_W[Random.Range(0, dasfragtmannicht_DE_W.Count)];
                                    ichbinhier = ichbinhier_DE_W[Random.Range(0, ichbinhier_DE_W.Count)];
                                    ichstehevordir = ichstehevordir_DE_W[Random.Range(0, ichstehevordir_DE_W.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_DE_W[Random.Range(0, rausausmeinemhaus_DE_W.Count)];
                                    verschwinde = verschwinde_DE_W[Random.Range(0, verschwinde_DE_W.Count)];
                                    warm = warm_DE_W[Random.Range(0, warm_DE_W.Count)];
                                    wasmachstduhier = wasmachstduhier_DE_W[Random.Range(0, wasmachstduhier_DE_W.Count)];
                                    werbistdu = werbistdu_DE_W[Random.Range(0, werbistdu_DE_W.Count)];

                                    // The age slot follows Alter: 0 draws from ichbinmittelalt and
                                    // 2 from ichbinalt. Any other adult value keeps whatever
                                    // ichbin_Alter held before.
                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_DE_W[Random.Range(0, ichbinmittelalt_DE_W.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_DE_W[Random.Range(0, ichbinalt_DE_W.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEineFrau_DE_W[Random.Range(0, IchBinEineFrau_DE_W.Count)];
                                }
                                // Same pattern as the "w" branch, taking the M pools and
                                // IchBinEinMann for the gender slot.
                                if (Geschlecht == "m")
                                {
                                    dasfragtmannicht = dasfragtmannicht_DE_M[Random.Range(0, dasfragtmannicht_DE_M.Count)];
                                    ichbinhier = ichbinhier_DE_M[Random.Range(0, ichbinhier_DE_M.Count)];
                                    ichstehevordir = ichstehevordir_DE_M[Random.Range(0, ichstehevordir_DE_M.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_DE_M[Random.Range(0, rausausmeinemhaus_DE_M.Count)];
                                    verschwinde = verschwinde_DE_M[Random.Range(0, verschwinde_DE_M.Count)];
                                    warm = warm_DE_M[Random.Range(0, warm_DE_M.Count)];
                                    wasmachstduhier = wasmachstduhier_DE_M[Random.Range(0, wasmachstduhier_DE_M.Count)];
                                    werbistdu = werbistdu_DE_M[Random.Range(0, werbistdu_DE_M.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_DE_M[Random.Range(0, ichbinmittelalt_DE_M.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_DE_M[Random.Range(0, ichbinalt_DE_M.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEinMann_DE_M[Random.Range(0, IchBinEinMann_DE_M.Count)];
                                }
                            }
                            #endregion
                        }

                        // Der Stimmgenerator für ein russisches Spiel
                        else if (SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache == "Russisch")
                        {
                            #region Russland Kinder
                            // Same selection rules as the German branch, drawn from the RU pools;
                            // it runs when the setting reads exactly "Russisch".
                            if (Alter == 1)
                            {
                                dasfragtmannicht = dasfragtmannicht_RU_K[Random.Range(0, dasfragtmannicht_RU_K.Count)];
                                ichbinhier = ichbinhier_RU_K[Random.Range(0, ichbinhier_RU_K.Count)];
                                ichstehevordir = ichstehevordir_RU_K[Random.Range(0, ichstehevordir_RU_K.Count)];
                                rausausmeinemhaus = rausausmeinemhaus_RU_K[Random.Range(0, rausausmeinemhaus_RU_K.Count)];
                                verschwinde = verschwinde_RU_K[Random.Range(0, verschwinde_RU_K.Count)];
                                warm = warm_RU_K[Random.Range(0, warm_RU_K.Count)];
                                wasmachstduhier = wasmachstduhier_RU_K[Random.Range(0, wasmachstduhier_RU_K.Count)];
                                werbistdu = werbistdu_RU_K[Random.Range(0, werbistdu_RU_K.Count)];
                                ichbin_Alter = ichbinjung_RU_K[Random.Range(0, ichbinjung_RU_K.Count)];
                                if (Geschlecht == "w")
                                {
                                    IchBin_Geschlecht = IchBinEinGirl_RU_K[Random.Range(0, IchBinEinGirl_RU_K.Count)];
                                }
                                else
                                {
                                    IchBin_Geschlecht = IchBinEinJunge_RU_K[Random.Range(0, IchBinEinJunge_RU_K.Count)];
                                }
                            }
                            #endregion

                            #region Russland Erwachsene
                            else
                            {
                                if (Geschlecht == "w")
                                {
                                    dasfragtmannicht = dasfragtmannicht_RU_W[Random.Range(0, dasfragtmannicht_RU_W.Count)];
                                    ichbinhier = ichbinhier_RU_W[Random.Range(0, ichbinhier_RU_W.Count)];
                                    ichstehevordir = ichstehevordir_RU_W[Random.Range(0, ichstehevordir_RU_W.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_RU_W[Random.Range(0, rausausmeinemhaus_RU_W.Count)];
                                    verschwinde = verschwinde_RU_W[Random.Range(0, verschwinde_RU_W.Count)];
                                    warm = warm_RU_W[Random.Range(0, warm_RU_W.Count)];
                                    wasmachstduhier = wasmachstduhier_RU_W[Random.Range(0, wasmachstduhier_RU_W.Count)];
                                    werbistdu = werbistdu_RU_W[Random.Range(0, werbistdu_RU_W.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_RU_W[Random.Range(0, ichbinmittelalt_RU_W.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_RU_W[Random.Range(0, ichbinalt_RU_W.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEineFrau_RU_W[Random.Range(0, IchBinEineFrau_RU_W.Count)];
                                }
                                if (Geschlecht == "m")
                                {
                                    dasfragtmannicht = dasfragtmannicht_RU_M[Random.Range(0, dasfragtmannicht_RU_M.Count)];
                                    ichbinhier = ichbinhier_RU_M[Random.Range(0, ichbinhier_RU_M.Count)];
                                    ichstehevordir = ichstehevordir_RU_M[Random.Range(0, ichstehevordir_RU_M.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_RU_M[Random.Range(0, rausausmeinemhaus_RU_M.Count)];
                                    verschwinde = verschwinde_RU_M[Random.Range(0, verschwinde_RU_M.Count)];
                                    warm = warm_RU_M[Random.Range(0, warm_RU_M.Count)];
                                    wasmachstduhier = wasmachstduhier_RU_M[Random.Range(0, wasmachstduhier_RU_M.Count)];
                                    werbistdu = werbistdu_RU_M[Random.Range(0, werbistdu_RU_M.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_RU_M[Random.Range(0, ichbinmittelalt_RU_M.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_RU_M[Random.Range(0, ichbinalt_RU_M.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEinMann_RU_M[Random.Range(0, IchBinEinMann_RU_M.Count)];
                                }
                            }
                            #endregion
                        }

                        // Der Stimmgenerator für ein spanisches Spiel
                        else if (SpracheOptionen.transform.GetComponent<spracheinstellungen>().Sprache == "Spanisch")
                        {
                            #region Spanien Kinder
                            // Same selection rules again, drawn from the ES pools for the exact
                            // setting "Spanisch".
                            if (Alter == 1)
                            {
                                dasfragtmannicht = dasfragtmannicht_ES_K[Random.Range(0, dasfragtmannicht_ES_K.Count)];
                                ichbinhier = ichbinhier_ES_K[Random.Range(0, ichbinhier_ES_K.Count)];
                                ichstehevordir = ichstehevordir_ES_K[Random.Range(0, ichstehevordir_ES_K.Count)];
                                rausausmeinemhaus = rausausmeinemhaus_ES_K[Random.Range(0, rausausmeinemhaus_ES_K.Count)];
                                verschwinde = verschwinde_ES_K[Random.Range(0, verschwinde_ES_K.Count)];
                                warm = warm_ES_K[Random.Range(0, warm_ES_K.Count)];
                                wasmachstduhier = wasmachstduhier_ES_K[Random.Range(0, wasmachstduhier_ES_K.Count)];
                                werbistdu = werbistdu_ES_K[Random.Range(0, werbistdu_ES_K.Count)];
                                ichbin_Alter = ichbinjung_ES_K[Random.Range(0, ichbinjung_ES_K.Count)];
                                if (Geschlecht == "w")
                                {
                                    IchBin_Geschlecht = IchBinEinGirl_ES_K[Random.Range(0, IchBinEinGirl_ES_K.Count)];
                                }
                                else
                                {
                                    IchBin_Geschlecht = IchBinEinJunge_ES_K[Random.Range(0, IchBinEinJunge_ES_K.Count)];
                                }
                            }
                            #endregion

                            #region Spanien Erwachsene
                            else
                            {
                                if (Geschlecht == "w")
                                {
                                    dasfragtmannicht = dasfragtmannicht_ES_W[Random.Range(0, dasfragtmannicht_ES_W.Count)];
                                    ichbinhier = ichbinhier_ES_W[Random.Range(0, ichbinhier_ES_W.Count)];
                                    ichstehevordir = ichstehevordir_ES_W[Random.Range(0, ichstehevordir_ES_W.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_ES_W[Random.Range(0, rausausmeinemhaus_ES_W.Count)];
                                    verschwinde = verschwinde_ES_W[Random.Range(0, verschwinde_ES_W.Count)];
                                    warm = warm_ES_W[Random.Range(0, warm_ES_W.Count)];
                                    wasmachstduhier = wasmachstduhier_ES_W[Random.Range(0, wasmachstduhier_ES_W.Count)];
                                    werbistdu = werbistdu_ES_W[Random.Range(0, werbistdu_ES_W.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_ES_W[Random.Range(0, ichbinmittelalt_ES_W.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_ES_W[Random.Range(0, ichbinalt_ES_W.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEineFrau_ES_W[Random.Range(0, IchBinEineFrau_ES_W.Count)];
                                }
                                if (Geschlecht == "m")
                                {
                                    dasfragtmannicht = dasfragtmannicht_ES_M[Random.Range(0, dasfragtmannicht_ES_M.Count)];
                                    ichbinhier = ichbinhier_ES_M[Random.Range(0, ichbinhier_ES_M.Count)];
                                    ichstehevordir = ichstehevordir_ES_M[Random.Range(0, ichstehevordir_ES_M.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_ES_M[Random.Range(0, rausausmeinemhaus_ES_M.Count)];
                                    verschwinde = verschwinde_ES_M[Random.Range(0, verschwinde_ES_M.Count)];
                                    warm = warm_ES_M[Random.Range(0, warm_ES_M.Count)];
                                    wasmachstduhier = wasmachstduhier_ES_M[Random.Range(0, wasmachstduhier_ES_M.Count)];
                                    werbistdu = werbistdu_ES_M[Random.Range(0, werbistdu_ES_M.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_ES_M[Random.Range(0, ichbinmittelalt_ES_M.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_ES_M[Random.Range(0, ichbinalt_ES_M.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEinMann_ES_M[Random.Range(0, IchBinEinMann_ES_M.Count)];
                                }
                            }
                            #endregion
                        }

                        // Der Stimmgenerator für ein Englisches Spiel oder wenn der Sprachgenerator nicht funktionert.
                        else
                        {
                            #region England Kinder
                            // The language comparisons are exact and case-sensitive, so a value
                            // such as "deutsch" also lands on these EN pools.
                            if (Alter == 1)
                            {
                                dasfragtmannicht = dasfragtmannicht_EN_K[Random.Range(0, dasfragtmannicht_EN_K.Count)];
                                ichbinhier = ichbinhier_EN_K[Random.Range(0, ichbinhier_EN_K.Count)];
                                ichstehevordir = ichstehevordir_EN_K[Random.Range(0, ichstehevordir_EN_K.Count)];
                                rausausmeinemhaus = rausausmeinemhaus_EN_K[Random.Range(0, rausausmeinemhaus_EN_K.Count)];
                                verschwinde = verschwinde_EN_K[Random.Range(0, verschwinde_EN_K.Count)];
                                warm = warm_EN_K[Random.Range(0, warm_EN_K.Count)];
                                wasmachstduhier = wasmachstduhier_EN_K[Random.Range(0, wasmachstduhier_EN_K.Count)];
                                werbistdu = werbistdu_EN_K[Random.Range(0, werbistdu_EN_K.Count)];
                                ichbin_Alter = ichbinjung_EN_K[Random.Range(0, ichbinjung_EN_K.Count)];
                                if (Geschlecht == "w")
                                {
                                    IchBin_Geschlecht = IchBinEinGirl_EN_K[Random.Range(0, IchBinEinGirl_EN_K.Count)];
                                }
                                else
                                {
                                    IchBin_Geschlecht = IchBinEinJunge_EN_K[Random.Range(0, IchBinEinJunge_EN_K.Count)];
                                }
                            }
                            #endregion

                            #region England Erwachsene
                            else
                            {
                                if (Geschlecht == "w")
                                {
                                    dasfragtmannicht = dasfragtmannicht_EN_W[Random.Range(0, dasfragtmannicht_EN_W.Count)];
                                    ichbinhier = ichbinhier_EN_W[Random.Range(0, ichbinhier_EN_W.Count)];
                                    ichstehevordir = ichstehevordir_EN_W[Random.Range(0, ichstehevordir_EN_W.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_EN_W[Random.Range(0, rausausmeinemhaus_EN_W.Count)];
                                    verschwinde = verschwinde_EN_W[Random.Range(0, verschwinde_EN_W.Count)];
                                    warm = warm_EN_W[Random.Range(0, warm_EN_W.Count)];
                                    wasmachstduhier = wasmachstduhier_EN_W[Random.Range(0, wasmachstduhier_EN_W.Count)];
                                    werbistdu = werbistdu_EN_W[Random.Range(0, werbistdu_EN_W.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_EN_W[Random.Range(0, ichbinmittelalt_EN_W.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_EN_W[Random.Range(0, ichbinalt_EN_W.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEineFrau_EN_W[Random.Range(0, IchBinEineFrau_EN_W.Count)];
                                }
                                if (Geschlecht == "m")
                                {
                                    dasfragtmannicht = dasfragtmannicht_EN_M[Random.Range(0, dasfragtmannicht_EN_M.Count)];
                                    ichbinhier = ichbinhier_EN_M[Random.Range(0, ichbinhier_EN_M.Count)];
                                    ichstehevordir = ichstehevordir_EN_M[Random.Range(0, ichstehevordir_EN_M.Count)];
                                    rausausmeinemhaus = rausausmeinemhaus_EN_M[Random.Range(0, rausausmeinemhaus_EN_M.Count)];
                                    verschwinde = verschwinde_EN_M[Random.Range(0, verschwinde_EN_M.Count)];
                                    warm = warm_EN_M[Random.Range(0, warm_EN_M.Count)];
                                    wasmachstduhier = wasmachstduhier_EN_M[Random.Range(0, wasmachstduhier_EN_M.Count)];
                                    werbistdu = werbistdu_EN_M[Random.Range(0, werbistdu_EN_M.Count)];

                                    if (Alter == 0)
                                    {
                                        ichbin_Alter = ichbinmittelalt_EN_M[Random.Range(0, ichbinmittelalt_EN_M.Count)];
                                    }
                                    if (Alter == 2)
                                    {
                                        ichbin_Alter = ichbinalt_EN_M[Random.Range(0, ichbinalt_EN_M.Count)];
                                    }
                                    IchBin_Geschlecht = IchBinEinMann_EN_M[Random.Range(0, IchBinEinMann_EN_M.Count)];
                                }
                            }
                            #endregion
                        }

                        // Runs once per completed setup. The lists receive the new picks only at
                        // the end of the current frame, so an RPC handled between a clear in
                        // Update and that point finds empty lists and plays nothing.
                        StartCoroutine(AddToLists());
                    }
                }
            }
        }
    }
    #endregion

    #region An den Generator den Text weiterleiten
    /// <summary>
    /// Appends the current picks to the five answer lists without clearing them first, so a caller
    /// that rebuilds must clear beforehand, as Update does. The order of the Add calls defines the
    /// Zufall index of each clip.
    /// </summary>
    public IEnumerator AddToLists()
    {
        // The fields are read when the coroutine resumes, after rendering of this frame, not when
        // it was started, so the latest picks made during the frame are the ones added.
        yield return new WaitForEndOfFrame();

        A_Ort.Add(ichbinhier);
        A_Ort.Add(ichstehevordir);
        A_Ort.Add(warm);

        A_FragtManNicht.Add(dasfragtmannicht);

        A_GeistFragtZUrück.Add(rausausmeinemhaus);
        A_GeistFragtZUrück.Add(verschwinde);
        A_GeistFragtZUrück.Add(wasmachstduhier);
        A_GeistFragtZUrück.Add(werbistdu);

        A_Alter.Add(ichbin_Alter);

        A_Geschlecht.Add(IchBin_Geschlecht);

    }
    #endregion

    /// <summary>
    /// Sends through the server to every client, sender included, so each player runs RPC_Rauschen;
    /// the object needs a PhotonView for the call to go out.
    /// </summary>
    public void Rauschen(bool Aktiv)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_Rauschen", RpcTarget.AllViaServer, Aktiv);
    }

    /// <summary>
    /// Antwort, sagt welcher Frage gefolgt wird.
    /// Zufall, sagt welche Ausgabe gewählt wird.
    /// phrase, ist die als Text auszugebende Phrase die der Geist sagt.
    /// speaker, gibt an wer der Sprecher ist.
    /// </summary>
    [PunRPC]
    public void RPC_Geiststimme_Fkt (int Antwort, int Zufall, string phrase, string speaker)
    {
        // Antwort selects the list: 0 A_Ort, 1 A_Alter, 2 A_Geschlecht, 3 A_FragtManNicht, 4
        // A_GeistFragtZUrück. Zufall is the index inside it. For example, Antwort 4 with Zufall 1
        // gives verschwinde, while Antwort 1 with Zufall 1 is past the single entry, so
        // ClipAusListe returns null and nothing below runs. Each client draws its own picks, so
        // the same pair can name a different recording on different clients.
        if (Antwort == 0)
        {
            Radio_Geiststimme.clip = ClipAusListe(A_Ort, Zufall);
        }
        if (Antwort == 1)
        {
            Radio_Geiststimme.clip = ClipAusListe(A_Alter, Zufall);
        }
        if (Antwort == 2)
        {
            Radio_Geiststimme.clip = ClipAusListe(A_Geschlecht, Zufall);
        }
        if (Antwort == 3)
        {
            Radio_Geiststimme.clip = ClipAusListe(A_FragtManNicht, Zufall);
        }
        if (Antwort == 4)
        {
            Radio_Geiststimme.clip = ClipAusListe(A_GeistFragtZUrück, Zufall);
            // For Antwort 4 with a clip found, the master adds 15 to the ghost's power before the
            // general price deduction further down. On the master, Geist was already looked up in
            // RPC_Geiststimme_Macht before this RPC was sent.
            if (Radio_Geiststimme.clip != null && PhotonNetwork.IsMasterClient)
                Geist.transform.GetComponent<Geist>().GeistKriegtMacht(15);
        }

        // Only a found clip triggers playback, the text, the spooky event and the power charge, so
        // an index out of range costs the ghost nothing.
        if (Radio_Geiststimme.clip != null)
        {
            Radio_Geiststimme.Play();
            // Runs on every client, so each player sees the phrase and speaker alongside the
            // sound.
            RadioErgebnis_Obj.transform.GetComponent<RadioErgebnis>().TextAnzeigen(phrase, speaker);

            if (Geist == null)
            {
                Geist = GameObject.FindGameObjectWithTag("Geist");
            }
            if (Geist != null)
            {
                // Each client whose tag lookup finds a ghost starts the spooky event with the
                // argument 10 locally.
                Geist.transform.GetComponent<Geist>().Start_SpookyEvent(10);
            }

            // The deduction runs only on the master, so it happens once per voice rather than once
            // per client. Traced for Antwort 4, the ghost's power changes by 15 minus
            // Macht_Preis_Ghostbox; for the other answers it only loses the price.
            if (PhotonNetwork.IsMasterClient)
            {
                Geist.transform.GetComponent<Geist>().GeistVerliertMacht(Geist.transform.GetComponent<Geist>().Macht_Preis_Ghostbox);
            }
        }
    }

    /// <summary>
    /// Returns null for a null list or an index outside 0 to Count - 1 instead of throwing. With
    /// Count 3, index 3 or -1 gives null, and the caller then skips playback.
    /// </summary>
    private static AudioClip ClipAusListe(List<AudioClip> liste, int index)
    {
        if (liste == null || index < 0 || index >= liste.Count)
        {
            return null;
        }
        return liste[index];
    }

    /// <summary>
    /// Gate step of the voice chain. It reaches every client, but only the master acts: it finds
    /// the ghost and sends the playback RPC only if Macht_Verwendbar is at least
    /// Macht_Preis_Ghostbox. Power equal to the price passes; one less does not, and then no client
    /// plays anything.
    /// </summary>
    [PunRPC]
    public void RPC_Geiststimme_Macht(int Antwort, int Zufall, string phrase, string speaker)
    {
        if (PhotonNetwork.IsMasterClient)
        {

            if (Geist == null)
            {
                Geist = GameObject.FindGameObjectWithTag("Geist");
            }
            if (Geist != null)
            {
                if (Geist.transform.GetComponent<Geist>().Macht_Verwendbar >= Geist.transform.GetComponent<Geist>().Macht_Preis_Ghostbox)
                {
                    Geiststimme_Nach_Macht(Antwort, Zufall, phrase, speaker);
                }
            }
        }
    }
    /// <summary>
    /// Second network hop, called by the master from RPC_Geiststimme_Macht. It broadcasts
    /// RPC_Geiststimme_Fkt with the unchanged arguments to every client through the server.
    /// </summary>
    public void Geiststimme_Nach_Macht(int Antwort, int Zufall, string phrase, string speaker)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_Geiststimme_Fkt", RpcTarget.AllViaServer, Antwort, Zufall, phrase, speaker);
    }

    /// <summary>
    /// Entry point for a voice request from any client. It does not play anything itself; it routes
    /// through RPC_Geiststimme_Macht so the master can check the ghost's power first, which means
    /// two RPC hops before any clip plays.
    /// </summary>
    public void Geiststimme_Fkt (int Antwort, int Zufall, string phrase, string speaker)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_Geiststimme_Macht", RpcTarget.AllViaServer, Antwort, Zufall, phrase, speaker);
    }
}
