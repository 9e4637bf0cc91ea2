// Stand-in for SensorToolkit (asset-store package): Sensor and RangeSensor. A RangeSensor pulses once a frame,
// when first asked in it: it detects the active GameObjects (not itself or its children) on its DetectsOnLayers
// with an enabled Collider within SensorRange of its position, nearest first; the distance is to the collider's
// bounds when they have a size. Queries in the same frame read that pulse, as SensorToolkit's do between pulses.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SensorToolkit
{
    public abstract class Sensor : MonoBehaviour
    {
        /// <summary>The objects detected now, nearest first.</summary>
        public abstract List<GameObject> DetectedObjects { get; }

        public GameObject GetNearest() => DetectedObjects.FirstOrDefault();
        public GameObject GetNearestByTag(string tag) => DetectedObjects.FirstOrDefault(g => g.CompareTag(tag));
        public List<GameObject> GetDetectedByName(string name) => DetectedObjects.Where(g => g.name == name).ToList();
    }

    public class RangeSensor : Sensor
    {
        public float SensorRange = 10f;
        /// <summary>The layers whose objects it detects; all unless set.</summary>
        public LayerMask DetectsOnLayers = ~0;

        int pulseFrame = -1, pulseOwner;
        List<GameObject> pulse;

        public override List<GameObject> DetectedObjects
        {
            get
            {
                if (pulse == null || pulseFrame != Time.frameCount || pulseOwner != GetInstanceID())
                {
                    pulse = Pulse();
                    pulseFrame = Time.frameCount;
                    pulseOwner = GetInstanceID();
                }
                return pulse.Where(g => g != null).ToList();
            }
        }

        List<GameObject> Pulse()
        {
            var here = transform.position;
            var nearest = new Dictionary<GameObject, float>();
            foreach (var c in FindObjectsOfType<Collider>())
            {
                if (!c.enabled || c.transform.IsChildOf(transform) || (DetectsOnLayers & (1 << c.gameObject.layer)) == 0) continue;
                var b = c.bounds;
                var at = b.extents != Vector3.zero ? b.ClosestPoint(here) : c.transform.position;
                float d = Vector3.Distance(here, at);
                if (d > SensorRange) continue;
                if (!nearest.TryGetValue(c.gameObject, out var old) || d < old) nearest[c.gameObject] = d;
            }
            return nearest.OrderBy(kv => kv.Value).Select(kv => kv.Key).ToList();
        }
    }
}
