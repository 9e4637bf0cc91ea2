// The hub's options (language, graphics and audio, controls, voice chat): the objects the option
// scripts find in the hub ("Spracheinstellungen" completed, music player, ASO, global volume, lights, dynamic
// resolution, controller cursor, texts that follow the language) and the options window of the pause menu
// (Pause.Optionen, opened by the pause menu's entry) with its page tabs and four pages of sliders, toggles, buttons and the
// language buttons.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

namespace GameStart
{
    public static partial class SceneTable
    {
        static void HubPart_Optionen()
        {
            var aso = Obj("ASO");
            Add<ASO>(aso);
            var asoApi = Add<ASO2Api.ASOApi>(aso);
            var musik = Obj("MusikPlayer");
            Add<AudioSource>(musik);
            Add<OnlySoundVolumeCorrcetion>(musik);
            var pauseHud = GameObject.Find("PauseHUD");
            var buffer = GameObject.Find("Spracheinstellungen").GetComponent<OptionenBuffer>();
            buffer.aso = asoApi;
            buffer.PauseMenü = pauseHud;
            if (GameObject.Find("SprachenRessourceObj") == null) Add<SprachenRessource>(Obj("SprachenRessourceObj"));

            var profil = ScriptableObject.CreateInstance<VolumeProfile>();
            profil.Add<Fog>();
            Add<Volume>(Obj("GlobalVolume", tag: "GlobalVolume"), v => v.sharedProfile = profil);
            var dynamisch = Obj("DynamicResolution");
            Add<DynamicResolution>(dynamisch);
            var lampe = Obj("Deckenlampe");
            Add<Light>(lampe); Add<HDAdditionalLightData>(lampe);
            Add<LichtSchattenUpdater>(lampe, l => l.BetterLightsErlauben = true);
            var sonne = Obj("Sonne");
            Add<Light>(sonne, l => l.type = LightType.Directional); Add<HDAdditionalLightData>(sonne);
            Add<AutoLichtUpdater>(sonne);
            var cursor = Obj("ControllerMouseCursor", Obj("ControllerMouseCursorParent"));
            Obj("Zeiger", cursor);
            Add<ControllerMouseCursor>(cursor, c => c.InputActions = new SpielerInput().asset);

            // texts that follow the language: the welcome sign and the journal/summary texts
            var willkommen = Obj("Willkommen");
            Add<TextMeshPro>(willkommen);
            Add<deepl_integration>(willkommen, d => d.TMProBool = true);
            Add<Sprache_Text>(willkommen);
            var buchTexte = Obj("BuchTexte");
            Add<LocalizationUpdateComponentText>(buchTexte, l =>
            {
                foreach (var f in typeof(LocalizationUpdateComponentText).GetFields().Where(f => f.FieldType == typeof(GameObject)))
                {
                    var g = Obj(f.Name, buchTexte);
                    if (Regex.IsMatch(f.Name, "^Buch_Seite_34_([3-9]|10)$")) Add<TextMeshPro>(g); else Add<Text>(g);
                    f.SetValue(l, g);
                }
            });

            var pause = pauseHud.GetComponent<Pause>();
            if (pause.Optionen.GetComponent<OptionenSeiten>() == null) OptionenFenster(pause.Optionen, pauseHud);
            var fenster = pause.Optionen.transform;
            fenster.Find("Grafik/Skalierung").GetComponent<AuflösungAnpassen>().DynamicResObj = dynamisch;
            // OptionenGrafikControll follows the active scene and is kept across scenes from the first hub (the main menu), whose
            // player comes later: its Start loads the saved key bindings and leaves the input on the Intro map
            var grafikObj = GameObject.Find("OptionenGrafik");
            if (grafikObj.GetComponent<OptionenGrafikControll>() == null)
            {
                Add<OptionenGrafikControll>(grafikObj, c =>
                {
                    c.GodRayToggle = fenster.Find("Grafik/GR").GetComponent<Toggle>();
                    c.BetterLightsToggle = fenster.Find("Grafik/BetterLight").GetComponent<Toggle>();
                });
                UnityEngine.Object.DontDestroyOnLoad(grafikObj);
            }
        }

        /// <summary>"Spracheinstellungen" with the options buffer, which the graphics options (kept across scenes) and the lights
        /// read in every scene, and the ASO and music player its Start reads: for the scenes without the hub's part.</summary>
        internal static void OptionenBufferObjekte()
        {
            var optionen = GameObject.Find("Spracheinstellungen") ?? Obj("Spracheinstellungen");
            if (optionen.GetComponent<spracheinstellungen>() == null) Add<spracheinstellungen>(optionen);
            var aso = Obj("ASO");
            Add<ASO>(aso);
            Add<OptionenBuffer>(optionen, b => b.aso = Add<ASO2Api.ASOApi>(aso));
            Add<AudioSource>(Obj("MusikPlayer"));
        }

        /// <summary>The options window (kept with the pause menu across scenes): pages Grafik, Steuerung, Sprachchat, Sprache.</summary>
        static void OptionenFenster(GameObject fenster, GameObject pauseHud)
        {
            var grafik = Obj("Grafik", fenster);
            var steuerung = Obj("Steuerung", fenster);
            var sprachchat = Obj("Sprachchat", fenster);
            var sprache = Obj("Sprache", fenster);
            var seiten = Add<OptionenSeiten>(fenster, s => { s.Option_1 = grafik; s.Option_2 = steuerung; s.Option_3 = sprachchat; s.Option_4 = sprache; });
            // the page tabs, and the pause menu's entry that opens the window in place of the menu's buttons
            foreach (var (name, klick) in new (string, UnityAction)[] { ("ReiterGrafik", seiten.AktuelleSeite_0), ("ReiterSteuerung", seiten.AktuelleSeite_1), ("ReiterSprachchat", seiten.AktuelleSeite_2), ("ReiterSprache", seiten.AktuelleSeite_3) })
                Add<Button>(Obj(name, fenster)).onClick.AddListener(klick);
            var hud = pauseHud.GetComponent<Pause>().PauseChild.GetComponent<PauseHUD>();
            Add<Button>(hud.PausenMenu_Button_2).onClick.AddListener(() =>
            {
                fenster.SetActive(true);
                foreach (var g in new[] { hud.PausenMenu_Button_1, hud.PausenMenu_Button_2, hud.PausenMenu_Button_3, hud.PausenMenu_Button_4, hud.PausenMenu_Button_5, hud.PausenMenu_Button_6, hud.PausenMenu_Button_7, hud.PausenMenu_Einblendungen_Sonstiges })
                    g.SetActive(false);
            });
            foreach (var name in new[] { "Optionen", "Lautstärke" })
            {
                var t = Label(name, fenster);
                Add<deepl_integration>(t.gameObject);
                Add<Sprache_Text>(t.gameObject);
            }

            // graphics
            OptionSlider("SliderGra", grafik, 5, g => g.ChangeQuality, g =>
            {
                g.OR_SliderGra_SehrNiedrig = "very low"; g.OR_SliderGra_Niedrig = "low"; g.OR_SliderGra_Mittel = "medium";
                g.OR_SliderGra_Hoch = "high"; g.OR_SliderGra_SehrHoch = "very high"; g.OR_SliderGra_Ultra = "ultra";
            });
            OptionSlider("SliderGraSchatten", grafik, 4, g => g.ChangeQualityShadow, g =>
            {
                g.OR_SliderGraSchatten_Aus = "off"; g.OR_SliderGraSchatten_Niedrig = "low"; g.OR_SliderGraSchatten_Mittel = "medium";
                g.OR_SliderGraSchatten_Hoch = "high"; g.OR_SliderGraSchatten_SehrHoch = "very high";
            });
            OptionToggle("GR", grafik, g => g.ChangeFogy);
            var besseresLicht = OptionToggle("BetterLight", grafik, g => g.ChangeLightType);
            besseresLicht.GetComponent<Optionen_Grafik>().GodRayToggle = besseresLicht.GetComponent<Toggle>();
            OptionToggle("ASO_Opt", grafik, g => g.ToggleASO);
            var skalierung = Obj("Skalierung", grafik);
            var slider = Add<Slider>(skalierung, s => { s.minValue = 1; s.maxValue = 100; s.wholeNumbers = true; });
            var aufloesung = Add<AuflösungAnpassen>(skalierung, a => a.WertText = Label("Wert", skalierung));
            slider.onValueChanged.AddListener(_ => aufloesung.WertAnpassen());

            // controls
            foreach (var aktion in new[] { "Laufen_Front", "Laufen_Back", "Laufen_Left", "Laufen_Right", "Sprint", "Taschenlampe_links", "drop_item", "Open_journal", "use_item", "Tanzen", "Moneydrop", "Push_to_talk", "rollenfähigkeit", "Ghostbox", "Exo" })
            {
                var taste = Obj("Taste_" + aktion, steuerung);
                Add<Image>(taste);
                var beschriftung = Obj("Beschriftung", taste);
                Add<Text>(beschriftung); Add<TastenBelegungUI>(beschriftung);
                var button = Add<Button>(taste);
                button.onClick.AddListener(() => SpielerInput_Tasten.RemapButtonClickedStart(aktion, button));
            }
            var controller = Schalter("Controller", steuerung);
            var controllerOptionen = Add<ControllerOptionen>(controller.gameObject, c => c.toggle = controller);
            controller.onValueChanged.AddListener(_ => controllerOptionen.UseToggleController());
            var invertiertY = Schalter("InvertiertY", steuerung);
            var invertiertX = Schalter("InvertiertX", steuerung);
            var invertiert = Add<InvertedXYAxis>(Obj("Invertiert", steuerung), i => { i.InvertedY_Button = invertiertY; i.InvertedX_Button = invertiertX; });
            invertiertY.onValueChanged.AddListener(_ => invertiert.ChangeYAxis());
            invertiertX.onValueChanged.AddListener(_ => invertiert.ChangeXAxis());
            var bobbing = Schalter("HeadBobbing", steuerung);
            var headBobbing = Add<HeadBobbingScript>(bobbing.gameObject, h => h.toggle = bobbing);
            bobbing.onValueChanged.AddListener(_ => headBobbing.UseToggleHeadBobbing());
            var tueren = Schalter("OneClickDoors", steuerung);
            var oneClick = Add<OneClickDoorsOptions>(tueren.gameObject, o => o.toggle = tueren);
            tueren.onValueChanged.AddListener(_ => oneClick.ChangeOneClick());
            foreach (var (name, text) in new[] { ("HoverText_BezeichnungObj", true), ("HoverSymbol_BezeichnungObj", false) })
            {
                var toggle = Schalter(name, steuerung);
                var hover = Add<Optionen_Hover>(toggle.gameObject, h => { h.ButtonUI = toggle; h.PausenMenu = pauseHud; });
                toggle.onValueChanged.AddListener(_ => { if (text) hover.Button_HoverText(); else hover.Button_HoverSymbol(); });
            }
            Fadenkreuz(steuerung);
            // no script of the game sets the mouse slider: it opens on the saved sensitivity (the window is built once, in the first hub)
            var maus = Add<Slider>(Obj("MausEmpfindlichkeit", steuerung), m => { m.minValue = 10; m.maxValue = 300; m.value = float.Parse(DataToSave.Load("MausEmpfindlichkeit", "100")); });
            maus.onValueChanged.AddListener(Komp<Optionen_Steuerung>(pauseHud).MausEmpfindlichkeitAnpassen);

            // voice chat: SprachChatOptionen sits on PauseHUD
            var sprachChat = Schalter("SprachChat", sprachchat);
            var ptt = Schalter("PushToTalk", sprachchat);
            var chat = Add<SprachChatOptionen>(pauseHud, c => { c.SprachChatToggle = sprachChat; c.PTTToggle = ptt; });
            sprachChat.onValueChanged.AddListener(_ => chat.SprachChatFunktion());
            ptt.onValueChanged.AddListener(_ => chat.PushToTalkFunktion());
            var mikro = Obj("Mikrofon", sprachchat);
            var dropdown = Add<Dropdown>(mikro);
            var changeMic = Add<SprachChatChangeMic>(mikro, m => { m.dropdown = dropdown; m.PauseHUDObj = pauseHud; });
            dropdown.onValueChanged.AddListener(_ => changeMic.ChangeVoiceChatMicLokal());
            var boost = Obj("Boost", sprachchat);
            var boostSlider = Add<Slider>(boost, s => { s.minValue = 0; s.maxValue = 20; });
            var sliderBoost = Add<SprachChatSliderBoost>(boost, b => { b.PhotonVoiceAudioMixer = new UnityEngine.Audio.AudioMixerGroup(); b.Anzeige = Label("Wert", boost); });
            boostSlider.onValueChanged.AddListener(_ => sliderBoost.LautStärkeAnpassenBoost());

            // language: one button per language, child 0 its flag
            var ui = Obj("SpracheUI", sprache);
            var sprachUI = Add<spracheUI>(ui, s => { s.Aktiv = Color.white; s.Inaktiv = Color.gray; });
            foreach (var kurz in "DE EN RU ES PT FR IT PL ZH BG CS DA EL ET FI HU JA LT LV NL RO SK SL SV".Split(' '))
            {
                var knopf = Obj(kurz, ui);
                Add<RawImage>(Obj("Flagge", knopf));
                Add<Button>(knopf).onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), sprachUI, "ChangeLanguage_" + kurz));
                sprachUI.AlleSprachenObj.Add(knopf);
            }
        }

        /// <summary>The crosshair option: a preview image, a size slider, arrows for symbol and colour.</summary>
        static void Fadenkreuz(GameObject seite)
        {
            var vorschau = Obj("Fadenkreuz", seite);
            Add<RawImage>(vorschau);
            var groesse = Obj("FadenkreuzGroesse", seite);
            var slider = Add<Slider>(groesse, s => { s.minValue = 0.1f; s.maxValue = 1; });
            GameObject Pfeil(string name) { var g = Obj(name, seite); Add<RawImage>(g); return g; }
            var fk = Add<Optionen_Fadenkreuz>(vorschau, f =>
            {
                f.Wert = Label("FadenkreuzWert", seite).gameObject; f.Slider = groesse;
                f.Symbol_L = Pfeil("SymbolLinks"); f.Symbol_R = Pfeil("SymbolRechts"); f.Farbe_L = Pfeil("FarbeLinks"); f.Farbe_R = Pfeil("FarbeRechts");
                f.Fadenkreuz1 = new Texture2D(8, 8) { name = "Fadenkreuz1" }; f.Fadenkreuz2 = new Texture2D(8, 8) { name = "Fadenkreuz2" };
                f.Fadenkreuz3 = new Texture2D(8, 8) { name = "Fadenkreuz3" }; f.Fadenkreuz4 = new Texture2D(8, 8) { name = "Fadenkreuz4" };
                f.Fadenkreuz5 = new Texture2D(8, 8) { name = "Fadenkreuz5" }; f.FadenkreuzNichts = new Texture2D(8, 8) { name = "FadenkreuzNichts" };
                f.Farbe1 = Color.white; f.Farbe2 = Color.red; f.Farbe3 = Color.green; f.Farbe4 = Color.blue; f.Farbe5 = Color.yellow;
                f.Pfeil_Aktiv = Color.white; f.Pfeil_Inaktiv = Color.gray;
            });
            slider.onValueChanged.AddListener(_ => fk.FadenKreuzSize());
            foreach (var (name, klick) in new (string, Action)[] { ("SymbolLinks", fk.SymbolLinks), ("SymbolRechts", fk.SymbolRechts), ("FarbeLinks", fk.FarbeLinks), ("FarbeRechts", fk.FarbeRechts) })
                Add<Button>(seite.transform.Find(name).gameObject).onClick.AddListener(() => klick());
        }

        /// <summary>The crosshair the own player sees: child 0 of its first child 6 of the camera's child 0.</summary>
        static void PlayerPart_Optionen(GameObject p)
        {
            var hud = p.transform.GetChild(1).GetChild(0).gameObject;
            while (hud.transform.childCount < 7) Obj("HUD" + hud.transform.childCount, hud);
            var fadenkreuz = hud.transform.GetChild(6).gameObject;
            if (fadenkreuz.transform.childCount == 0) Add<RawImage>(Obj("Fadenkreuz", fadenkreuz));
            if (p.transform.GetChild(1).GetComponent<InventarAußenFollow>() == null)
                Add<InventarAußenFollow>(p.transform.GetChild(1).gameObject, i => { i.SpielerInventarUndKamera = true; i.AußenInventarAktiv = true; });
            if (p.GetComponent<HoverTextSchrift>() == null) Add<HoverTextSchrift>(p);
        }

        static Toggle Schalter(string name, GameObject parent) => Add<Toggle>(Obj(name, parent));

        /// <summary>A quality slider (0..max) with its Optionen_Grafik, the English names of its steps and their translator.</summary>
        static void OptionSlider(string name, GameObject parent, int max, Func<Optionen_Grafik, Action> aendern, Action<Optionen_Grafik> stufen)
        {
            var g = Obj(name, parent);
            var slider = Add<Slider>(g, s => { s.maxValue = max; s.wholeNumbers = true; });
            Add<deepl_integration>(g);
            var grafik = Add<Optionen_Grafik>(g, o => { o.SliderGrafik = slider; o.GrafikText = Label("Text", g); stufen(o); });
            slider.onValueChanged.AddListener(_ => aendern(grafik)());
        }

        static GameObject OptionToggle(string name, GameObject parent, Func<Optionen_Grafik, Action> aendern)
        {
            var toggle = Schalter(name, parent);
            var grafik = Add<Optionen_Grafik>(toggle.gameObject);
            toggle.onValueChanged.AddListener(_ => aendern(grafik)());
            return toggle.gameObject;
        }
    }
}
