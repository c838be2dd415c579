// Stands in for Unity's physics: Rigidbody, axis-aligned BoxCollider, collision and trigger messages, Physics.Raycast.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public sealed class Rigidbody : Component
    {
        internal Vector3 pendingVelocity;

        public float mass { get; set; } = 1f;
        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool freezeRotation { get; set; }

        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);

        // Forces take effect at the next fixed step, as in Unity.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Force: pendingVelocity += force * (Time.fixedDeltaTime / mass); break;
                case ForceMode.Acceleration: pendingVelocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: pendingVelocity += force / mass; break;
                case ForceMode.VelocityChange: pendingVelocity += force; break;
            }
        }

        /// <summary>
        /// The position is ignored, so no torque results, whereas Unity also turns the body when
        /// the force acts away from its centre of mass.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force, ForceMode.Force);
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) => AddForce(force, mode);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    // Axis-aligned box in world space; the object's rotation is ignored.
    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => new Bounds(transform.position + center, size);
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public Collider thisCollider { get; internal set; }
        public Collider otherCollider { get; internal set; }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody { get; internal set; }
        public ContactPoint[] contacts { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
        public Transform transform => rigidbody != null ? rigidbody.transform : collider != null ? collider.transform : null;
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void ClearContacts() => touching.Clear();

        // One fixed step: velocities move their objects, then pairs that start to overlap get their messages.
        internal static void Step(float dt)
        {
            foreach (Rigidbody rb in EngineHost.FindObjects<Rigidbody>())
            {
                rb.velocity += rb.pendingVelocity;
                rb.pendingVelocity = Vector3.zero;
                if (rb.useGravity) rb.velocity += gravity * dt;
                // Bodies only move by their velocity here: overlapping bodies are not pushed apart
                // and keep their velocity, whereas Unity's solver resolves contacts.
                rb.transform.position += rb.velocity * dt;
            }

            Collider[] colliders = Array.FindAll(EngineHost.FindObjects<Collider>(), c => c.enabled);
            var now = new HashSet<(Collider, Collider)>();
            var started = new List<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null || ReferenceEquals(ra, rb)) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    // Only pairs that begin to overlap get messages, so there are no Stay or Exit
                    // calls, which Unity sends.
                    if (!touching.Contains((a, b)) && !touching.Contains((b, a))) started.Add((a, b));
                }
            touching = now;

            foreach ((Collider a, Collider b) in started)
            {
                if (!a || !b) continue;
                Bounds ba = a.bounds, bb = b.bounds;
                Vector3 lo = Vector3.Max(ba.min, bb.min), hi = Vector3.Min(ba.max, bb.max);
                Vector3 point = (lo + hi) * 0.5f;
                Vector3 normal = SeparatingNormal(hi - lo, ba.center - bb.center);
                if (a.isTrigger || b.isTrigger)
                {
                    Deliver(a, "OnTriggerEnter", b);
                    if (a && b) Deliver(b, "OnTriggerEnter", a);
                }
                else
                {
                    Deliver(a, "OnCollisionEnter", MakeCollision(a, b, point, normal));
                    if (a && b) Deliver(b, "OnCollisionEnter", MakeCollision(b, a, point, -normal));
                }
            }
        }

        // The axis of least overlap, pointing from the second box towards the first.
        static Vector3 SeparatingNormal(Vector3 overlap, Vector3 between)
        {
            if (overlap.x <= overlap.y && overlap.x <= overlap.z) return new Vector3(between.x < 0f ? -1f : 1f, 0f, 0f);
            if (overlap.y <= overlap.z) return new Vector3(0f, between.y < 0f ? -1f : 1f, 0f);
            return new Vector3(0f, 0f, between.z < 0f ? -1f : 1f);
        }

        static GameObject Receiver(Collider c)
        {
            Rigidbody rb = c.attachedRigidbody;
            return rb != null ? rb.gameObject : c.gameObject;
        }

        static Collision MakeCollision(Collider self, Collider other, Vector3 point, Vector3 normal)
        {
            Rigidbody theirs = other.attachedRigidbody;
            return new Collision
            {
                collider = other,
                gameObject = Receiver(other),
                rigidbody = theirs,
                contacts = new[] { new ContactPoint { point = point, normal = normal, thisCollider = self, otherCollider = other } }
            };
        }

        static void Deliver(Collider side, string method, object arg)
        {
            GameObject target = Receiver(side);
            if (!target.Running) return;
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed && target.Running) EngineHost.Call(mb, method, arg);
        }

        /// <summary>
        /// A layer mask of -1 covers every layer here, whereas Unity's default mask leaves out the
        /// Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(origin, direction, out _, Mathf.Infinity, -1);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance, -1);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => Raycast(origin, direction, out _, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(origin, direction, out hitInfo, Mathf.Infinity, -1);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Raycast(origin, direction, out hitInfo, maxDistance, -1);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, -1);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, -1);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);

        // Nearest hit over enabled colliders of active scene objects, triggers included; a collider around the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            if (dir.sqrMagnitude == 0f) return false;
            bool found = false;
            float best = maxDistance;
            foreach (Collider c in EngineHost.FindObjects<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                if (b.Contains(origin) || !HitBox(origin, dir, b, out float distance, out Vector3 normal) || distance > best) continue;
                best = distance;
                found = true;
                hitInfo = new RaycastHit { point = origin + dir * distance, normal = normal, distance = distance, collider = c };
            }
            return found;
        }

        static float Axis(Vector3 v, int k) => k == 0 ? v.x : k == 1 ? v.y : v.z;

        static bool HitBox(Vector3 origin, Vector3 dir, Bounds b, out float distance, out Vector3 normal)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            normal = Vector3.zero;
            distance = 0f;
            for (int k = 0; k < 3; k++)
            {
                float o = Axis(origin, k), d = Axis(dir, k), lo = Axis(b.min, k), hi = Axis(b.max, k);
                if (Math.Abs(d) < 1e-9f)
                {
                    if (o < lo || o > hi) return false;
                    continue;
                }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (Math.Min(t1, t2) > near)
                {
                    near = Math.Min(t1, t2);
                    float sign = d > 0f ? -1f : 1f;
                    normal = k == 0 ? new Vector3(sign, 0f, 0f) : k == 1 ? new Vector3(0f, sign, 0f) : new Vector3(0f, 0f, sign);
                }
                far = Math.Min(far, Math.Max(t1, t2));
            }
            if (near > far || near < 0f) return false;
            distance = near;
            return true;
        }
    }
}
