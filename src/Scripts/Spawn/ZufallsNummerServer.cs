/*
 * Holds a TextMeshPro text reference; its Awake and Start are empty.
 */
using TMPro;
using UnityEngine;

public class ZufallsNummerServer : MonoBehaviour
{
  public TextMeshPro ZufallsNummerText;
  
 
  
  
  void Awake()
  {
    
  }
  private void Start()
  {
  }
}
