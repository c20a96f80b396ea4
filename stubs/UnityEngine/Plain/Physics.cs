// Part of the UnityEngine stand-in (plain: no renderer, device or physics): colliders and rays that hit nothing, layers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return null; } }
    }

    // No physics world: every ray reports "nothing hit".
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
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
    }

    public class BoxCollider : Collider { }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float height = 2f;
        public float radius = 0.5f;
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
