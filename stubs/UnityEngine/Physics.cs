// Stand-in for the Unity engine's physics, kept plain: a Rigidbody moves its object by its velocity
// each frame, a Collider is a sphere, and a body whose path in a frame touches another collider
// sends OnCollisionEnter to the scripts of both objects, once per contact.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool freezeRotation;
    }

    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<T> Live<T>() where T : Component
        {
            var live = new List<T>();
            foreach (GameObject g in Engine.Objects)
                if (g.activeInHierarchy && g.GetComponent<T>() is T c) live.Add(c);
            return live;
        }

        // Distance from a point to the segment a-b.
        static float DistanceToSegment(Vector3 p, Vector3 a, Vector3 b)
        {
            Vector3 ab = b - a;
            float len2 = Vector3.Dot(ab, ab);
            float t = len2 > 0 ? Mathf.Clamp(Vector3.Dot(p - a, ab) / len2, 0f, 1f) : 0f;
            return Vector3.Distance(p, a + ab * t);
        }

        internal static void Simulate(float dt)
        {
            List<Collider> colliders = Live<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            var contacts = new List<(Collider, Collider)>();
            foreach (Rigidbody body in Live<Rigidbody>())
            {
                // The position moves by velocity times dt only, with no gravity and no push-back
                // from colliders, unlike Unity, where a Rigidbody falls under gravity by default.
                Vector3 from = body.transform.position;
                Vector3 to = from + body.velocity * dt;
                body.transform.position = to;
                Collider mine = body.GetComponent<Collider>();
                if (mine == null || body.velocity == Vector3.zero) continue;
                foreach (Collider other in colliders)
                {
                    if (other.gameObject == body.gameObject) continue;
                    if (DistanceToSegment(other.transform.position, from, to) > mine.radius + other.radius) continue;
                    var pair = mine.GetHashCode() < other.GetHashCode() ? (mine, other) : (other, mine);
                    if (now.Add(pair) && !touching.Contains(pair)) contacts.Add(pair);
                }
            }
            touching = now;
            foreach (var (a, b) in contacts)
            {
                Notify(a, b);
                Notify(b, a);
            }
        }

        static void Notify(Collider self, Collider other)
        {
            if (!self || !other || !self.gameObject.activeInHierarchy) return;
            var collision = new Collision { collider = other };
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour m && m.enabled && !m.IsDestroyed) Engine.Send(m, "OnCollisionEnter", collision);
        }

        // The nearest collider along the ray, leaving out any the ray starts inside.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = float.MaxValue;
            foreach (Collider c in Live<Collider>())
            {
                Vector3 oc = origin - c.transform.position;
                float cc = Vector3.Dot(oc, oc) - c.radius * c.radius;
                if (cc <= 0) continue;
                float b = Vector3.Dot(oc, d);
                float disc = b * b - cc;
                if (disc < 0) continue;
                float t = -b - (float)Math.Sqrt(disc);
                if (t < 0 || t >= best) continue;
                best = t;
                hitInfo = new RaycastHit { collider = c, distance = t };
            }
            return hitInfo.collider != null;
        }
    }
}
