// Part of the UnityEngine stand-in (plain: no renderer, device or physics): navigation over an open plane, paths are straight lines.
using System;

namespace UnityEngine
{
    public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }
    public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, MedQualityObstacleAvoidance, GoodQualityObstacleAvoidance, HighQualityObstacleAvoidance }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
    }

    public class NavMeshPath
    {
        internal NavMeshPathStatus status = NavMeshPathStatus.PathInvalid;
        internal Vector3[] points = new Vector3[0];

        public Vector3[] corners { get { return (Vector3[])points.Clone(); } }

        internal void Straight(Vector3 from, Vector3 to)
        {
            points = new[] { from, to };
            status = NavMeshPathStatus.PathComplete;
        }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.Straight(sourcePosition, targetPosition);
            return true;
        }

        // Every point is on the plane, and the plane has no edges and nothing in the way.
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition };
            return true;
        }

        public static bool FindClosestEdge(Vector3 sourcePosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition };
            return false;
        }

        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = targetPosition };
            return false;
        }

        public static void SetLayerCost(int layer, float cost) { }
    }

    // Walks its path in straight lines at speed; no frame loop drives it, so it catches up with the game clock whenever it is asked.
    public class NavMeshAgent : Behaviour
    {
        // An agent with nothing to walk has walked all of its path.
        NavMeshPath current = new NavMeshPath { status = NavMeshPathStatus.PathComplete };
        int next = 1;
        float walkedUntil;

        public float speed = 3.5f;
        public float acceleration = 8f;
        public float angularSpeed = 120f;
        public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;

        public NavMeshPath path { get { Walk(); return new NavMeshPath { points = current.points, status = current.status }; } }
        public NavMeshPathStatus pathStatus { get { return current.status; } }
        /// <summary>
        /// Reading this moves the transform along the path up to Time.time, as do path,
        /// steeringTarget and remainingDistance; Unity moves agents each frame.
        /// </summary>
        public bool hasPath { get { Walk(); return next < current.points.Length; } }
        /// <summary>
        /// Paths are made at once here, so this is never true; in Unity it stays true until the
        /// path is ready.
        /// </summary>
        public bool pathPending { get { return false; } }
        public Vector3 steeringTarget { get { return hasPath ? current.points[next] : transform.position; } }

        public Vector3 destination
        {
            get { return current.points.Length > 0 ? current.points[current.points.Length - 1] : transform.position; }
            set { NavMeshPath p = new NavMeshPath(); CalculatePath(value, p); SetPath(p); }
        }

        public float remainingDistance
        {
            get
            {
                if (!hasPath) return 0f;
                float d = Vector3.Distance(transform.position, current.points[next]);
                for (int i = next; i + 1 < current.points.Length; i++) d += Vector3.Distance(current.points[i], current.points[i + 1]);
                return d;
            }
        }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            return NavMesh.CalculatePath(transform.position, targetPosition, NavMesh.AllAreas, path);
        }

        public bool SetPath(NavMeshPath path)
        {
            current = new NavMeshPath { points = path.points, status = path.status };
            next = 1;
            walkedUntil = Time.time;
            return path.status != NavMeshPathStatus.PathInvalid;
        }

        public void ResetPath() { current = new NavMeshPath { status = NavMeshPathStatus.PathComplete }; next = 1; }

        void Walk()
        {
            float step = enabled ? speed * (Time.time - walkedUntil) : 0f;
            walkedUntil = Time.time;
            while (next < current.points.Length && step > 0f)
            {
                Vector3 to = current.points[next], at = transform.position;
                float d = Vector3.Distance(at, to);
                if (d > step) { transform.position = at + (to - at) * (step / d); return; }
                transform.position = to;
                step -= d;
                next++;
            }
        }
    }
}
