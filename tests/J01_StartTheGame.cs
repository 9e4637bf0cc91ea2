using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J01_StartTheGame
    {
        [Fact]
        public void J1_intro_scenes_follow_each_other_and_show_their_texts()
        {
            Game.Boot("Start", web: true);

            Game.Until(() => Game.Scene == "Start2", what: "Start goes on to Start2 by itself");
            Assert.True(Time.time >= 11f);
            Assert.True(File.Exists(Path.Combine(Application.streamingAssetsPath, "LocalizationText.xml")), "the language file is downloaded");
            var epi = GameObject.Find("WarnungEpi").GetComponent<Text>();
            Game.Until(() => epi.text != "", 50, "the warning text is shown");
            Assert.StartsWith("Please note that the game uses flickering lights", epi.text);
            var skip = GameObject.Find("Skip").GetComponent<TextMeshPro>();
            Game.Until(() => skip.text != "", 50, "the skip hint is shown");
            Assert.Equal("press [Space] to skip", skip.text);
            Game.Until(() => GameObject.Find("PressKey") != null, 200, "Start2 shows the press-key prompt");

            Input.Tap(KeyCode.Space);
            Game.Until(() => Game.Scene == "MainMenu", 10, "Space goes on to the main menu");
            Assert.NotNull(GameObject.FindGameObjectWithTag("SaveSystem").GetComponent<DataToSave>());
            Assert.Equal(Application.version, GameObject.Find("Version").GetComponent<Text>().text);
        }
    }
}
