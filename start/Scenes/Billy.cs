// Billy in the hub: clicking "BillyAuftrag" makes Billy ask the jobs server (BillyJobs on BillyLevelauswahl);
// Billy's window (child 0 of BillyLevelauswahl) shows the running job and, while open, takes the accept key
// (BillyComputerInput). Billy speaks through BillyTalkScript; his voice lines load by language.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>A speaking Billy: his sentences are loaded from Resources by BillyScript in the player's language.</summary>
        internal static BillyScript BillyFigur(string name, GameObject jobs)
        {
            var billy = Obj(name);
            Add<AudioSource>(billy);
            Add<BillyAngucken>(billy, a => { a.BillyAugenZiel = Obj("AugenZiel", billy); a.Standard_Target_LookAt = Obj("Blickziel", billy); });
            return Add<BillyScript>(billy, b =>
            {
                b.BillyJobsParent = jobs;
                b.Start_Job = new List<AudioClip> { null, null, null };
                b.NichtGenugGeld = new List<AudioClip> { null, null };
            });
        }

        static void HubPart_Billy()
        {
            var auswahl = GameObject.Find("BillyLevelauswahl");
            Add<BillyTalkScript>(auswahl);
            Add<deepl_integration>(auswahl);
            var fenster = auswahl.transform.GetChild(0).gameObject;
            var jobs = Add<BillyJobs>(auswahl, j =>
            {
                j.Event_Name_Obj = Label("JobName", fenster); j.Event_Beschreibung_Obj = Label("JobBeschreibung", fenster);
                j.Event_Reward_Obj = Label("JobBelohnung", fenster); j.Verbotenes_Item_Obj = Label("JobVerboteneItems", fenster);
                j.Event_Map_Obj = Label("JobHaus", fenster); j.Event_Diff_Obj = Label("JobSchwierigkeit", fenster);
                j.Anzahl_Jobs_Obj = Label("JobAnzahl", fenster);
            });
            var billy = BillyFigur("Billy", auswahl);
            jobs.BillyObj = billy.gameObject;
            Add<BillyComputerInput>(fenster, c => c.BillyJobsParent = auswahl);

            // What the player clicks to ask Billy for a job.
            var auftrag = GameObject.CreatePrimitive(PrimitiveType.Cube);
            auftrag.name = "BillyAuftrag";
            auftrag.transform.SetParent(billy.transform, false);
            billy.transform.position = new Vector3(2, 1.7f, 2);
            Add<BillyAuftragMausZiel>(auftrag, z => z.BillyObj = billy.gameObject);
        }
    }
}
