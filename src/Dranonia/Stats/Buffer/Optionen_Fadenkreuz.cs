/*
 * Runs the crosshair options: a size from a slider, plus a symbol and a colour stepped with left
 * and right arrows, all saved with DataToSave. Start fills Symbole (five crosshairs, then an empty
 * one) and Farben (five colours) and restores the saved indices and size. The chosen symbol and
 * colour show on this object's RawImage and are copied to the local player's crosshair once Update
 * finds the player whose PhotonView IsMine. The size is pushed to both each frame, and arrow
 * colours show whether a step that way is possible.
 */
using System.Collections.Generic;
using UnityEngine;
using Photon.Pun;
using UnityEngine.UI;

public class Optionen_Fadenkreuz : MonoBehaviour
{
    public GameObject[] AlleSpieler;
    public GameObject Spieler;
    public GameObject FadenkreuzSpieler;
    public float WertFKSize;
    public float WertFKSizeSoll;
    public GameObject Wert;
    public GameObject Slider;
    public GameObject Symbol_L;
    public GameObject Symbol_R;
    public GameObject Farbe_L;
    public GameObject Farbe_R;
    public List<Texture> Symbole;
    public int Symbole_Count;

    public Texture Fadenkreuz1;
    public Texture Fadenkreuz2;
    public Texture Fadenkreuz3;
    public Texture Fadenkreuz4;
    public Texture Fadenkreuz5;
    public Texture FadenkreuzNichts;
    public Texture AusgewähltesSymbol;

    public List<Color> Farben;
    public int Farben_Count;
    public Color Farbe1;
    public Color Farbe2;
    public Color Farbe3;
    public Color Farbe4;
    public Color Farbe5;
    public Color Pfeil_Aktiv;
    public Color Pfeil_Inaktiv;
    public Color AusgewählteFarbe;
    void Start()
    {
        // The adding order defines the saved index: symbol 0 is Fadenkreuz1 and 5 is
        // FadenkreuzNichts.
        Symbole.Add(Fadenkreuz1);
        Symbole.Add(Fadenkreuz2);
        Symbole.Add(Fadenkreuz3);
        Symbole.Add(Fadenkreuz4);
        Symbole.Add(Fadenkreuz5);
        Symbole.Add(FadenkreuzNichts);
        Farben.Add(Farbe1);
        Farben.Add(Farbe2);
        Farben.Add(Farbe3);
        Farben.Add(Farbe4);
        Farben.Add(Farbe5);
        // The indexing below expects a saved symbol index of 0 to 5 and a colour index of 0 to 4;
        // the default colour index 1 selects Farbe2.
        Symbole_Count = int.Parse(DataToSave.Load("Fadenkreuz_Symbol", "0"));
        Farben_Count = int.Parse(DataToSave.Load("Fadenkreuz_Farbe", "1"));
        AusgewähltesSymbol = Symbole[Symbole_Count];
        AusgewählteFarbe = Farben[Farben_Count];
        WertFKSizeSoll = float.Parse(DataToSave.Load("Fadenkreuz_Size", 0.5f.ToString()));
        Slider.transform.GetComponent<Slider>().value = WertFKSizeSoll;
        PfeileAnpassen();

    }

    void Update()
    {
        // Searched each frame until a local player turns up. The crosshair is reached by the fixed
        // child path 1, 0, 6, 0, so the player hierarchy must keep that shape.
        if (Spieler == null)
        {
            AlleSpieler = GameObject.FindGameObjectsWithTag("Player");
            foreach (GameObject go in AlleSpieler)
            {
                if (go.transform.GetComponent<PhotonView>().IsMine)
                {
                    Spieler = go;
                    FadenkreuzSpieler = Spieler.transform.GetChild(1).transform.GetChild(0).transform.GetChild(6).transform.GetChild(0).gameObject;
                    DisplayAuswahlAnwenden();
                }
            }
        }

        // Shows the size as a percentage rounded to two decimals, so 0.5 shows 50; the text is
        // written only when it differs.
        if (Wert.transform.GetComponent<Text>().text != (System.Math.Round(WertFKSizeSoll, 2) * 100).ToString())
        {
            Wert.transform.GetComponent<Text>().text = (System.Math.Round(WertFKSizeSoll, 2) * 100).ToString();
        }
        if(FadenkreuzSpieler != null)
        {
            // Scale is set only when x differs; x and y take the size and z stays 0.5.
            if (FadenkreuzSpieler.transform.GetComponent<RectTransform>().localScale.x != WertFKSizeSoll)
            {
                FadenkreuzSpieler.transform.GetComponent<RectTransform>().localScale = new Vector3(WertFKSizeSoll, WertFKSizeSoll, 0.5f);
            }
        }

        // This object's preview follows the same size.
        if (transform.GetComponent<RectTransform>().localScale.x != WertFKSizeSoll)
        {
            transform.GetComponent<RectTransform>().localScale = new Vector3(WertFKSizeSoll, WertFKSizeSoll, 0.5f);
        }

    }
    /// <summary>
    /// Saves the slider value; Update applies it to the preview and crosshair on the next frame.
    /// </summary>
    public void FadenKreuzSize()
    {
        WertFKSizeSoll = Slider.transform.GetComponent<Slider>().value;
        DataToSave.Save("Fadenkreuz_Size", WertFKSizeSoll.ToString());
    }

    // Funktionen für Symbole

    public void PfeileAnpassen()
    {
        // With the lists Start builds, the right arrows grey out at the last index (5 for symbols,
        // 4 for colours) and the left arrows at 0, the same bounds the step methods check.
        if(Symbole_Count >= Symbole.Count - 1)
        {
            Symbol_R.transform.GetComponent<RawImage>().color = Pfeil_Inaktiv;
        }
        else
        {
            Symbol_R.transform.GetComponent<RawImage>().color = Pfeil_Aktiv;
        }
        if (Symbole_Count <= 0)
        {
            Symbol_L.transform.GetComponent<RawImage>().color = Pfeil_Inaktiv;
        }
        else
        {
            Symbol_L.transform.GetComponent<RawImage>().color = Pfeil_Aktiv;
        }

        // für Farben
        if (Farben_Count >= Farben.Count - 1)
        {
            Farbe_R.transform.GetComponent<RawImage>().color = Pfeil_Inaktiv;
        }
        else
        {
            Farbe_R.transform.GetComponent<RawImage>().color = Pfeil_Aktiv;
        }
        if (Farben_Count <= 0)
        {
            Farbe_L.transform.GetComponent<RawImage>().color = Pfeil_Inaktiv;
        }
        else
        {
            Farbe_L.transform.GetComponent<RawImage>().color = Pfeil_Aktiv;
        }
    }

    public void SymbolRechts()
    {
        // Each step method moves one index within bounds, saves it, recolours the arrows and
        // applies the selection; a click at a bound does nothing. From index 4, a right click
        // selects 5, the empty crosshair, and the right arrow turns Pfeil_Inaktiv.
        if (Symbole_Count < Symbole.Count -1)
        {
            Symbole_Count += 1;
            AusgewähltesSymbol = Symbole[Symbole_Count];
            DataToSave.Save("Fadenkreuz_Symbol", Symbole_Count.ToString());
            PfeileAnpassen();
           
            DisplayAuswahlAnwenden();
        }

    }
    public void SymbolLinks()
    {
        if (Symbole_Count > 0)
        {
            Symbole_Count -= 1;
            AusgewähltesSymbol = Symbole[Symbole_Count];
            DataToSave.Save("Fadenkreuz_Symbol", Symbole_Count.ToString());
            PfeileAnpassen();
            
            DisplayAuswahlAnwenden();
        }
    }
    public void FarbeRechts()
    {
        // Colour steps work the same way over Farben, saved under Fadenkreuz_Farbe.
        if (Farben_Count < Farben.Count - 1)
        {
            Farben_Count += 1;
            AusgewählteFarbe = Farben[Farben_Count];
            DataToSave.Save("Fadenkreuz_Farbe", Farben_Count.ToString());
            PfeileAnpassen();
            
            DisplayAuswahlAnwenden();
        }

    }
    public void FarbeLinks()
    {
        if (Farben_Count > 0)
        {
            Farben_Count -= 1;
            AusgewählteFarbe = Farben[Farben_Count];
            DataToSave.Save("Fadenkreuz_Farbe", Farben_Count.ToString());
            PfeileAnpassen();
            DisplayAuswahlAnwenden();
        }
    }

    public void DisplayAuswahlAnwenden()
    {
        // The preview always updates; the player's crosshair only once Update has found it, and
        // Update calls this method at that moment.
        transform.GetComponent<RawImage>().texture = AusgewähltesSymbol;
        transform.GetComponent<RawImage>().color = AusgewählteFarbe;
        if (FadenkreuzSpieler != null)
        {
            FadenKreuzSpielerAnpassen();
        }
    }

    public void FadenKreuzSpielerAnpassen()
    {

        FadenkreuzSpieler.transform.GetComponent<RawImage>().texture = AusgewähltesSymbol;
        FadenkreuzSpieler.transform.GetComponent<RawImage>().color = AusgewählteFarbe;
    }
}
