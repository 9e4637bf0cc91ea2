using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J26_Equipment
    {
        /// <summary>What the tests take into the house: the trunk holds these (the saved counts).</summary>
        internal static void ImAuto(params string[] gegenstände)
        {
            foreach (var g in gegenstände) DataToSave.Save("Anzahl" + g, "1");
        }

        /// <summary>The player clicks the item in the car's trunk (its place named as Klick knows it) and puts it in hand with its
        /// number key (with full hands, G first drops the one in hand); then the player is back where it stood.</summary>
        internal static ObjektFunktion AusDemAuto(GameObject spieler, string platz, string feld)
        {
            var inv = spieler.GetComponent<SteuerungInventar>();
            var wo = spieler.transform.position;
            if (inv.Inventar.Count == 5) { Input.Tap(KeyCode.G); Engine.Frames(2); }
            var auto = GameObject.Find("AutoInventar").GetComponent<AutoInventar>();
            Mission.Klicken(spieler, auto.Obj_Inventar.First(t => t.name == platz && t.gameObject.activeSelf).position, new Vector3(0, 0, -1.5f));
            Input.Tap(KeyCode.Alpha0 + inv.Inventar.Count);
            Engine.Frames(2);
            spieler.transform.position = wo;
            Engine.Frame();
            return ((GameObject)typeof(SteuerungInventar).GetField("Ego_" + feld).GetValue(inv)).GetComponent<ObjektFunktion>();
        }

        internal static void Benutzen(GameObject spieler, Vector3 ziel, int frames = 3)
        {
            Mission.Zielen(spieler, ziel);
            Input.Tap(KeyCode.Mouse1);
            Engine.Frames(frames);
        }

        [Fact]
        public void J26_emf_thermometer_shotgun_salt_chalk_motion_detector_sake_and_shovel_work_as_used()
        {
            var spieler = Mission.Betreten(vorher: () => ImAuto("EMF", "Thermo", "Flinten", "Salz", "Kreide", "BMelder", "Alk", "Schaufel"));
            var inv = spieler.GetComponent<SteuerungInventar>();
            var geist = GameObject.FindGameObjectWithTag("Geist").GetComponent<Geist>();
            spieler.transform.position = new Vector3(1.5f, 0, 15);

            // EMF: on with the use key; while the creature shows EMF the level rises as the player comes closer
            var emf = AusDemAuto(spieler, "EMF", "EMF");
            Benutzen(spieler, spieler.transform.position + Vector3.forward);
            foreach (var (abstand, stufe) in new[] { (7.5f, 1), (5.5f, 3), (3f, 5) })
            {
                spieler.transform.position = geist.transform.position - new Vector3(0, 0, Mathf.Sqrt(abstand * abstand - 1.7f * 1.7f));
                geist.ZeigtBeweise = geist.ZeigtEMF = true; // while the creature shows EMF
                Engine.Frame();
                Assert.Equal((stufe, stufe), (emf.EMF_LampenStufe, inv.EMF_Stufe));
            }

            // thermometer: room temperature, freezing once a creature that shows cold comes into the room
            Haus.Betritt(geist.gameObject, "Küche");
            var thermo = AusDemAuto(spieler, "Thermo", "Thermo");
            Benutzen(spieler, spieler.transform.position + Vector3.forward);
            Assert.InRange(thermo.Temperatur, 15, 17);
            Assert.Equal(thermo.Temperatur.ToString(), thermo.TemperaturText[0].GetComponent<TextMesh>().text);
            geist.ReagiertAufTemp = geist.MinusGrade = true; // a creature that shows cold
            spieler.transform.position = new Vector3(1.5f, 0, 15);
            Haus.Betritt(geist.gameObject, "Wohnzimmer");
            for (int i = 0; i < 2; i++) { geist.ZeigtBeweise = true; Engine.Frame(); } // while it shows evidence
            Assert.InRange(thermo.Temperatur, -10, 4);

            // shotgun with salt: the creature is hit (HP and aggression down), one shell used
            var flinte = AusDemAuto(spieler, "Flinte", "Flinte");
            int hp = geist.HP;
            geist.AggroLevel = 60;
            Benutzen(spieler, geist.transform.position + Vector3.up);
            Assert.Equal((hp - 5, 1), (geist.HP, flinte.Munition));
            Assert.InRange(geist.AggroLevel, 10, 11);

            // salt: two piles on the floor, a salt bridge between them
            spieler.transform.position = new Vector3(1.5f, 0, 15);
            var salz = AusDemAuto(spieler, "Salz", "Salz");
            Benutzen(spieler, new Vector3(1.5f, 0, 16.5f), 60);
            Benutzen(spieler, new Vector3(2.3f, 0, 16.5f), 60);
            Assert.Equal(new[] { "MittelSalzhaufen", "Salzhaufen", "Salzhaufen" }, GameObject.FindGameObjectsWithTag("Salz").Select(g => g.name).OrderBy(n => n));
            Assert.Equal(1, salz.Munition);

            // chalk: a pentagram on the floor
            AusDemAuto(spieler, "Kreide", "Kreide");
            Benutzen(spieler, new Vector3(-1.5f, 0, 17));
            var penta = Object.FindObjectsOfType<Pentagram>().Single();
            Assert.True((penta.transform.position - new Vector3(-1.5f, 0.04f, 17)).magnitude < 0.01f);

            // motion detector on the wall: it spans its beam and sounds when the creature crosses it
            spieler.transform.position = new Vector3(4, 0, 15.5f);
            AusDemAuto(spieler, "BMelder", "BMelder");
            Benutzen(spieler, new Vector3(4.9f, 1.5f, 15.5f));
            spieler.transform.position = new Vector3(3, 0, 13.5f); // out of the beam
            var melder = Object.FindObjectOfType<BMelder>();
            Game.Until(() => melder.ColliderErstellt, 500, "the beam spans the room to the wall opposite");
            Assert.DoesNotContain("BMelder", inv.Inventar);
            Engine.Frames(250);
            geist.transform.position = new Vector3(0, 0, 15.5f); // the creature crosses the beam
            Engine.Frames(2); // the alarm comes back from the server
            Assert.True(melder.Audio.isPlaying && melder.InfraLicht[0].GetComponent<Light>().enabled, "the alarm sounds");

            // sake: the screen sways while no window is open
            AusDemAuto(spieler, "Alk", "Alk");
            Benutzen(spieler, spieler.transform.position + Vector3.forward, 20);
            var rausch = GameObject.Find("PostProcessing");
            Assert.True(rausch.GetComponent<besoffen>().betrunken);
            Assert.InRange(rausch.GetComponent<UnityEngine.Rendering.Volume>().weight, 0.15f, 0.25f);

            // shovel: two digs open the grave down to the coffin
            var grab = GameObject.Find("Gräber").GetComponent<NamenSammlung>().Grab_1.GetComponent<Grab>();
            spieler.transform.position = grab.transform.position + new Vector3(0, 0, -2);
            AusDemAuto(spieler, "Schaufel", "Schaufel");
            Benutzen(spieler, grab.transform.Find("Erde").position, 150);
            Benutzen(spieler, grab.transform.Find("Erde").position, 150);
            Assert.Equal(2, grab.Stufe);
            Assert.True(grab.SargOffen.activeSelf && grab.Skelett.activeSelf);
        }

        [Fact]
        public void J26_emf_caps_at_4_without_emf5_chalk_needs_room_salt_holds_only_who_fears_it_and_the_open_grave_takes_salt_and_gasoline_and_burns()
        {
            var spieler = Mission.Betreten(vorher: () => { ImAuto("EMF", "Salz", "Benzin", "Schaufel", "FZ"); DataToSave.Save("AnzahlKreide", "2"); });
            var geist = GameObject.FindGameObjectWithTag("Geist").GetComponent<Geist>();
            spieler.transform.position = new Vector3(1.5f, 0, 15);

            var emf = AusDemAuto(spieler, "EMF", "EMF");
            Benutzen(spieler, spieler.transform.position + Vector3.forward);
            geist.EMF5 = false;
            spieler.transform.position = geist.transform.position - new Vector3(0, 0, 2);
            geist.ZeigtBeweise = geist.ZeigtEMF = true;
            Engine.Frame();
            Assert.Equal(4, emf.EMF_LampenStufe);

            spieler.transform.position = new Vector3(1.5f, 0, 15);
            AusDemAuto(spieler, "Kreide", "Kreide");
            Benutzen(spieler, new Vector3(0, 0, 17), 60);
            Input.Tap(KeyCode.G); Engine.Frames(2); // the used box is put down, a full one taken
            var kreide = AusDemAuto(spieler, "Kreide", "Kreide");
            Benutzen(spieler, new Vector3(1.5f, 0, 17), 60); // 1.5 m from the first: no room
            Assert.Single(Object.FindObjectsOfType<Pentagram>());
            Assert.Equal(1, kreide.Munition);

            AusDemAuto(spieler, "Salz", "Salz");
            Benutzen(spieler, new Vector3(1.5f, 0, 16.5f), 60);
            var haufen = GameObject.Find("Salzhaufen").GetComponent<SalzHaufenCollision>();
            geist.ReagiertAufSalz = false;
            geist.transform.position = haufen.transform.position; // the creature steps into the pile
            Engine.Frame();
            Assert.True(haufen.Betreten.activeSelf && !haufen.Obstacle.activeSelf, "it walks through and leaves tracks");
            geist.ReagiertAufSalz = true;
            geist.transform.position = haufen.transform.position + new Vector3(0, 0, 2); // out and in again
            Engine.Frame();
            geist.transform.position = haufen.transform.position;
            Engine.Frame();
            Assert.True(haufen.Obstacle.activeSelf, "it is held");

            var grab = Object.FindObjectsOfType<Grab>().Single(g => g.Vorname == geist.Vorname && g.Nachname == geist.Nachname); // the creature's
            var zone = grab.transform.Find("BenzinZone").position;
            spieler.transform.position = grab.transform.position + new Vector3(0, 0, -2);
            var benzin = AusDemAuto(spieler, "Benzin", "Benzin");
            Benutzen(spieler, zone, 150);
            Assert.False(grab.BenzinDrauf, "a closed grave takes no gasoline");
            AusDemAuto(spieler, "Schaufel", "Schaufel");
            Benutzen(spieler, grab.transform.Find("Erde").position, 150);
            Benutzen(spieler, grab.transform.Find("Erde").position, 150);
            Input.Tap(KeyCode.Alpha3); Engine.Frames(2); // the salt again
            Mission.Zielen(spieler, zone);
            Engine.Frames(2);
            var salzLook = grab.Salz.GetComponentInChildren<MeshRenderer>();
            Assert.True(grab.SalzVorschau_aktiv && salzLook.sharedMaterial == grab.Salz_Vorschau, "the salt shows where it would go");
            Benutzen(spieler, zone, 60);
            Assert.True(grab.SalzDrauf && salzLook.sharedMaterial == grab.Salz_Normal);
            Input.Tap(KeyCode.Alpha4); Engine.Frames(2);
            Benutzen(spieler, zone, 60);
            Assert.True(grab.BenzinDrauf && benzin.Munition == 0);
            Assert.Equal(grab.Grab_Nass, grab.SargOffen.GetComponent<MeshRenderer>().sharedMaterial);

            // the lighter, lit with the use key and used at the soaked grave, sets it on fire
            var feuerzeug = AusDemAuto(spieler, "Feuerzeug", "FZ");
            Benutzen(spieler, zone);
            Assert.True(feuerzeug.FeuerZeugAn && !geist.GrabAngezündet);
            Benutzen(spieler, zone);
            Assert.True(geist.GrabAngezündet && feuerzeug.Audio.isPlaying);
        }

        [Fact]
        public void J26_in_the_hub_without_a_creature_the_emf_switches_on_and_is_put_down()
        {
            var spieler = J24_PlayerControls.ImHub(() => ImAuto("EMF"));
            var inv = spieler.GetComponent<SteuerungInventar>();
            AusDemAuto(spieler, "EMF", "EMF");
            Benutzen(spieler, spieler.transform.position + Vector3.forward);
            Assert.True(inv.EMF_AnOderAus && inv.EMF_An[0].activeSelf && !inv.EMF_Aus[0].activeSelf, "its display is on");
            Input.Tap(KeyCode.G);
            Engine.Frames(3);
            Assert.Empty(inv.Inventar);
            Assert.True(GameObject.Find("EMF").GetComponent<Drop>().Device_On, "it lies there switched on");
        }
    }
}
