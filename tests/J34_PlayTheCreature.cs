using System.Linq;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J34_PlayTheCreature
    {
        /// <summary>Online in the hub (<paramref name="imHub"/> then runs), the newspaper's first knocking creature chosen
        /// to be played by the own player; the mission started with <paramref name="seed"/>; in the house, once the creature
        /// is there (<paramref name="imHaus"/> then runs), everyone ready and the waiting screen skipped.</summary>
        static (Geist geist, GameObject spieler, SpielerKreaturSteuerung steuerung) AlsKreaturImHaus(int seed, System.Action imHub = null, System.Action<Geist, WarteAufSpieler> imHaus = null)
        {
            J30_Journal.Online();
            imHub?.Invoke();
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
            Random.InitState(seed);   // the mission's own course (the power-ups' kinds), whatever the table drew before
            auswahl.GogogoOV.GetComponent<Button>().onClick.Invoke();
            Game.Until(() => Game.Scene == artikel.LevelName && GameObject.FindWithTag("Geist") != null, 400, "the house with its creature");
            var geist = GameObject.FindWithTag("Geist").GetComponent<Geist>();
            Game.Until(() => geist.GeistKamera.activeSelf, 60, "the player looks through the creature's eyes");
            Assert.Same(spieler, geist.GesteuertVonSpieler_Spieler);

            var warten = GameObject.Find("WarteAufSpieler").GetComponent<WarteAufSpieler>();
            imHaus?.Invoke(geist, warten);
            Game.Until(() => warten.SkipText.activeSelf, 300, "everyone is ready");
            Input.Tap(KeyCode.Space);
            Engine.Frames(3);
            return (geist, spieler, geist.GeistKamera.GetComponent<SpielerKreaturSteuerung>());
        }

        [Fact]
        public void J34_the_player_chosen_for_the_creature_moves_it_collects_and_uses_power_ups_and_its_interactions()
        {
            var (geist, spieler, steuerung) = AlsKreaturImHaus(7);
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
            var ort = machtPowerUp.transform.position; // it floats 1 m above the floor
            geist.transform.position = new Vector3(ort.x, 0, ort.z);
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

        [Fact]
        public void J34_the_hunting_creature_strikes_the_nearest_player_it_sees_on_a_left_click()
        {
            Photon.Realtime.Player anderer = null;
            GameObject bob = null;
            var (geist, spieler, steuerung) = AlsKreaturImHaus(2, () =>
            {
                PhotonNetwork.CurrentRoom.IsOpen = true;
                anderer = PhotonNetwork.StandIn.AddRemotePlayer("Bob");
                bob = PhotonNetwork.StandIn.Instantiate(anderer, "EigenePreFabs/Spieler_Alle", Vector3.zero, Quaternion.identity);
                PhotonNetwork.StandIn.RemoteRpc(anderer, bob.GetComponent<PhotonView>().ViewID, "RPC_NamenAnpassen", RpcTarget.AllBufferedViaServer, "Bob");
                GameObject.Find("GeistCreator").GetComponent<GeistCreator>().SchwierigkeitsGrad = 2;
            }, (g, warten) => PhotonNetwork.StandIn.RemoteRpc(anderer, warten.GetComponent<PhotonView>().ViewID, "RPC_SpielerReady", RpcTarget.AllViaServer, "Bob"));

            // the creature takes the power-up that starts a hunt
            var jagdPowerUp = geist.AllePowerUps.First(p => p.GetComponent<KreaturPowerUp>().PowerUpArt == 1);
            var ort = jagdPowerUp.transform.position; // it floats 1 m above the floor
            geist.transform.position = new Vector3(ort.x, 0, ort.z);
            Engine.Frame();

            // Bob stands 2 m in front of the creature, in its sight; his game tells the room he is in
            bob.transform.position = geist.transform.position + geist.transform.forward * 2;
            PhotonNetwork.StandIn.RemoteRpc(anderer, bob.GetComponent<PhotonView>().ViewID, "RPC_SpielerBetrittRaum", RpcTarget.AllBufferedViaServer, "Wohnzimmer");
            Assert.Same(bob, Geist.FindNearestPlayer(geist.gameObject));
            Input.Tap(KeyCode.Q); // the power-up used
            Game.Until(() => geist.JagdModus, 100, "the creature hunts");

            Assert.Null(geist.Opfer);
            Input.Tap(KeyCode.Mouse0);   // "interagieren": the strike at the nearest player in sight
            Engine.Frames(2);
            Assert.Same(bob, geist.Opfer);
            geist.Anim.gameObject.SendMessage("KreaturAttack"); // the attack animation's event
            Engine.Frames(2);
            Assert.Equal(50, bob.GetComponent<Spieler>().HP);   // difficulty 2: half his health
        }
    }
}
