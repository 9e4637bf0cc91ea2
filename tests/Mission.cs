// Test helper: a mission as the game starts it: the hub online with the own player, the creature chosen, the house loaded.
using System.Linq;
using Photon.Pun;
using UnityEngine;

namespace Tests
{
    public static class Mission
    {
        public static GameObject Betreten(int typ = 9, System.Action vorher = null, System.Action imHub = null, bool web = false)
        {
            var spieler = J24_PlayerControls.ImHub(vorher, web);
            imHub?.Invoke();
            GameObject.Find("Levelauswahl").GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = typ;
            GameObject.Find("GeistCreator").GetComponent<GeistCreator>().SchwierigkeitsGrad = 2;
            Engine.Frames(20);
            PhotonNetwork.LoadLevel("Haus1");
            Game.Until(() => Game.Scene == "Haus1" && GameObject.FindGameObjectWithTag("Geist") != null, 300, "the creature is spawned");
            var warten = Object.FindObjectOfType<WarteAufSpieler>();
            Game.Until(() => warten.SkipText.activeSelf, 300, "all players are ready");
            Input.Tap(KeyCode.Space); // the mission begins
            Engine.Frames(60);
            return spieler;
        }

        /// <summary>The player turns to the point with the mouse (one frame of mouse movement; the cursor sits in the middle).</summary>
        public static void Zielen(GameObject spieler, Vector3 ziel)
        {
            var kamera = spieler.transform.GetChild(1);
            var d = ziel - kamera.position;
            float gieren = Mathf.DeltaAngle(spieler.transform.eulerAngles.y, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg);
            float neigen = -Mathf.Atan2(d.y, new Vector2(d.x, d.z).magnitude) * Mathf.Rad2Deg - kamera.GetComponent<Mausblick>().xRotation;
            Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            Input.SetAxis("Mouse X", gieren); Input.SetAxis("Mouse Y", -neigen);
            Engine.Frame();
            Input.SetAxis("Mouse X", 0); Input.SetAxis("Mouse Y", 0);
        }

        /// <summary>The player stands before the object, looks at it and clicks.</summary>
        public static void Klicken(GameObject spieler, Vector3 ziel, Vector3 abstand)
        {
            spieler.transform.position = ziel + abstand - new Vector3(0, 1.7f, 0);
            Engine.Frame();
            Zielen(spieler, ziel);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frames(3);
        }
    }
}
