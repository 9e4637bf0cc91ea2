// Test helper: a mission as the game starts it: the hub online (the own player spawned), the creature type and
// difficulty chosen, the house loaded; the master's GeistCreator spawns the creature there.
using System.Linq;
using Photon.Pun;
using UnityEngine;

namespace Tests
{
    public static class Haus
    {
        public static GameObject Betreten(int typ, int schwierigkeit, string haus = "Haus1", bool web = false)
        {
            Random.InitState(typ * 100 + schwierigkeit);
            Game.Boot("MainMenu", web);
            Engine.Frames(3);
            DataToSave.Save("SpielerName", "Jaeger");
            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600, "the hub is loaded");
            Engine.Frames(5);
            GameObject.Find("Levelauswahl").GetComponent<ZeitungLevelAuswahl>().AusgewählterTyp = typ;
            GameObject.Find("GeistCreator").GetComponent<GeistCreator>().SchwierigkeitsGrad = schwierigkeit;
            Engine.Frames(20);
            PhotonNetwork.LoadLevel(haus);
            Game.Until(() => Game.Scene == haus && GameObject.FindGameObjectWithTag("Geist") != null, 300, "the creature is spawned");
            var geist = GameObject.FindGameObjectWithTag("Geist").GetComponent<Geist>();
            Game.Until(() => geist.HP_Voll > 0, 20, "its type and properties come back from the server, one RPC after the other");
            Random.InitState(typ * 100 + schwierigkeit); // the mission's own course, whatever the table drew before
            return GameObject.FindGameObjectWithTag("Geist");
        }

        public static GameObject Spieler => GameObject.FindGameObjectsWithTag("Player").Single(p => p.GetComponent<PhotonView>().IsMine);

        /// <summary>Puts the body on the floor in the middle of the room; the physics sends the room volume's trigger messages.</summary>
        public static void Betritt(GameObject wer, string raum)
        {
            var mitte = GameObject.Find("ZimmerErkennung").transform.Find(raum).position;
            wer.transform.position = new Vector3(mitte.x, 0, mitte.z);
        }
    }
}
