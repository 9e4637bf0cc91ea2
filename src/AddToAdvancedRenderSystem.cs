using System.Collections.Generic;
using UnityEngine;

// Sitzt auf "AlleSpielerCams": jeder Spieler trägt hier seine Kamera ein
public class AddToAdvancedRenderSystem : MonoBehaviour
{
    public List<Camera> AlleKameras = new List<Camera>();
}
