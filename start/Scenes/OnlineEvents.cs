// Online events in the hub: the meta event with its start-screen overlay, prizes and ranking, the global
// creature kill counter, the seasonal creature on the journal, the live-streamer banner, objects behind
// feature switches, and the player tracker (kept across scenes: it reports every scene change).
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void HubPart_OnlineEvents()
        {
            var meta = Obj("MetaEvents");
            Add<deepl_integration>(meta, d => d.MetaEventsÜbersetzen = true);
            Add<MetaEvents_RankingEintrag>(meta);
            Add<MetaEventsRanking>(meta, r => (r.Spieler_1, r.Spieler_2, r.Spieler_3) = (Label("Platz1", meta), Label("Platz2", meta), Label("Platz3", meta)));
            Add<MetaEvents>(meta, m =>
            {
                m.StartBildschirmEinbledung = Obj("EventEinblendung", meta, active: false);
                foreach (var teil in new[] { "Rahmen", "Bild", "Titel", "Trenner", "Name", "Zeitraum", "Text", "Wann" }) // 4 name, 5 dates, 6 text, 7 when
                    Label(teil, m.StartBildschirmEinbledung);
                m.StartRankingBildschirmEinbledung = Obj("EventRanking", meta, active: false);
                (m.Preis_1, m.Preis_2, m.Preis_3) = (Label("Preis1", meta), Label("Preis2", meta), Label("Preis3", meta));
            });

            var zaehler = Obj("GlobalCreatureKillCount_Conn");
            Add<GlobalCreatureKillCount_Conn>(zaehler, k => (k.Count, k.Count_Month) = (Label("Gesamt", zaehler), Label("Monat", zaehler)));

            var buch = GameObject.Find("Buch");
            var seite = buch.transform.GetChild(0).gameObject;
            if (buch.GetComponent<deepl_integration>() == null) Add<deepl_integration>(buch);
            var saison = buch.GetComponent<SeasonalCreature>() ?? Add<SeasonalCreature>(buch); // the journal reads it too
            saison.Obj_Kreatur_Defense ??= Obj("SaisonKreaturAbwehr", seite, active: false);
            saison.Obj_Kreatur_Name ??= Label("SaisonKreaturName", seite).gameObject;
            saison.Obj_Kreatur_Beschreibung ??= Label("SaisonKreaturBeschreibung", seite).gameObject;

            var live = Obj("LiveOverlay");
            var banner = Obj("StreamerEinblendung", live, active: false);
            Add<LiveOverlayScript>(live, l => l.EinzublendenderStreamerTXT = Label("Streamer", banner));

            foreach (var (funktion, ziel) in new[] { ("Bunker", "BunkerKaufSchild"), ("Beta", "BetaHinweis") })
            {
                var versteckbar = Obj(ziel);
                Add<CheckOnlineForFunction>(Obj("Schalter_" + funktion), c => { c.Was = funktion; c.VerteckBar.Add(versteckbar); });
            }

            if (GameObject.Find("PlayerTracker") == null)
            {
                var tracker = Obj("PlayerTracker");
                Add<DDOL>(tracker); Add<PlayerTracker>(tracker);
            }
        }
    }
}
