// Test helper: a mission as the game starts it: the hub online with the own player, the creature chosen, the house loaded.
using System.Linq;
using Photon.Pun;
using UnityEngine;

namespace Tests
{
    public static class Mission
    {
        public static GameObject Betreten(int typ = 9, System.Action vorher = null, System.Action imHub = null)
        {
            var spieler = J24_PlayerControls.ImHub(vorher);
            imHub?.Invoke();
            GameObject.Find("Levelauswahl").GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = typ;
            GameObject.Find("GeistCreator").GetComponent<GeistCreator>().SchwierigkeitsGrad = 2;
            Engine.Frames(20);
            PhotonNetwork.LoadLevel("Haus1");
            Game.Until(() => Game.Scene == "Haus1" && GameObject.FindGameObjectWithTag("Geist") != null, 300, "the creature is spawned");
            Engine.Frames(60);
            return spieler;
        }

        /// <summary>The player stands before the object, looks at it and clicks.</summary>
        public static void Klicken(GameObject spieler, Vector3 ziel, Vector3 abstand)
        {
            spieler.transform.position = ziel + abstand - new Vector3(0, 1.7f, 0);
            Engine.Frame();
            spieler.transform.GetChild(1).LookAt(ziel);
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frames(3);
        }
    }
}
