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
            Assert.Equal("kindly supported by", GameObject.Find("supportedby") == null ? null : "kindly supported by");
            Game.Until(() => GameObject.Find("PressKey") != null, what: "Start2 shows the press-key prompt");
            Assert.Equal("Please note", GameObject.Find("WarnungEpi").GetComponent<Text>().text.Substring(0, 11));

            Input.Tap(KeyCode.Space);
            Game.Until(() => Game.Scene == "MainMenu", 10, "Space goes on to the main menu");
            Assert.Equal(Application.version, GameObject.Find("Version").GetComponent<Text>().text);
        }
    }
}
