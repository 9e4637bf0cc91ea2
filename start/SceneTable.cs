// The scene table: the game's scenes and prefabs are not Unity files here, so each is built in code with only
// the objects that the game's scripts look up (by name, tag, component or inspector field), carrying the
// game's own components with their fields set as the scenes would. Art is blank.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace GameStart
{
    public static partial class SceneTable
    {
        /// <summary>Registers every scene and prefab of the table with the engine stand-in.</summary>
        public static void Register()
        {
            Engine.Scenes["Start"] = () => Intro("Start");
            Engine.Scenes["Start2"] = () => Intro("Start2");
            Engine.Scenes["MainMenu"] = MainMenu;
            Engine.Scenes["MainMenuAfterStart"] = MainMenuAfterStart;
            RegisterPlayer();
            Parts("Register_");
        }

        /// <summary>Runs every part of the table whose method name starts with the prefix, in name order: each job's
        /// file adds its scenes (Register_*), hub objects (HubPart_*), house objects (HousePart_*) and player prefab
        /// pieces (PlayerPart_*) this way.</summary>
        internal static void Parts(string prefix, params object[] args)
        {
            foreach (var m in typeof(SceneTable).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                         .Where(m => m.Name.StartsWith(prefix)).OrderBy(m => m.Name))
                m.Invoke(null, args);
        }

        // ---- building helpers ----

        internal static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
        {
            var g = new GameObject(name);
            if (tag != null) g.tag = tag;
            if (parent != null) g.transform.SetParent(parent.transform, false);
            if (!active) g.SetActive(false);
            return g;
        }

        internal static T Add<T>(GameObject g, Action<T> set = null) where T : Component
        {
            var c = g.AddComponent<T>();
            set?.Invoke(c);
            return c;
        }

        internal static Text Label(string name, GameObject parent = null, string text = "")
        {
            var g = Obj(name, parent);
            return Add<Text>(g, t => t.text = text);
        }

        // ---- objects that stand in several scenes ----

        /// <summary>The save system (tag SaveSystem, DataToSave) with the load/save indicator, kept across scenes.</summary>
        internal static void SaveSystemObjects()
        {
            if (GameObject.FindGameObjectWithTag("SaveSystem") != null) return;
            var save = Obj("SaveSystem", tag: "SaveSystem");
            Add<DataToSave>(save); Add<DDOL>(save);
            var anzeige = Obj("LoadingSaveData");
            var panel = Obj("Panel", anzeige, active: false);
            Obj("Icon", panel); Obj("Kreis", panel); Label("Text", panel);
            UnityEngine.Object.DontDestroyOnLoad(anzeige);
            Add<Steuerung>(Obj("Steuerung"));
            var input = Obj("SpielerInput", tag: "PlayerInput");
            Add<SpielerInput_Tasten>(input); Add<DDOL>(input);
        }

        // ---- scenes ----

        /// <summary>The intro scenes Start and Start2: logo, intro texts, music, the language download.</summary>
        static void Intro(string scene)
        {
            SaveSystemObjects();
            Add<SprachenRessource>(Obj("SprachenRessourceObj"));
            var oben = Obj("Oben"); oben.transform.position = new Vector3(0, 2, 0);
            var unten = Obj("Unten");
            Add<Logo>(Obj("Logo"), l => { l.Oben = oben; l.Unten = unten; l.Velocity = 0.5f; });
            var pressKey = Obj("PressKey", active: false);
            Add<WeiterzuStart2>(Obj("Szenenwechsel"), w => w.PressKey = pressKey);
            Add<musik>(Obj("Musik"), m => { Add<AudioSource>(m.gameObject); m.MusikPlayer = m.gameObject; });
            Add<AudioListener>(Obj("Main Camera", tag: "MainCamera"));
            Add<VersionsNummer>(Label("Version").gameObject);
            var texte = scene == "Start" ? new[] { "LegalText", "supportedby", "additionalsfx" } : new[] { "WarnungEpi", "MikroText" };
            foreach (var name in texte)
            {
                var t = Label(name);
                Add<deepl_integration>(t.gameObject);
                Add<Sprache_Text_intro>(t.gameObject);
            }
            foreach (var name in scene == "Start" ? new[] { "GameBy" } : new[] { "Skip" })
            {
                var g = Obj(name);
                Add<TextMeshPro>(g);
                Add<deepl_integration>(g);
                Add<Sprache_Text_intro>(g, s => s.TMProBool = true);
            }
        }
    }
}
