using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class ArtefaktOrte : MonoBehaviour
{
    public List<GameObject> ArtefaktSlots;
    public List<GameObject> GeklauteArtefakte;
    public List<GameObject> Artefakte;

    private void Start()
    {
        SceneManager.activeSceneChanged += ClearLists;
    }
    public void ClearLists(Scene current, Scene next)
    {
        if (GeklauteArtefakte.Count != 0)
        {
            GeklauteArtefakte.Clear();
        }
        if (Artefakte.Count != 0)
        {
            Artefakte.Clear();
        }
    }
}
