using UnityEngine;

public class EinArtefakt : MonoBehaviour
{
    public int ArtefaltNummer; // Stelle des Artefakts unter den drei gewählten (0,1,2), von Artefakte zugewiesen
    public GameObject AlleArtefakteParent; // Objekt mit der Klasse Artefakte, von Artefakte zugewiesen
    public string ArtefaktSaveBezeichnung; // Speicherschlüssel, unter dem Klick den Fund dieses Artefakts speichert
}
