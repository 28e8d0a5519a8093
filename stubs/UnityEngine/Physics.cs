// Stand-in of the Unity engine: plain physics. Bodies move by velocity; colliders are tested as spheres; no solver.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }

        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        /// <summary>
        /// The change goes into velocity at once, and Force scales by the frame delta; Unity
        /// gathers forces and applies them at the next physics step, so there a velocity read right
        /// after the call is unchanged.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity += Physics.DeltaV(force, mode, mass);
        public void AddTorque(Vector3 torque) => AddTorque(torque, ForceMode.Force);
        /// <summary>
        /// Torque is divided by mass here, where Unity uses the body's inertia tensor.
        /// </summary>
        public void AddTorque(Vector3 torque, ForceMode mode) => angularVelocity += Physics.DeltaV(torque, mode, mass);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get { for (var t = transform; t != null; t = t.m_Parent) { var rb = t.gameObject.GetComponent<Rigidbody>(); if (rb != null) return rb; } return null; }
        }
        internal virtual Vector3 LocalCenter => Vector3.zero;
        internal virtual float LocalRadius => 0.5f;
        internal Vector3 WorldCenter => transform.TransformPoint(LocalCenter);
        internal float WorldRadius { get { var s = transform.lossyScale; return LocalRadius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }
        internal override Vector3 LocalCenter => center;
        internal override float LocalRadius => radius;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
        internal override Vector3 LocalCenter => center;
        /// <summary>
        /// Unity tests a box by its faces; here it counts as a sphere of half its longest side, so
        /// its corners stick out of the test.
        /// </summary>
        internal override float LocalRadius => Math.Max(size.x, Math.Max(size.y, size.z)) / 2f;
    }

    public class CapsuleCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }
        internal override Vector3 LocalCenter => center;
        internal override float LocalRadius => Math.Max(radius, height / 2f);
    }

    /// <summary>
    /// With no override this is a sphere of radius 0.5 around the object's origin, not the mesh
    /// shape Unity tests.
    /// </summary>
    public class MeshCollider : Collider { }

    public struct ContactPoint
    {
        internal Vector3 m_Point;
        public Vector3 point => m_Point;
    }

    public class Collision
    {
        internal Collider m_Collider;
        internal ContactPoint[] m_Contacts;
        internal Vector3 m_RelativeVelocity;
        public Collider collider => m_Collider;
        public Rigidbody rigidbody => m_Collider.attachedRigidbody;
        public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : m_Collider.gameObject;
        public Transform transform => gameObject.transform;
        public ContactPoint[] contacts => m_Contacts;
        public Vector3 relativeVelocity => m_RelativeVelocity;
    }

    public static class Physics
    {
        /// <summary>
        /// Fixed and private here; Unity exposes Physics.gravity as a settable property with this
        /// default.
        /// </summary>
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

        internal static Vector3 DeltaV(Vector3 f, ForceMode mode, float mass)
        {
            float m = mass <= 0 ? 1f : mass, dt = PlayerLoop.frameDelta;
            switch (mode)
            {
                case ForceMode.Force: return f * (dt / m);
                case ForceMode.Acceleration: return f * dt;
                case ForceMode.Impulse: return f / m;
                default: return f;
            }
        }

        // the layer collision matrix: pairs of layers whose colliders pass through each other
        static readonly bool[,] ignoredLayers = new bool[32, 32];

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) => ignoredLayers[layer1, layer2] = ignoredLayers[layer2, layer1] = ignore;

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            var result = new List<Collider>();
            foreach (var c in LiveColliders())
            {
                float r = c.WorldRadius + radius;
                if ((c.WorldCenter - position).sqrMagnitude <= r * r) result.Add(c);
            }
            return result.ToArray();
        }

        static List<Collider> LiveColliders()
        {
            var list = new List<Collider>();
            foreach (var go in Engine.objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (var comp in go.m_Components) if (comp is Collider c && c.enabled && !c.m_Destroyed) list.Add(c);
            }
            return list;
        }

        // pairs overlapping at the last step: value = was it a trigger pair
        static Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool>();

        /// <summary>
        /// Runs once per frame over frameDelta and calls no FixedUpdate; Unity steps physics on
        /// Time.fixedDeltaTime, possibly several times a frame, with FixedUpdate before each step.
        /// </summary>
        internal static void Step()
        {
            float dt = PlayerLoop.frameDelta;
            foreach (var go in Engine.objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var comp in go.m_Components)
                    if (comp is Rigidbody rb && !rb.isKinematic && !rb.m_Destroyed)
                    {
                        if (rb.useGravity) rb.velocity += gravity * dt;
                        // Only position moves: angularVelocity never turns the transform, and
                        // there is no drag, unlike Unity.
                        rb.transform.position += rb.velocity * dt;
                    }
            }

            var cols = LiveColliders();
            int n = cols.Count;
            var centers = new Vector3[n]; var radii = new float[n]; var bodies = new Rigidbody[n];
            for (int i = 0; i < n; i++) { centers[i] = cols[i].WorldCenter; radii[i] = cols[i].WorldRadius; bodies[i] = cols[i].attachedRigidbody; }
            var now = new Dictionary<(Collider, Collider), bool>();
            var events = new List<(Collider, Collider, bool, string)>();
            for (int i = 0; i < n; i++)
            {
                if (bodies[i] == null) continue;
                for (int j = 0; j < n; j++)
                {
                    if (j == i || (bodies[j] != null && j < i) || bodies[i] == bodies[j]) continue;
                    if (ignoredLayers[cols[i].gameObject.layer, cols[j].gameObject.layer]) continue;
                    float r = radii[i] + radii[j];
                    if ((centers[i] - centers[j]).sqrMagnitude > r * r) continue;
                    Collider a = cols[Math.Min(i, j)], b = cols[Math.Max(i, j)];
                    var key = (a, b);
                    if (!contacts.ContainsKey(key) && contacts.ContainsKey((b, a))) key = (b, a);
                    // Collision messages go out for any pair with a body, kinematic ones included;
                    // Unity sends OnCollision only when a non-kinematic body takes part.
                    bool trigger = a.isTrigger || b.isTrigger;
                    now[key] = trigger;
                    events.Add((key.Item1, key.Item2, trigger, contacts.ContainsKey(key) ? "Stay" : "Enter"));
                }
            }
            foreach (var kv in contacts)
            {
                if (now.ContainsKey(kv.Key)) continue;
                Collider a = kv.Key.Item1, b = kv.Key.Item2;
                // a deactivated, disabled or destroyed collider ends its contacts silently
                if (!Alive(a) || !Alive(b)) continue;
                events.Add((a, b, kv.Value, "Exit"));
            }
            contacts = now;
            foreach (var (a, b, trigger, phase) in events)
            {
                if (trigger) { SendTrigger(a, b, "OnTrigger" + phase); SendTrigger(b, a, "OnTrigger" + phase); }
                else { SendCollision(a, b, "OnCollision" + phase); SendCollision(b, a, "OnCollision" + phase); }
            }
        }

        static bool Alive(Collider c) => c != null && c.enabled && c.gameObject.activeInHierarchy;

        static IEnumerable<GameObject> Receivers(Collider c)
        {
            yield return c.gameObject;
            var rb = c.attachedRigidbody;
            if (rb != null && rb.gameObject != c.gameObject) yield return rb.gameObject;
        }

        static void SendTrigger(Collider self, Collider other, string message)
        {
            foreach (var go in Receivers(self)) Send(go, message, other);
        }

        static void SendCollision(Collider self, Collider other, string message)
        {
            Vector3 pa = self.WorldCenter, pb = other.WorldCenter;
            float ra = self.WorldRadius, rb = other.WorldRadius;
            var point = ra + rb > 0 ? pa + (pb - pa) * (ra / (ra + rb)) : (pa + pb) * 0.5f;
            Vector3 va = self.attachedRigidbody?.velocity ?? Vector3.zero, vb = other.attachedRigidbody?.velocity ?? Vector3.zero;
            var collision = new Collision { m_Collider = other, m_Contacts = new[] { new ContactPoint { m_Point = point } }, m_RelativeVelocity = vb - va };
            foreach (var go in Receivers(self)) Send(go, message, collision);
        }

        static void Send(GameObject go, string message, object arg)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed && go.activeInHierarchy) Engine.Call(mb, message, arg, true);   // disabled behaviours too, as Unity
        }
    }
}
