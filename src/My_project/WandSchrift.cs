/*
 * Puts a line of text made from two phrases and a player name on the parent's TextMeshPro, after
 * sending those three strings to every client with a Photon RPC. Each receiver waits, then starts
 * translation of both phrases through a deepl_integration component that Start adds to the parent.
 * It then builds and shows the text from the translated fields. Update keeps the text colour and
 * font in line with the object named Spracheinstellungen, and CoolDown clears the Verfügbar flag
 * for 60 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using Photon.Pun;
using TMPro;
using UnityEngine;

public class WandSchrift : MonoBehaviour
{
    public bool Verfügbar;
    public string TextWand;
    public GameObject SpracheObj;
    public TMP_FontAsset Font_Latin;
    public TMP_FontAsset Font_RU;

    public string Wand_Text_1;
    public string Wand_Text_2;
    public string Spielername;


	public string Wand_Text_1_Übersetzt;
	public string Wand_Text_2_Übersetzt;


    public void Start()
    {
        Verfügbar = true;
        transform.parent.gameObject.AddComponent<deepl_integration>();

        SpracheObj = GameObject.Find("Spracheinstellungen");
        Font_RU = SpracheObj.transform.GetComponent<spracheinstellungen>().Blut_FontAsset_RU;

        transform.parent.transform.GetComponent<TextMeshPro>().font = Font_RU;
        transform.parent.transform.GetComponent<TextMeshPro>().text = "";
    }

    public void CoolDownStarten()
    {
        StartCoroutine(CoolDown());
    }

    public IEnumerator CoolDown()
    {
        Verfügbar = false;
        // Overlapping calls each run their own timer, so the first one to finish sets Verfügbar
        // back to true.
        yield return new WaitForSeconds(60f);
        Verfügbar = true;
    }



    public IEnumerator WarteDannUpdateText()
    {
        yield return new WaitForSeconds(1.5f);

        // Uses whatever the two _Übersetzt fields hold at this moment; nothing in this class
        // writes them, so if translation has not finished they keep their earlier values.
        TextWand = Wand_Text_1_Übersetzt + " " + Spielername + " " + Wand_Text_2_Übersetzt;

        yield return new WaitForSeconds(1.5f);

        transform.parent.transform.GetComponent<TextMeshPro>().enableAutoSizing = true;
        transform.parent.transform.GetComponent<MeshRenderer>().enabled = true;
        transform.parent.transform.GetComponent<TextMeshPro>().text = TextWand;
    }

    public void WriteText()
    {
        Debug.Log("Wandblut: Geist hat ausgesucht: vorne: " + Wand_Text_1 + ".hinten: " + Wand_Text_2);
        WandBlutSync(Spielername, Wand_Text_1, Wand_Text_2);
    }

    private void Update()
    {
        if (SpracheObj == null)
        {
            SpracheObj = GameObject.Find("Spracheinstellungen");
        }
        else
        {
            if (transform.parent.transform.GetComponent<TextMeshPro>().color != SpracheObj.transform.GetComponent<spracheinstellungen>().WandBlutFarbe)
            {
                transform.parent.transform.GetComponent<TextMeshPro>().color = SpracheObj.transform.GetComponent<spracheinstellungen>().WandBlutFarbe;
            }

            if (Font_RU == null)
            {
                Font_RU = SpracheObj.transform.GetComponent<spracheinstellungen>().Blut_FontAsset_RU;
            }
            else
            {
                if (transform.parent.transform.GetComponent<TextMeshPro>().font != Font_RU)
                {
                    transform.parent.transform.GetComponent<TextMeshPro>().font = Font_RU;
                }
            }
        }
    }

    public void WandBlutSync(string Spielernamex, string WandTextV, string WandTextH)
    {
        // AllViaServer routes the call through the server to every client including this one, so
        // all of them run RPC_WandBlut in the same order.
        transform.GetComponent<PhotonView>().RPC("RPC_WandBlut", RpcTarget.AllViaServer, Spielernamex, WandTextV, WandTextH);
    }

    [PunRPC]
    public void RPC_WandBlut(string Spielernamex, string WandTextV, string WandTextH)
    {
        Debug.Log("Wandblut: RPC Geist hat ausgesucht: vorne: " + WandTextV + ".hinten: " + WandTextH);

        Spielername = Spielernamex;
        Wand_Text_1 = WandTextV;
        Wand_Text_2 = WandTextH;


		// Übersetze hier die wand texte

		

		StartCoroutine(WarteDannTranslateWandSchrift(Spielernamex, WandTextV, WandTextH));



	}


	// Das Übersetzen sollte auch auf den Clients statt finden zur sicherheit der drehbücher
	public IEnumerator WarteDannTranslateWandSchrift(string Spielernamex, string WandTextV, string WandTextH)
    {
		// Timeline after the RPC: the first translation starts at 0.5 s, the second at 1.0 s and
		// WarteDannUpdateText at 1.5 s, which builds the text at 3.0 s and shows it at 4.5 s. The
		// parameters are not read; the fields set in RPC_WandBlut are, so a second RPC within that
		// window changes what gets translated.
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(transform.parent.gameObject.GetComponent<deepl_integration>().TranslateWandschrift(Wand_Text_1, "vorne",gameObject));
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(transform.parent.gameObject.GetComponent<deepl_integration>().TranslateWandschrift(Wand_Text_2, "hinten",gameObject));
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(WarteDannUpdateText());
	}
}
