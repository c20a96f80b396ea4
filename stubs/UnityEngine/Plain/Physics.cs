// Part of the UnityEngine stand-in (plain: no renderer or device): rays against the scene's box and capsule colliders, layers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    // A ray hits the closest enabled collider of an active object whose layer is in the mask; a ray that starts
    // inside a collider does not hit it.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (GameObject g in Engine.s_Objects)
            {
                if ((layerMask & (1 << g.layer)) == 0 || !g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components)
                {
                    Collider collider = c as Collider;
                    float distance;
                    if (collider == null || !collider.enabled || !collider.Intersect(ray, out distance) || distance > maxDistance) continue;
                    if (found && distance >= hitInfo.distance) continue;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance, collider = collider };
                    found = true;
                }
            }
            return found;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return new RaycastHit[0]; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        // The distance along the ray to where it enters the shape.
        internal virtual bool Intersect(Ray ray, out float distance)
        {
            distance = 0f;
            return false;
        }
    }

    // A box of size around center in the object's space; a flat one (a size of 0) is a plane.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override bool Intersect(Ray ray, out float distance)
        {
            // In the object's space the ray is origin + t * direction with t still the world distance.
            Transform t = transform;
            Vector3 origin = t.InverseTransformPoint(ray.origin) - center;
            Vector3 direction = t.InverseTransformPoint(t.position + ray.direction);
            float[] from = { origin.x, origin.y, origin.z }, toward = { direction.x, direction.y, direction.z };
            float[] half = { Mathf.Abs(size.x) / 2f, Mathf.Abs(size.y) / 2f, Mathf.Abs(size.z) / 2f };
            float near = 0f, far = float.PositiveInfinity;
            distance = 0f;
            for (int axis = 0; axis < 3; axis++)
            {
                if (toward[axis] == 0f)
                {
                    if (Mathf.Abs(from[axis]) > half[axis]) return false;
                    continue;
                }
                float t1 = (-half[axis] - from[axis]) / toward[axis], t2 = (half[axis] - from[axis]) / toward[axis];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            // A ray that starts inside (every slab already entered at 0) does not hit.
            if (near > far || (near == 0f && Inside(from, half))) return false;
            distance = near;
            return true;
        }

        static bool Inside(float[] point, float[] half)
        {
            for (int axis = 0; axis < 3; axis++) if (Mathf.Abs(point[axis]) >= half[axis]) return false;
            return true;
        }
    }

    // Upright: two half spheres of radius joined by a cylinder, height from end to end, around center.
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float height = 2f;
        public float radius = 0.5f;

        internal override bool Intersect(Ray ray, out float distance)
        {
            Transform t = transform;
            Vector3 scale = t.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.z));
            Vector3 axis = t.rotation * Vector3.up * Mathf.Max(height * Mathf.Abs(scale.y) / 2f - r, 0f);
            Vector3 middle = t.TransformPoint(center);
            Vector3 bottom = middle - axis, span = axis * 2f, offset = ray.origin - bottom;
            // The ray against the side: the point of entry whose projection falls between the ends.
            float spanSquared = Vector3.Dot(span, span), along = Vector3.Dot(span, ray.direction), start = Vector3.Dot(span, offset);
            float a = spanSquared - along * along;
            float b = spanSquared * Vector3.Dot(offset, ray.direction) - start * along;
            float c = spanSquared * Vector3.Dot(offset, offset) - start * start - r * r * spanSquared;
            float h = b * b - a * c;
            distance = float.PositiveInfinity;
            if (a > 1e-6f && h >= 0f)
            {
                float side = (-b - (float)Math.Sqrt(h)) / a, y = start + side * along;
                if (side >= 0f && y > 0f && y < spanSquared) distance = side;
            }
            // The ends.
            foreach (Vector3 end in new[] { bottom, bottom + span })
            {
                Vector3 fromEnd = ray.origin - end;
                float half = Vector3.Dot(fromEnd, ray.direction), rest = Vector3.Dot(fromEnd, fromEnd) - r * r, root = half * half - rest;
                if (rest > 0f && half < 0f && root >= 0f) distance = Mathf.Min(distance, -half - (float)Math.Sqrt(root));
            }
            return !float.IsPositiveInfinity(distance);
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class PolygonCollider2D : Behaviour
    {
        public Vector2[] points = new Vector2[0];
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
    }

    public class Collision { }

    // The built-in layers keep Unity's numbers; the project's own layer names take free numbers from 8 on, first asked first served.
    public struct LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };

        public static int NameToLayer(string layerName)
        {
            int layer;
            if (layerName == null) return -1;
            if (layers.TryGetValue(layerName, out layer)) return layer;
            layer = layers.Count + 3;
            if (layer > 31) return -1;
            layers[layerName] = layer;
            return layer;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer >= 0) mask |= 1 << layer;
            }
            return mask;
        }
    }
}
