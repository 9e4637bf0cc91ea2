// Stand-in for the ASO2 screen-space ambient occlusion package: the ASO effect component (global namespace)
// and ASO2Api.ASOApi. There is no renderer: they keep the values the graphics options set.
using UnityEngine;

public class ASO : MonoBehaviour { }

namespace ASO2Api
{
    public class ASOApi : MonoBehaviour
    {
        public bool autoLevel;
    }
}
