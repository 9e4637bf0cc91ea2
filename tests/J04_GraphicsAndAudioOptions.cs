using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J04_GraphicsAndAudioOptions
    {
        /// <summary>Clicks the pause menu's entry "Optionen" and then the tab of a page; returns the options window.</summary>
        internal static Transform Optionen(string reiter)
        {
            var pause = GameObject.Find("PauseHUD").GetComponent<Pause>();
            pause.PauseChild.GetComponent<PauseHUD>().PausenMenu_Button_2.GetComponent<Button>().onClick.Invoke();
            Engine.Frame();
            pause.Optionen.transform.Find(reiter).GetComponent<Button>().onClick.Invoke();
            Engine.Frame();
            return pause.Optionen.transform;
        }

        [Fact]
        public void J4_in_the_hub_sliders_and_toggles_apply_quality_shadows_fog_light_and_scaling_and_save_them()
        {
            J30_Journal.Online();
            Input.Tap(KeyCode.Escape); // the pause menu
            Engine.Frames(2);
            var grafik = Optionen("ReiterGrafik").Find("Grafik");
            var qualitaet = grafik.Find("SliderGra");
            Game.Until(() => qualitaet.Find("Text").GetComponent<Text>().text == "high", 300, "the saved quality is shown with its translated name");

            qualitaet.GetComponent<Slider>().value = 1;
            Assert.Equal(1, QualitySettings.GetQualityLevel());
            Assert.Equal("low", qualitaet.Find("Text").GetComponent<Text>().text);
            Assert.Equal("1", DataToSave.Load("Grafik_allgemein", null));

            grafik.Find("SliderGraSchatten").GetComponent<Slider>().value = 1;
            Assert.Equal("1", DataToSave.Load("Grafik_Schatten", null));
            Engine.Frame();
            foreach (var name in new[] { "Deckenlampe", "Sonne" })
            {
                var licht = GameObject.Find(name);
                Assert.Equal(LightShadowResolution.Low, licht.GetComponent<Light>().shadowResolution);
                Assert.Equal(256, licht.GetComponent<HDAdditionalLightData>().shadowResolution.@override);
            }

            grafik.Find("GR").GetComponent<Toggle>().isOn = true;
            GameObject.FindGameObjectWithTag("GlobalVolume").GetComponent<Volume>().sharedProfile.TryGet(out Fog nebel);
            Assert.True(nebel.enableVolumetricFog.value);
            Assert.Equal("1", DataToSave.Load("Grafik_GodRays", null));

            var buffer = GameObject.Find("Spracheinstellungen").GetComponent<OptionenBuffer>();
            Game.Until(() => buffer.TriggerUsable_LichtTyp, 200, "the light type can be changed after a moment");
            grafik.Find("BetterLight").GetComponent<Toggle>().isOn = true;
            Assert.Equal("1", DataToSave.Load("BetterLight", null));
            Engine.Frame();
            Assert.Equal(LightType.Point, GameObject.Find("Deckenlampe").GetComponent<Light>().type);

            grafik.Find("ASO_Opt").GetComponent<Toggle>().isOn = false;
            Assert.False(Object.FindObjectOfType<ASO2Api.ASOApi>().autoLevel);
            Assert.Equal("0", DataToSave.Load("Grafik_ASO", null));

            grafik.Find("Skalierung").GetComponent<Slider>().value = 50;
            Assert.Equal(50, GameObject.Find("DynamicResolution").GetComponent<DynamicResolution>().Prozent);
            Assert.Equal("50", DataToSave.Load("Skalierung", null));

            DataToSave.Save("MusikLaut", "0.25");
            Engine.Frame();
            Assert.Equal(0.25f, GameObject.Find("MusikPlayer").GetComponent<AudioSource>().volume);

            // Escape closes the options, then the pause menu; the player's keys work again
            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            Input.Tap(KeyCode.Escape);
            Engine.Frames(2);
            Assert.False(grafik.parent.gameObject.activeSelf);
            Input.Tap(KeyCode.J);
            Engine.Frame();
            Assert.True(GameObject.Find("Buch").transform.GetChild(0).gameObject.activeSelf, "the journal key opens the journal");
        }
    }
}
