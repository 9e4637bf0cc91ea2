using UnityEngine;

public class SimpleTooltip : MonoBehaviour
{
    public string infoLeft; // Text, den der Tooltip zeigt

    // Übersetzungen (füllt deepl_integration)
    public string TR_Salz_Ja;
    public string TR_Salz_Nein;
    public string TR_Kreide_Ja;
    public string TR_Kreide_Nein;
    public string TR_SiehtKreide_Ja;
    public string TR_SiehtKreide_Nein;
    public string TR_Flinte_Ja;
    public string TR_Flinte_Nein;
    public string TR_Weihwasser_Ja;
    public string TR_Weihwasser_Nein;
    public string TR_Katana_Ja;
    public string TR_Katana_Nein;
    public string TR_Messer_Ja;
    public string TR_Messer_Nein;
    public string TR_Licht_Ja;
    public string TR_Licht_Nein;
    public string TR_LichtDestroy_Ja;
    public string TR_LichtDestroy_Nein;
    public string TR_Sicherung_Ja;
    public string TR_Sicherung_Nein;
    public string TR_TV_Ja;
    public string TR_TV_Nein;
    public string TR_Wandblut_Ja;
    public string TR_Wandblut_Nein;
    public string TR_Klopf_Ja;
    public string TR_Klopf_Nein;
    public string TR_Schreien_Ja;
    public string TR_Schreien_Nein;
    public string TR_Haucht_Ja;
    public string TR_Haucht_Nein;
    public string TR_TL_Ja;
    public string TR_TL_Nein;
    public string TR_Kreuz_Ja;
    public string TR_Kreuz_Nein;

    // Die Kreatur suchen, deren Symbol das ist, und den Text zu ihrem Ja/Nein nehmen
    public void FindParentAndStrings()
    {
        foreach (JournalSymboleUI Kreatur in FindObjectsOfType<JournalSymboleUI>())
        {
            if (gameObject == Kreatur.GO_Salz_OL) { infoLeft = Kreatur.ReagiertAufSalz ? TR_Salz_Ja : TR_Salz_Nein; }
            if (gameObject == Kreatur.GO_Kreide_OL) { infoLeft = Kreatur.ReagiertAufKreide ? TR_Kreide_Ja : TR_Kreide_Nein; }
            if (gameObject == Kreatur.GO_Kreide_Sieht_OL) { infoLeft = Kreatur.SiehtKreide ? TR_SiehtKreide_Ja : TR_SiehtKreide_Nein; }
            if (gameObject == Kreatur.GO_Flinte_OL) { infoLeft = Kreatur.MitFlinteVerletzbar ? TR_Flinte_Ja : TR_Flinte_Nein; }
            if (gameObject == Kreatur.GO_WW_OL) { infoLeft = Kreatur.ReagiertAufWW ? TR_Weihwasser_Ja : TR_Weihwasser_Nein; }
            if (gameObject == Kreatur.GO_Katana_OL) { infoLeft = Kreatur.MitKatanaVerletzbar ? TR_Katana_Ja : TR_Katana_Nein; }
            if (gameObject == Kreatur.GO_Messer_OL) { infoLeft = Kreatur.MitMesserVerletzbar ? TR_Messer_Ja : TR_Messer_Nein; }
            if (gameObject == Kreatur.GO_Licht_OL) { infoLeft = Kreatur.SchaltetLichtAus ? TR_Licht_Ja : TR_Licht_Nein; }
            if (gameObject == Kreatur.GO_Licht_Destroy_OL) { infoLeft = Kreatur.ZerstoertLampen ? TR_LichtDestroy_Ja : TR_LichtDestroy_Nein; }
            if (gameObject == Kreatur.GO_Sicherung_OL) { infoLeft = Kreatur.SchaltetSicherungAus ? TR_Sicherung_Ja : TR_Sicherung_Nein; }
            if (gameObject == Kreatur.GO_TV_OL) { infoLeft = Kreatur.SchaltetTVan ? TR_TV_Ja : TR_TV_Nein; }
            if (gameObject == Kreatur.GO_Wand_Blut_OL) { infoLeft = Kreatur.ReagiertAufWand_Blut ? TR_Wandblut_Ja : TR_Wandblut_Nein; }
            if (gameObject == Kreatur.GO_Klopfen_OL) { infoLeft = Kreatur.ReagiertAufKlopf ? TR_Klopf_Ja : TR_Klopf_Nein; }
            if (gameObject == Kreatur.GO_Schreit_OL) { infoLeft = Kreatur.Schreit ? TR_Schreien_Ja : TR_Schreien_Nein; }
            if (gameObject == Kreatur.GO_Haucht_OL) { infoLeft = Kreatur.HautSpielerAn ? TR_Haucht_Ja : TR_Haucht_Nein; }
            if (gameObject == Kreatur.GO_TL_Deak_OL) { infoLeft = Kreatur.DeaktiviertTL ? TR_TL_Ja : TR_TL_Nein; }
            if (gameObject == Kreatur.GO_Kreuz_OL) { infoLeft = Kreatur.ReagiertAufKreuz ? TR_Kreuz_Ja : TR_Kreuz_Nein; }
        }
    }
}
