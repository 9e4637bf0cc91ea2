using System.Linq;
using Photon.Pun;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J24_PlayerControls
    {
        /// <summary>Online in the hub with the own player spawned (after the saved state is set up); returns it.</summary>
        public static GameObject ImHub(System.Action vorher = null, bool web = false)
        {
            Game.Boot("MainMenu", web);
            Engine.Frames(3);
            vorher?.Invoke();
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            Engine.Frames(60);
            return GameObject.FindGameObjectsWithTag("Player").Single(p => p.GetComponent<PhotonView>().IsMine);
        }

        [Fact]
        public void J24_keys_move_the_player_the_mouse_turns_the_view_and_hotkeys_open_and_close_windows()
        {
            var spieler = ImHub();
            var kamera = spieler.transform.GetChild(1);
            Assert.False(GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().ZweiteCamObj.activeSelf, "the second camera gives way to the player");

            var start = spieler.transform.position;
            Input.Press(KeyCode.W);
            Engine.Frames(25);
            Input.Release(KeyCode.W);
            Assert.InRange(spieler.transform.position.z - start.z, 0.9f, 1.2f); // 2 m/s for half a second
            Input.Press(KeyCode.LeftShift); Input.Press(KeyCode.D);
            Engine.Frames(25);
            Input.Release(KeyCode.D); Input.Release(KeyCode.LeftShift);
            Assert.InRange(spieler.transform.position.x - start.x, 1.9f, 2.3f); // sprinting to the right at 4 m/s

            Input.SetAxis("Mouse X", 30); Input.SetAxis("Mouse Y", 20);
            Engine.Frame();
            Input.SetAxis("Mouse X", 0); Input.SetAxis("Mouse Y", 0);
            Assert.Equal(30f, spieler.transform.eulerAngles.y, 1);  // the body turns (sensitivity 100 x 0.01)
            Assert.Equal(-20f, kamera.GetComponent<Mausblick>().xRotation, 1); // the camera looks up

            var buch = GameObject.Find("Buch").transform.GetChild(0).gameObject;
            Input.Tap(KeyCode.J);
            Engine.Frames(2);
            Assert.True(buch.activeSelf, "J opens the journal");
            Input.SetAxis("Mouse X", 30);
            Engine.Frame();
            Input.SetAxis("Mouse X", 0);
            Assert.Equal(30f, spieler.transform.eulerAngles.y, 1); // no looking around while it is open
            Input.Tap(KeyCode.J);
            Engine.Frames(2);
            Assert.False(buch.activeSelf, "J closes it again");

            var pause = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().PausenMenu.transform.GetChild(0).gameObject;
            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            Assert.True(pause.activeSelf, "Escape opens the pause menu");
            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            Assert.False(pause.activeSelf, "Escape closes it");
        }
    }
}
