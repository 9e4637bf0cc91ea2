using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J04_GraphicsAndAudioOptions
    {
        [Fact]
        public void J4_sliders_and_toggles_apply_quality_shadows_fog_light_and_scaling_and_save_them()
        {
            Game.Boot("MainMenu", web: true);
            var grafik = GameObject.Find("PauseHUD").GetComponent<Pause>().Optionen.transform.Find("Grafik");
            grafik.parent.gameObject.SetActive(true);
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
        }
    }
}
