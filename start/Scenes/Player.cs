// The player prefab "EigenePreFabs/Spieler_Alle" that PhotonRoom.CreatePlayer instantiates: the game's player
// scripts with the children they reach by index (0 the character, 1 the camera, 10 the voice with the radio).
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void RegisterPlayer()
        {
            Engine.Prefabs["EigenePreFabs/Spieler_Alle"] = SpielerPrefab;
        }

        static GameObject SpielerPrefab()
        {
            var p = Obj("Spieler_Alle", tag: "Player");
            p.layer = 20;
            var cc = Add<CharacterController>(p, c => { c.height = 1.8f; c.radius = 0.3f; c.center = new Vector3(0, 0.9f, 0); });
            Add<PhotonView>(p, v => v.OwnershipTransfer = OwnershipOption.Takeover);
            Add<AudioSource>(p);

            var charakter = Obj("Charakter", p);
            var anim = Add<Animator>(charakter);
            var kamera = Obj("Kamera", p);
            Obj("Hand", kamera); Add<Animator>(Obj("Arme", kamera));
            kamera.transform.localPosition = new Vector3(0, 1.7f, 0);
            var cam = Add<Camera>(kamera);
            Add<AudioListener>(kamera);
            for (int i = 2; i < 10; i++) Obj("Teil" + i, p);
            var stimme = Obj("Stimme", p);
            Add<AudioSource>(stimme);
            Obj("RadioExtern", stimme);
            var schild = Obj("NamensSchild", p);
            var namensSchild = Add<TextMeshPro>(schild);

            Add<Spieler>(p, s =>
            {
                s.Kamera = kamera; s.EigeneCam = kamera; s.EigenerCharacter = charakter; s.Anim = anim;
                s.NamensSchild = namensSchild; s.HP_Max = 100; s.SpielerCollider = cc;
                s.AngstVolume = Add<Volume>(Obj("AngstVolume", p)); s.KaltVolume = Add<Volume>(Obj("KaltVolume", p));
                s.Rolle_Medium_Volume = Add<Volume>(Obj("MediumVolume", p)); s.SpinnenNetzVolume = Add<Volume>(Obj("SpinnenNetzVolume", p));
                s.SireneSingtVolume = Add<Volume>(Obj("SireneVolume", p));
                s.Einbildungen = Obj("Einbildungen", p, active: false);
                s.RadialStimme = Add<AudioSource>(Obj("RadialStimme", p));
            });
            Add<Steuerrung>(p);
            Add<movementplayer>(p);
            Add<SteuerungInventar>(p);
            Add<Klick>(p, k => k.InputActions = new SpielerInput().asset);
            Add<Teleport>(p);
            Add<ExperteAuszeichnung>(p);
            Add<Mausblick>(kamera, m => m.menu = Obj("MausblickMenu", kamera));
            Parts("PlayerPart_", p);
            return p;
        }
    }
}
