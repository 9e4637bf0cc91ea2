// Stand-in for Unity's physics module (UnityEngine.PhysicsModule): Physics (Raycast, CheckSphere,
// IgnoreLayerCollision, gravity), RaycastHit, the colliders (Box, Sphere, Capsule, Mesh), Rigidbody and
// CharacterController. Plain but working: every collider is its world-space box (the shape's box put
// through the transform), rays test those boxes nearest first, and Rigidbody and CharacterController
// move by sweeping their box against the solid ones, one axis at a time. Once a physics step the frame loop
// sends the trigger messages of the boxes that overlap (collision messages are not sent).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public struct RaycastHit
    {
        internal Collider hitCollider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider => hitCollider;
        public Rigidbody rigidbody => hitCollider != null ? hitCollider.attachedRigidbody : null;
        // As in Unity: the rigidbody's transform when the collider belongs to one, else the collider's.
        public Transform transform { get { var rb = rigidbody; return rb != null ? rb.transform : hitCollider != null ? hitCollider.transform : null; } }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = -1;
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        static Physics() => Engine.Resetting += () => { ignoredLayers.Clear(); touching.Clear(); gravity = new Vector3(0, -9.81f, 0); queriesHitTriggers = true; };

        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool queriesHitTriggers { get; set; } = true;

        public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
        {
            var key = (Math.Min(a, b), Math.Max(a, b));
            if (ignore) ignoredLayers.Add(key); else ignoredLayers.Remove(key);
        }
        public static bool GetIgnoreLayerCollision(int a, int b) => ignoredLayers.Contains((Math.Min(a, b), Math.Max(a, b)));

        // Enabled colliders on active objects whose layer is in the mask.
        internal static IEnumerable<Collider> Colliders(int layerMask, bool withTriggers) =>
            Engine.AllObjects().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                  .SelectMany(g => g.components.OfType<Collider>())
                  .Where(c => !c.destroyed && c.enabled && (withTriggers || !c.isTrigger));

        // The pairs (trigger, other collider) whose boxes overlapped at the last physics step.
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>The physics step's trigger messages, sent by the frame loop after FixedUpdate as Unity does: a trigger
        /// collider and another collider whose boxes overlap, one of them a CharacterController or a Rigidbody's collider
        /// (not both of the same Rigidbody), on layers that collide, get OnTriggerEnter when they begin to overlap,
        /// OnTriggerStay at each later step and OnTriggerExit when they part; each message goes to the scripts of both
        /// objects (and of the collider's Rigidbody), with the other collider. A collider that is disabled, deactivated
        /// or destroyed leaves without OnTriggerExit, as in Unity.</summary>
        internal static void SendTriggers()
        {
            var all = Colliders(AllLayers, true).Select(c => (c, box: c.bounds, rb: c.attachedRigidbody)).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var a in all)
            {
                if (!(a.c is CharacterController) && a.rb == null) continue; // one of each pair moves with the physics
                foreach (var b in all)
                {
                    if (a.c == b.c || !a.c.isTrigger && !b.c.isTrigger || a.rb != null && a.rb == b.rb) continue;
                    if (GetIgnoreLayerCollision(a.c.gameObject.layer, b.c.gameObject.layer) || !a.box.Intersects(b.box)) continue;
                    // the trigger first; of two triggers, the older
                    bool ab = a.c.isTrigger && (!b.c.isTrigger || a.c.GetInstanceID() < b.c.GetInstanceID());
                    now.Add(ab ? (a.c, b.c) : (b.c, a.c));
                }
            }
            var live = new HashSet<Collider>(all.Select(x => x.c));
            var before = touching;
            touching = now;
            foreach (var pair in now) Send(before.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter", pair);
            foreach (var pair in before)
                if (!now.Contains(pair) && live.Contains(pair.Item1) && live.Contains(pair.Item2)) Send("OnTriggerExit", pair);
        }

        static void Send(string message, (Collider, Collider) pair)
        {
            Tell(pair.Item1, message, pair.Item2);
            Tell(pair.Item2, message, pair.Item1);
        }

        static void Tell(Collider c, string message, Collider other)
        {
            if (c.destroyed || other.destroyed) return;
            Engine.SendMessage(c.gameObject, message, other);
            var rb = c.attachedRigidbody;
            if (rb != null && rb.gameObject != c.gameObject) Engine.SendMessage(rb.gameObject, message, other);
        }

        static bool HitTriggers(QueryTriggerInteraction q) => q == QueryTriggerInteraction.Collide || q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) =>
            Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

        /// <summary>The nearest collider box the ray enters within maxDistance; a box the ray starts inside is not hit, as in Unity.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            hitInfo = default;
            bool found = false;
            if (ray.direction.sqrMagnitude < 1e-10f) return false;
            foreach (var c in Colliders(layerMask, HitTriggers(queryTriggerInteraction)))
            {
                var b = c.bounds;
                if (b.Contains(ray.origin) || !b.IntersectRay(ray, out float d) || d > maxDistance || found && d >= hitInfo.distance) continue;
                var p = ray.GetPoint(d);
                hitInfo = new RaycastHit { hitCollider = c, point = p, normal = FaceNormal(b, p), distance = d };
                found = true;
            }
            return found;
        }

        /// <summary>True if the box of any collider in the mask comes within radius of the position.</summary>
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) =>
            Colliders(layerMask, HitTriggers(queryTriggerInteraction)).Any(c => (c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius);

        static Vector3 FaceNormal(Bounds b, Vector3 p)
        {
            int axis = 0; float best = float.MaxValue, sign = 1;
            for (int i = 0; i < 3; i++)
            {
                float lo = Math.Abs(p[i] - b.min[i]), hi = Math.Abs(p[i] - b.max[i]);
                if (lo < best) { best = lo; axis = i; sign = -1; }
                if (hi < best) { best = hi; axis = i; sign = 1; }
            }
            var n = Vector3.zero; n[axis] = sign;
            return n;
        }

        // Moves the box of a body (the objects under `self`) by motion, one axis at a time (y, x, z), each cut
        // short where it would enter a solid collider it is not already inside. Side steps up to stepOffset
        // climb over low obstacles. Returns which way it was blocked; motion becomes what it really moved.
        internal static CollisionFlags Sweep(Transform self, Bounds box, ref Vector3 motion, float stepOffset = 0f)
        {
            const float eps = 1e-4f;
            int layer = self.gameObject.layer;
            var solids = Colliders(AllLayers, false)
                .Where(c => !c.transform.IsChildOf(self) && !GetIgnoreLayerCollision(layer, c.gameObject.layer))
                .Select(c => c.bounds).ToList();
            var flags = CollisionFlags.None;
            var moved = Vector3.zero;
            foreach (int axis in new[] { 1, 0, 2 })
            {
                float want = motion[axis], d = want;
                if (d == 0) continue;
                foreach (var s in solids)
                {
                    if (!Overlaps(box, s, axis, eps)) continue;
                    if (axis != 1 && s.max.y <= box.min.y + stepOffset) continue; // low enough to step over
                    if (d > 0 && box.max[axis] <= s.min[axis] + eps) d = Math.Max(0, Math.Min(d, s.min[axis] - box.max[axis]));
                    else if (d < 0 && box.min[axis] >= s.max[axis] - eps) d = Math.Min(0, Math.Max(d, s.max[axis] - box.min[axis]));
                }
                if (d != want) flags |= axis != 1 ? CollisionFlags.Sides : want < 0 ? CollisionFlags.Below : CollisionFlags.Above;
                var mid = box.center; mid[axis] += d; box.center = mid;
                moved[axis] = d;
            }
            if (stepOffset > 0)
            {
                // climb onto a step that the side moves went into
                float lift = 0;
                foreach (var s in solids)
                    if (Overlaps(box, s, 1, eps) && s.max.y > box.min.y + eps && s.max.y <= box.min.y + stepOffset)
                        lift = Math.Max(lift, s.max.y - box.min.y);
                if (lift > 0) { moved.y += lift; flags |= CollisionFlags.Below; }
            }
            motion = moved;
            return flags;
        }

        // Whether two boxes overlap on the two axes other than `axis`.
        static bool Overlaps(Bounds a, Bounds b, int axis, float eps)
        {
            for (int i = 0; i < 3; i++)
                if (i != axis && (a.min[i] >= b.max[i] - eps || a.max[i] <= b.min[i] + eps)) return false;
            return true;
        }

        // The world box of the solid colliders under a body's transform, or a point at its position.
        internal static Bounds BodyBox(Transform t)
        {
            Bounds? box = null;
            foreach (var c in t.gameObject.GetComponentsInChildren<Collider>())
            {
                if (!c.enabled || c.isTrigger) continue;
                var b = c.bounds;
                if (box == null) box = b; else { var x = box.Value; x.Encapsulate(b); box = x; }
            }
            return box ?? new Bounds(t.position, Vector3.zero);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>(true);
        /// <summary>The world-space box of the shape (its local box put through the transform).</summary>
        public Bounds bounds => ShapeBounds();
        internal virtual Bounds ShapeBounds() => new Bounds(transform.position, Vector3.zero);

        internal Bounds BoxThrough(Vector3 center, Vector3 size)
        {
            var t = transform;
            var h = size * 0.5f;
            var b = new Bounds(t.TransformPoint(center), Vector3.zero);
            for (int i = 0; i < 8; i++)
                b.Encapsulate(t.TransformPoint(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z)));
            return b;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds ShapeBounds() => BoxThrough(center, size);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override Bounds ShapeBounds()
        {
            var s = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return new Bounds(transform.TransformPoint(center), Vector3.one * (2 * r));
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>The axis of the capsule: 0 = X, 1 = Y, 2 = Z.</summary>
        public int direction { get; set; } = 1;
        internal override Bounds ShapeBounds() => BoxThrough(center, CapsuleSize(radius, height, direction));
        internal static Vector3 CapsuleSize(float radius, float height, int direction)
        {
            var size = Vector3.one * (2 * radius);
            size[direction] = Math.Max(height, 2 * radius);
            return size;
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
        internal override Bounds ShapeBounds() => sharedMesh != null ? BoxThrough(sharedMesh.bounds.center, sharedMesh.bounds.size) : BoxThrough(Vector3.zero, Vector3.one);
    }

    /// <summary>
    /// A body that the frame loop moves in FixedUpdate: gravity, forces and drag change its velocity, the
    /// velocity moves it (sweeping its colliders' box against the solid colliders), blocked axes stop, and it
    /// comes to rest on what it lands on. Angular velocity turns it. Kinematic bodies stay where they are put.
    /// </summary>
    public class Rigidbody : MonoBehaviour
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            velocity += Change(force, mode);
        }
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            angularVelocity += Change(torque, mode);
        }
        Vector3 Change(Vector3 f, ForceMode mode) => mode switch
        {
            ForceMode.Force => f * (Time.fixedDeltaTime / mass),
            ForceMode.Acceleration => f * Time.fixedDeltaTime,
            ForceMode.Impulse => f / mass,
            _ => f,
        };

        void FixedUpdate()
        {
            float dt = Time.deltaTime;
            if (isKinematic || dt <= 0) return;
            var v = velocity;
            if (useGravity) v += Physics.gravity * dt;
            v *= 1f / (1f + drag * dt);
            var motion = v * dt;
            var flags = Physics.Sweep(transform, Physics.BodyBox(transform), ref motion);
            transform.position += motion;
            bool grounded = (flags & CollisionFlags.Below) != 0;
            if (grounded || (flags & CollisionFlags.Above) != 0) v.y = 0;
            if ((flags & CollisionFlags.Sides) != 0)
            {
                if (Math.Abs(motion.x) < Math.Abs(v.x * dt) - 1e-6f) v.x = 0;
                if (Math.Abs(motion.z) < Math.Abs(v.z * dt) - 1e-6f) v.z = 0;
            }
            var w = angularVelocity * (1f / (1f + angularDrag * dt));
            if (grounded)
            {
                // friction on what it rests on, then sleep when slow
                var flat = Vector3.MoveTowards(new Vector3(v.x, 0, v.z), Vector3.zero, 5f * dt);
                v = new Vector3(flat.x, v.y, flat.z);
                w = Vector3.MoveTowards(w, Vector3.zero, 10f * dt);
                if (v.sqrMagnitude < 0.0025f) v = Vector3.zero;
                if (w.sqrMagnitude < 0.0025f) w = Vector3.zero;
            }
            if (w.sqrMagnitude > 0) transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * transform.rotation;
            velocity = v;
            angularVelocity = w;
        }
    }

    /// <summary>Moves its transform by Move(motion), stopped by the solid colliders around it (sweeping its capsule's box).</summary>
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float stepOffset { get; set; } = 0.3f;
        public float slopeLimit { get; set; } = 45f;
        public float skinWidth { get; set; } = 0.08f;
        public bool detectCollisions { get; set; } = true;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }
        internal override Bounds ShapeBounds() => BoxThrough(center, CapsuleCollider.CapsuleSize(radius, height, 1));

        public CollisionFlags Move(Vector3 motion)
        {
            if (!enabled || !gameObject.activeInHierarchy) { Debug.LogWarning("CharacterController.Move called on inactive controller"); return CollisionFlags.None; }
            var flags = Physics.Sweep(transform, bounds, ref motion, stepOffset);
            transform.position += motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            isGrounded = (flags & CollisionFlags.Below) != 0;
            return collisionFlags = flags;
        }
    }
}
