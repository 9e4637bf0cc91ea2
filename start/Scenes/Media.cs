// The media table, in the hub and in each house: MediaMother with its places for the media case; each place holds the table
// (MediaTischContainer, three screens, the camera lamps and the speaker with Medium_Sound) and the preview
// one clicks to put the case down. Placed video cameras ("Drops/VideoCamera": the camera and its own
// screen) render into the table's render textures. On the player: the held video camera's view
// (VideoCameraEgoScript, SteuerungInventar.VideoKamCam), which leaves out the own player's layer.
using System.Linq;
using UnityEngine;

namespace GameStart
{
    public static partial class SceneTable
    {
        static RenderTexture[] MedienTexturen() => Enumerable.Range(1, 3).Select(i => new RenderTexture(256, 256, 16) { name = "Kamera" + i }).ToArray();

        /// <summary>One material per camera showing its render texture, and the fourth for a screen without a camera.</summary>
        static Material[] MedienMaterialien(RenderTexture[] texturen) =>
            texturen.Select(t => new Material { name = "Bild" + t.name, mainTexture = t }).Append(new Material { name = "KeinSignal" }).ToArray();

        static GameObject Bildschirm(string name, GameObject parent, Material bild)
        {
            var g = Obj(name, parent);
            Add<MeshRenderer>(g, r => r.sharedMaterial = bild);
            return g;
        }

        static void Register_Media()
        {
            // the items' part (Register_Drops) may have registered the plain drop: complete that one
            Engine.Prefabs.TryGetValue("Drops/VideoCamera", out var basis);
            Engine.Prefabs["Drops/VideoCamera"] = () => VideoKameraDrop(basis?.Invoke());
        }

        /// <summary>A placed video camera: child 0 its body with the screen (child 0), child 1 the camera (CameraObj).</summary>
        static GameObject VideoKameraDrop(GameObject drop)
        {
            if (drop == null)
            {
                drop = Obj("VideoCamera");
                Add<Photon.Pun.PhotonView>(drop);
                Add<BoxCollider>(drop, b => b.size = new Vector3(0.3f, 0.3f, 0.3f));
                Add<Rigidbody>(drop);
                Add<Drop>(drop);
            }
            var gehaeuse = Obj("Gehaeuse", drop);
            Bildschirm("Bildschirm", gehaeuse, null);
            var kamera = Obj("Kamera", drop);
            Add<Camera>(kamera);
            var d = drop.GetComponent<Drop>();
            d.CameraObj = kamera; d.BezeichnungGegendstand = "VideoCamera";
            return drop;
        }

        static void HubPart_Media() => Medientisch(500);

        /// <summary>A house has its own table for the cameras placed in the mission.</summary>
        static void HousePart_Media() => Medientisch(502);

        static void Medientisch(int view)
        {
            var texturen = MedienTexturen();
            var materialien = MedienMaterialien(texturen);
            var mutter = Obj("Medientisch");
            mutter.transform.position = new Vector3(6, 0, 4);
            View(mutter, view);
            var plaetze = Enumerable.Range(1, 2).Select(i =>
            {
                var platz = Obj("Platz" + i, mutter, active: false);
                platz.transform.localPosition = new Vector3(i * 2, 0, 0);
                var tisch = Obj("Tisch", platz, active: false);
                Add<MediaTischContainer>(tisch, c =>
                {
                    c.Bildschirm1 = Bildschirm("Bildschirm1", tisch, materialien[3]);
                    c.Bildschirm2 = Bildschirm("Bildschirm2", tisch, materialien[3]);
                    c.Bildschirm3 = Bildschirm("Bildschirm3", tisch, materialien[3]);
                    c.Kamera1 = Obj("Lampe1", tisch); c.Kamera2 = Obj("Lampe2", tisch); c.Kamera3 = Obj("Lampe3", tisch);
                });
                var lautsprecher = Obj("Lautsprecher", tisch);
                Add<AudioSource>(lautsprecher);
                Obj("Anzeige", lautsprecher, active: false);
                Add<Medium_Sound>(lautsprecher);
                var vorschau = Obj("Vorschau", platz);
                Add<BoxCollider>(Obj("StellPlatz", vorschau), b => b.size = new Vector3(1, 0.2f, 1));
                return platz;
            }).ToArray();
            Add<MediaMother>(mutter, m => { m.StellPlaetze = plaetze; m.RenderTextrues = texturen; m.AlleMaterials = materialien; });
        }

        static void PlayerPart_Media(GameObject player)
        {
            var texturen = MedienTexturen();
            var videoKamera = Obj("VideoKameraEgo", player.transform.GetChild(1).gameObject);
            var cam = Add<Camera>(Obj("Kamera", videoKamera));
            Add<VideoCameraEgoScript>(videoKamera, v =>
            {
                v.Spieler = player; v.Cam = cam; v.CameraObj = cam.gameObject;
                v.RenderTextrues = texturen; v.AlleMaterials = MedienMaterialien(texturen);
                v.Bildschirm = Bildschirm("Bildschirm", videoKamera, v.AlleMaterials[3]);
            });
            cam.gameObject.SetActive(false);
            // the held camera's view, on while it is in the own hand; its body moves between the normal and the zoom position
            var inv = player.GetComponent<SteuerungInventar>();
            inv.VideoKamCam = cam.gameObject;
            var hand = inv.Ego_VideoCam.GetComponent<ObjektFunktion>();
            hand.KameraNormalPosObj = Obj("KameraNormalPos", inv.Ego_VideoCam);
            hand.KameraZoomPosObj = Obj("KameraZoomPos", inv.Ego_VideoCam);
            hand.KameraZoomPosObj.transform.localPosition = new Vector3(-0.2f, 0.1f, -0.2f);
            hand.KameraBeweglichImInventarObj = new System.Collections.Generic.List<GameObject> { Obj("Kamerakoerper", inv.Ego_VideoCam) };
        }
    }
}
