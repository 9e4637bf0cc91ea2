using Photon.Pun;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class J35_MediaTable
    {
        static Material Bild(GameObject bildschirm) => bildschirm.GetComponent<MeshRenderer>().sharedMaterial;

        [Fact]
        public void J35_a_placed_video_camera_renders_onto_the_media_table_and_stops_when_no_screen_is_seen()
        {
            J30_Journal.Online();
            var tisch = GameObject.Find("Medientisch").GetComponent<MediaMother>();
            tisch.KofferinHandSynchro(true);
            Engine.Frame();
            Assert.True(tisch.StellPlaetze[0].activeSelf && tisch.StellPlaetze[1].activeSelf, "with the case in hand the places show");

            // the case is put down on the second place (what the case's use key does on a StellPlatz)
            tisch.AusgewaehlterPlatz = tisch.StellPlaetze[1];
            tisch.SynchAusgewaehlt();
            tisch.KofferinHandSynchro(false);
            Engine.Frames(2);
            Assert.False(tisch.StellPlaetze[0].activeSelf);
            var platz = tisch.StellPlaetze[1].transform;
            Assert.True(platz.GetChild(0).gameObject.activeSelf && !platz.GetChild(1).gameObject.activeSelf, "the table stands, the preview is gone");
            var bildschirme = platz.GetChild(0).GetComponent<MediaTischContainer>();
            Assert.Equal("KeinSignal", Bild(bildschirme.Bildschirm1).name.Replace(" (Instance)", ""));

            // a video camera is placed and given the table's first screen
            var drop = PhotonNetwork.Instantiate("Drops/VideoCamera", new Vector3(3, 1, 3), Quaternion.identity, 0);
            int id = drop.GetComponent<PhotonView>().ViewID;
            tisch.KameraSynch(id, 0, false, id);
            Engine.Frames(2);
            var kamera = drop.GetComponent<Drop>().CameraObj.GetComponent<Camera>();
            Assert.Same(tisch.RenderTextrues[0], kamera.targetTexture);
            Assert.Same(tisch.RenderTextrues[0], Bild(bildschirme.Bildschirm1).mainTexture);
            Assert.Null(Bild(bildschirme.Bildschirm2).mainTexture);
            Assert.True(kamera.enabled);

            // neither its table screen nor its own screen is seen: the camera stops rendering, and starts again
            var tischBild = bildschirme.Bildschirm1.GetComponent<MeshRenderer>();
            var eigenesBild = drop.transform.Find("Gehaeuse/Bildschirm").GetComponent<MeshRenderer>();
            tischBild.enabled = eigenesBild.enabled = false;
            Engine.Frame();
            Assert.False(kamera.enabled || tisch.Kamera1Sichtbar);
            eigenesBild.enabled = true;
            Engine.Frame();
            Assert.True(kamera.enabled);

            // the table's speaker shows its light while it plays
            var lautsprecher = platz.GetChild(0).Find("Lautsprecher").GetComponent<AudioSource>();
            lautsprecher.clip = new AudioClip { length = 1 };
            lautsprecher.Play();
            Engine.Frame();
            Assert.True(lautsprecher.transform.GetChild(0).gameObject.activeSelf);
            Game.Until(() => !lautsprecher.transform.GetChild(0).gameObject.activeSelf, 120, "the light goes out after the sound");

            // the video camera in the own hand leaves out the own player's layer (20 for the first player)
            var ego = GameObject.FindWithTag("Player").GetComponentInChildren<VideoCameraEgoScript>();
            Game.Until(() => ego.LayerAngepasst, 120, "the held camera adjusts its layers");
            Assert.Equal(132465279, ego.Cam.cullingMask);
        }
    }
}
