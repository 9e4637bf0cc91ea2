using UnityEngine;

public class VersionsNummer : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Runs on every enable, so the label is rewritten each time the object is shown.
    /// </summary>
    void OnEnable()
    {
        // Application.version is the version set in the player settings.
        GetComponent<UnityEngine.UI.Text>().text = Application.version;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
