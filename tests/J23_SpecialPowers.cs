using Photon.Pun;
using UnityEngine;
using UnityEngine.Windows.Speech;
using Xunit;

namespace Tests
{
    public class J23_SpecialPowers
    {
        [Fact]
        public void J23_arachnes_web_catches_a_player_whom_she_takes_into_her_dream_world_and_back()
        {
            var geist = Haus.Betreten(30, 2).GetComponent<Geist>();
            var spieler = Haus.Spieler;
            spieler.transform.position = new Vector3(3, 0, 0);
            Haus.Betritt(spieler, "Foyer");
            Game.Until(() => { KeywordRecognizer.Hear("zeige dich"); return geist.AggroLevel > 50; }, 100, "provoked");
            Game.Until(() => geist.Arachne_Spinnennetze.Count > 0, 2500, "Arachne spins a web");
            var netz = geist.Arachne_Spinnennetze[0];
            Assert.Equal(geist.transform.position, netz.transform.position);

            var bewegung = spieler.GetComponent<movementplayer>();
            Input.Tap(KeyCode.Space); // past the waiting screen, the player walks into it
            Engine.Frames(3);
            spieler.transform.position = netz.transform.position + new Vector3(2.5f, 0, 0);
            Mission.Zielen(spieler, netz.transform.position);
            Input.Press(KeyCode.W);
            Game.Until(() => bewegung.SpinnenNetz, 100, "caught in the web");
            Input.Release(KeyCode.W);
            Assert.True(bewegung.SpinnenNetz && bewegung.speed == 0 && geist.SpielerImNetz);
            Assert.Equal(1f, spieler.GetComponent<Spieler>().SpinnenNetzVolume.weight);

            Game.Until(() => geist.BereitsTeleportiert, 100, "caught, the player is taken into the dream world");
            Assert.True(geist.JagdModus);
            Assert.Equal(14, netz.transform.GetChild(0).gameObject.layer); // the hunt shows the webs
            Assert.NotNull(GameObject.Find("Spiders(Clone)"));
            Vector3 vorher = geist.PreTeleportPos_Spieler;
            Assert.Equal(GameObject.Find("PlayerSpawnTP").transform.position, spieler.transform.position);
            Assert.Equal(GameObject.Find("GeistSpawnTP").transform.position, geist.transform.position);
            Assert.True(spieler.GetComponent<Teleport>().teleportiert);
            Assert.True(geist.FormNachTeleport.activeSelf && !geist.Chosen_Aussehen.activeSelf);

            geist.MitWWBespritztFnkt(); // holy water ends the hunt
            Game.Until(() => !geist.BereitsTeleportiert, 50, "both come back");
            Assert.Equal(vorher, spieler.transform.position);
            Assert.False(spieler.GetComponent<Teleport>().teleportiert);
            Assert.True(geist.Chosen_Aussehen.activeSelf && !geist.FormNachTeleport.activeSelf);

            Game.Until(() => netz == null, 300, "the web lets go after five seconds");
            Assert.False(bewegung.SpinnenNetz);
            Assert.Equal(0f, spieler.GetComponent<Spieler>().SpinnenNetzVolume.weight);
        }

        [Fact]
        public void J23_the_wendigo_abducts_a_player_until_it_is_destroyed_and_the_werewolfs_victim_rises_as_its_add_on()
        {
            var geist = Haus.Betreten(40, 2).GetComponent<Geist>();
            var spieler = Haus.Spieler;
            Haus.Betritt(spieler, "Foyer");
            Game.Until(() => { KeywordRecognizer.Hear("zeige dich"); return geist.JagdModus; }, 200, "provoked, the wendigo hunts");
            spieler.transform.position = geist.transform.position + new Vector3(0, 0, -4); // the player runs into it
            Game.Until(() => spieler.GetComponent<Teleport>().teleportiert, 300, "the wendigo abducts the player");
            Assert.Equal(GameObject.Find("PlayerSpawnTP").transform.position, spieler.transform.position);
            Assert.True(spieler.GetComponent<Spieler>().BereitsTeleportiertTraumland);
            Assert.True(GameObject.Find("TP_Ort").transform.Find("Traumwelt_Wendigo").gameObject.activeSelf);
            Engine.Frames(11);
            Assert.False(geist.JagdModus); // it stays in the house, its hunt over
            Assert.InRange(geist.transform.position.z, 0, 20);
            geist.Angezündet(); // the wendigo is destroyed: its captive comes back to the house
            Game.Until(() => !spieler.GetComponent<Teleport>().teleportiert, 10, "the news comes back from the server");
            Assert.Equal(GameObject.Find("PlayerSpawner").transform.position, spieler.transform.position);
            Assert.False(spieler.GetComponent<Teleport>().teleportiert || spieler.GetComponent<Spieler>().BereitsTeleportiertTraumland);

            geist = Haus.Betreten(42, 2).GetComponent<Geist>();
            spieler = Haus.Spieler;
            Haus.Betritt(spieler, "Foyer");
            var ort = spieler.transform.position;
            geist.SonstigeGeistSync("Werwolf", false, 0, ort.x, ort.y, ort.z); // as the werewolf's victim dies
            Engine.Frame(); // back from the server
            var zusatz = GameObject.Find("Werewolf_ZusatzKreatur(Clone)").GetComponent<Geist_ZusatzKreatur>();
            Assert.Equal(ort, zusatz.transform.position);
            Engine.Frame();
            Assert.True(zusatz.Anim.GetBool("Scream") && zusatz.audioS.isPlaying, "it rises with a scream");
            var koerper = zusatz.GetComponentInChildren<SkinnedMeshRenderer>().gameObject;
            Game.Until(() => koerper.layer == 15, 300, "then it vanishes");
            Game.Until(() => { KeywordRecognizer.Hear("zeige dich"); return geist.JagdModus; }, 200, "the werewolf hunts");
            Engine.Frames(2);
            Assert.Equal(14, koerper.layer); // and the add-on hunts with it
        }
    }
}
