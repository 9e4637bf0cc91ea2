/*
 * Holds a serializable snapshot of game state copied from a Pause object: player name, outfit,
 * money, car colour, language, version number, the car inventory lists and the player inventory.
 * SpeicherDaten only copies values in its constructor. SpeicherFunktion gives static entry points
 * for saving, loading and deleting that take a Pause or return a SpeicherDaten.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The attribute marks instances as serializable so that .NET and Unity serializers will include
/// their public fields.
/// </summary>
[Serializable]
public class SpeicherDaten 
{
    public string SpielerName;
    public string Outfit;
    public int Geld;
    public int AutoFarbe;
    public string Sprache;
    public string Versionsnummer;

    /// <summary>
    /// There is one list per item kind for the car's inventory, and each is filled only from the
    /// field on Pause with the same name.
    /// </summary>
    public List<string> Liste_Inventar_Auto_Flinte;
    public List<string> Liste_Inventar_Auto_TL;
    public List<string> Liste_Inventar_Auto_EMF;
    public List<string> Liste_Inventar_Auto_Salz;
    public List<string> Liste_Inventar_Auto_Kreide;
    public List<string> Liste_Inventar_Auto_BMelder;
    public List<string> Liste_Inventar_Auto_Thermo;
    public List<string> Liste_Inventar_Auto_FZ;
    public List<string> Liste_Inventar_Auto_Benzin;
    public List<string> Liste_Inventar_Auto_Schaufel;
    public List<string> Liste_Inventar_Auto_Katana;
    public List<string> Liste_Inventar_Auto_ExoBuch;
    public List<string> Liste_Inventar_Auto_Radio;
    public List<string> Liste_Inventar_Auto_Weihwasser;
    public List<string> Liste_Inventar_Auto_Messer;
    public List<string> Liste_Inventar_Auto_Alk;
    public List<string> Liste_Inventar_Auto_Teppich;
    public List<string> Liste_Inventar_Auto_Dosen;
    public List<string> Liste_Inventar_Auto_Modeheft;
    public List<string> Liste_Inventar_Auto_Koffer;

    /// <summary>
    /// The constructor does not set the two volume fields, so they stay 0 unless they are assigned
    /// after construction.
    /// </summary>
    public float LautstärkeMusik;
    public float LautstärkeAllgemein;

    public List<string> SpielerInventar;
    
    /// <summary>
    /// Every value is read straight from the given Pause, so a null pause throws a
    /// NullReferenceException on the first line.
    /// </summary>
    public SpeicherDaten(Pause pause)
    {
        SpielerName =pause.SpielerName;
        Outfit = pause.Outfit;
        Geld= pause.Geld;        
        Sprache = pause.Sprache;
        Versionsnummer = pause.Versionsnummer;
        AutoFarbe = pause.AutoFarbe;

        Liste_Inventar_Auto_Flinte = pause.Liste_Inventar_Auto_Flinte;
        Liste_Inventar_Auto_TL = pause.Liste_Inventar_Auto_TL;
        Liste_Inventar_Auto_EMF = pause.Liste_Inventar_Auto_EMF;
        Liste_Inventar_Auto_Salz = pause.Liste_Inventar_Auto_Salz;
        Liste_Inventar_Auto_Kreide = pause.Liste_Inventar_Auto_Kreide;
        Liste_Inventar_Auto_BMelder = pause.Liste_Inventar_Auto_BMelder;
        Liste_Inventar_Auto_Thermo = pause.Liste_Inventar_Auto_Thermo;
        Liste_Inventar_Auto_FZ = pause.Liste_Inventar_Auto_FZ;
        Liste_Inventar_Auto_Benzin = pause.Liste_Inventar_Auto_Benzin;
        Liste_Inventar_Auto_Schaufel = pause.Liste_Inventar_Auto_Schaufel;
        Liste_Inventar_Auto_Katana = pause.Liste_Inventar_Auto_Katana;
        Liste_Inventar_Auto_ExoBuch = pause.Liste_Inventar_Auto_ExoBuch;
        Liste_Inventar_Auto_Radio = pause.Liste_Inventar_Auto_Radio;
        Liste_Inventar_Auto_Weihwasser = pause.Liste_Inventar_Auto_Weihwasser;
        Liste_Inventar_Auto_Messer = pause.Liste_Inventar_Auto_Messer;
        Liste_Inventar_Auto_Alk = pause.Liste_Inventar_Auto_Alk;
        Liste_Inventar_Auto_Teppich = pause.Liste_Inventar_Auto_Teppich;
        Liste_Inventar_Auto_Dosen = pause.Liste_Inventar_Auto_Dosen;
        Liste_Inventar_Auto_Modeheft = pause.Liste_Inventar_Auto_Modeheft;
        Liste_Inventar_Auto_Modeheft = pause.Liste_Inventar_Auto_Modeheft;
        Liste_Inventar_Auto_Koffer = pause.Liste_Inventar_Auto_Koffer;

        SpielerInventar = pause.SpielerInventar;
    }


}
/// <summary>
/// As written here, LadeDaten and DeleteSave return null and SpielSpeichern has no statements, so
/// callers must handle a null result.
/// </summary>
public static class SpeicherFunktion
{
    public static void SpielSpeichern (Pause pause)
    {
    }

    public static SpeicherDaten LadeDaten ()
    {
        return null;
    }

    public static SpeicherDaten DeleteSave ()
    {
        return null;
    }

  
}
