// The start of the game on the stand-ins: builds a scene of the table and runs the frame loop, as the Unity
// player would. Arguments: [scene] [frames] [frame:Key …] (keys tapped at those frames, e.g. 700:Space).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GameStart
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string scene = args.Length > 0 ? args[0] : "Start";
            int frames = args.Length > 1 ? int.Parse(args[1]) : 1000;
            var taps = args.Skip(2).Select(a => a.Split(':')).ToLookup(p => int.Parse(p[0]), p => Enum.Parse<KeyCode>(p[1], true));

            SceneTable.Register();
            SceneManager.LoadNow(scene);
            for (int i = 0; i < frames && !Application.isQuitting; i++)
            {
                foreach (var key in taps[i]) Input.Tap(key);
                Engine.Frame();
            }
            Console.WriteLine($"[start] {Engine.FrameCount} frames, scene {SceneManager.GetActiveScene().name}");
            return 0;
        }
    }
}
