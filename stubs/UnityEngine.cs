// Stand-in for Unity's UnityEngine, which can't be had outside the engine: only the members that the
// plug-in, the game's stand-in and the example call. Objects live in plain lists, nothing is drawn, and
// Awake runs as in Unity: on AddComponent and SetActive(true) for objects in the scene and on
// Instantiate, never for assets loaded from a bundle.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public class Object
    {
        internal static readonly List<Object> loaded = new List<Object>();

        public string name;

        public Object() => loaded.Add(this);

        /// <summary>Copies the object with its children and components, and wakes the copy.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = Copy(original);
            copy.SetActive(true);
            return copy;
        }

        private static GameObject Copy(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            foreach (Component component in original.components.Skip(1))
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.awoken = false;
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children) Copy(child.gameObject).transform.SetParent(copy.transform);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;

        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && !isAsset) (component as MonoBehaviour)?.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>() =>
            GetComponents<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && !isAsset) foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>()) behaviour.Wake();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>The descendant at a path of child names joined by '/', or null.</summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string childName in path.Split('/'))
            {
                found = found?.children.FirstOrDefault(child => child.gameObject.name == childName);
            }
            return found;
        }

        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component { }

    public class BoxCollider : Collider { }

    public class Material : Object
    {
        public Shader shader;

        public Material(Shader shader) => this.shader = shader;
    }

    public class Shader : Object
    {
        public static Shader Find(string name) => Resources.FindObjectsOfTypeAll<Shader>().FirstOrDefault(shader => shader.name == name);
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.loaded.OfType<T>().ToArray();
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine($"[Warning] {message}");
    }

    /// <summary>
    /// Reads the stand-in's plain text form of a bundle: '#' starts a comment line, and each other
    /// line is one GameObject, "path: Component Component ...", its path from the prefab's root joined
    /// by '/', parents first. "MeshRenderer=material@shader" gives the renderer one material that uses
    /// that shader.
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new AssetBundle();
            Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
            foreach (string line in new StreamReader(stream).ReadToEnd().Split('\n').Where(line => line.Trim().Length > 0 && !line.StartsWith("#")))
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string path = words[0].TrimEnd(':');
                int slash = path.LastIndexOf('/');
                GameObject gameObject = objects[path] = new GameObject(path.Substring(slash + 1)) { isAsset = true };
                if (slash < 0) bundle.prefabs[path] = gameObject;
                else gameObject.transform.SetParent(objects[path.Substring(0, slash)].transform);
                foreach (string[] component in words.Skip(1).Select(word => word.Split('=', '@')))
                {
                    Type type = typeof(Object).Assembly.GetType(component[0]) ?? typeof(Object).Assembly.GetType("UnityEngine." + component[0]);
                    if (gameObject.AddComponent(type) is Renderer renderer)
                    {
                        renderer.sharedMaterials = new[] { new Material(new Shader { name = component[2] }) { name = component[1] } };
                    }
                }
            }
            return bundle;
        }

        /// <summary>The prefab of that name, or null where the bundle holds none.</summary>
        public T LoadAsset<T>(string name) where T : Object => prefabs.TryGetValue(name, out GameObject prefab) ? prefab as T : null;
    }
}
