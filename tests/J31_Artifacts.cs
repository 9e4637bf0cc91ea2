using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J31_Artifacts
    {
        [Fact]
        public void J31_the_master_places_three_artifacts_a_click_takes_one_to_the_car_saves_and_counts_it()
        {
            var spieler = Mission.Betreten();
            var alle = GameObject.Find("Artefakte").GetComponent<Artefakte>();
            var gelegt = new[] { alle.Gewählter_artefakt_0_Obj, alle.Gewählter_artefakt_1_Obj, alle.Gewählter_artefakt_2_Obj };
            Assert.Equal(3, gelegt.Distinct().Count());
            Assert.All(gelegt, a => Assert.True(a.activeInHierarchy));
            Assert.Equal(3, gelegt.Select(a => a.transform.position).Distinct().Count());
            Assert.All(gelegt, a => Assert.Contains(alle.AlleArtefakte_Positionen, o => o.transform.position == a.transform.position));

            var artefakt = gelegt[1];
            Mission.Klicken(spieler, artefakt.transform.position, new Vector3(0, 0, -2));
            var auto = GameObject.Find("Auto").GetComponent<ArtefaktOrte>();
            Assert.Equal(new[] { artefakt }, auto.GeklauteArtefakte);
            Assert.Equal(auto.ArtefaktSlots[0].transform.position, artefakt.transform.position);
            Assert.False(artefakt.GetComponent<BoxCollider>().enabled);
            Assert.Equal("1", DataToSave.Load("Artefakt_" + artefakt.name, "0"));
            Assert.Equal(2, GameObject.FindGameObjectWithTag("Geist").GetComponent<Geist>().Artefakte_aktiv);
            Assert.Equal(1, GameObject.Find("Fortschritt").GetComponent<fortschritt>().Artefakte);
        }
    }
}
