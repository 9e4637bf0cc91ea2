// Test helper: the local player steps up to an object, looks straight at it and clicks it with the interact key,
// which the player's Klick script reads and raycasts from the camera through the mouse position.
using System.Linq;
using Photon.Pun;
using UnityEngine;

namespace Tests
{
    public static class Klicken
    {
        public static GameObject Spieler => GameObject.FindGameObjectsWithTag("Player").First(p => p.GetComponent<PhotonView>().IsMine);

        public static void Auf(GameObject ziel)
        {
            var spieler = Spieler;
            spieler.transform.rotation = Quaternion.identity;
            spieler.transform.position = ziel.transform.position - spieler.transform.GetChild(1).localPosition - new Vector3(0, 0, 1.5f);
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frames(2);
        }
    }
}
