using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

// Liest die Sprachdatei (StreamingAssets/LocalizationText.xml), die SprachenRessource vom Sprachserver laedt:
// <Texte><Text key="Schluessel"><de>...</de><en>...</en></Text></Texte>
public static class LocalizationText
{
    const string KeineÜbersetzung = "KeineÜbersetzungVorhanden";

    static string _language = "EN";
    static Dictionary<string, Dictionary<string, string>> _texte;
    static System.DateTime _geladen;

    static string Pfad => Path.Combine(Application.streamingAssetsPath, "LocalizationText.xml");

    public static void SetLanguage(string code)
    {
        _language = code.ToUpperInvariant();
    }

    public static string GetLanguage()
    {
        return _language;
    }

    public static string GetText(string key)
    {
        Laden();
        if (key != null && _texte.TryGetValue(key, out var sprachen) && sprachen.TryGetValue(_language, out var text))
        {
            return text;
        }
        return KeineÜbersetzung;
    }

    // Liest die Datei neu, wenn sie seit dem letzten Lesen geschrieben wurde
    static void Laden()
    {
        var stand = File.Exists(Pfad) ? File.GetLastWriteTimeUtc(Pfad) : default;
        if (_texte != null && stand == _geladen)
        {
            return;
        }
        _texte = new Dictionary<string, Dictionary<string, string>>();
        _geladen = stand;
        if (stand == default)
        {
            return;
        }
        var doc = new XmlDocument { XmlResolver = null };
        try
        {
            doc.Load(Pfad);
        }
        catch (XmlException e)
        {
            Debug.LogError("LocalizationText: Sprachdatei fehlerhaft: " + e.Message);
            return;
        }
        foreach (XmlElement eintrag in doc.GetElementsByTagName("Text"))
        {
            var sprachen = new Dictionary<string, string>();
            foreach (XmlNode sprache in eintrag.ChildNodes)
            {
                if (sprache is XmlElement e)
                {
                    sprachen[e.Name.ToUpperInvariant()] = e.InnerText;
                }
            }
            _texte[eintrag.GetAttribute("key")] = sprachen;
        }
    }
}
