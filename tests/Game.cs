// Test helper: a fresh game world (own data folder, the start's scene table) and the stand-in web server.
using System;
using System.IO;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Game
    {
        static StandInServer server;

        /// <summary>Starts a fresh world in a new data folder (or, with sameFolder, the last one: a restart) and loads
        /// the scene; with web, the game's servers answer.</summary>
        public static void Boot(string scene, bool web = false, bool sameFolder = false)
        {
            if (!sameFolder) Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "geister-tests", Guid.NewGuid().ToString("N")));
            server ??= StandInServer.Start(0);
            Environment.SetEnvironmentVariable("GAME_WEB_BASE", web ? server.BaseAddress : null);
            Engine.Reset();
            GameStart.SceneTable.Register();
            if (sameFolder && scene != "Start")
            {
                // a restart comes through the intro, whose save system has loaded the save before the next scene's scripts save
                SceneManager.LoadNow("Start");
                Engine.Frames(3);
                SceneManager.LoadScene(scene);
                Engine.Frame();
                return;
            }
            SceneManager.LoadNow(scene);
        }

        public static string Scene => SceneManager.GetActiveScene().name;

        /// <summary>Runs frames until the condition holds; fails the test if it never does.</summary>
        public static void Until(Func<bool> condition, int maxFrames = 3000, string what = null) =>
            Assert.True(Engine.RunUntil(condition, maxFrames), what ?? "condition not reached");
    }
}
