/*
 * Stand-in for Unity's physics (part of the plain engine stand-in, see README). No gravity and no collision
 * response: a Rigidbody keeps a velocity that forces change, each fixed step moves it, and overlaps of enabled
 * colliders send the trigger and collision messages. Boxes are axis-aligned (rotation is ignored). Raycasts
 * and OverlapSphere test the same shapes.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Forces reach a Rigidbody through Change, which turns a force and mode into a change of
    /// velocity. Move, called by Step for each live body, then shifts non-kinematic bodies by
    /// velocity times the fixed step. Step next tests pairs of live, enabled colliders and compares
    /// the pairs overlapping now with the touching map saved by the previous step to pick Enter,
    /// Stay or Exit messages. Step2D reads that same old map and adds its 2D pairs to the new one,
    /// so it has to run before touching is replaced.
    /// </summary>
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public float maxAngularVelocity { get; set; } = 7f;

        Vector3 Change(Vector3 force, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Acceleration:
                    return force * Time.fixedDeltaTime;
                case ForceMode.Impulse:
                    return force / mass;
                case ForceMode.VelocityChange:
                    return force;
                default:
                    return force * (Time.fixedDeltaTime / mass);
            }
        }

        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (!isKinematic)
            {
                velocity = velocity + Change(force, mode);
            }
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            if (isKinematic)
            {
                return;
            }
            // Torque here is scaled by mass alone, through Change, where Unity divides it by the
            // body's inertia tensor.
            Vector3 spin = angularVelocity + transform.rotation * Change(torque, mode);
            angularVelocity = spin.magnitude > maxAngularVelocity ? spin.normalized * maxAngularVelocity : spin;
        }

        // Falls off linearly to nothing at the radius, along the line from the explosion to the body.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (explosionRadius > 0f && distance > explosionRadius)
            {
                return;
            }
            float falloff = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
            AddForce(away.normalized * (explosionForce * falloff));
        }

        // Unity's default sleep threshold: kinetic energy per unit of mass under 0.005.
        public bool IsSleeping()
        {
            return 0.5f * (velocity.SqrMagnitude() + angularVelocity.SqrMagnitude()) < 0.005f;
        }

        /// <summary>
        /// Only position moves here: angularVelocity is kept but never turns the transform, whereas
        /// Unity rotates the body by it each step.
        /// </summary>
        internal void Move()
        {
            if (isKinematic)
            {
                return;
            }
            Vector3 v = velocity;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
            velocity = v;
            if (v.SqrMagnitude() > 0f)
            {
                transform.position = transform.position + v * Time.fixedDeltaTime;
            }
        }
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
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }

        internal Vector3 WorldCenter(Vector3 center)
        {
            return transform.position + Vector3.Scale(transform.lossyScale, center);
        }

        internal virtual Vector3 ClosestPoint(Vector3 point)
        {
            return point;
        }

        internal virtual bool Overlaps(Collider other)
        {
            return false;
        }

        internal virtual bool Cast(Ray ray, out float distance)
        {
            distance = 0f;
            return false;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 c = WorldCenter(center);
            Vector3 s = Vector3.Scale(transform.lossyScale, size);
            Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2f;
            min = c - half;
            max = c + half;
        }

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Bounds(out Vector3 min, out Vector3 max);
            return new Vector3(Mathf.Clamp(point.x, min.x, max.x), Mathf.Clamp(point.y, min.y, max.y), Mathf.Clamp(point.z, min.z, max.z));
        }

        internal override bool Overlaps(Collider other)
        {
            if (other is BoxCollider box)
            {
                Bounds(out Vector3 aMin, out Vector3 aMax);
                box.Bounds(out Vector3 bMin, out Vector3 bMax);
                return aMin.x <= bMax.x && aMax.x >= bMin.x && aMin.y <= bMax.y && aMax.y >= bMin.y && aMin.z <= bMax.z && aMax.z >= bMin.z;
            }
            return other.Overlaps(this);
        }

        internal override bool Cast(Ray ray, out float distance)
        {
            Bounds(out Vector3 min, out Vector3 max);
            float near = float.NegativeInfinity;
            float far = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z };
            float[] hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        distance = 0f;
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i];
                float t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = Math.Max(near, 0f);
            return near <= far && far >= 0f;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal float WorldRadius()
        {
            Vector3 s = transform.lossyScale;
            return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
        }

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Vector3 c = WorldCenter(center);
            Vector3 toPoint = point - c;
            float r = WorldRadius();
            return toPoint.magnitude <= r ? point : c + toPoint.normalized * r;
        }

        internal override bool Overlaps(Collider other)
        {
            Vector3 c = WorldCenter(center);
            return (other.ClosestPoint(c) - c).magnitude <= WorldRadius();
        }

        internal override bool Cast(Ray ray, out float distance)
        {
            Vector3 toCenter = WorldCenter(center) - ray.origin;
            float along = Vector3.Dot(toCenter, ray.direction);
            float r = WorldRadius();
            float offSquared = toCenter.SqrMagnitude() - along * along;
            distance = 0f;
            if (offSquared > r * r)
            {
                return false;
            }
            float half = (float)Math.Sqrt(r * r - offSquared);
            float far = along + half;
            distance = Math.Max(along - half, 0f);
            return far >= 0f;
        }
    }

    public class Collision
    {
        internal Collision(Collider other)
        {
            collider = other;
        }

        public Collider collider { get; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 a = transform.position + (Vector3)offset;
            Vector3 b = other.transform.position + (Vector3)other.offset;
            Vector3 sa = Vector3.Scale(transform.lossyScale, size);
            Vector3 sb = Vector3.Scale(other.transform.lossyScale, other.size);
            return Math.Abs(a.x - b.x) * 2f <= Math.Abs(sa.x) + Math.Abs(sb.x) && Math.Abs(a.y - b.y) * 2f <= Math.Abs(sa.y) + Math.Abs(sb.y);
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        static Dictionary<(int, int), (Component, Component)> touching = new Dictionary<(int, int), (Component, Component)>();

        static List<T> Live<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (c is T t && !c.destroyed)
                    {
                        found.Add(t);
                    }
                }
            }
            return found;
        }

        static List<Collider> LiveColliders()
        {
            return Live<Collider>().FindAll(c => c.enabled);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            bool hit = false;
            foreach (Collider c in LiveColliders())
            {
                // A ray whose origin is inside a box or sphere hits it here at distance 0, while
                // Unity's Physics.Raycast does not detect colliders that contain the ray's origin.
                if (c.Cast(ray, out float distance) && (!hit || distance < hitInfo.distance))
                {
                    hit = true;
                    hitInfo = new RaycastHit { collider = c, distance = distance };
                }
            }
            return hit;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            return LiveColliders().FindAll(c => (c.ClosestPoint(position) - position).magnitude <= radius).ToArray();
        }

        // One fixed step: bodies move, then overlaps send Enter, Stay and Exit messages to both objects.
        // A pair needs a Rigidbody on one side, as in Unity; a collider that is disabled or destroyed while
        // touching sends no Exit, as in Unity.
        internal static void Step()
        {
            foreach (Rigidbody body in Live<Rigidbody>())
            {
                body.Move();
            }
            List<Collider> colliders = LiveColliders();
            Dictionary<(int, int), (Component, Component)> now = new Dictionary<(int, int), (Component, Component)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    Rigidbody bodyA = a.attachedRigidbody;
                    Rigidbody bodyB = b.attachedRigidbody;
                    // Kinematic bodies count like any other here, so a kinematic body against a
                    // static or another kinematic non-trigger collider gets OnCollision messages,
                    // which Unity does not send for those pairs.
                    if ((bodyA == null && bodyB == null) || (bodyA != null && bodyA == bodyB) || !a.Overlaps(b))
                    {
                        continue;
                    }
                    now[(a.id, b.id)] = (a, b);
                    bool entered = !touching.ContainsKey((a.id, b.id));
                    if (a.isTrigger || b.isTrigger)
                    {
                        string message = entered ? "OnTriggerEnter" : "OnTriggerStay";
                        Engine.SendToObject(a.gameObject, message, b);
                        Engine.SendToObject(b.gameObject, message, a);
                    }
                    else
                    {
                        string message = entered ? "OnCollisionEnter" : "OnCollisionStay";
                        Engine.SendToObject(a.gameObject, message, new Collision(b));
                        Engine.SendToObject(b.gameObject, message, new Collision(a));
                    }
                }
            }
            foreach ((Component first, Component second) in touching.Values)
            {
                Collider a = first as Collider;
                Collider b = second as Collider;
                if (a == null || b == null || now.ContainsKey((a.id, b.id)) || !a.enabled || !b.enabled || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
                {
                    continue;
                }
                string message = a.isTrigger || b.isTrigger ? "OnTriggerExit" : "OnCollisionExit";
                Engine.SendToObject(a.gameObject, message, a.isTrigger || b.isTrigger ? (object)b : new Collision(b));
                Engine.SendToObject(b.gameObject, message, a.isTrigger || b.isTrigger ? (object)a : new Collision(a));
            }
            Step2D(now);
            touching = now;
        }

        static void Step2D(Dictionary<(int, int), (Component, Component)> now)
        {
            List<BoxCollider2D> colliders = Live<BoxCollider2D>().FindAll(c => c.enabled);
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    BoxCollider2D a = colliders[i];
                    BoxCollider2D b = colliders[j];
                    // 2D pairs need no Rigidbody2D here, unlike Unity, which reports 2D triggers
                    // only when one side has one; overlapping boxes with no trigger send nothing
                    // here, while Unity sends OnCollisionEnter2D and its kin for colliding 2D
                    // bodies.
                    if ((a.isTrigger || b.isTrigger) && a.Overlaps(b))
                    {
                        now[(a.id, b.id)] = (a, b);
                        string message = touching.ContainsKey((a.id, b.id)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                        Engine.SendToObject(a.gameObject, message, b);
                        Engine.SendToObject(b.gameObject, message, a);
                    }
                }
            }
            foreach ((Component first, Component second) in touching.Values)
            {
                if (first is BoxCollider2D a && second is BoxCollider2D b && !now.ContainsKey((a.id, b.id)) && a.isActiveAndEnabled && b.isActiveAndEnabled)
                {
                    Engine.SendToObject(a.gameObject, "OnTriggerExit2D", b);
                    Engine.SendToObject(b.gameObject, "OnTriggerExit2D", a);
                }
            }
        }
    }
}
