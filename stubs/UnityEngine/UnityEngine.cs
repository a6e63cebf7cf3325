// Stands in for the Unity engine: only the members the bowling scripts call, and the host's part
// that example/ and tests need (new GameObject, AddComponent, settable input, one frame step).
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original) => original.Copy();

        /// <summary>
        /// The rotation argument is ignored here; Unity applies it to the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy();
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Removes the object at once, whereas Unity destroys it after the current Update loop.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform => GetComponent<Transform>();

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable and affects child objects.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)") { components = new List<Component>() };
            foreach (Component component in components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        // One frame of Unity's player loop: Start once before the first Update, on active objects.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (bool start in new[] { true, false })
            {
                foreach (GameObject obj in scene.ToArray())
                {
                    foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToArray())
                    {
                        if (obj.activeSelf && scene.Contains(obj) && script.started != start)
                        {
                            script.started = true;
                            script.GetType().GetMethod(start ? "Start" : "Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
                        }
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody : Component
    {
        public Vector3 force;

        /// <summary>
        /// Only sums forces into a field, and no physics step moves the body, unlike Unity.
        /// </summary>
        public void AddForce(Vector3 added) => force += added;
    }

    public class Camera : Component
    {
        public static Camera main;

        /// <summary>
        /// Adds the point to the camera position with no projection, unlike Unity.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + point;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        public static int touchCount;

        /// <summary>
        /// The button index is ignored, unlike Unity, which reports each button separately.
        /// </summary>
        public static bool GetMouseButton(int button) => mouseHeld;
    }

    public static class Application
    {
        public static bool isMobilePlatform;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private Action listeners;

            public void AddListener(Action listener) => listeners += listener;

            public void Invoke() => listeners?.Invoke();
        }
    }

    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public float fillAmount = 1;
    }
}
