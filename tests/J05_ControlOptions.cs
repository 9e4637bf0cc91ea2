using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J05_ControlOptions
    {
        /// <summary>The controls page of the options, in the main menu or, online, in the hub with the own player.</summary>
        static Transform Steuerung(bool online)
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            if (online)
            {
                Laden.OnlineKlicken();
                Game.Until(() => Game.Scene == "MainMenuAfterStart" && GameObject.FindWithTag("Player") != null, 600, "the own player is in the hub");
                Engine.Frames(60);
                Input.Tap(KeyCode.Escape); // the pause menu
                Engine.Frames(2);
            }
            return J04_GraphicsAndAudioOptions.Optionen("ReiterSteuerung").Find("Steuerung");
        }

        // one click a frame: each change saves the whole save file, and none may lose the one before
        static void Schalten(Transform seite, string name, bool an) { seite.Find(name).GetComponent<Toggle>().isOn = an; Engine.Frame(); }

        [Fact]
        public void J5_a_rebound_key_is_saved_and_used_and_the_control_options_are_saved_and_applied()
        {
            var seite = Steuerung(online: true);
            var taste = seite.Find("Taste_Laufen_Front");
            taste.GetComponent<Button>().onClick.Invoke();
            Assert.True(taste.GetChild(0).GetComponent<TastenBelegungUI>().WaitForKeyNewInput);
            Input.Tap(KeyCode.I);
            Game.Until(() => !taste.GetChild(0).GetComponent<TastenBelegungUI>().WaitForKeyNewInput, 20, "the next key pressed is taken");
            Engine.Frames(2);
            Assert.Equal("<Keyboard>/i", DataToSave.Load("Laufen_Front_Down", null));
            Input.Press(KeyCode.W);
            Assert.False(SpielerInput_Tasten.IsPressedDown("Laufen_Front"));
            Input.Press(KeyCode.I);
            Assert.True(SpielerInput_Tasten.IsPressedDown("Laufen_Front"));
            Input.Release(KeyCode.W); Input.Release(KeyCode.I);

            var spieler = GameObject.FindWithTag("Player");
            Schalten(seite, "Controller", true);
            Assert.True(ControllerOptionen.FindeControlerObj().GetComponent<ControllerMouseCursor>().Controller);
            Schalten(seite, "InvertiertY", true);
            Assert.True(spieler.transform.GetChild(1).GetComponent<Mausblick>().InvertedY);
            Schalten(seite, "HeadBobbing", false);
            Assert.False(spieler.transform.GetChild(1).GetComponent<InventarAußenFollow>().AußenInventarAktiv);
            Schalten(seite, "OneClickDoors", true);
            Schalten(seite, "HoverText_BezeichnungObj", false);
            Assert.False(spieler.GetComponent<HoverTextSchrift>().Hover_Text_Aktiviert);
            seite.Find("FadenkreuzGroesse").GetComponent<Slider>().value = 0.8f;
            Engine.Frames(2);
            seite.Find("SymbolRechts").GetComponent<Button>().onClick.Invoke();
            Engine.Frames(2);
            var fadenkreuz = spieler.transform.GetChild(1).GetChild(0).GetChild(6).GetChild(0);
            Assert.Equal(0.8f, fadenkreuz.localScale.x);
            Assert.Equal("Fadenkreuz2", fadenkreuz.GetComponent<RawImage>().texture.name);
            seite.Find("MausEmpfindlichkeit").GetComponent<Slider>().value = 220;
            Engine.Frames(2);
            Assert.Equal(220, spieler.transform.GetChild(1).GetComponent<Mausblick>().mouseSensitivity); // taken while the pause menu is open

            foreach (var (key, wert) in new[] { ("UseController", "1"), ("InvertedY", "1"), ("HeadBobbing", "0"), ("OneClickDoors", "1"), ("Hover_Text", "0"), ("Fadenkreuz_Size", "0.8"), ("Fadenkreuz_Symbol", "1"), ("MausEmpfindlichkeit", "220") })
                Assert.Equal(wert, DataToSave.Load(key, null));

            Game.Boot("MainMenu", sameFolder: true); // a restart: the mouse slider opens on the saved sensitivity
            Engine.Frames(3);
            Assert.Equal(220, J04_GraphicsAndAudioOptions.Optionen("ReiterSteuerung").Find("Steuerung/MausEmpfindlichkeit").GetComponent<Slider>().value);
        }

        [Fact]
        public void J5_escape_is_refused_as_a_key_and_the_old_binding_stays()
        {
            var taste = Steuerung(online: false).Find("Taste_Laufen_Front");
            taste.GetComponent<Button>().onClick.Invoke();
            Input.Tap(KeyCode.Escape);
            Game.Until(() => !taste.GetChild(0).GetComponent<TastenBelegungUI>().WaitForKeyNewInput, 20, "the rebinding ends");
            Assert.Null(DataToSave.Load("Laufen_Front_Down", null));
            Input.Press(KeyCode.W);
            Assert.True(SpielerInput_Tasten.IsPressedDown("Laufen_Front"));
        }
    }
}
