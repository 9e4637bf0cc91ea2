// Playing the creature: the creature prefab "EigenePreFabs/Kreatur" (House.cs) gets what a player who plays
// it uses: its camera "GeistKamera" with SpielerKreaturSteuerung and the HUD (bars, two power-up slots, "playing
// as", the tip), the camera effects with and without a hunt, the list of interactions within sight
// (SpielerKreaturInteraktionen, an entry per "KreaturSteuerung/Aktion") and the destroyed note. The house gets the
// power-ups' places (the creature's targets, six of them); "MultiplayerInst/PowerUpKreatur" is a power-up lying there.
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void Register_KreaturSpielen()
        {
            var kreatur = Engine.Prefabs["EigenePreFabs/Kreatur"];
            Engine.Prefabs["EigenePreFabs/Kreatur"] = () => { var k = kreatur(); KreaturSteuerung(k); return k; };
            Engine.Prefabs["MultiplayerInst/PowerUpKreatur"] = PowerUpPrefab;
            Engine.Prefabs["KreaturSteuerung/Aktion"] = () => { var a = Obj("Aktion"); Add<Text>(a); Label("Name", a); return a; };
        }

        static GameObject PowerUpSlot(string name, GameObject parent)
        {
            var slot = Obj(name, parent);
            Add<RawImage>(Obj("Logo", slot)); Obj("Rahmen", slot); Label("Name", slot, "-");
            return slot;
        }

        static void KreaturSteuerung(GameObject k)
        {
            var geist = k.GetComponent<Geist>();
            var kamera = Obj("GeistKamera", k, active: false);
            kamera.transform.localPosition = new Vector3(0, 1.8f, 0);
            Add<Camera>(kamera);
            var hud = Obj("HUD", kamera);
            Image Balken(string name) => Add<Image>(Obj(name, hud));
            var slots = Obj("PowerUps", hud);
            var spielenAls = Obj("PlayingAs", hud);
            Obj("Titel", spielenAls); Obj("Klein", spielenAls); Obj("Gross", spielenAls, active: false);
            Add<PlayingAs>(spielenAls, p => { p.Kreatur = k; p.KreaturText = Label("Kreatur", spielenAls).gameObject; });
            Add<SpielerKreaturSteuerung>(kamera, s =>
            {
                s.geistObj = k; s.MausMultiplikator = 1; s.ControllerMultiplikator = 1;
                s.HP_fill = Balken("HP"); s.Angriff_fill = Balken("Angriff"); s.Aggro_fill = Balken("Aggro"); s.Power_fill = Balken("Macht");
                s.PowerUpSlots = slots; s.PowerUp1 = PowerUpSlot("PowerUp1", slots); s.PowerUp2 = PowerUpSlot("PowerUp2", slots);
                s.PlayingAs = spielenAls; s.DuBistGetarnt = Obj("DuBistGetarnt", hud, active: false);
                s.PressLeftClickGO = Obj("Linksklick", hud, active: false); s.trans = new Texture2D { name = "Leer" };
            });
            geist.GeistKamera = kamera;
            geist.GeistKameraEffektBeiJagd = Add<Volume>(Obj("EffektJagd", kamera, active: false)).gameObject;
            geist.GeistKameraEffektOhneJagd = Add<Volume>(Obj("EffektOhneJagd", kamera)).gameObject;
            geist.ZerstörtEinblendung = Obj("Zerstoert", hud, active: false);
            var interaktionen = Obj("Interaktionen", hud);
            Add<deepl_integration>(interaktionen);
            Add<SpielerKreaturInteraktionen>(interaktionen, i =>
            {
                i.Content = Obj("Liste", interaktionen);
                i.KreuzDrehen_OR = "Turn cross"; i.Werfen_OR = "Throw object"; i.LichtBenutzen_OR = "Use light switch"; i.BreakLight_OR = "Break light";
                i.TV_OR = "Turn on TV"; i.Telephone_OR = "Ring telephone"; i.Piano_OR = "Play piano"; i.Knock_OR = "Knock on wall";
                i.Sicherung_OR = "Toggle fuse box"; i.Wandschrift_OR = "Write on wall"; i.Schrei_OR = "Scream";
            });
            geist.GeistInteraktionenObj = interaktionen;
        }

        /// <summary>A power-up lying in the house: its logos (one per kind), its captions and the trigger the creature walks into.</summary>
        static GameObject PowerUpPrefab()
        {
            var p = Obj("PowerUpKreatur");
            Add<SphereCollider>(p, c => { c.radius = 0.5f; c.isTrigger = true; });
            Add<KreaturPowerUp>(p, u =>
            {
                for (int i = 0; i < 6; i++)
                    u.PowerUpLogos.Add(Add<MeshRenderer>(Obj("Logo" + i, p), r => r.sharedMaterial = new Material { name = "PowerUp" + i, mainTexture = new Texture2D { name = "PowerUp" + i } }).gameObject);
                u.Schriften.Add(Add<TextMeshPro>(Obj("Schrift", p)).gameObject);
            });
            return p;
        }
    }
}
