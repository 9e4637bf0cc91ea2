using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;

public class BunkerParentScript : MonoBehaviour
{
    //Steuert den Bunker (LvLStartBunker): verteilt die Bunkerräume an die Spieler, zeigt ihre Einrichtung,
    //Pinnwände, Gebetsecke, Alarm, Exorzismus-Übung und Billys Sätze bei allen Spielern.

    public GameObject AlarmObj;
    public bool AlarmEntsichert;

    #region Experten Bezeichnungen (werden von deepl_integration übersetzt)

    public string Bezeichnung_Experte_NICHTS_TR = "No expert yet";
    public string Bezeichnung_Experte_Demon_TR = "Demon expert";
    public string Bezeichnung_Experte_Geist_TR = "Spirit expert";
    public string Bezeichnung_Experte_Dschinn_TR = "Djinn expert";
    public string Bezeichnung_Experte_Nonne_TR = "Nun expert";
    public string Bezeichnung_Experte_Nachtmahr_TR = "Nightmare expert";
    public string Bezeichnung_Experte_Poltergeist_TR = "Poltergeist expert";
    public string Bezeichnung_Experte_Wiedergaenger_TR = "Revenant expert";
    public string Bezeichnung_Experte_Shojo_TR = "Shojo expert";
    public string Bezeichnung_Experte_YukiOnna_TR = "Yuki Onna expert";
    public string Bezeichnung_Experte_Banshee_TR = "Banshee expert";
    public string Bezeichnung_Experte_Buruburu_TR = "Buruburu expert";
    public string Bezeichnung_Experte_Domowoj_TR = "Domovoy expert";
    public string Bezeichnung_Experte_BabaYaga_TR = "Baba Yaga expert";
    public string Bezeichnung_Experte_Drak_TR = "Drake expert";
    public string Bezeichnung_Experte_Phantom_TR = "Phantom expert";
    public string Bezeichnung_Experte_Formwandler_TR = "Shapeshifter expert";
    public string Bezeichnung_Experte_Arachne_TR = "Arachne expert";
    public string Bezeichnung_Experte_Ghul_TR = "Ghoul expert";
    public string Bezeichnung_Experte_Sirene_TR = "Siren expert";
    public string Bezeichnung_Experte_Gargoyle_TR = "Gargoyle expert";
    public string Bezeichnung_Experte_Wendigo_TR = "Wendigo expert";
    public string Bezeichnung_Experte_Werwolf_TR = "Werewolf expert";

    #endregion

    //Gespeicherte Experten-Stufen ("Experte_<Kreatur>"), in der Reihenfolge der Kreaturnummern von deepl_integration
    private string[] Kreaturen = { "", "Demon", "Geist", "Dschinn", "Nonne", "Nachtmahr", "Poltergeist", "Wiedergaenger", "Shojo", "YukiOnna", "Banshee", "Buruburu", "Domowoj", "BabaYaga", "Drak", "Phantom", "Formwandler", "Arachne", "Ghul", "Sirene", "Gargoyle", "Wendigo", "Werwolf" };

    void Start()
    {
        string[] Bezeichnungen = ExpertenBezeichnungen();
        for (int i = 0; i < Bezeichnungen.Length; i++)
        {
            StartCoroutine(transform.GetComponent<deepl_integration>().TranslateCreatureNamesForExpertstatusBunker(Bezeichnungen[i], i, this.gameObject));
        }
    }

    private void OnEnable()
    {
        //Der Bunker ist (wieder) der Startlevel: Räume neu verteilen
        WarteRestartBunker();
    }

    public string[] ExpertenBezeichnungen()
    {
        return new string[] { Bezeichnung_Experte_NICHTS_TR, Bezeichnung_Experte_Demon_TR, Bezeichnung_Experte_Geist_TR, Bezeichnung_Experte_Dschinn_TR, Bezeichnung_Experte_Nonne_TR, Bezeichnung_Experte_Nachtmahr_TR, Bezeichnung_Experte_Poltergeist_TR, Bezeichnung_Experte_Wiedergaenger_TR, Bezeichnung_Experte_Shojo_TR, Bezeichnung_Experte_YukiOnna_TR, Bezeichnung_Experte_Banshee_TR, Bezeichnung_Experte_Buruburu_TR, Bezeichnung_Experte_Domowoj_TR, Bezeichnung_Experte_BabaYaga_TR, Bezeichnung_Experte_Drak_TR, Bezeichnung_Experte_Phantom_TR, Bezeichnung_Experte_Formwandler_TR, Bezeichnung_Experte_Arachne_TR, Bezeichnung_Experte_Ghul_TR, Bezeichnung_Experte_Sirene_TR, Bezeichnung_Experte_Gargoyle_TR, Bezeichnung_Experte_Wendigo_TR, Bezeichnung_Experte_Werwolf_TR };
    }

    #region Räume

    public GameObject[] AlleRäume()
    {
        GameObject[] Räume = GameObject.FindGameObjectsWithTag("Bunkerraum");
        System.Array.Sort(Räume, (a, b) => string.CompareOrdinal(a.name, b.name));
        return Räume;
    }

    public BunkerRaum FindeRaum(string Raum)
    {
        foreach (GameObject item in AlleRäume())
        {
            if (item.name == Raum)
            { return item.transform.GetComponent<BunkerRaum>(); }
        }
        return null;
    }

    public void WarteRestartBunker()
    {
        StartCoroutine(WarteDannRestartBunker());
    }

    public IEnumerator WarteDannRestartBunker()
    {
        //Warten, bis die Spieler im Raum angekommen sind
        yield return new WaitForSeconds(3f);
        RestartBunker();
    }

    public void RestartBunker()
    {
        transform.GetComponent<PhotonView>().RPC("RPC_RestartBunker_Host", RpcTarget.MasterClient);
    }

    [PunRPC]
    public void RPC_RestartBunker_Host()
    {
        //Der Host gibt jedem Spieler einen Raum, der erste Spieler den ersten Raum
        GameObject[] AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
        System.Array.Sort(AlleSpieler, (a, b) => a.transform.GetComponent<PhotonView>().ViewID.CompareTo(b.transform.GetComponent<PhotonView>().ViewID));

        GameObject[] Räume = AlleRäume();
        for (int i = 0; i < Räume.Length; i++)
        {
            int BesitzerViewID = 0;
            if (i < AlleSpieler.Length)
            { BesitzerViewID = AlleSpieler[i].transform.GetComponent<PhotonView>().ViewID; }

            transform.GetComponent<PhotonView>().RPC("RPC_RaumBesitzer", RpcTarget.AllViaServer, Räume[i].name, BesitzerViewID);
        }

        transform.GetComponent<PhotonView>().RPC("RPC_GebetsEckeAktualisieren", RpcTarget.AllViaServer);
    }

    [PunRPC]
    public void RPC_RaumBesitzer(string Raum, int BesitzerViewID)
    {
        BunkerRaum BR = FindeRaum(Raum);
        PhotonView BesitzerView = PhotonView.Find(BesitzerViewID);

        if (BesitzerView != null)
        {
            BR.Besitzer = BesitzerView.gameObject;
            BR.UpdateRaum(); //Der Besitzer schickt seine gespeicherte Einrichtung an alle
            BR.PinnwandObj.transform.GetComponent<PinnwandStats>().UpdateNurPinnwandRolleVonBunkerParent();
        }
        else
        {
            //Leerer Raum: keine Einrichtung, Sichtschutz zu
            BR.Besitzer = null;
            EinrichtungAnzeigen(BR, new bool[24]);
            BR.SichtschutzObj.SetActive(true);
        }
    }

    [PunRPC]
    public void RPC_GebetsEckeAktualisieren()
    {
        if (GameObject.Find("GebetseckeFotos") != null)
        {
            GameObject.Find("GebetseckeFotos").transform.GetComponent<BunkerGebetsEcke>().CheckBeiAllenSpielernObTot();
        }
    }

    #endregion

    #region Einrichtung

    public void Geldabziehen(int Abzug)
    {
        GameObject[] Alle = GameObject.FindGameObjectsWithTag("Player");

        foreach (var single in Alle)
        {
            if (single.transform.GetComponent<PhotonView>().IsMine)
            {
                single.transform.GetComponent<Spieler>().Kontostand = single.transform.GetComponent<Spieler>().Kontostand - Abzug;
                DataToSave.Save("Geld", single.transform.GetComponent<Spieler>().Kontostand.ToString());
            }
        }
    }

    public void UpdateEinrichtungInRaum(string Raum,
        bool Bett_1, bool Bett_2, bool Bett_3, bool Bett_4,
        bool Schreibtisch_1, bool Schreibtisch_2, bool Schreibtisch_3, bool Schreibtisch_4,
        bool Planze_1, bool Planze_2, bool Planze_3, bool Planze_4,
        bool Wandlampe_1, bool Wandlampe_2, bool Wandlampe_3, bool Wandlampe_4,
        bool Teppich_1, bool Teppich_2, bool Teppich_3, bool Teppich_4,
        bool TV_1, bool TV_2, bool TV_3, bool TV_4)
    {
        bool[] Aktiv = {
            Bett_1, Bett_2, Bett_3, Bett_4,
            Schreibtisch_1, Schreibtisch_2, Schreibtisch_3, Schreibtisch_4,
            Planze_1, Planze_2, Planze_3, Planze_4,
            Wandlampe_1, Wandlampe_2, Wandlampe_3, Wandlampe_4,
            Teppich_1, Teppich_2, Teppich_3, Teppich_4,
            TV_1, TV_2, TV_3, TV_4 };

        transform.GetComponent<PhotonView>().RPC("RPC_UpdateEinrichtungInRaum", RpcTarget.AllViaServer, Raum, Aktiv);
    }

    [PunRPC]
    public void RPC_UpdateEinrichtungInRaum(string Raum, bool[] Aktiv)
    {
        EinrichtungAnzeigen(FindeRaum(Raum), Aktiv);
    }

    public void EinrichtungAnzeigen(BunkerRaum BR, bool[] Aktiv)
    {
        GameObject[] Objekte = {
            BR.Bett_1, BR.Bett_2, BR.Bett_3, BR.Bett_4,
            BR.Schreibtisch_1, BR.Schreibtisch_2, BR.Schreibtisch_3, BR.Schreibtisch_4,
            BR.Planze_1, BR.Planze_2, BR.Planze_3, BR.Planze_4,
            BR.Wandlampe_1, BR.Wandlampe_2, BR.Wandlampe_3, BR.Wandlampe_4,
            BR.Teppich_1, BR.Teppich_2, BR.Teppich_3, BR.Teppich_4,
            BR.TV_1, BR.TV_2, BR.TV_3, BR.TV_4 };

        for (int i = 0; i < Objekte.Length; i++)
        {
            BR.AktiviereDeaktiviereEinrichtungsobjekt(Objekte[i], Aktiv[i]);
        }
    }

    #endregion

    #region Pinnwand und Exorzismus-Übung

    public void PassenRollenBilderAn(string Was)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_PassenRollenBilderAn", RpcTarget.AllViaServer, Was);
    }

    [PunRPC]
    public void RPC_PassenRollenBilderAn(string Was)
    {
        if (Was == "RollenBilder")
        {
            //Rollen auf den Pinnwänden aller besetzten Räume neu zeigen
            foreach (GameObject item in AlleRäume())
            {
                if (item.transform.GetComponent<BunkerRaum>().Besitzer != null)
                {
                    item.transform.GetComponent<BunkerRaum>().PinnwandObj.transform.GetComponent<PinnwandStats>().UpdateNurPinnwandRolleVonBunkerParent();
                }
            }
        }

        if (Was == "ExoStimme")
        {
            //Eine Zeile des Exorzismus wurde im Übungsraum gesprochen: nächste Stufe, nach der letzten Zeile von vorn
            ExoSchreiArtefakteRaum ExoRaum = GameObject.Find("ExoSchrei").transform.GetComponent<ExoSchreiArtefakteRaum>();
            ExoRaum.Exorzismus_Stufe++;
            if (ExoRaum.Exorzismus_Stufe > 3)
            { ExoRaum.Exorzismus_Stufe = 0; }
        }
    }

    public void AskPlayerForExpertStatus(int ViewID, string Raum)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_AskPlayerForExpertStatus", RpcTarget.AllViaServer, ViewID, Raum);
    }

    [PunRPC]
    public void RPC_AskPlayerForExpertStatus(int ViewID, string Raum)
    {
        //Nur der gefragte Spieler kennt seine Experten-Stufen
        PhotonView Gefragter = PhotonView.Find(ViewID);
        if (Gefragter != null && Gefragter.IsMine)
        {
            string[] Bezeichnungen = ExpertenBezeichnungen();
            string ExperteText = "";
            for (int i = 1; i < Kreaturen.Length; i++)
            {
                if (int.Parse(DataToSave.Load("Experte_" + Kreaturen[i], "0")) >= 30)
                {
                    ExperteText = ExperteText + Bezeichnungen[i] + "\n";
                }
            }
            if (ExperteText == "")
            { ExperteText = Bezeichnung_Experte_NICHTS_TR; }

            transform.GetComponent<PhotonView>().RPC("RPC_ExpertStatusAnPinnwand", RpcTarget.AllViaServer, Raum, ExperteText);
        }
    }

    [PunRPC]
    public void RPC_ExpertStatusAnPinnwand(string Raum, string ExperteText)
    {
        FindeRaum(Raum).PinnwandObj.transform.GetComponent<PinnwandStats>().ExpertenTextAnpassung(ExperteText);
    }

    #endregion

    #region Alarm

    public void TriggerBunkerAlarm_Enable()
    {
        //Sicherung vom Alarmknopf abnehmen
        transform.GetComponent<PhotonView>().RPC("RPC_BunkerAlarmEntsichern", RpcTarget.AllViaServer, true);
    }

    [PunRPC]
    public void RPC_BunkerAlarmEntsichern(bool BOOL)
    {
        AlarmEntsichert = BOOL;
    }

    public void TriggerBunkerAlarm()
    {
        if (AlarmEntsichert)
        {
            transform.GetComponent<PhotonView>().RPC("RPC_TriggerBunkerAlarm", RpcTarget.AllViaServer);
        }
    }

    [PunRPC]
    public void RPC_TriggerBunkerAlarm()
    {
        AlarmEntsichert = false;
        AlarmObj.transform.GetComponent<BunkerAlarm>().AlarmStarten();
    }

    #endregion

    #region Billy

    public void BillyTalk(string Satz, int Nummer)
    {
        transform.GetComponent<PhotonView>().RPC("RPC_BillyTalk", RpcTarget.AllViaServer, Satz, Nummer);
    }

    [PunRPC]
    public void RPC_BillyTalk(string Satz, int Nummer)
    {
        GameObject.Find("BillyLevelauswahl").transform.GetComponent<BillyTalkScript>().BillyTalk(Satz, Nummer);
    }

    public void AddForbiddenItemsSyncBillyComputer(GameObject BillyJobsParent)
    {
        string Items = string.Join("#", BillyJobsParent.transform.GetComponent<BillyJobs>().Verbotenes_Item);
        transform.GetComponent<PhotonView>().RPC("RPC_AddForbiddenItems", RpcTarget.AllViaServer, Items);
    }

    [PunRPC]
    public void RPC_AddForbiddenItems(string Items)
    {
        //Die verbotenen Items des Jobs gelten für jeden Spieler
        GameObject[] Alle = GameObject.FindGameObjectsWithTag("Player");
        foreach (var single in Alle)
        {
            foreach (string item in Items.Split('#'))
            {
                if (!single.transform.GetComponent<Spieler>().VerboteneItems.Contains(item))
                {
                    single.transform.GetComponent<Spieler>().VerboteneItems.Add(item);
                }
            }
        }
    }

    #endregion
}
