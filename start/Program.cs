// The start of the game on the stand-ins: builds a scene of the table and runs the frame loop, as the Unity
// player would. Arguments: [scene] [frames] [frame:Key …] (keys tapped at those frames, e.g. 700:Space)
// [frame:click:Name …] (the active button of that name clicked at that frame, e.g. 5:click:Online).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace GameStart
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string scene = args.Length > 0 ? args[0] : "Start";
            int frames = args.Length > 1 ? int.Parse(args[1]) : 1000;
            var steps = args.Skip(2).Select(a => a.Split(':', 3)).ToLookup(p => int.Parse(p[0]));

            SceneTable.Register();
            SceneManager.LoadNow(scene);
            for (int i = 0; i < frames && !Application.isQuitting; i++)
            {
                foreach (var p in steps[i])
                    if (p[1] == "click") Click(p[2]);
                    else Input.Tap(Enum.Parse<KeyCode>(p[1], true));
                Engine.Frame();
            }
            Console.WriteLine($"[start] {Engine.FrameCount} frames, scene {SceneManager.GetActiveScene().name}");
            return 0;
        }

        /// <summary>Clicks the active button of that name, as the player's mouse would.</summary>
        static void Click(string name)
        {
            var button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name);
            if (button == null) Console.WriteLine($"[start] no active button {name}");
            else button.onClick.Invoke();
        }
    }
}
