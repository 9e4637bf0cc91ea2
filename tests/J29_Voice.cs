using UnityEngine;
using UnityEngine.Windows.Speech;
using Xunit;

namespace Tests
{
    public class J29_Voice
    {
        /// <summary>A spoken sentence takes its time (the save system keeps one change per couple of frames).</summary>
        static void Sagen(string satz) { KeywordRecognizer.Hear(satz); Engine.Frames(3); }

        [Fact]
        public void J29_provoking_asking_the_ghost_box_and_exorcising_by_voice_and_by_the_radial_menu()
        {
            System.Environment.SetEnvironmentVariable("GAME_MICROPHONES", "Headset");
            try { Stimme(); }
            finally { System.Environment.SetEnvironmentVariable("GAME_MICROPHONES", null); }
        }

        static void Stimme()
        {
            J32_MissionEnd.BillysAuftrag();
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

            // a question with the radio in hand and on: the creature, with power enough, answers on the radio's screen
            Game.Until(() =>
            {
                if (geist.Macht_Verwendbar < geist.Macht_Preis_Ghostbox && Time.frameCount % 10 == 0) KeywordRecognizer.Hear("bitch");
                return geist.Macht_Verwendbar >= geist.Macht_Preis_Ghostbox;
            }, 600, "provoked on and on, the creature gathers the power to answer");
            var inventar = spieler.GetComponent<SteuerungInventar>();
            inventar.Ego_Radio.SetActive(true);
            inventar.Ego_Radio.GetComponent<ObjektFunktion>().RadioAn = true;
            Engine.Frame();
            KeywordRecognizer.Hear("where are you");
            inventar.InHand_Radio = true;
            Engine.Frames(2);
            Assert.Matches("^Player: where are you\n\\?: (I'm here!|I am right \n in front \n of you!|warm...)$", inventar.RadioErgebnis.GetComponent<RadioErgebnis>().text.text);
            inventar.Ego_Radio.SetActive(false);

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
            Assert.True(spieler.GetComponent<Spieler>().RadialStimme.isPlaying, "the player speaks the line");
            Game.Until(() => geist.Zerstört, 120, "the spoken amen ends the exorcism");
            Assert.Equal("6", DataToSave.Load("Experte_Demon", "0"));
        }
    }
}
