using UnityEngine;
using UnityEngine.Windows.Speech;
using Xunit;

namespace Tests
{
    public class J21_CreatureAI
    {
        [Fact]
        public void J21_the_creature_roams_gains_aggro_and_power_hunts_and_hits_a_player_in_reach()
        {
            var geist = Haus.Betreten(1, 2).GetComponent<Geist>();
            var spieler = Haus.Spieler.GetComponent<Spieler>();
            Engine.Frames(100);
            Assert.Equal("Ziel", geist.AktuellesZiel.tag);
            Assert.True(geist.Agent.hasPath);
            Assert.NotEqual(GameObject.Find("SpawnGhost").transform.position, geist.transform.position);

            Haus.Betritt(spieler.gameObject, "Foyer");
            Game.Until(() => geist.SpielerImHaus, 20, "the creature counts the player in the house");
            float aggro = geist.AggroLevel, macht = geist.Macht;
            Engine.Frames(300);
            Assert.True(geist.AggroLevel > aggro && geist.Macht > macht, "aggro and power grow while a player is in the house");

            Game.Until(() => { KeywordRecognizer.Hear("zeige dich"); return geist.JagdModus; }, 200, "provoked, the creature hunts");
            Engine.Frame();
            Assert.True(geist.ZeigtBeweise);
            Assert.True(GameObject.Find("Eingangstür").GetComponentInChildren<door>().verschlossen, "the entrance locks during the hunt");

            // 8 m from the hunting creature, out of its sight (6 m) and within its ears' range (10 m), the player shouts
            // while it waits somewhere where nothing else is heard nearer (such as a throwable)
            Game.Until(() => !geist.Agent.hasPath && geist.Ohren.GetNearest() == null, 1000, "the creature waits where nothing else is heard");
            var laut = spieler.GetComponent<MicInput>().LautheitOBJ;
            spieler.transform.position = geist.transform.position + new Vector3(0, 0, geist.transform.position.z > 9 ? -8 : 8);
            Engine.Frames(2);
            Microphone.Hear(0.5f);
            Game.Until(() => geist.Jobs.Contains("UntersucheGeräuschEingeleitet"), 30, "the creature hears the shout");
            Microphone.Hear(0);
            Assert.False(geist.GeistSiehtSpieler);
            Assert.Equal(laut.transform.position, geist.QuelleGeräusch);
            Assert.Equal(geist.QuelleGeräusch, geist.Agent.destination); // it goes to the noise
            var anim = geist.Anim;
            Game.Until(() => anim.GetBool("Attack"), 1000, "at the noise the creature finds the player and attacks");
            Assert.Equal(spieler.gameObject, geist.Opfer);
            Engine.Frames(10); // the swing lands a moment later (the creature thinks every 10 frames)
            anim.gameObject.SendMessage("KreaturAttack"); // the attack animation's event
            Engine.Frames(2);
            Assert.Equal(50, spieler.HP);
        }
    }
}
