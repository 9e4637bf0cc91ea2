// The player prefab's controls: the character skins with their animators and arm rig, the walking
// (movementplayer: controller, ground check, speeds, sounds), the mouse look's scale and the click's reach, and
// what Spieler's frame loop reaches (blood overlay, breath); the hub's drunk effect and second camera.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Animations.Rigging;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>The component, added if the object has none yet (several parts may reach it).</summary>
        internal static T Komp<T>(GameObject g) where T : Component => g.GetComponent<T>() ?? g.AddComponent<T>();

        static void PlayerPart_Bewegung(GameObject p)
        {
            var kamera = p.transform.GetChild(1).gameObject;
            var arme = kamera.transform.GetChild(1).gameObject;
            // the arms' own camera (camera/arms child 0), which death switches off
            if (arme.transform.childCount == 0) { var c = Obj("ArmeCam", arme); Add<Camera>(c, k => k.enabled = false); Add<AudioListener>(c, a => a.enabled = false); }

            // the 26 skins in 8 characters (Samantha 0-3, Dale 4-7, Ambriel 8-11, Benjamin 12-15, Audrey 16-19,
            // Arthur 20-23, Andre 24, Dennis 25), each with its animator; their arm rigs are one here (art is blank)
            var charakter = p.transform.GetChild(0).gameObject;
            var rig = Obj("Rig", charakter);
            GameObject Arm(string name)
            {
                var arm = Obj(name, rig);
                Add<TwoBoneIKConstraint>(arm);
                foreach (var pos in new[] { "Aktiv", "Inaktiv", "Mitte", "Aktiv2" }) Obj(pos, arm);
                return arm;
            }
            GameObject armPos = Arm("ArmPos"), armPosL = Arm("ArmPosL"), tlLinks = Arm("ArmPos_TL_Links"),
                kofferL = Arm("ArmPos_L_Koffer"), kofferR = Arm("ArmPos_R_Koffer"), ziel = Obj("ArmPosTargetItem", rig);
            Obj("AimR", rig); Obj("AimL", rig);
            var skins = new List<GameObject>();
            var anims = new List<Animator>();
            string[] namen = { "Samantha", "Dale", "Ambriel", "Benjamin", "Audrey", "Arthur", "Andre", "Dennis" };
            int[] anzahl = { 4, 4, 4, 4, 4, 4, 1, 1 };
            for (int n = 0; n < namen.Length; n++)
            {
                var figur = Obj(namen[n], charakter);
                for (int i = 0; i < anzahl[n]; i++)
                {
                    var skin = Obj(namen[n] + "_" + i, figur, active: false);
                    anims.Add(Add<Animator>(skin));
                    Add<RigZuweisungen>(skin, r =>
                    {
                        r.ArmPos = armPos; r.ArmPosL = armPosL; r.ArmPos_TL_Links = tlLinks;
                        r.ArmPos_L_Koffer = kofferL; r.ArmPos_R_Koffer = kofferR; r.ArmPosTargetItem = ziel;
                    });
                    skins.Add(skin);
                }
            }

            var boden = Obj("GroundCheck", p);
            var move = p.GetComponent<movementplayer>();
            move.controller = p.GetComponent<CharacterController>();
            move.SpielerCharakter = skins; move.Anims = anims; move.Anim = anims[0];
            var inv = p.GetComponent<SteuerungInventar>();
            inv.ArmPos = armPos; inv.ArmPosL = armPosL; inv.ArmPos_TL_Links = tlLinks; inv.ArmPos_L_Koffer = kofferL; inv.ArmPos_R_Koffer = kofferR; inv.ArmPosTargetItem = ziel;
            move.Kamera = kamera; move.Ego_Kamera = kamera; move.EigenerCharacter = charakter;
            move.menu = kamera.GetComponent<Mausblick>().menu;
            move.LVLAuswahl = Obj("LVLAuswahl", p, active: false);
            move.groundCheck = boden.transform; move.groundMask = 1;
            move.speed = 2; move.speedMulti = 2;
            move.Ambient = Add<AudioSource>(Obj("Ambient", p));
            move.SchrittSoundClip = Add<AudioSource>(Obj("Schritte", p));

            // the mouse look's scale and the click's reach (the menus they check come from the lobby's part)
            var klick = p.GetComponent<Klick>();
            klick.Cam = kamera.GetComponent<Camera>(); klick.LocalPlayerLayer = 1 << 20; klick.distance = 50;
            var blick = kamera.GetComponent<Mausblick>();
            blick.cam = kamera.GetComponent<Camera>(); blick.MausMultiplikator = 0.01f; blick.ControllerMultiplikator = 10;

            // what Spieler reaches: the blood on the screen, the breath
            var s = p.GetComponent<Spieler>();
            s.DamageObj ??= Obj("DamageObj", kamera, active: false);
            s.Hauch ??= Obj("Hauch", kamera, active: false);
            s.VerboteneItems ??= new List<string>();
            s.AngstbonusMulti = 1;
        }

        /// <summary>The hub's screen effects: the drunk post-processing volume (besoffen, found as "PostProcessing") and
        /// the second camera that shows while no player is there (ZweiteCam on PhotonLobby's ZweiteCamObj).</summary>
        static void HubPart_Bildschirm()
        {
            Nachbearbeitung();
            Komp<Optionen_Steuerung>(GameObject.Find("PauseHUD"));
            var zweite = GameObject.Find("PhotonNetzwerk").GetComponent<PhotonLobby>().ZweiteCamObj;
            if (zweite.GetComponent<ZweiteCam>() == null) { Add<AudioListener>(zweite); Add<ZweiteCam>(zweite); }
        }
    }
}
