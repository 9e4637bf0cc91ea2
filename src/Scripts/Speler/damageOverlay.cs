/*
 * Shows a damage effect that fades out and then switches itself off. Enabling the object picks a
 * random texture from Bloods for both its RawImage and the dirt texture of the Bloom override in
 * SchadenVolume's profile. It also sets the Volume weight to 1 and, one second later, sets
 * UnsichtbarGoGoGo. From then on, Update lowers the image alpha and the Volume weight each frame
 * until Sichtbarkeit reaches zero, and Deaktivieren deactivates the object two seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class damageOverlay : MonoBehaviour
{
  public List<Texture> Bloods;
  public int Zufall;
  public bool UnsichtbarGoGoGo;

  public bool DeaktiviertGerade;

  public float Sichtbarkeit;

  public Material MaterialOB;
  public Volume SchadenVolume;

  public Color NeueFarbe;
  // Start is called before the first frame update
  void Start()
  {
    
  }

  private void OnEnable()
  {
    transform.GetComponent<RawImage>().rectTransform.sizeDelta = new Vector2(Screen.width, Screen.height);
    if (gameObject.layer != 0)
    {
      gameObject.layer = 0;
    }
    Sichtbarkeit = 1;
    // These toggles leave the RawImage disabled, with fully opaque white as its color.
    transform.GetComponent<RawImage>().enabled = false;
    transform.GetComponent<RawImage>().color = new Color(1, 1, 1, 1);
    transform.GetComponent<RawImage>().enabled = true;
    transform.GetComponent<RawImage>().enabled = false;
    SchadenVolume.weight = 1;
    UnsichtbarGoGoGo = false;
    // Integer Random.Range excludes the upper bound, so Zufall is a valid index; an empty Bloods
    // list gives 0, and the lookup below throws.
    Zufall = Random.Range(0, Bloods.Count);
    // The profile must contain a Bloom override, or Blood is null. sharedProfile is the profile
    // asset itself, so the dirt texture changes for every Volume that uses it.
    SchadenVolume.sharedProfile.TryGet(out Bloom Blood);
    Blood.dirtTexture.value = Bloods[Zufall];
    transform.GetComponent<RawImage>().texture = Bloods[Zufall];
    StartCoroutine(UnsichtbarMachen());
  }
  public IEnumerator UnsichtbarMachen()
  {
    yield return new WaitForSeconds(1f);
    UnsichtbarGoGoGo = true;
  }

  public IEnumerator Deaktivieren()
  {
    DeaktiviertGerade = true;
    transform.GetComponent<RawImage>().enabled = false;
    yield return new WaitForSeconds(1f);
    transform.GetComponent<RawImage>().color = new Color(1, 1, 1, 1);
    yield return new WaitForSeconds(1f);
    DeaktiviertGerade = false;
    gameObject.SetActive(false);
  }

  

  // Update is called once per frame
  void Update()
  {
    if (gameObject.layer != 0)
    {
      gameObject.layer = 0;
    }

    if (UnsichtbarGoGoGo)
    {
      if (Sichtbarkeit > 0)
      {
        // Each frame removes 0.005, so starting from 1 the fade takes about 200 frames, and the
        // Volume weight drops by the same amount.
        Sichtbarkeit -= 0.005f;
        SchadenVolume.weight = SchadenVolume.weight - 0.005f;
        NeueFarbe = new Color(1, 1, 1, Sichtbarkeit);
        transform.GetComponent<RawImage>().color = NeueFarbe;
        
      }
      else
      {
        // Floating-point steps can leave Sichtbarkeit slightly off zero, so the final alpha is
        // written once more.
        if (transform.GetComponent<RawImage>().color != new Color(1, 1, 1, Sichtbarkeit))
        {
          NeueFarbe = new Color(1, 1, 1, Sichtbarkeit);
          transform.GetComponent<RawImage>().color = NeueFarbe;
        }

        // DeaktiviertGerade keeps a new Deaktivieren from starting on each frame of its two-second
        // wait.
        if (!DeaktiviertGerade)
        {
          StartCoroutine(Deaktivieren());

        }
      }
    }
    
  }
}
