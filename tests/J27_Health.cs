using System.Linq;
using Photon.Pun;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J27_Health
    {
        [Fact]
        public void J27_hits_lower_hp_fear_rises_to_hallucinations_death_leaves_a_corpse_and_items_and_the_hub_heals()
        {
            var spieler = Mission.Betreten(9, () => DataToSave.Save("AnzahlTL", "1"));
            var s = spieler.GetComponent<Spieler>();
            var geist = GameObject.FindGameObjectWithTag("Geist").GetComponent<Geist>();
            Mission.Klicken(spieler, GameObject.Find("AutoInventar").GetComponent<AutoInventar>().Obj_Inventar[0].position, new Vector3(0, 0.5f, -1.5f));
            Assert.Contains("Taschenlampe", spieler.GetComponent<SteuerungInventar>().Inventar);

            // in the dark living room fear creeps up; the creature's spook drives it to 100: hallucinations, frozen
            spieler.transform.position = new Vector3(0, 0, 10);
            Engine.Frames(50);
            Assert.Equal("Wohnzimmer", s.Raum);
            Assert.InRange(s.Angst, 0.2f, 0.5f); // a third per second
            geist.SpookyEvent(100);
            Engine.Frames(3);
            Assert.True(GameObject.Find("Einbildungen").transform.GetChild(0).gameObject.activeSelf, "a hallucination shows");
            Assert.True(spieler.GetComponent<movementplayer>().HatZuVielAngst);
            Assert.Equal(1f / 3, s.AngstVolume.weight, 1);

            // the creature hits: HP down, the screen flashes red and shows blood that fades away
            s.startwartedannTakeDamage(50, 9); s.startwarteAktiviereDamageObj();
            Engine.Frames(2);
            Assert.Equal(50, s.HP);
            Assert.True(s.Kamera.GetComponent<KameraEffekte>().Schaden.activeSelf && s.DamageObj.activeSelf);
            Game.Until(() => !s.DamageObj.activeSelf, 500, "the blood fades");

            // the second hit kills: no medic, so the corpse lies there and the items fall beside it
            s.startwartedannTakeDamage(50, 9);
            Engine.Frames(4); // the death comes back from the server
            Assert.True(s.gestorben);
            Assert.NotNull(s.Tot);
            Assert.Equal(spieler.transform.position, s.Tot.transform.position);
            Assert.Equal(spieler, s.Tot.GetComponent<tot>().ToterSpieler);
            Assert.False(spieler.GetComponent<CharacterController>().enabled);
            GameObject Lampe() => GameObject.FindGameObjectsWithTag("Drop").FirstOrDefault(d => d.name == "Taschenlampe");
            Game.Until(() => Lampe() != null, 300, "the flashlight is dropped");
            var lampe = Lampe().transform.position;
            Assert.Equal((0f, 11f), (lampe.x, lampe.z)); // in front, where DropLocation found the floor
            Assert.Empty(spieler.GetComponent<SteuerungInventar>().Inventar);

            PhotonNetwork.LoadLevel("MainMenuAfterStart");
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 300);
            Game.Until(() => !s.gestorben && s.HP == s.HP_Max, 100, "back in the hub the player lives again, healed");
            Assert.True(s.Tot == null, "the corpse is gone");
            Assert.Equal(0, s.Angst);
        }

        [Fact]
        public void J27_a_medic_in_the_room_starts_the_countdown_and_revives_the_fallen_player()
        {
            Photon.Realtime.Player arzt = null;
            var spieler = Mission.Betreten(imHub: () =>
            {
                PhotonNetwork.CurrentRoom.IsOpen = true; // the host opens the lobby for friends
                arzt = PhotonNetwork.StandIn.AddRemotePlayer("Arzt");
            });
            var arztSpieler = PhotonNetwork.StandIn.Instantiate(arzt, "EigenePreFabs/Spieler_Alle", new Vector3(2, 0, -6), Quaternion.identity);
            PhotonNetwork.StandIn.RemoteRpc(arzt, arztSpieler.GetComponent<PhotonView>().ViewID, "RPC_RolleAnpassenSpieler", RpcTarget.AllBufferedViaServer, 1);
            Engine.Frames(5);
            var s = spieler.GetComponent<Spieler>();

            s.startwartedannTakeDamage(100, 9);
            Engine.Frames(5); // the fall comes back from the server
            var countdown = s.HeilbarObj.GetComponent<ToterSpielerEinblendungSkript>();
            Assert.True(s.HeilbarObj.activeSelf && countdown.ArztAnwesend, "the countdown runs while a medic is there");
            Assert.False(s.gestorben);
            Engine.Frames(250);
            Assert.Equal(5, countdown.Countdown);
            PhotonNetwork.StandIn.RemoteRpc(arzt, spieler.GetComponent<PhotonView>().ViewID, "RPC_Rollen_Buff_Anwenden", RpcTarget.AllViaServer, 1);
            Game.Until(() => !s.HeilbarObj.activeSelf, 60, "the medic's healing ends the countdown");
            Assert.Equal(100, s.HP);
            Assert.False(s.gestorben);
            Assert.Null(s.Tot);
            Assert.True(spieler.GetComponent<movementplayer>().enabled && spieler.GetComponent<Klick>().enabled);
        }

        [Fact]
        public void J27_a_medic_who_heals_in_the_countdown_s_last_second_saves_the_fallen_player()
        {
            Photon.Realtime.Player arzt = null;
            var spieler = Mission.Betreten(imHub: () => { PhotonNetwork.CurrentRoom.IsOpen = true; arzt = PhotonNetwork.StandIn.AddRemotePlayer("Arzt"); });
            var arztSpieler = PhotonNetwork.StandIn.Instantiate(arzt, "EigenePreFabs/Spieler_Alle", new Vector3(2, 0, -6), Quaternion.identity);
            PhotonNetwork.StandIn.RemoteRpc(arzt, arztSpieler.GetComponent<PhotonView>().ViewID, "RPC_RolleAnpassenSpieler", RpcTarget.AllBufferedViaServer, 1);
            Engine.Frames(5);
            var s = spieler.GetComponent<Spieler>();
            s.startwartedannTakeDamage(100, 9);
            var countdown = s.HeilbarObj.GetComponent<ToterSpielerEinblendungSkript>();
            Game.Until(() => countdown.Countdown == 20, 1100, "the countdown's last second");
            PhotonNetwork.StandIn.RemoteRpc(arzt, spieler.GetComponent<PhotonView>().ViewID, "RPC_Rollen_Buff_Anwenden", RpcTarget.AllViaServer, 1);
            Game.Until(() => !s.HeilbarObj.activeSelf, 60, "the last check of the countdown revives him");
            Engine.Frames(5);
            Assert.False(s.gestorben, "healed in time, he does not die");
            Assert.Null(s.Tot);
        }
    }
}
