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
            Random.InitState(17);
            var tuer = GameObject.Find("Wohnzimmertür").GetComponentInChildren<door>();
            Game.Until(() => tuer.FingerAbdruckObj.activeSelf && tuer.anim.GetBool("open"), 3000, "roaming, the creature opens the living room door and leaves a fingerprint on it");

            var schalter = Object.FindObjectOfType<Lichtschalter>();
            var kreuz = Object.FindObjectOfType<Kruzefix>();
            float macht = geist.Macht + geist.Macht_Verwendbar, ausgegeben = 0; // gathered and usable power
            Game.Until(() =>
            {
                ausgegeben += Mathf.Max(0, macht - geist.Macht - geist.Macht_Verwendbar); macht = geist.Macht + geist.Macht_Verwendbar;
                return kreuz.BereitsBenutzt && schalter.SchalterOben.activeSelf;
            }, 9000, "it comes into the kitchen, turns the crucifix and flips the light switch");
            Assert.InRange(geist.transform.position.z, 26f, 38f); // in the kitchen, with him
            Assert.InRange(spieler.Angst, 80f, 90f); // his fear has given it 80 power by now
            Assert.Equal(180f, kreuz.transform.eulerAngles.z, 1); // upside down
            Assert.True(schalter.Lichtan && schalter.Beleuchtung.activeSelf, "the kitchen light goes on");
            Assert.True(geist.ZeigtEMF, "the EMF shows");
            Assert.Equal(20 + 10 + 10, ausgegeben, 0); // the power spent: crucifix, light switch, EMF
        }
    }
}
