using UnityEngine;
using Xunit;

namespace Tests
{
    public class J22_CreaturePowers
    {
        [Fact]
        public void J22_a_player_waits_frightened_in_the_dark_kitchen_the_roaming_creature_comes_there_and_haunts_with_the_power_of_his_fear()
        {
            var geist = Haus.Betreten(9, 2).GetComponent<Geist>();
            var spieler = Haus.Spieler.GetComponent<Spieler>();
            Haus.Betritt(spieler.gameObject, "Küche"); // in the dark his fear grows, and each 10 of it gives the creature 10 power
            Random.InitState(9);
            var tuer = GameObject.Find("Wohnzimmertür").GetComponentInChildren<door>();
            Game.Until(() => tuer.FingerAbdruckObj.activeSelf, 1000, "roaming, the creature passes the living room door and leaves a fingerprint");

            var schalter = Object.FindObjectOfType<Lichtschalter>();
            float macht = 0;
            Game.Until(() => { if (!schalter.SchalterOben.activeSelf) macht = geist.Macht_Verwendbar; return schalter.SchalterOben.activeSelf; }, 5000, "it comes into the kitchen and flips the light switch");
            Assert.InRange(geist.transform.position.z, 26f, 38f); // in the kitchen, with him
            Assert.InRange(spieler.Angst, 30f, 40f); // his fear has given it 30 power by now
            Assert.True(schalter.Lichtan && schalter.Beleuchtung.activeSelf, "the kitchen light goes on");
            Assert.True(geist.ZeigtEMF, "the EMF shows");
            Assert.Equal(macht - 10, geist.Macht_Verwendbar, 3); // the power spent
        }
    }
}
