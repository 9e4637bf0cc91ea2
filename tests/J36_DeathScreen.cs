using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class J36_DeathScreen
    {
        [Fact]
        public void J36_leaving_by_death_shows_the_death_screen_enter_goes_back_to_the_main_menu_esc_quits()
        {
            J07_GoOnline.GoOnline();
            PhotonNetwork.LoadLevel("LeerSchwarz");
            Game.Until(() => Game.Scene == "dieded", 10, "the black screen goes on to the death screen");
            Engine.Frames(1);
            Assert.Null(GameObject.Find("PhotonNetzwerk"));
            Assert.Null(GameObject.FindWithTag("Player"));

            Input.Tap(KeyCode.Return);
            Game.Until(() => Game.Scene == "MainMenu", 10, "Enter goes back to the main menu");
            Assert.False(PhotonNetwork.InRoom);

            SceneManager.LoadScene("dieded");
            Engine.Frames(2);
            Input.Tap(KeyCode.Escape);
            Game.Until(() => Application.isQuitting, 5, "Esc quits");
        }
    }
}
