// Stand-in for the game's web servers (its PHP endpoints) and for DeepL, not the real servers:
// the endpoints. Each answers in the format the game's calling code parses, from what was posted to this
// instance (kept in memory) and from the data files in Data/. DeepL's translate call returns the text unchanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GameServer
{
    public sealed partial class StandInServer
    {
        sealed class Entry
        {
            public string SteamId;
            public string Name;
            public int Total;
            public bool Collected;
        }

        // All state below is guarded by gate.
        readonly Dictionary<string, List<Entry>> eventEntries = new Dictionary<string, List<Entry>>();
        int killsTotal;
        readonly Dictionary<string, int> killsPerMonth = new Dictionary<string, int>();
        readonly Dictionary<string, string> translations = new Dictionary<string, string>();
        readonly List<Dictionary<string, string>> languageReports = new List<Dictionary<string, string>>();
        readonly List<Dictionary<string, string>> languageMails = new List<Dictionary<string, string>>();
        readonly Dictionary<string, Dictionary<string, string>> players = new Dictionary<string, Dictionary<string, string>>();

        // The last PlayerAchievements.php post of a player (nothing in the game reads it back), or null.
        public Dictionary<string, string> LastPlayerPost(string steamId)
        {
            lock (gate) return players.TryGetValue(steamId, out var post) ? new Dictionary<string, string>(post) : null;
        }

        Answer Handle(string path, Form form)
        {
            if (path.TrimEnd('/').EndsWith("/v2/translate", StringComparison.OrdinalIgnoreCase)) return DeepLTranslate(form);
            string name = path.TrimEnd('/');
            name = name.Substring(name.LastIndexOf('/') + 1).ToLowerInvariant();
            lock (gate)
            {
                switch (name)
                {
                    case "connjobs.php": return Text(string.Join("~", DataLines("Jobs.txt")));
                    case "connevents.php": return Text(string.Join("*", CurrentEvent() ?? new string[0]));
                    case "connevents_ziel.php": return Text(EventGoal());
                    case "connevents_ranking.php": return Text(EventEntry(form));
                    case "connevents_ranking_result.php": return Text(EventRanking());
                    case "connevents_ranking_belohnung.php": return Text(EventRewards());
                    case "connevents_ranking_belohnung_kriegen.php": return Text(EventRewardCollected(form));
                    case "connevents_ranking_belohnung_kriegen_pending.php": return Text(EventRewardPending(form));
                    case "globalcreaturekillcount_eintrag.php": return Text(KillCountAdd());
                    case "globalcreaturekillcount_abrufen.php": return Text(killsTotal + "*" + Kills(MonthKey()));
                    case "connseasonalcreature.php": return Text(DataLines("SeasonalCreature.txt").FirstOrDefault() ?? "");
                    case "livestreamers.php": return Text(string.Join("*", DataLines("LiveStreamers.txt")));
                    case "conncheckonlineforfunction.php": return Text(string.Join("*", DataLines("Functions.txt")));
                    case "printlng.php": return new Answer { Status = 200, ContentType = "application/xml", Body = DataText("LocalizationText.xml") };
                    case "fehlerinlngcheckedatenbank.php": return Text(LanguageReportKnown(form["Stelle_Post"]));
                    case "fehlerinlngsendemail.php": languageMails.Add(form.ToDictionary()); return Text("");
                    case "fehlerinlngeintragdatenbank.php": languageReports.Add(form.ToDictionary()); return Text("1");
                    case "deeplchecktranslation_test.php": return Text(TranslationCached(form));
                    case "deeplinserttranslation_test.php": return Text(TranslationInsert(form));
                    case "playerachievements.php": players[form["SteamID_Post"]] = form.ToDictionary(); return Text("");
                }
            }
            return new Answer { Status = 404, ContentType = "text/plain", Body = "Not Found" };
        }

        // ---- data files ----

        string DataText(string file)
        {
            string path = Path.Combine(dataFolder, file);
            return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
        }

        // The lines of a data file without empty lines and // comments; "today", "today+N", "today-N" become dates.
        List<string> DataLines(string file)
        {
            var lines = new List<string>();
            foreach (string raw in DataText(file).Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim() == "" || line.TrimStart().StartsWith("//", StringComparison.Ordinal)) continue;
                lines.Add(Regex.Replace(line, @"\btoday([+-]\d+)?\b", m =>
                    Today().AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
            }
            return lines;
        }

        // The game's servers run on German time; the game compares with UtcNow + 1 or 2 hours.
        static DateTime Today() { return DateTime.UtcNow.AddHours(1).Date; }

        static DateTime ParseDate(string text)
        {
            string[] p = text.Split('-');
            return new DateTime(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]));
        }

        static int Int(string text) { return int.TryParse(text, out int n) ? n : 0; }

        // ---- meta events: Name*Type*From*To*Int1*Int2*Int3*Reward1*Reward2*Reward3*String1*String2*String3 ----
        // Int3: 1 ranking event (top three win Reward1..3), 2 goal event (Int2 entries win Reward1).

        string[] CurrentEvent()
        {
            string line = DataLines("Event.txt").FirstOrDefault();
            string[] fields = line == null ? null : line.Split('*');
            return fields != null && fields.Length >= 13 ? fields : null;
        }

        List<Entry> Entries(string[] ev)
        {
            if (!eventEntries.TryGetValue(ev[0], out var list)) eventEntries[ev[0]] = list = new List<Entry>();
            return list;
        }

        static Entry Player(List<Entry> list, string steamId, string name)
        {
            Entry entry = list.FirstOrDefault(e => e.SteamId == steamId);
            if (entry == null) list.Add(entry = new Entry { SteamId = steamId, Name = name });
            if (name != "") entry.Name = name;
            return entry;
        }

        // Ranking: highest total first, the earlier player first when equal.
        static List<Entry> Ranked(List<Entry> list)
        {
            return list.Where(e => e.Total > 0).OrderByDescending(e => e.Total).Take(3).ToList();
        }

        // Who has a reward: the top three of a ranking event, everyone who reached the goal of a goal event.
        List<Entry> Winners(string[] ev)
        {
            List<Entry> list = Entries(ev);
            if (Int(ev[6]) == 1) return Ranked(list);
            if (Int(ev[6]) == 2) return list.Where(e => e.Total > 0 && e.Total >= Int(ev[5])).ToList();
            return new List<Entry>();
        }

        string EventEntry(Form form)
        {
            string[] ev = CurrentEvent();
            if (ev == null || form["SteamID_Post"] == "") return "";
            Player(Entries(ev), form["SteamID_Post"], form["SpielerName_Post"]).Total += Int(form["Wert_Int_1_Post"]);
            return "";
        }

        // SteamID#count*SteamID#count...
        string EventGoal()
        {
            string[] ev = CurrentEvent();
            if (ev == null) return "";
            return string.Join("*", Entries(ev).Where(e => e.Total > 0).Select(e => e.SteamId + "#" + e.Total));
        }

        // Name1*Name2*Name3
        string EventRanking()
        {
            string[] ev = CurrentEvent();
            return ev == null ? "" : string.Join("*", Ranked(Entries(ev)).Select(e => e.Name));
        }

        // SteamID#collected(0/1)*...
        string EventRewards()
        {
            string[] ev = CurrentEvent();
            return ev == null ? "" : string.Join("*", Winners(ev).Select(e => e.SteamId + "#" + (e.Collected ? "1" : "0")));
        }

        string EventRewardCollected(Form form)
        {
            string[] ev = CurrentEvent();
            if (ev == null || form["SteamID_Post"] == "") return "";
            Player(Entries(ev), form["SteamID_Post"], form["SpielerName_Post"]).Collected = form["Belohnung_Int_Post"] != "0";
            return "";
        }

        // A reward of the ended event that the player has not collected: Row*SteamID*EventName*Place*Reward*Collected.
        // Answering it hands it out, so it is marked collected and never paid twice.
        string EventRewardPending(Form form)
        {
            string[] ev = CurrentEvent();
            if (ev == null || DateTime.UtcNow.AddHours(1) < ParseDate(ev[3])) return "";
            List<Entry> winners = Winners(ev);
            Entry entry = winners.FirstOrDefault(e => e.SteamId == form["SteamID_Post"]);
            if (entry == null) return "";
            bool ranking = Int(ev[6]) == 1;
            int place = ranking ? winners.IndexOf(entry) + 1 : 0;
            string reward = ranking ? ev[6 + place] : ev[7];
            string answer = (Entries(ev).IndexOf(entry) + 1) + "*" + entry.SteamId + "*" + ev[0] + "*" + place + "*" + reward + "*" + (entry.Collected ? "1" : "0");
            entry.Collected = true;
            return answer;
        }

        // ---- global creature kill count: total*this month ----

        static string MonthKey() { return DateTime.UtcNow.ToString("yyyy-MM", CultureInfo.InvariantCulture); }

        int Kills(string month) { return killsPerMonth.TryGetValue(month, out int n) ? n : 0; }

        string KillCountAdd()
        {
            killsTotal++;
            killsPerMonth[MonthKey()] = Kills(MonthKey()) + 1;
            return "";
        }

        // ---- language file error reports ----

        // Answers the place (Stelle) if it was reported already, else "".
        string LanguageReportKnown(string place)
        {
            return languageReports.Any(r => r.TryGetValue("Stelle_Post", out var p) && p == place) ? place : "";
        }

        // ---- translation cache: by code and language; "" when there is none ----

        static string TranslationKey(string code, string language) { return language.ToUpperInvariant() + "|" + code; }

        string TranslationCached(Form form)
        {
            return translations.TryGetValue(TranslationKey(form["Codierung_Post"], form["Sprache_Post"]), out var text) ? text : "";
        }

        string TranslationInsert(Form form)
        {
            if (form["Codierung_Post"] == "") return "";
            // The game escapes ' as \' for the database's SQL; the database keeps the plain '.
            translations.TryAdd(TranslationKey(form["Codierung_Post"], form["ZielSprache_Post"]), form["Übersetzung_Post"].Replace("\\'", "'"));
            return "";
        }

        // ---- DeepL /v2/translate: one translation per text field, the text unchanged ----

        static Answer DeepLTranslate(Form form)
        {
            List<string> texts = form.All("text");
            if (texts.Count == 0)
                return new Answer { Status = 400, ContentType = "application/json", Body = "{\"message\":\"Parameter 'text' not specified.\"}" };
            string source = form["source_lang"] != "" ? form["source_lang"].ToUpperInvariant() : "DE";
            var json = new StringBuilder("{\"translations\":[");
            for (int i = 0; i < texts.Count; i++)
            {
                if (i > 0) json.Append(',');
                json.Append("{\"detected_source_language\":\"").Append(Json(source)).Append("\",\"text\":\"").Append(Json(texts[i])).Append("\"}");
            }
            json.Append("]}");
            return new Answer { Status = 200, ContentType = "application/json", Body = json.ToString() };
        }

        static string Json(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
