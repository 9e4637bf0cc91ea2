// Stats: the journal's statistics page, its last page (Stats: XP, level, expert levels, kills, the player's photo;
// StatsJournal: the StatNew_* counters), a text for every field the two scripts fill.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void HubPart_Stats()
        {
            var buchSeite = JournalSeite(StatistikBuchSeite);
            if (buchSeite.transform.Find("Statistik") != null) return; // the journal kept from the main menu has it
            var seite = Obj("Statistik", buchSeite);
            Add<deepl_integration>(seite);
            var stats = Add<Stats>(seite, s =>
            {
                foreach (var f in typeof(Stats).GetFields())
                {
                    if (f.FieldType == typeof(GameObject) && f.Name != "SpielerFoto") f.SetValue(s, Label(f.Name, seite).gameObject);
                    else if (f.FieldType == typeof(string) && f.Name.StartsWith("Bezeichnung_Experte_") && !f.Name.EndsWith("_TR")) f.SetValue(s, f.Name.Substring(20));
                }
                Add<deepl_integration>(s.ExperteFuer_Obj);
                s.SpielerFoto = Obj("SpielerFoto", seite);
                Add<RawImage>(s.SpielerFoto);
                Add<FotoVomSpieler>(s.SpielerFoto, f => f.Fotos = Enumerable.Range(0, 26).Select(i => Resources.Load<Texture>("Fotos/Skin" + i)).ToList());
            });
            Add<StatsJournal>(seite, j =>
            {
                foreach (var f in typeof(StatsJournal).GetFields().Where(f => f.FieldType == typeof(Text)))
                    f.SetValue(j, Label(f.Name, seite));
            });
        }
    }
}
