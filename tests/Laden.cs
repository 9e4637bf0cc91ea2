// Test helper for the hub's shops: going online with some saved progress, and clicking an object in the hub.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    public static class Laden
    {
        /// <summary>Starts at the main menu with these saved keys, goes online and returns the own player in the hub.</summary>
        public static GameObject Online(params (string key, string wert)[] gespeichert) => Starten(false, gespeichert);

        /// <summary>The same after a restart: the saves of the last run stay.</summary>
        public static GameObject NachNeustartOnline() => Starten(true, new (string, string)[0]);

        static GameObject Starten(bool neustart, (string key, string wert)[] gespeichert)
        {
            Game.Boot("MainMenu", sameFolder: neustart);
            Engine.Frames(3);
            foreach (var (key, wert) in gespeichert) DataToSave.Save(key, wert);
            OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            Engine.Frames(5);
            return GameObject.FindGameObjectsWithTag("Player").Single();
        }

        /// <summary>The player clicks the main menu's button that goes online.</summary>
        public static void OnlineKlicken() => GameObject.Find("Online").GetComponent<Button>().onClick.Invoke();

        /// <summary>The player steps up to the object, looks straight at it and clicks (the interact button).</summary>
        public static void Anklicken(GameObject spieler, GameObject ziel)
        {
            spieler.transform.position = ziel.transform.position - new Vector3(0, 1.7f, 2);
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frame();
        }
    }
}
