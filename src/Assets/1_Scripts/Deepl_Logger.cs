using System.Collections.Generic;
using UnityEngine;

// Sammelt auf "DeeplLogger" alle Objekte, die deepl_integration uebersetzt, mit Bezug und Originaltext,
// und die Objekte, deren Codierung nur drei Zeichen hat
public class Deepl_Logger : MonoBehaviour
{
    public List<GameObject> Objekte = new List<GameObject>();
    public List<string> ObjektBezug = new List<string>();
    public List<string> OriginalText = new List<string>();
    public List<string> Objekt3Zeichen_ObjektName_String = new List<string>();
    public List<string> Objekt3Zeichen_CodierteForm_String = new List<string>();
}
