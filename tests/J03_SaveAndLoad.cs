using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class J03_SaveAndLoad
    {
        static string SaveFile => Path.Combine(Application.persistentDataPath, "SaveData.ppp");

        [Fact]
        public void J3_progress_is_saved_backed_up_loaded_after_a_restart_and_deleted()
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            DataToSave.Save("Geld", "1234");
            Assert.True(File.Exists(SaveFile));
            DataToSave.BackupSaveFile();
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "SaveData_Backup.ppp")));

            Game.Boot("MainMenu", sameFolder: true);
            Assert.Equal("1234", DataToSave.Load("Geld", null));

            GameObject.Find("SpielstandLoeschen").GetComponent<Button>().onClick.Invoke();
            Assert.Equal("700", DataToSave.Load("Geld", null));
            Assert.Equal("English", DataToSave.Load("Spiel_Sprache", null));
            Assert.Equal("700", SaveDate().DataDictionary["Geld"]);
            Game.Until(() => Application.isQuitting, 100, "the game quits after deleting");
        }

        [Fact]
        public void J3_a_scene_change_saves_the_progress()
        {
            Game.Boot("MainMenu");
            Engine.Frames(3);
            Assert.Null(DataToSave.Load("AnzahlTL", null));

            Laden.OnlineKlicken();
            Game.Until(() => Game.Scene == "MainMenuAfterStart", 600);
            Game.Until(() => DataToSave.Load("AnzahlTL", null) != null, 10, "the hub scene saves through SpielSpeichern");
            Assert.Equal("700", SaveDate().DataDictionary["Geld"]);
        }

        static SaveDate SaveDate() => SaveSystem.LoadData();
    }
}
