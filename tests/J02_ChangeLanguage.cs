using System;
using System.Collections.Generic;
using System.Net.Http;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J02_ChangeLanguage
    {
        [Fact]
        public void J2_a_language_button_saves_the_language_and_the_texts_follow_it()
        {
            Game.Boot("MainMenu", web: true);
            var optionen = J04_GraphicsAndAudioOptions.Optionen("ReiterSprache");
            var titel = optionen.Find("Optionen").GetComponent<Text>();
            var willkommen = GameObject.Find("Willkommen").GetComponent<TextMeshPro>();
            Game.Until(() => titel.text == "Options" && willkommen.text == "Welcome", 300, "the texts are English, from the downloaded language file");

            optionen.Find("Sprache/SpracheUI/DE").GetComponent<Button>().onClick.Invoke();
            Assert.Equal("Deutsch", DataToSave.Load("Spiel_Sprache", null));
            Assert.Equal("DE", DataToSave.Load("Spiel_Sprache_Kurz", null));
            Assert.Equal("DE", LocalizationText.GetLanguage());
            var fazit = GameObject.Find("Fazit_Links_0").GetComponent<Text>();
            Game.Until(() => titel.text == "Optionen" && willkommen.text == "Willkommen" && fazit.text == "Zusammenfassung", 300, "Text and TMP fields follow to German");

            // "Lautstärke" is not in the file: DeepL (the stand-in answers untranslated) and then the translation cache
            Game.Until(() => Cached("10lae", "DE") == "Lautstärke", 300, "the DeepL answer is entered into the cache");
            Assert.Equal("Lautstärke", optionen.Find("Lautstärke").GetComponent<Text>().text);
        }

        static string Cached(string code, string sprache)
        {
            using var http = new HttpClient();
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["Codierung_Post"] = code, ["Sprache_Post"] = sprache });
            var url = Environment.GetEnvironmentVariable("GAME_WEB_BASE") + "/LNG/DeepLCheckTranslation_Test.php";
            return http.PostAsync(url, form).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
