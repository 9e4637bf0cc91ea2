/*
 * Each frame, shows pointerDown while the PhotonVoiceView reports speaking and pointerUp while it
 * reports recording. SetActiveSafe ignores null objects and calls SetActive only when the state
 * actually changes.
 */
using Photon.Pun;
using Photon.Voice.PUN;
using UnityEngine;

[RequireComponent(typeof(PhotonVoiceView))]
public class PointersController : MonoBehaviour
{
    [SerializeField]
    private GameObject pointerDown;
    [SerializeField]
    private GameObject pointerUp;

    PhotonVoiceView photonVoiceView;

    private void Start()
    {
        photonVoiceView = GetComponent<PhotonVoiceView>();
    }

    private void Update()
    {
        SetActiveSafe(pointerDown, photonVoiceView.IsSpeaking);
        SetActiveSafe(pointerUp, photonVoiceView.IsRecording);
    }

    private void SetActiveSafe(GameObject go, bool active)
    {
        if (go != null && go.activeSelf != active)
        {
            go.SetActive(active);
        }
    }



}
