using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J35_MediaTable
    {
        static Material Bild(GameObject bildschirm) => bildschirm.GetComponent<MeshRenderer>().sharedMaterial;

        [Fact]
        public void J35_the_case_is_put_on_the_media_table_and_video_cameras_put_down_render_onto_its_screens()
        {
            var spieler = J24_PlayerControls.ImHub(() => { DataToSave.Save("AnzahlKoffer", "3"); DataToSave.Save("Geld", "100"); });
            var inv = spieler.GetComponent<SteuerungInventar>();
            var auto = GameObject.Find("AutoInventar").GetComponent<AutoInventar>();
            var tisch = GameObject.Find("Medientisch").GetComponent<MediaMother>();
            Game.Until(() => auto.Obj_Inventar[auto.StartPos_Koffer + 2].gameObject.activeSelf, 200, "the media kit lies in the trunk");
            void Nehmen(int stelle) { Mission.Klicken(spieler, auto.Obj_Inventar[auto.StartPos_Koffer + stelle].position, new Vector3(0, 0, -1.5f)); Input.Tap(KeyCode.Alpha1); Engine.Frames(2); }

            // three video cameras, each taken in hand and put down with G, take the first free screens; with two taken only
            // the case is left in the trunk, and a further kit bought with the magazine lays the third camera beside it
            foreach (var stelle in new[] { 2, 1, 1 })
            {
                if (tisch.Kamera2 != null)
                {
                    Mission.Klicken(spieler, GameObject.Find("Heft").transform.position, new Vector3(0, 0, -1.5f));
                    GameObject.Find("Kaufen").GetComponent<Kaufen>().Koffer.transform.Find("Knopf").GetComponent<Button>().onClick.Invoke();
                    Input.Tap(KeyCode.Escape);
                    Engine.Frames(2);
                }
                Nehmen(stelle);
                Assert.True(inv.VideoKamCam.activeSelf, "the held camera's view is on");
                Input.Tap(KeyCode.G);
                Engine.Frames(2);
            }
            Assert.Empty(inv.Inventar);
            var kameras = new[] { tisch.Kamera1, tisch.Kamera2, tisch.Kamera3 }.Select(k => k.GetComponent<Camera>()).ToArray();
            Assert.Equal(new[] { 0, 1, 2 }, kameras.Select(k => k.transform.parent.GetComponent<Drop>().RenderTextureNummer));

            // the case taken in hand shows the table's places; the use key on the second place puts it down there
            Nehmen(0);
            Assert.True(tisch.StellPlaetze.All(p => p.activeSelf), "with the case in hand the places show");
            var stellPlatz = tisch.StellPlaetze[1].transform.Find("Vorschau/StellPlatz").position;
            spieler.transform.position = stellPlatz + new Vector3(0, -1.7f, -1.5f);
            Engine.Frame();
            Mission.Zielen(spieler, stellPlatz);
            Input.Tap(KeyCode.Mouse1);
            Engine.Frames(2);
            Assert.Empty(inv.Inventar);
            Assert.False(tisch.StellPlaetze[0].activeSelf);
            var platz = tisch.StellPlaetze[1].transform;
            Assert.True(platz.GetChild(0).gameObject.activeSelf && !platz.GetChild(1).gameObject.activeSelf, "the table stands, the preview is gone");
            var bildschirme = platz.GetChild(0).GetComponent<MediaTischContainer>();
            Assert.Equal(tisch.RenderTextrues, kameras.Select(k => k.targetTexture));
            Assert.Equal(tisch.RenderTextrues, new[] { bildschirme.Bildschirm1, bildschirme.Bildschirm2, bildschirme.Bildschirm3 }.Select(b => Bild(b).mainTexture));
            // with all three out, each camera's own little screen shows its picture too
            Assert.Equal(tisch.RenderTextrues, kameras.Select(k => Bild(k.transform.parent.Find("Gehaeuse/Bildschirm").gameObject).mainTexture));

            // the second one taken up again keeps its screen's number, and its screen shows no signal
            Klicken.Auf(kameras[1].transform.parent.gameObject);
            Assert.Equal(1, inv.CamTargetNummer);
            Game.Until(() => Bild(bildschirme.Bildschirm2).name.StartsWith("KeinSignal"), 10, "the freed screen shows no signal");

            // neither its table screen nor its own screen is seen: the first camera stops rendering, and starts again
            var tischBild = bildschirme.Bildschirm1.GetComponent<MeshRenderer>();
            var eigenesBild = kameras[0].transform.parent.Find("Gehaeuse/Bildschirm").GetComponent<MeshRenderer>();
            tischBild.enabled = eigenesBild.enabled = false;
            Engine.Frame();
            Assert.False(kameras[0].enabled || tisch.Kamera1Sichtbar);
            eigenesBild.enabled = true;
            Engine.Frame();
            Assert.True(kameras[0].enabled);

            // the table's speaker shows its light while it plays
            var lautsprecher = platz.GetChild(0).Find("Lautsprecher").GetComponent<AudioSource>();
            lautsprecher.clip = new AudioClip { length = 1 };
            lautsprecher.Play();
            Engine.Frame();
            Assert.True(lautsprecher.transform.GetChild(0).gameObject.activeSelf);
            Game.Until(() => !lautsprecher.transform.GetChild(0).gameObject.activeSelf, 120, "the light goes out after the sound");

            // the video camera in the own hand leaves out the own player's layer (20 for the first player)
            var ego = spieler.GetComponentInChildren<VideoCameraEgoScript>();
            Game.Until(() => ego.LayerAngepasst, 120, "the held camera adjusts its layers");
            Assert.Equal(132465279, ego.Cam.cullingMask);
        }
    }
}
