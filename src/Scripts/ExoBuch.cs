using UnityEngine;

// Das aufgeschlagene Exorzismus-Buch: die Zeilen (TextMeshPro), die Stimmerkennung beim Erkennen rot färbt
public class ExoBuch : MonoBehaviour
{
    public GameObject Part1; //"exorcizamus te omnis immundus spiritus"
    public GameObject Part2; //"omnis satanica potestas omnis incursio"
    public GameObject Part3; //"omnis congregatio et secta diabolica"
    public GameObject Part9; //"amen"
}
