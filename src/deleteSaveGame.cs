/*
 * Deletes the save game, then quits the application one second later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class deleteSaveGame : MonoBehaviour
{
    public void Delete()
    {
        DataToSave.DeleteSaveGame();
        StartCoroutine(WarteDannQuit());
    }

    public IEnumerator WarteDannQuit()
    {
        // This wait runs on scaled time, so a time scale of zero stops the quit.
        yield return new WaitForSeconds(1f);

        Application.Quit();
    }
}
