// Stand-in for the Unity engine's player loop: the scenes in build order, one frame at a time
// (Start, Update, 2D triggers, animator clip events, deferred Destroy, a pending scene load),
// Instantiate, DontDestroyOnLoad, the keys held, and messages sent by name through reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// A fixed step: every frame advances time by exactly 1/60 s, whereas Unity's
        /// Time.deltaTime varies from frame to frame.
        /// </summary>
        public const float deltaTime = 1f / 60f;
        public static readonly List<string> scenes = new List<string>();
        public static Action<string> buildScene;
        public static int frameCount;
        public static int loadedLevel = -1;
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly Dictionary<KeyCode, int> downFrame = new Dictionary<KeyCode, int>();
        static readonly Dictionary<Object, float> destroyAt = new Dictionary<Object, float>();
        static HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
        static string pendingScene;

        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        // Starts the engine afresh and loads a scene at once, as the player does at start.
        public static void Reset(string scene)
        {
            objects.Clear();
            held.Clear();
            downFrame.Clear();
            destroyAt.Clear();
            contacts.Clear();
            frameCount = 0;
            Time.time = 0;
            quit = false;
            pendingScene = null;
            Load(scene);
        }

        // Takes an object that the host built out of the scene: a prefab for Instantiate.
        public static GameObject MakePrefab(GameObject prefab)
        {
            foreach (GameObject go in Tree(prefab).ToList()) objects.Remove(go);
            return prefab;
        }

        public static void Hold(KeyCode key)
        {
            if (held.Add(key)) downFrame[key] = frameCount + 1;
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
        }

        public static void Frame()
        {
            frameCount++;
            Time.time += deltaTime;
            List<GameObject> live = objects.ToList();
            Start(live);
            foreach (GameObject go in live)
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                    if (go.activeInHierarchy && b.enabled && b.started && b.gameObject.components.Contains(b))
                        Call(b, "Update", null);
            // Triggers are checked once per frame, after every Update. In Unity, trigger messages
            // come from the physics step, which runs at its own fixed rate before Update.
            Triggers();
            foreach (Animator animator in Active<Animator>())
                animator.Advance(deltaTime);
            foreach (Object obj in destroyAt.Where(d => d.Value <= Time.time + deltaTime / 2).Select(d => d.Key).ToList())
            {
                destroyAt.Remove(obj);
                if (obj is GameObject) Remove((GameObject)obj);
                else ((Component)obj).gameObject.components.Remove((Component)obj);
            }
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        // Start, once, for each enabled behaviour on an active object that has not had it: the first
        // step of a frame, and what the host runs before it delivers a typed message.
        public static void Start()
        {
            Start(objects.ToList());
        }

        static void Start(List<GameObject> live)
        {
            foreach (GameObject go in live)
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                    if (go.activeInHierarchy && b.enabled && !b.started)
                    {
                        b.started = true;
                        Call(b, "Start", null);
                    }
        }

        internal static void RequestLoad(string scene)
        {
            if (scenes.Contains(scene)) pendingScene = scene;
            else Debug.Log("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
        }

        static void Load(string scene)
        {
            foreach (GameObject go in objects.Where(o => !Root(o).kept).ToList())
                Remove(go);
            loadedLevel = scenes.IndexOf(scene);
            buildScene(scene);
        }

        internal static GameObject Root(GameObject go)
        {
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            return go;
        }

        internal static void Destroy(Object obj, float t)
        {
            float at = Time.time + t;
            float earlier;
            if (!destroyAt.TryGetValue(obj, out earlier) || at < earlier) destroyAt[obj] = at;
        }

        static void Remove(GameObject go)
        {
            foreach (GameObject o in Tree(go).ToList())
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            return new[] { go }.Concat(go.transform.children.SelectMany(c => Tree(c.gameObject)));
        }

        internal static List<T> Active<T>() where T : Behaviour
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).Where(c => c.enabled).ToList();
        }

        internal static GameObject Copy(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            foreach (Component c in map.Values.OfType<Component>())
                for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object value = field.GetValue(c) as Object;
                        if (value != null && map.ContainsKey(value)) field.SetValue(c, map[value]);
                    }
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.SetActive(source.activeSelf);
            go.transform.SetParent(parent);
            go.transform.position = source.transform.position;
            go.transform.rotation = source.transform.rotation;
            go.transform.localScale = source.transform.localScale;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component clone = c.Clone();
                clone.gameObject = go;
                go.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        static void Triggers()
        {
            List<Collider2D> colliders = Active<Collider2D>();
            HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Any two enabled colliders on different active objects can trigger here.
                    // Unity also needs a Rigidbody2D on one of them and a collider marked as a
                    // trigger.
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    Tuple<Collider2D, Collider2D> pair = a.id < b.id ? Tuple.Create(a, b) : Tuple.Create(b, a);
                    now.Add(pair);
                    Touch(pair, contacts.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
                }
            foreach (Tuple<Collider2D, Collider2D> ended in contacts.Where(p => !now.Contains(p)).ToList())
                Touch(ended, "OnTriggerExit2D");
            contacts = now;
        }

        static void Touch(Tuple<Collider2D, Collider2D> pair, string message)
        {
            if (!pair.Item1.gameObject.destroyed) pair.Item1.gameObject.SendMessage(message, pair.Item2);
            if (!pair.Item2.gameObject.destroyed) pair.Item2.gameObject.SendMessage(message, pair.Item1);
        }

        internal static void Call(MonoBehaviour behaviour, string name, object value)
        {
            Tuple<Type, string> key = Tuple.Create(behaviour.GetType(), name);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(behaviour.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
