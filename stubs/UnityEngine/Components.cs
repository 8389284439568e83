/*
 * Stand-in for Unity's built-in components and assets (part of the plain engine stand-in, see README):
 * Camera, Animator, audio, particles, renderers, materials, shaders, meshes, gizmos. They keep their state
 * for the scripts and the host; nothing is drawn, played or animated.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjects())
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.activeInHierarchy && go.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        // The plainest projection: the ray starts at the screen point, one pixel to one world unit, with
        // the screen's origin at the camera, and runs straight along the camera's forward axis.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            Transform t = transform;
            return new Ray(t.position + t.right * pos.x + t.up * pos.y, t.forward);
        }
    }

    public class Animator : Behaviour
    {
        [NonSerialized]
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioSource : Behaviour
    {
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public sealed class Gradient
    {
    }

    public class ParticleSystem : Component
    {
        // Plays on awake, as Unity's default.
        bool m_Playing = true;
        Gradient m_ColorOverLifetime;
        [NonSerialized]
        internal List<ParticleCollisionEvent> collisions = new List<ParticleCollisionEvent>();

        public bool isPlaying { get { return m_Playing; } }

        public void Stop()
        {
            m_Playing = false;
        }

        public ColorOverLifetimeModule colorOverLifetime { get { return new ColorOverLifetimeModule(this); } }

        public struct ColorOverLifetimeModule
        {
            readonly ParticleSystem m_System;

            internal ColorOverLifetimeModule(ParticleSystem system)
            {
                m_System = system;
            }

            public MinMaxGradient color
            {
                get { return new MinMaxGradient(m_System.m_ColorOverLifetime); }
                set { m_System.m_ColorOverLifetime = value.gradient; }
            }
        }

        public struct MinMaxGradient
        {
            public MinMaxGradient(Gradient gradient)
            {
                this.gradient = gradient;
            }

            public Gradient gradient { get; set; }
        }
    }

    public struct ParticleCollisionEvent
    {
        internal ParticleCollisionEvent(Component collider)
        {
            colliderComponent = collider;
        }

        public Component colliderComponent { get; }
    }

    public static class ParticlePhysicsExtensions
    {
        // The collisions of the last particle hit that the host reported against go.
        public static int GetCollisionEvents(this ParticleSystem ps, GameObject go, List<ParticleCollisionEvent> collisionEvents)
        {
            collisionEvents.Clear();
            collisionEvents.AddRange(ps.collisions.FindAll(e => e.colliderComponent != null && e.colliderComponent.gameObject == go));
            return collisionEvents.Count;
        }
    }

    public sealed class Shader : Object
    {
        internal static HashSet<string> known = new HashSet<string>();
        static Dictionary<string, int> ids = new Dictionary<string, int>();

        // Only the shaders that the host says the build holds are found.
        public static Shader Find(string name)
        {
            return known.Contains(name) ? new Shader { name = name } : null;
        }

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id))
            {
                id = ids.Count + 1;
                ids[name] = id;
            }
            return id;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        public void SetFloat(int nameID, float value)
        {
            floats[nameID] = value;
        }
    }

    public class Renderer : Component
    {
        Material m_Material;

        public bool enabled { get; set; } = true;

        public Material material
        {
            get { return m_Material ?? (m_Material = new Material(null) { name = name + " (Instance)" }); }
            set { m_Material = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public Vector2[] uv { get; set; }
        public int[] triangles { get; set; }

        // Nothing is lit here, so there are no normals to compute.
        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public sealed class Sprite : Object
    {
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }
}
