using UnityEngine;

/// <summary>
/// Plain data holder with an occupancy flag and a parent object; it has no behavior of its own.
/// </summary>
public class ZettelPosition : MonoBehaviour
{
  public bool besetzt;
  public GameObject Parent;
  
  

  // Start is called before the first frame update
  void Start()
  {
    
  }

  // Update is called once per frame
  void Update()
  {
  }
}
