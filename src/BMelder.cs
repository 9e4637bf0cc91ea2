/*
 * Drives a networked laser barrier. On placement it checks that it stands upright and faces one of
 * the four axis directions, then casts a ray forward and sizes a trigger BoxCollider and the beam
 * objects to reach the first surface hit. After a five-second cooldown, anything entering the
 * trigger makes the detecting client broadcast an RPC that plays the alarm and flashes the
 * infrared lamps on every client. Start, Update and the collider coroutine share the angle fields
 * and two flags that stop the collider from being built twice. RPC codes are 0 for the alarm, 1
 * for a bad placement and 2 for a good placement.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Photon.Pun;


public class BMelder : MonoBehaviour
{

    /// <summary>
    /// Ray start used to size the collider; for 90 and 270 degree yaws, its x and z are swapped so
    /// the world x offset lands in the z component.
    /// </summary>
    public Vector3 VonKoordinaten;
    public Vector3 BisKoordinaten;
    public GameObject AngedocktAuf;
    /// <summary>
    /// Object the sizing ray hit, recorded when the build branch runs.
    /// </summary>
    public GameObject GetroffenAuf;
    public AudioSource Audio;
    public LayerMask Möbel;
    /// <summary>
    /// Layers excluded from the sizing raycast through ~Triggers.
    /// </summary>
    public LayerMask Triggers;
    /// <summary>
    /// Yaw snapped to 0, 90, 180, 270 or 360; selects how the collider is sized.
    /// </summary>
    public float EigenerWinkel;
    public float BoxX;
    public float BoxY;
    public float BoxZ;
    public bool Round90;
    public bool Round270;
    public bool Round0;
    public bool Round180;
    public List<Light> Laser;

    public List<GameObject> InfraLichtObj;
    public List<GameObject> InfraLicht;
    public Material[] Standard_InfraLicht_Normal_Mat;
    public Material[] Experte_InfraLicht_Normal_Mat;
    public Material[] Standard_InfraLicht_Leuchtend_Mat;
    public Material[] Experte_InfraLicht_Leuchtend_Mat;
    /// <summary>
    /// The BoxCollider added by ErstelleCollider; Update derives the lasers' range from it.
    /// </summary>
    public Component NeuerCollider;
    /// <summary>
    /// ColliderErstellt ends further builds for good; ErstelleColliderImGange blocks a second
    /// coroutine while one is waiting or retrying.
    /// </summary>
    public bool ColliderErstellt;
    public bool ErstelleColliderImGange;
    public List<GameObject> LaserBeam;
    /// <summary>
    /// Allowed yaw error in degrees on either side of an axis angle; the comparison is strict, so a
    /// difference exactly equal to it does not match.
    /// </summary>
    public float ToleranzFürWinkelberechnung;
    public float WinkelBerechnung_Euler;
    public float WinkelBerechnung;
    /// <summary>
    /// Stays false until five seconds after a good placement; OnTriggerEnter ignores everything
    /// until then.
    /// </summary>
    public bool CoolDownVorbei;
    /// <summary>
    /// Set when the tilt or yaw is off; the device then plays the broken sound, and Start starts
    /// neither the collider nor the cooldown.
    /// </summary>
    public bool FalscherStartWinkel;

    public AudioClip BmelderBrokenSound;
    public AudioClip BmelderKorrektSound;

    /// <summary>
    /// Swaps the lamp objects to their glowing materials and turns the infrared lights on for two
    /// seconds, then restores both. The skin comes from the Drop component, and any value other
    /// than 1 is treated as standard. Assigning materials replaces each renderer's whole material
    /// array.
    /// </summary>
    public IEnumerator TriggerInfraLicht()
    {
        int Skin = 0;
        // 0 = standard | 1 = experte
        if (this.transform.GetComponent<Drop>().Skin == 0) { Skin = 0; }
        if (this.transform.GetComponent<Drop>().Skin == 1) { Skin = 1; }
        // The loop variable shares its name with the InfraLicht list field; inside this loop it is
        // one lamp object from InfraLichtObj.
        foreach (GameObject InfraLicht in InfraLichtObj)
        {
            // 0 = standard | 1 = experte
            if (Skin == 0) { InfraLicht.transform.GetComponent<MeshRenderer>().materials = Standard_InfraLicht_Leuchtend_Mat; }
            if (Skin == 1) { InfraLicht.transform.GetComponent<MeshRenderer>().materials = Experte_InfraLicht_Leuchtend_Mat; }
        }

        // Here InfraLicht is the list field again: the light objects switched for the flash.
        foreach (GameObject Licht in InfraLicht)
        {
            Licht.transform.GetComponent<Light>().enabled = true;
        }

        yield return new WaitForSeconds(2);
        foreach (GameObject InfraLicht in InfraLichtObj)
        {
            // 0 = standard | 1 = experte
            if (Skin == 0) { InfraLicht.transform.GetComponent<MeshRenderer>().materials = Standard_InfraLicht_Normal_Mat; }
            if (Skin == 1) { InfraLicht.transform.GetComponent<MeshRenderer>().materials = Experte_InfraLicht_Normal_Mat; }
        }
        foreach (GameObject Licht in InfraLicht)
        {
            Licht.transform.GetComponent<Light>().enabled = false;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Tilt check: x and z angles above 350 are wrapped to negatives, and a tilt counts as
        // wrong when the angle minus 1 is not negative. So 0.5, or 355 (wrapped to -5), passes,
        // while 2 gives 1 and fails; any tilt from 1 up to 350 degrees is rejected.
        float a;
        a = transform.rotation.eulerAngles.x;
        if (a > 350f) a -= 360f;
        float b;
        b = transform.rotation.eulerAngles.z;
        if (b > 350f) b -= 360f;
        float c;
        c = a - 1f;
        float d;
        d = b - 1f;
        if (c >= 0f || d >= 0f)
        {
            // Stands the device upright, keeping its yaw, before flagging the bad placement.
            transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
            FalscherStartWinkel = true;
            Debug.Log("BMelderBerechnung: Winkelberechnung wurde nicht gestartet. Falscher Winkel");
            if (c >= 0f)
            { Debug.Log("BMelderBerechnung: StwartwinkelXDiff ist größer/gleich als 0. StartwinkelX: " + a); }
            if (d >= 0f)
            { Debug.Log("BMelderBerechnung: StwartwinkelZDiff ist größer/gleich als 0. StartwinkelZ: " + b); }

        }
        else
        {
            // Yaw snap: each axis angle is tested within ±ToleranzFürWinkelberechnung. With a
            // tolerance of 10, a yaw of 85 gives 85 - 90 = -5 and selects 90, while 45 matches
            // nothing.
            WinkelBerechnung = transform.rotation.eulerAngles.y;
           
            bool a2;
            a2 = false;
            Debug.Log("BMelderBerechnung: ist in der Winkelberechnung angekommen");

            
          
            if (WinkelBerechnung - 0f < ToleranzFürWinkelberechnung && WinkelBerechnung - 0f > -ToleranzFürWinkelberechnung)
            {
                float a3;
                a3 = WinkelBerechnung - 0f;
                Debug.Log("BMelderBerechnung: " + WinkelBerechnung + " - 0 < " + ToleranzFürWinkelberechnung + "= " + a3);
                EigenerWinkel = 0f;
                a2 = true;
            }

          
            // 360 is tested separately because Unity reports euler angles in 0 to 360, so a yaw
            // such as 358 lies near 360 rather than 0.
            if (WinkelBerechnung - 360f < ToleranzFürWinkelberechnung && WinkelBerechnung - 360f > -ToleranzFürWinkelberechnung)
            {
                float a8;
                a8 = WinkelBerechnung - 360f;
                Debug.Log("BMelderBerechnung: " + WinkelBerechnung + " - 360 < " + ToleranzFürWinkelberechnung + "= " + a8);
                EigenerWinkel = 360f;
                a2 = true;
            }

            
            if (WinkelBerechnung - 90f < ToleranzFürWinkelberechnung && WinkelBerechnung - 90f > -ToleranzFürWinkelberechnung)
            {
                float a11;
                a11 = WinkelBerechnung - 90f;
                Debug.Log("BMelderBerechnung: " + WinkelBerechnung + " - 90 < " + ToleranzFürWinkelberechnung + "= " + a11);
                EigenerWinkel = 90f;
                a2 = true;
            }

            
            if (WinkelBerechnung - 270f < ToleranzFürWinkelberechnung && WinkelBerechnung - 270f > -ToleranzFürWinkelberechnung)
            {
                float a14;
                a14 = WinkelBerechnung - 270f;
                Debug.Log("BMelderBerechnung: " + WinkelBerechnung + " - 270 < " + ToleranzFürWinkelberechnung + "= " + a14);
                EigenerWinkel = 270f;
                a2 = true;
            }

            
            if (WinkelBerechnung - 180f < ToleranzFürWinkelberechnung && WinkelBerechnung - 180f > -ToleranzFürWinkelberechnung)
            {
                float a17;
                a17 = WinkelBerechnung - 180f;
                Debug.Log("BMelderBerechnung: " + WinkelBerechnung + " - 180 < " + ToleranzFürWinkelberechnung + "= " + a17);
                EigenerWinkel = 180f;
                a2 = true;
            }

            
            
            
            // No axis matched: the device is flagged, but unlike a bad tilt its rotation is left
            // as it is.
            if (!a2)
            {
                FalscherStartWinkel = true;
            }

           
        }


        // Möbel is reassigned to the Ignore Raycast layer here, replacing any inspector value.
        Möbel = (LayerMask)LayerMask.GetMask("Ignore Raycast");
        float EineWinkelbebrechnungRundung;
        EineWinkelbebrechnungRundung = transform.rotation.eulerAngles.y;
        Mathf.Round(90);

        float EineWinkelbebrechnungRundung270;
        EineWinkelbebrechnungRundung270 = transform.rotation.eulerAngles.y;
        float EineWinkelbebrechnungRundung0 = Mathf.Round(270);

        if (transform.rotation.eulerAngles.y != Mathf.Round(0))
        {
            float A = transform.rotation.eulerAngles.y;
            Mathf.Round(360);
        }

        float EineWinkelbebrechnungRundung180;
        EineWinkelbebrechnungRundung180 = transform.rotation.eulerAngles.y;
        Mathf.Round(180);


        // Good placement broadcasts the correct sound, builds the collider unless a build is
        // already running, and starts the cooldown. Bad placement only broadcasts the broken
        // sound, so Start never arms the detection.
        if (!FalscherStartWinkel) {
            transform.GetComponent<PhotonView>().RPC("RPC_BMelderSound", RpcTarget.AllViaServer, 2);

            if (!ErstelleColliderImGange) {
                StartCoroutine(ErstelleCollider());
            }
            StartCoroutine(CoolDownStart());
        }
        else {
            transform.GetComponent<PhotonView>().RPC("RPC_BMelderSound", RpcTarget.AllViaServer, 1);
        }    
    }
    // Update is called once per frame
    private void Update()
    {
        // Rebuilds when there is no collider; the in-progress flag keeps this from starting a
        // coroutine every frame while one is pending.
        if (GetComponent<Collider>() == null)
        {
            if (!ErstelleColliderImGange)
            {
                StartCoroutine(ErstelleCollider());
            }         
        }else
            if (NeuerCollider != null && Laser[0].range != ((NeuerCollider.GetComponent<BoxCollider>().size.z - NeuerCollider.GetComponent<BoxCollider>().center.z) / 25f * 2f) )
            {
                // Laser range follows the collider: (size.z - center.z) / 25 * 2. Since size is 25
                // times and center 12 times the ray offset, that is 26/25 of the distance; a
                // 5-unit ray gives size.z 125, center.z 60 and a range of 5.2.
                foreach (Light l in Laser)
                {
                    l.range = (NeuerCollider.GetComponent<BoxCollider>().size.z - NeuerCollider.GetComponent<BoxCollider>().center.z) / 25f * 2f;
                }
            }


        // Only on the client whose own player controls the Geist-tagged object are all laser
        // lights hidden; other clients keep them. The tag search runs up to three times per frame.
        if (GameObject.FindGameObjectWithTag("Geist"))
            if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler != null)
                if (GameObject.FindGameObjectWithTag("Geist").transform.GetComponent<Geist>().GesteuertVonSpieler_Spieler.transform.GetComponent<PhotonView>().IsMine)
                {
                    foreach (Light l in Laser)
                    {
                        l.transform.gameObject.SetActive(false);
                    }
                }

    }

    /// <summary>
    /// Builds the trigger once. It waits to the end of the frame, re-snaps the yaw, casts a forward
    /// ray of up to 100 units that ignores the Triggers layers, and sizes a new BoxCollider and the
    /// beams to the hit. Hits on Player, Geräusch or Geist objects, and misses, clear the
    /// in-progress flag and start a fresh attempt, so it keeps retrying frame by frame. Once
    /// ColliderErstellt is true, later calls only wait a frame.
    /// </summary>
    IEnumerator ErstelleCollider()
    {
        if (!ColliderErstellt)
        {
            if (!ErstelleColliderImGange)
            {
                ErstelleColliderImGange = true;

                yield return new WaitForEndOfFrame();


                Vector3 fwd = transform.TransformDirection(Vector3.forward);
                Debug.DrawRay(transform.position, fwd * 500, Color.green);

                WinkelBerechnung = transform.rotation.eulerAngles.y;
                // Stores the rotation quaternion's y component, not an angle in degrees.
                WinkelBerechnung_Euler = transform.rotation.y;

                // Same snap as in Start, without logging and without flagging a miss;
                // EigenerWinkel keeps its earlier value when nothing matches.
                if (WinkelBerechnung - 0f < ToleranzFürWinkelberechnung && WinkelBerechnung - 0f > -ToleranzFürWinkelberechnung)
                {
                    float a;
                    a = WinkelBerechnung - 0f;

                    EigenerWinkel = 0f;
                }




                if (WinkelBerechnung - 360f < ToleranzFürWinkelberechnung && WinkelBerechnung - 360f > -ToleranzFürWinkelberechnung)
                {
                    float a2;
                    a2 = WinkelBerechnung - 360f;

                    EigenerWinkel = 360f;
                }


                if (WinkelBerechnung - 90f < ToleranzFürWinkelberechnung && WinkelBerechnung - 90f > -ToleranzFürWinkelberechnung)
                {
                    float a3;
                    a3 = WinkelBerechnung - 90f;

                    EigenerWinkel = 90f;
                }


                if (WinkelBerechnung - 270f < ToleranzFürWinkelberechnung && WinkelBerechnung - 270f > -ToleranzFürWinkelberechnung)
                {
                    float a4;
                    a4 = WinkelBerechnung - 270f;

                    EigenerWinkel = 270f;
                }


                if (WinkelBerechnung - 180f < ToleranzFürWinkelberechnung && WinkelBerechnung - 180f > -ToleranzFürWinkelberechnung)
                {
                    float a5;
                    a5 = WinkelBerechnung - 180f;

                    EigenerWinkel = 180f;
                }

                RaycastHit hit;

                if (Physics.Raycast(transform.position, fwd, out hit, 100, ~Triggers))
                {
                    
                    if (hit.transform.gameObject.tag !="Player" && hit.transform.gameObject.tag != "Geräusch" && hit.transform.gameObject.tag != "Geist")
                    {
                        // At 90 the beam runs along world +x, so the swapped axes put that offset
                        // into z. Size is offset × 25 and center offset × 12, so a 4-unit ray
                        // gives size.z 100 and center.z 48, spanning local z from -2 to 98.
                        if (EigenerWinkel == 90)
                        {

                            Round90 = true;
                            VonKoordinaten = new Vector3(transform.position.z, transform.position.y, transform.position.x);
                            BisKoordinaten = new Vector3(hit.point.z, hit.point.y, hit.point.x);
                            NeuerCollider = gameObject.AddComponent(typeof(BoxCollider));
                            gameObject.GetComponent<BoxCollider>().isTrigger = true;

                            gameObject.GetComponent<BoxCollider>().size = (BisKoordinaten - VonKoordinaten) * 25;
                            gameObject.GetComponent<BoxCollider>().center = (BisKoordinaten - VonKoordinaten) * 12;
                            ColliderErstellt = true;

                            foreach (GameObject b in LaserBeam)
                            {
                                // Each beam's local y scale is set to half of offset.z × 25, and
                                // its local z to the same value; a 4-unit ray gives a y scale of
                                // 50 at z 50.
                                b.transform.localScale = (BisKoordinaten - VonKoordinaten) * 25;
                                b.transform.localScale = new Vector3(1, b.transform.localScale.z / 2, 1);
                                b.transform.localPosition = new Vector3(0, b.transform.localPosition.y, b.transform.localScale.y);
                            }

                        }
                        // At 270 the beam runs along world -x, so Von - Bis keeps the collider's z
                        // size positive.
                        if (EigenerWinkel == 270)
                        {
                            Round270 = true;
                            VonKoordinaten = new Vector3(transform.position.z, transform.position.y, transform.position.x);
                            BisKoordinaten = new Vector3(hit.point.z, hit.point.y, hit.point.x);

                            NeuerCollider = gameObject.AddComponent(typeof(BoxCollider));
                            gameObject.GetComponent<BoxCollider>().isTrigger=true;

                            gameObject.GetComponent<BoxCollider>().size = (VonKoordinaten - BisKoordinaten) * 25;
                            gameObject.GetComponent<BoxCollider>().center = (VonKoordinaten - BisKoordinaten) * 12;
                            ColliderErstellt = true;
                            foreach (GameObject b in LaserBeam)
                            {
                                b.transform.localScale = (BisKoordinaten - VonKoordinaten) * 25;
                                b.transform.localScale = new Vector3(1, b.transform.localScale.z / 2, 1);
                                // The beam still uses Bis - Von, whose z is negative here, so its
                                // y scale is negative and the minus sign makes the position
                                // positive again.
                                b.transform.localPosition = new Vector3(0, b.transform.localPosition.y, -b.transform.localScale.y);
                            }
                        }

                        // 0 and 360 both face world +z, so unswapped positions already give the
                        // offset in z.
                        if (EigenerWinkel == 360 || EigenerWinkel == 0)
                        {
                            Round0 = true;
                            VonKoordinaten = transform.position;
                            BisKoordinaten = hit.point;

                            NeuerCollider = gameObject.AddComponent(typeof(BoxCollider));
                            gameObject.GetComponent<BoxCollider>().isTrigger = true;

                            gameObject.GetComponent<BoxCollider>().size = (BisKoordinaten - VonKoordinaten) * 25;
                            gameObject.GetComponent<BoxCollider>().center = (BisKoordinaten - VonKoordinaten) * 12;
                            ColliderErstellt = true;
                            foreach (GameObject b in LaserBeam)
                            {
                                b.transform.localScale = (BisKoordinaten - VonKoordinaten) * 25;
                                b.transform.localScale = new Vector3(1, b.transform.localScale.z / 2, 1);
                                b.transform.localPosition = new Vector3(0, b.transform.localPosition.y, b.transform.localScale.y);
                            }
                        }


                        // 180 faces world -z; Von - Bis keeps the size positive, and the beam is
                        // handled as for 270.
                        if (EigenerWinkel == 180)
                        {

                            Round180 = true;
                            VonKoordinaten = transform.position;
                            BisKoordinaten = hit.point;

                            NeuerCollider = gameObject.AddComponent(typeof(BoxCollider));
                            gameObject.GetComponent<BoxCollider>().isTrigger = true;

                            gameObject.GetComponent<BoxCollider>().size = (VonKoordinaten-BisKoordinaten) * 25;
                            gameObject.GetComponent<BoxCollider>().center = (VonKoordinaten-BisKoordinaten) * 12;
                            ColliderErstellt = true;
                            foreach (GameObject b in LaserBeam)
                            {
                                b.transform.localScale = (BisKoordinaten - VonKoordinaten) * 25;
                                b.transform.localScale = new Vector3(1, b.transform.localScale.z / 2, 1);

                                b.transform.localPosition = new Vector3(0, b.transform.localPosition.y, -b.transform.localScale.y);
                            }
                        }

                        // If EigenerWinkel matches no branch, no collider is added and
                        // ErstelleColliderImGange stays true, so neither Start nor Update starts
                        // another attempt.
                        GetroffenAuf = hit.transform.gameObject;
                    }else
                    {
                        // Tagged hits do not count as a surface; the flag is cleared first so the
                        // restarted coroutine passes its own guard.
                        ErstelleColliderImGange = false;
                        StartCoroutine(ErstelleCollider());
                    }
                  
                }
                else { yield return new WaitForEndOfFrame(); ErstelleColliderImGange = false; StartCoroutine(ErstelleCollider()); }
            }
        }else
        {
            yield return new WaitForEndOfFrame();
        }
        
    }

    /// <summary>
    /// Trigger events in the first five seconds after a good placement are ignored.
    /// </summary>
    public IEnumerator CoolDownStart()
    {
        yield return new WaitForSeconds(5f);
        CoolDownVorbei = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("BMelder hat erkannt: " + other.gameObject.name);

        // Geist-tagged colliders only count when their Geist has ReagiertAufBMelder set; any other
        // collider, players included, triggers. The local isPlaying check avoids sending while
        // this client's alarm is already sounding.
        if (CoolDownVorbei)
        {
            if (other.gameObject.tag =="Geist")
            {
                if (other.transform.GetComponent<Geist>().ReagiertAufBMelder) 
                {
                    if (!Audio.isPlaying) { transform.GetComponent<PhotonView>().RPC("RPC_BMelderSound", RpcTarget.AllViaServer, 0); }
                }
            }else if(!Audio.isPlaying) { transform.GetComponent<PhotonView>().RPC("RPC_BMelderSound", RpcTarget.AllViaServer, 0); }

            
            
        }
    }




    /// <summary>
    /// Runs on every client via the server. Code 0 plays the alarm clip and flashes the lamps, 1
    /// plays the broken sound and 2 the correct sound; each is skipped if the source is already
    /// playing, and other codes do nothing.
    /// </summary>
    [PunRPC]
    public void RPC_BMelderSound(int INT)
    {
        if(INT == 0)
        {
            if (!Audio.isPlaying)
            {
                Audio.Play();
                StartCoroutine(TriggerInfraLicht());
            }
        }
        if (INT == 1)
        {
            if (!Audio.isPlaying)
            {
                Audio.PlayOneShot(BmelderBrokenSound);
            }
        }
        if (INT == 2)
        {
            if (!Audio.isPlaying)
            {
                Audio.PlayOneShot(BmelderKorrektSound);
            }
        }
    }
}
