using UnityEngine;

/// <summary>
/// Bobs the object up and down around the position it had at Start.
/// </summary>
public class MoveBuzzer : MonoBehaviour
{
    // movement config
    private Vector3 startingPos;
    [SerializeField] public int factor = 1;

    // Start is called before the first frame update
    void Start()
    {
        // Captured once, so later moves by other code are overwritten every frame.
        startingPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Amplitude is factor world units and one cycle takes 2π s, about 6.3 s.
        transform.position = startingPos + new Vector3(0f, factor * Mathf.Sin(Time.time), 0f);
    }
}
