/*
 * Sets the culling mask of Cam from the layer number held by the Spieler component on the Spieler
 * object, waiting one second before each attempt. Start reads the values and launches the first
 * delayed attempt. After that, Update launches another delayed attempt every frame until one of
 * them sets LayerAngepasst.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VideoCameraEgoScript : MonoBehaviour
{
    public GameObject Spieler;


    public int RenderTextureNummer;
    public int Alte_RenderTextureNummer;
    public RenderTexture[] RenderTextrues;

    public RenderTexture AktuelleRenderTexture;
    public GameObject CameraObj;
    public GameObject Bildschirm;

    public Material[] AlleMaterials;

    public bool LayerAngepasst;
    public int LayerNummer;

    public Camera Cam;


    // Start is called before the first frame update
    void Start()
    {
        RenderTextureNummer = Spieler.transform.GetComponent<SteuerungInventar>().CamTargetNummer;
        LayerNummer = Spieler.transform.GetComponent<Spieler>().LayerNummer;

        _ = Bildschirm.transform.GetComponent<MeshRenderer>().materials[0] != AlleMaterials[RenderTextureNummer];
        StartCoroutine(LayerAnpassenWarten());

        
    }

    public IEnumerator LayerAnpassenWarten()
    {
        yield return new WaitForSeconds(1.0f);

        LayerAnpassen();
    }

    public void LayerAnpassen()
    {
        // Both values are read again here because they are taken one second after the attempt was
        // requested, not when it was requested.
        RenderTextureNummer = Spieler.transform.GetComponent<SteuerungInventar>().CamTargetNummer;
        LayerNummer = Spieler.transform.GetComponent<Spieler>().LayerNummer;

        // Only layer numbers 20 to 25 assign a mask and set LayerAngepasst; any other number
        // leaves the mask and the flag untouched, so the retries from Update continue.
        if (LayerNummer == 20)
        {
            Cam.cullingMask = 132465279;
            LayerAngepasst = true;
        }
        if (LayerNummer == 21)
        {
            Cam.cullingMask = 198525823;
            LayerAngepasst = true;
        }
        if (LayerNummer == 22)
        {
            Cam.cullingMask = 330646399;
            LayerAngepasst = true;
        }
        if (LayerNummer == 23)
        {
            Cam.cullingMask = 594887551;
            LayerAngepasst = true;
        }
        if (LayerNummer == 24)
        {
            Cam.cullingMask = 1123369855;
            LayerAngepasst = true;
        }
        if (LayerNummer == 25)
        {
            Cam.cullingMask = -2114632833;
            LayerAngepasst = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (LayerAngepasst == false)
        {
            StartCoroutine(LayerAnpassenWarten());
        }
    }
}
