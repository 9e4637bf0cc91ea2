using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J34_PlayTheCreature
    {
        [Fact]
        public void J34_the_player_chosen_for_the_creature_moves_it_collects_and_uses_power_ups_and_its_interactions()
        {
            J30_Journal.Online();
            var spieler = Klicken.Spieler;
            var auswahl = GameObject.Find("Levelauswahl").GetComponent<ZeitungLevelAuswahl>();
            Game.Until(() => auswahl.ArtikelAussehenDurchgeführt, 600, "the newspaper's articles are written");
            Klicken.Auf(GameObject.Find("SP"));
            var klopfende = new[] { 5, 6, 9, 14, 15, 17, 20, 22, 24, 30 };   // creatures that knock
            var artikel = auswahl.AlleArtikel.Select(a => a.GetComponent<Photon.Pun.ZeitungArtikel>()).First(a => klopfende.Contains(a.Typ));
            GameObject.Find(artikel.name + "_OL").GetComponent<Button>().onClick.Invoke();
            var spielen = Object.FindObjectOfType<LevelauswahlKreaturSpielen>(true);
            spielen.PasseNurAn();
            spielen.dropdown.value = 1;   // the own player plays the creature
            Engine.Frames(20);
            Random.InitState(1);   // the mission's own course (the power-ups' kinds), whatever the table drew before
            auswahl.GogogoOV.GetComponent<Button>().onClick.Invoke();
            Game.Until(() => Game.Scene == artikel.LevelName && GameObject.FindWithTag("Geist") != null, 400, "the house with its creature");
            var geist = GameObject.FindWithTag("Geist").GetComponent<Geist>();
            Game.Until(() => geist.GeistKamera.activeSelf, 60, "the player looks through the creature's eyes");
            Assert.Same(spieler, geist.GesteuertVonSpieler_Spieler);

            var warten = GameObject.Find("WarteAufSpieler").GetComponent<WarteAufSpieler>();
            Game.Until(() => warten.SkipText.activeSelf, 300, "everyone is ready");
            Input.Tap(KeyCode.Space);
            Engine.Frames(3);
            var steuerung = geist.GeistKamera.GetComponent<SpielerKreaturSteuerung>();
            Assert.False(spieler.activeSelf, "the player's own body is gone");
            Assert.True(steuerung.HP_fill.gameObject.activeSelf, "the creature's bars show");
            Assert.Equal(GameObject.Find("Buch").GetComponent<BuchNotizen>().KreaturIntToString(geist.Geist_Typ_Int), steuerung.PlayingAs.GetComponent<PlayingAs>().KreaturText.GetComponent<Text>().text);

            var vorher = geist.transform.position;
            Input.Press(KeyCode.W);
            Engine.Frames(30);
            Input.Release(KeyCode.W);
            Assert.True(geist.transform.position.z > vorher.z + 1, "W walks the creature forward");

            // the creature walks into the power-up that gives power, takes it and uses it with the first power-up key
            var machtPowerUp = geist.AllePowerUps.First(p => p.GetComponent<KreaturPowerUp>().PowerUpArt == 4);
            machtPowerUp.SendMessage("OnTriggerEnter", geist.GetComponent<Collider>());
            Engine.Frame();
            Assert.Equal((true, "Gain power"), (steuerung.PowerUp1_vorhanden, steuerung.PowerUp1.transform.GetChild(2).GetComponent<Text>().text));
            Input.Tap(KeyCode.Q);
            Engine.Frame();
            Assert.Equal((false, 100f), (steuerung.PowerUp1_vorhanden, geist.Macht_Verwendbar));

            // with power, what it sees becomes its interactions: it walks on into the kitchen; key 1 uses the first and pays for it
            var interaktionen = geist.GeistInteraktionenObj.GetComponent<SpielerKreaturInteraktionen>();
            Input.Press(KeyCode.W);
            Game.Until(() => interaktionen.GeistInteraktionenListe.Count > 0, 600, "the creature's interactions within sight are listed");
            Input.Release(KeyCode.W);
            Input.Tap(KeyCode.Alpha1);
            Engine.Frame();
            Assert.True(geist.Macht_Verwendbar < 100, "the interaction costs power");
        }
    }
}
