using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J33_PauseMenu
    {
        [Fact]
        public void J33_the_pause_key_opens_the_menu_leave_lobby_goes_offline_save_and_quit_saves()
        {
            J07_GoOnline.GoOnline();
            Engine.Frames(5);
            var pause = GameObject.Find("PauseHUD").GetComponent<Pause>();
            var hud = pause.PauseChild.GetComponent<PauseHUD>();
            Assert.False(pause.PauseChild.activeSelf);

            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            Assert.True(pause.PauseChild.activeSelf);
            Assert.Equal(Color.white, hud.SchriftLeaveLobby.GetComponent<Text>().color);
            Assert.Equal(J07_GoOnline.Own, pause.Spieler);

            hud.PausenMenu_Button_5.GetComponent<Button>().onClick.Invoke();
            Game.Until(() => PhotonNetwork.OfflineMode && PhotonNetwork.InRoom && J07_GoOnline.Own != null, 600, "leave lobby: offline in a new offline room");

            J07_GoOnline.Own.GetComponent<Spieler>().Kontostand = 1234;
            hud.PausenMenu_Button_3.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("1234", DataToSave.Load("Geld", null));
            Assert.True(pause.Gespeichert);
            Game.Until(() => Application.isQuitting, 5, "save and quit quits");
        }
    }
}
