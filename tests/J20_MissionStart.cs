using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J20_MissionStart
    {
        [Fact]
        public void J20_the_master_spawns_the_chosen_creature_and_its_names_reach_graves_and_notes()
        {
            var kreatur = Haus.Betreten(9, 2, web: true);
            var geist = kreatur.GetComponent<Geist>();
            var creator = GameObject.Find("GeistCreator").GetComponent<GeistCreator>();
            Assert.Single(GameObject.FindGameObjectsWithTag("Geist"));
            Assert.Equal(GameObject.Find("SpawnGhost").transform.position, kreatur.transform.position);
            Assert.Equal(("Poltergeist", 2f, 150), (geist.Geist_Typ, geist.Schwierigkeitsgrad, geist.HP));
            Assert.Equal((creator.RichtigerVorname, creator.RichtigerNachname), (geist.Vorname, geist.Nachname));
            Assert.Equal("Geist", kreatur.name);

            var zettel = Object.FindObjectsOfType<Zettel>();
            string name = geist.Vorname + " " + geist.Nachname, fake = creator.FakeVorname + " " + creator.FakeNachname;
            Game.Until(() => zettel.All(z => z.transform.GetChild(0).GetComponent<TextMeshPro>().text != ""), 1000, "the notes show their texts");
            Assert.Equal(3, zettel.Count(z => z.Vorname + " " + z.Nachname == name));
            Assert.Equal(2, zettel.Count(z => z.Vorname + " " + z.Nachname == fake));
            Assert.All(zettel, z => Assert.StartsWith(z.AlleTexte_Vorne[z.Zufall] + " " + z.Vorname + " " + z.Nachname, z.transform.GetChild(0).GetComponent<TextMeshPro>().text));

            var sammlung = GameObject.Find("Gräber").GetComponent<NamenSammlung>();
            var graeber = new[] { sammlung.Grab_1, sammlung.Grab_2, sammlung.Grab_3, sammlung.Grab_4, sammlung.Grab_5 }.Select(g => g.GetComponent<Grab>()).ToArray();
            Assert.Equal(new[] { creator.Random_Vorname_1, creator.Random_Vorname_2, creator.Random_Vorname_3, creator.Random_Vorname_4, creator.Random_Vorname_5 }, graeber.Select(g => g.Vorname));
            Assert.Contains(name, graeber.Select(g => g.Vorname + " " + g.Nachname));
            Assert.Contains(fake, graeber.Select(g => g.Vorname + " " + g.Nachname));
            Game.Until(() => graeber.All(g => g.GrabsteinGewählt), 300, "each grave shows its chosen stone");
            Assert.All(graeber, g =>
            {
                var steine = new[] { g.GrabsteinA, g.GrabsteinB, g.GrabsteinC, g.GrabsteinD, g.GrabsteinE };
                Assert.Equal(new[] { g.ZufallsNummerGrab }, Enumerable.Range(1, 5).Where(i => steine[i - 1].activeSelf));
                Assert.Equal("R.I.P.\n" + g.Vorname + "\n" + g.Nachname, steine[g.ZufallsNummerGrab - 1].transform.GetChild(0).GetComponent<TextMeshPro>().text);
            });

            Assert.Equal(GameObject.Find("SpielerStartPunkt").transform.position, Haus.Spieler.transform.position);
            Assert.Equal(GameObject.Find("CarSpawner").transform.position, GameObject.Find("Auto").transform.position);
        }
    }
}
