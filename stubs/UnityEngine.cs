// Stand-in for the game engine's UnityEngine API, not the real engine: only the members that the
// scripts in src/ call, and the few that the host (example/ and tests/) needs to build a scene,
// feed a frame's time and input, and read the results back. No rendering, sound device or art.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;

        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Ray
    {
        public Vector3 origin;

        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            this.origin = origin;
            this.direction = new Vector3(direction.x / length, direction.y / length, direction.z / length);
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public enum KeyCode
    {
        Escape,
        P
    }

    public class GameObject
    {
        public string name;

        public readonly Transform transform;

        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public IEnumerable<T> GetComponents<T>() where T : Component => components.OfType<T>();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Renderer renderer => gameObject.GetComponent<Renderer>();

        public AudioSource audio => gameObject.GetComponent<AudioSource>();
    }

    /// <summary>
    /// The host calls each behaviour's Start and Update by name, as the engine does.
    /// </summary>
    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds since the start; the host sets it before each frame.
        /// </summary>
        public static float time;
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        /// <summary>
        /// The keys and mouse buttons that went down in this frame; the host fills them anew each frame.
        /// </summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
    }

    /// <summary>
    /// A plain orthographic camera: screen point (x, y) is world point (x, y) at the camera, looking along +z.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main;

        public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
    }

    /// <summary>
    /// A box of the given size, centred on its object's position.
    /// </summary>
    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        public BoxCollider()
        {
            Physics.colliders.Add(this);
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Every collider made; the host clears it when it builds a new scene.
        /// </summary>
        public static readonly List<BoxCollider> colliders = new List<BoxCollider>();

        /// <summary>
        /// The nearest collider that the ray enters within maxDistance is the hit, so one in front
        /// blocks one behind.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (BoxCollider collider in colliders)
            {
                Vector3 centre = collider.transform.position;
                float[] origin = { ray.origin.x - centre.x, ray.origin.y - centre.y, ray.origin.z - centre.z };
                float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] half = { collider.size.x / 2, collider.size.y / 2, collider.size.z / 2 };
                float enter = 0;
                float leave = maxDistance;
                for (int axis = 0; axis < 3; axis++)
                {
                    if (direction[axis] == 0)
                    {
                        if (Math.Abs(origin[axis]) > half[axis])
                            enter = float.PositiveInfinity;
                        continue;
                    }
                    float first = (-half[axis] - origin[axis]) / direction[axis];
                    float second = (half[axis] - origin[axis]) / direction[axis];
                    enter = Math.Max(enter, Math.Min(first, second));
                    leave = Math.Min(leave, Math.Max(first, second));
                }
                if (enter <= leave && enter < nearest)
                {
                    nearest = enter;
                    hit.transform = collider.transform;
                }
            }
            return hit.transform != null;
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>
        /// min included, max excluded.
        /// </summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        private readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

        public void SetTextureScale(string name, Vector2 value) => scales[name] = value;

        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);

        public Vector2 GetTextureScale(string name) => scales.GetValueOrDefault(name, new Vector2(1, 1));
    }

    /// <summary>
    /// The source's state alone: no clip and no sound device.
    /// </summary>
    public class AudioSource : Component
    {
        public float volume = 1;

        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}
