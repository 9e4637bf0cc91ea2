using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J22_CreaturePowers
    {
        [Fact]
        public void J22_with_power_a_poltergeist_haunts_the_objects_in_its_reach_and_spends_it()
        {
            var kreatur = Haus.Betreten(9, 2);
            var geist = kreatur.GetComponent<Geist>();
            var spieler = Haus.Spieler;
            spieler.transform.position = new Vector3(-3, 0, 1);
            Haus.Betritt(spieler, "Foyer");
            Game.Until(() => geist.SpielerImHaus && Time.frameCount % 10 == 0, 30);
            var vase = GameObject.Find("Vase").transform.position;
            Game.Until(() => geist.transform.position.z > 22 && Time.frameCount % 10 == 0, 1500, "roaming, it heads for the kitchen");
            float verwendbar = geist.Macht_Verwendbar;

            geist.GeistKriegtMacht(100); // as a player's fear or a ghost-box answer gives it
            Random.InitState(20577);
            // as it comes into the kitchen, its looks around spend the power on what its sensor finds
            var gegenstand = Object.FindObjectOfType<Gegenstand_Geist>();
            var klopfen = Object.FindObjectOfType<Klopfen>();
            bool emf = false, wurf = false, klopft = false;
            Game.Until(() => { emf |= geist.ZeigtEMF; wurf |= gegenstand.Wurf; klopft |= klopfen.Audio.isPlaying; return geist.AktuellesZiel == null; }, 300, "it stops in the kitchen");
            Assert.True(geist.ZeigtBeweise && emf, "the EMF shows");
            Assert.True(Object.FindObjectOfType<Kruzefix>().BereitsBenutzt, "the crucifix turns");
            Assert.Equal(180f, GameObject.Find("Kruzefix").transform.eulerAngles.z, 1);
            Assert.True(wurf, "it throws the vase");
            var schalter = Object.FindObjectOfType<Lichtschalter>();
            Assert.True(schalter.SchalterOben.activeSelf, "the light switch is flipped");
            Assert.False(Object.FindObjectOfType<Sicherung>().SicherungAn, "the fuse is tripped");
            Assert.True(klopft, "it knocks");
            Assert.Equal(verwendbar + 100 - 20 - 10 - 10 - 10 - 15 - 20, geist.Macht_Verwendbar, 3);

            var tuer = GameObject.Find("Wohnzimmertür").GetComponentInChildren<door>();
            kreatur.transform.position = tuer.transform.position; // it walks to the living room door
            Engine.Frames(300);
            Assert.False(schalter.Lichtan || schalter.Beleuchtung.activeSelf, "without the fuse the light is out");
            Assert.NotEqual(vase, GameObject.Find("Vase").transform.position);
            var wand = GameObject.Find("WandText");
            Assert.True(wand.GetComponent<MeshRenderer>().enabled);
            Assert.Contains("Jaeger", wand.GetComponent<TextMeshPro>().text);
            Assert.True(tuer.FingerAbdruckObj.activeSelf, "the creature leaves a fingerprint on the door it opens");
            Assert.True(tuer.anim.GetBool("open"), "the door opens");
        }
    }
}
