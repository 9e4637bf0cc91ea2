// Stand-in for Unity's navigation module (UnityEngine.AI): NavMeshAgent, NavMesh, NavMeshHit. There is no
// navigation mesh: everywhere is on it. An enabled agent with a path moves its transform each frame in a
// straight line toward its destination at its speed until it is just inside stoppingDistance (so that, as with
// Unity's agent, remainingDistance <= stoppingDistance once it arrives), facing where it goes (updateRotation);
// NavMesh.SamplePosition finds the point asked for.
using System;

namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        /// <summary>Everywhere is on the mesh: the nearest point is the source position itself.</summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0f, mask = 1, hit = true };
            return true;
        }
    }

    public class NavMeshAgent : MonoBehaviour
    {
        Vector3 target;

        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool updateRotation { get; set; } = true;
        public bool isStopped { get; set; }
        public bool hasPath { get; private set; }
        public bool pathPending => false;
        public bool isOnNavMesh => isActiveAndEnabled;
        public Vector3 velocity { get; set; }
        public Vector3 destination { get => hasPath ? target : transform.position; set => SetDestination(value); }
        /// <summary>The straight-line distance left to the destination (0 without a path).</summary>
        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, target) : 0f;

        bool Placed(string call)
        {
            if (isActiveAndEnabled) return true;
            Debug.LogError($"\"{call}\" can only be called on an active agent that has been placed on a NavMesh.");
            return false;
        }

        public bool SetDestination(Vector3 target)
        {
            if (!Placed("SetDestination")) return false;
            this.target = target;
            hasPath = true;
            return true;
        }
        public void ResetPath()
        {
            if (!Placed("ResetPath")) return;
            hasPath = false;
            velocity = Vector3.zero;
        }
        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            hasPath = false;
            velocity = Vector3.zero;
            return true;
        }
        public void Move(Vector3 offset)
        {
            if (Placed("Move")) transform.position += offset;
        }

        void Update()
        {
            float dt = Time.deltaTime;
            var t = transform;
            var to = target - t.position;
            float dist = to.magnitude;
            if (!hasPath || isStopped || dt <= 0 || dist <= stoppingDistance || dist < 1e-5f) { velocity = Vector3.zero; return; }
            var step = to / dist * Math.Min(speed * dt, dist - stoppingDistance * 0.999f);
            t.position += step;
            velocity = step / dt;
            var flat = new Vector3(step.x, 0, step.z);
            if (updateRotation && flat.sqrMagnitude > 1e-10f) t.rotation = Quaternion.LookRotation(flat);
        }
    }
}
