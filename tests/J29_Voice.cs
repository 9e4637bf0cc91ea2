using System.Linq;
using UnityEngine;
using UnityEngine.Windows.Speech;
using Xunit;

namespace Tests
{
    public class J29_Voice
    {
        /// <summary>A spoken sentence takes its time (the save system keeps one change per couple of frames).</summary>
        static void Sagen(string satz) { KeywordRecognizer.Hear(satz); Engine.Frames(3); }

        static void MitMikrofon(System.Action was)
        {
            System.Environment.SetEnvironmentVariable("GAME_MICROPHONES", "Headset");
            try { was(); }
            finally { System.Environment.SetEnvironmentVariable("GAME_MICROPHONES", null); }
        }

        [Fact]
        public void J29_provoking_asking_the_ghost_box_and_exorcising_by_voice_and_by_the_radial_menu() => MitMikrofon(Stimme);

        static void Stimme()
        {
            J32_MissionEnd.BillysAuftrag("Radio");
            var geist = GameObject.FindWithTag("Geist").GetComponent<Geist>();
            var spieler = Klicken.Spieler;
            // the player and the demon are in the living room
            spieler.transform.position = new Vector3(1.5f, 0, 15);
            Haus.Betritt(geist.gameObject, "Wohnzimmer");
            string id = spieler.GetComponent<Photon.Pun.PhotonView>().ViewID.ToString();
            Game.Until(() => spieler.GetComponent<Spieler>().GeistInDeinemZimmer && geist.AlleSpielerImHaus.Contains(id), 60, "the player is in the creature's room");

            // the microphone in a room: silence leaves the noise sphere small and off, a loud sound makes it
            // the player's size at its loudest step, for a while
            var laut = spieler.GetComponent<MicInput>().LautheitOBJ;
            Engine.Frames(20);
            Assert.Equal((0.1f, false), (laut.transform.localScale.x, laut.GetComponent<SphereCollider>().enabled));
            Microphone.Hear(0.5f);
            Game.Until(() => laut.transform.localScale.x == 3 && laut.GetComponent<SphereCollider>().enabled, 20, "a loud sound grows the noise sphere");
            Microphone.Hear(0);
            Game.Until(() => laut.transform.localScale.x == 0.1f && !laut.GetComponent<SphereCollider>().enabled, 80, "the sphere shrinks back after the sound");

            float aggro = geist.AggroLevel;
            Sagen("bitch");
            Assert.True(geist.AggroLevel > aggro, "an insult raises the creature's aggro");
            Assert.Equal("bitch", GameObject.Find("PauseHUD").GetComponent<Pause>().PauseChild.GetComponent<PauseHUD>().spracherkennung_result_Text.text);

            // a question with the radio in hand and on, asked aloud and then from the Q menu: the creature, with power
            // enough, answers on the radio's screen
            Game.Until(() =>
            {
                if (geist.Macht_Verwendbar < 2 * geist.Macht_Preis_Ghostbox && Time.frameCount % 10 == 0) KeywordRecognizer.Hear("bitch");
                return geist.Macht_Verwendbar >= 2 * geist.Macht_Preis_Ghostbox;
            }, 900, "provoked on and on, the creature gathers the power to answer twice");
            var inventar = spieler.GetComponent<SteuerungInventar>();
            var radio = J26_Equipment.AusDemAuto(spieler, "Radio", "Radio"); // from the car, in hand
            Input.Tap(KeyCode.Mouse1); // switched on with the use key
            Engine.Frame();
            Assert.True(radio.RadioAn && inventar.InHand_Radio);
            var ergebnis = inventar.RadioErgebnis.GetComponent<RadioErgebnis>();
            bool Beantwortet() => System.Text.RegularExpressions.Regex.IsMatch(ergebnis.text.text, "^Player: how old are you\n\\?: (young|old|middle aged)$");
            KeywordRecognizer.Hear("how old are you");
            Game.Until(Beantwortet, 100, "the question asked aloud is answered");
            Engine.Frames(5);
            Assert.True(Beantwortet(), "the answer stays on the screen");
            Game.Until(() => !ergebnis.Screen.activeSelf, 300, "the screen goes dark");
            Input.Press(KeyCode.Q); // the ghost-box lines' radial menu: "how old are you", the second line
            Engine.Frames(2);
            Input.mousePosition = new Vector3(Screen.width / 2f + 9, Screen.height / 2f + 4, 0);
            Input.Tap(KeyCode.Mouse0);
            Engine.Frame();
            Input.Release(KeyCode.Q);
            Game.Until(() => ergebnis.Screen.activeSelf && Beantwortet(), 100, "the question from the menu is answered");
            Engine.Frames(5);
            Assert.True(Beantwortet(), "the answer stays on the screen");
            Input.Tap(KeyCode.Alpha2); // empty hands
            Engine.Frame();

            // the priest exorcises the demon caught in a pentagram: three lines spoken, "amen" from the radial menu
            geist.Sync_ImPentaGefangen(true);
            spieler.GetComponent<RollenSpieler>().AktuelleRolle_INT = 5;
            foreach (var zeile in new[] { "exorcizamus te omnis immundus spiritus", "omnis satanica potestas omnis incursio", "omnis congregatio et secta diabolica" })
                Sagen(zeile);
            Assert.Equal((3, "3"), (geist.Exorzismus_Stufe, DataToSave.Load("Experte_Demon", "0")));
            Input.Press(KeyCode.E);
            Engine.Frames(2);
            Assert.True(spieler.GetComponent<Steuerrung>().VoicemenuExo.activeSelf, "holding the exorcism key opens its radial menu");
            Input.mousePosition = new Vector3(Screen.width / 2f + 4, Screen.height / 2f - 9, 0);   // the fourth line, "amen" (the cursor stays near the middle)
            Input.Tap(KeyCode.Mouse0);
            Engine.Frame();
            Input.Release(KeyCode.E);
            Engine.Frame(); // back from the server
            Assert.True(spieler.GetComponent<Spieler>().RadialStimme.isPlaying, "the player speaks the line");
            Game.Until(() => geist.Zerstört, 120, "the spoken amen ends the exorcism");
            Assert.Equal("6", DataToSave.Load("Experte_Demon", "0"));
        }

        [Fact]
        public void J29_a_wendigo_is_exorcised_only_once_its_grave_is_burnt() => MitMikrofon(() =>
        {
            var spieler = Mission.Betreten(40, () => J26_Equipment.ImAuto("ExoBuch", "Schaufel", "Benzin", "FZ"));
            var geist = GameObject.FindWithTag("Geist").GetComponent<Geist>();
            var grab = Object.FindObjectsOfType<Grab>().Single(g => g.Vorname == geist.Vorname && g.Nachname == geist.Nachname);
            J26_Equipment.AusDemAuto(spieler, "ExoBuch", "Exobuch"); // the exorcism book in hand
            geist.Sync_ImPentaGefangen(true);
            Sagen("exorcizamus te omnis immundus spiritus");
            Assert.Equal(0, geist.Exorzismus_Stufe); // its grave still gives it strength

            // its grave dug up, soaked with gasoline and lit
            spieler.transform.position = grab.transform.position + new Vector3(0, 0, -2);
            J26_Equipment.AusDemAuto(spieler, "Schaufel", "Schaufel");
            J26_Equipment.Benutzen(spieler, grab.transform.Find("Erde").position, 150);
            J26_Equipment.Benutzen(spieler, grab.transform.Find("Erde").position, 150);
            J26_Equipment.AusDemAuto(spieler, "Benzin", "Benzin");
            J26_Equipment.Benutzen(spieler, grab.transform.Find("BenzinZone").position, 150);
            J26_Equipment.AusDemAuto(spieler, "Feuerzeug", "FZ");
            J26_Equipment.Benutzen(spieler, grab.transform.Find("BenzinZone").position);
            J26_Equipment.Benutzen(spieler, grab.transform.Find("BenzinZone").position);
            Assert.True(geist.GrabAngezündet);

            Input.Tap(KeyCode.Alpha1); // the book again
            Engine.Frames(2);
            geist.Sync_ImPentaGefangen(true);
            foreach (var zeile in new[] { "exorcizamus te omnis immundus spiritus", "omnis satanica potestas omnis incursio", "omnis congregatio et secta diabolica", "amen" })
                Sagen(zeile);
            Game.Until(() => geist.Zerstört, 120, "the burnt grave's creature is exorcised");
        });
    }
}
