// Stand-in for the Unity engine (not Unity itself; see README.md): the player loop. Whoever plays
// the engine's part registers scenes as code, loads one and calls Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static string sceneToLoad;
        static int frame;
        public static bool quitting { get; private set; }

        /// <summary>True once the player has quit: OnApplicationQuit has reached every behaviour.</summary>
        public static bool stopped { get; private set; }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Keeps an object and its children out of the scene as a template for Instantiate.</summary>
        public static void MakePrefab(GameObject template) => template.prefab = true;

        /// <summary>Starts over as a new run of the program: no objects, time 0, no input, prefs read anew.</summary>
        public static void Reset()
        {
            objects.ForEach(Kill);
            objects.Clear();
            coroutines.Clear();
            destroys.Clear();
            touching.Clear();
            sceneToLoad = null;
            quitting = stopped = false;
            Time.time = 0f;
            Input.EndFrame();
            Input.horizontal = 0f;
            Input.touch = null;
            Display.displays = new[] { new Display() };
            PlayerPrefs.Forget();
        }

        /// <summary>One frame: scene load, Start, Update, coroutines, Start of what they created, moves and overlaps, destroys.</summary>
        public static void Step(float deltaTime)
        {
            frame++;
            if (sceneToLoad != null)
            {
                string name = sceneToLoad;
                sceneToLoad = null;
                foreach (GameObject go in objects.Where(g => !g.transform.root.gameObject.kept).ToList()) Kill(go);
                objects.RemoveAll(g => g.destroyed);
                scenes[name]();
            }
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;

            StartNew();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && IsLive(b.gameObject) && b.enabled) Send(b, "Update");
            // Each coroutine advances one step per frame whatever it yields, so a yielded wait
            // lasts one frame here. Unity honours the yielded wait.
            foreach (var c in coroutines.ToList())
                if (c.frame != frame && (!IsLive(c.owner.gameObject) || !c.routine.MoveNext())) coroutines.Remove(c);

            // What this frame created starts before its first move or overlap event, as in Unity.
            StartNew();
            // Rigidbodies move by velocity once per Step, after Update, with no fixed physics step
            // or FixedUpdate as in Unity.
            foreach (Rigidbody body in Live().SelectMany(g => g.GetComponents<Rigidbody>()))
                body.transform.position += body.velocity * deltaTime;
            Collide();

            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.target is GameObject go) Kill(go);
                else if (d.target is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            objects.RemoveAll(g => g.destroyed);

            if (quitting && !stopped)
            {
                foreach (MonoBehaviour b in Live(true).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
                    Send(b, "OnApplicationQuit");
                stopped = true;
            }
            Input.EndFrame();
        }

        static void StartNew()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && IsLive(b.gameObject) && b.enabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
        }

        internal static void LoadScene(string name) => sceneToLoad = name;
        internal static void Quit() => quitting = true;

        /// <summary>Active, live objects in the scene (inactive ones too if asked): what Find, frames and physics see.</summary>
        internal static IEnumerable<GameObject> Live(bool includeInactive = false) => objects.Where(g => IsLive(g, includeInactive)).ToList();

        static bool IsLive(GameObject go, bool includeInactive = false)
        {
            for (Transform t = go.transform; !(t is null); t = t.parent)
            {
                GameObject g = t.gameObject;
                if (g.destroyed || g.dying || g.prefab || (!includeInactive && !g.activeSelf)) return false;
            }
            return true;
        }

        static List<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

        internal static IEnumerable<Collider> Colliders() => Live().SelectMany(g => g.GetComponents<Collider>());

        // Each pair of colliders that begins to overlap raises OnTriggerEnter when either is a
        // trigger, else OnCollisionEnter, on the behaviours of both objects.
        static void Collide()
        {
            // Only enter messages are sent; Unity also sends Stay and Exit messages, which never
            // happen here.
            List<Collider> colliders = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            var begun = new List<(Collider a, Collider b)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].bounds.Intersects(colliders[j].bounds))
                    {
                        var pair = (colliders[i], colliders[j]);
                        now.Add(pair);
                        if (!touching.Contains(pair)) begun.Add(pair);
                    }
            touching = now;
            foreach (var (a, b) in begun)
            {
                if (!IsLive(a.gameObject) || !IsLive(b.gameObject)) continue;
                bool trigger = a.isTrigger || b.isTrigger;
                SendAll(a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)b : new Collision(b));
                SendAll(b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)a : new Collision(a));
            }
        }

        static void SendAll(GameObject go, string message, object argument)
        {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>()) Send(b, message, argument);
        }

        // Calls a message method by name, private or not, as the engine does.
        internal static void Send(Component target, string message, params object[] arguments)
        {
            if (!(target is MonoBehaviour)) return;
            var key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
                messages[key] = method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method is null) return;
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add((owner, routine, frame));
        }

        internal static void Destroy(Object target, float t)
        {
            if (t <= 0f) target.dying = true;
            destroys.Add((target, Time.time + t));
        }

        static void Kill(GameObject go)
        {
            go.destroyed = go.dying = true;
            go.components.ForEach(c => c.destroyed = true);
            go.transform.children.ToList().ForEach(child => Kill(child.gameObject));
            if (!(go.transform.parent is null) && !go.transform.parent.destroyed) go.transform.parent.children.Remove(go.transform);
        }

        // Copies the object and its children with their components and field values; references
        // that lead inside the copied hierarchy point at the copies.
        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // A memberwise clone copies every field, private unserialized ones included, and the
            // copies share lists and arrays with the original; Unity copies only serialized data.
            // Awake also reaches every copied behaviour even when the copy is inactive, whereas
            // Unity waits until the object is active.
            var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy(original.transform, null, copies);
            foreach (Component c in copies.Values.OfType<Component>())
                for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(c) is Object value && copies.TryGetValue(value, out Object replacement))
                            field.SetValue(c, replacement);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in copies.Values.OfType<Component>().ToList()) Send(c, "Awake");
            return copy;
        }

        static GameObject Copy(Transform original, Transform parent, Dictionary<Object, Object> copies)
        {
            var go = new GameObject(original.gameObject.name) { tag = original.gameObject.tag };
            go.SetActive(original.gameObject.activeSelf);
            go.transform.parent = parent;
            go.transform.localPosition = original.localPosition;
            go.transform.localRotation = original.localRotation;
            go.transform.localScale = original.localScale;
            copies[original.gameObject] = go;
            copies[original] = go.transform;
            foreach (Component c in original.gameObject.components.Where(c => !(c is Transform)))
            {
                Component component = (Component)c.Clone();
                if (component is MonoBehaviour behaviour) behaviour.started = false;
                go.Attach(component);
                copies[c] = component;
            }
            foreach (Transform child in original.children) Copy(child, go.transform, copies);
            return go;
        }
    }
}
