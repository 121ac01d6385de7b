// Stand-in for the Unity player's main loop: the scene's objects, Awake/Start/Update/LateUpdate,
// coroutines and end-of-frame destruction, in Unity's order. The host program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>Every object in the scene, in creation order.</summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>Exceptions thrown by callbacks: logged, and the frame went on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static int FrameCount;

        internal static bool LoadingAsset;
        internal static bool Building;
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Empties the scene and the engine's state, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in Objects) MarkDestroyed(go);
            Objects.Clear();
            Exceptions.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            Resources.Clear();
            Input.Clear();
            Time.time = 0;
            Random.Source = new System.Random();
            FrameCount = 0;
        }

        /// <summary>Calls a callback by name, as Unity does, whatever its access; logs what it throws.</summary>
        public static bool Send(Component target, string method)
        {
            MethodInfo m = Method(target.GetType(), method);
            if (m == null) return false;
            try
            {
                m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
            return true;
        }

        public static void Log(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = m;
            }
            return m;
        }

        /// <summary>Awake for the behaviours that became active in this object and below.</summary>
        internal static void Wake(GameObject go)
        {
            if (!go.inScene || Building || go.destroyed || !go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.awoken) continue;
                b.awoken = true;
                // Unity calls OnEnable right after Awake on an enabled behaviour; this stub sends
                // only Awake, so OnEnable never runs.
                Send(b, "Awake");
            }
            foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject go in Objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
                    if (!b.destroyed && b.enabled && b.awoken) yield return b;
            }
        }

        /// <summary>One frame: Start for new behaviours, Update, coroutines, LateUpdate, then destruction.</summary>
        public static void Frame()
        {
            foreach (MonoBehaviour b in Live().ToArray())
            {
                if (b.started) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in Live().ToArray())
                if (b.started) Send(b, "Update");
            RunCoroutines();
            foreach (MonoBehaviour b in Live().ToArray())
                if (b.started) Send(b, "LateUpdate");
            DestroyPending();
            Input.Clear();
            // Time advances by the fixed deltaTime each frame, where Unity measures the real
            // length of each frame.
            Time.time += Time.deltaTime;
            FrameCount++;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            Step(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed || co.owner.gameObject.destroyed) co.done = true;
                else if (Waiting(co.routine.Current, co)) continue;
                else Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static bool Waiting(object current, Coroutine co)
        {
            switch (current)
            {
                case WWW www: return !www.isDone;
                case AsyncOperation op: return !op.isDone;
                case Coroutine inner: return !inner.done;
                default: return false;
            }
        }

        static void Step(Coroutine co)
        {
            try
            {
                co.done = !co.routine.MoveNext();
            }
            catch (Exception e)
            {
                co.done = true;
                Log(e);
                return;
            }
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) pendingDestroy.Add(obj);
        }

        /// <summary>
        /// Unity sends OnDisable and OnDestroy to a destroyed behaviour; this stub only flags
        /// objects and unlinks them, and sends no callback.
        /// </summary>
        static void DestroyPending()
        {
            foreach (Object obj in pendingDestroy.ToArray())
            {
                if (obj is GameObject go)
                {
                    if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                    MarkDestroyed(go);
                }
                else if (obj is Component c && !(c is Transform))
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
                else obj.destroyed = true;
            }
            pendingDestroy.Clear();
            Objects.RemoveAll(g => g.destroyed);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        /// <summary>
        /// A fresh copy of a prefab or scene object. The engine's and the UI kit's components copy
        /// their state; the game's scripts are made new, so that their field initialisers run, as
        /// when Unity builds an instance.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            bool outer = !Building;
            Building = true;
            GameObject copy;
            try
            {
                copy = CopyTree(original, null);
            }
            finally
            {
                if (outer) Building = false;
            }
            if (outer) Wake(copy);
            return copy;
        }

        /// <summary>As Unity's serializer does, a public array a script leaves null is made empty.</summary>
        internal static void Deserialize(Component script)
        {
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1 && f.GetValue(script) == null && !f.IsNotSerialized)
                    f.SetValue(script, Array.CreateInstance(f.FieldType.GetElementType(), 0));
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        static GameObject CopyTree(GameObject original, Transform parent)
        {
            bool loading = LoadingAsset;
            LoadingAsset = false;
            GameObject copy = new GameObject(original.name);
            LoadingAsset = loading;
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            if (parent != null)
            {
                copy.transform.parent = parent;
                copy.transform.localPosition = original.transform.localPosition;
            }
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component cc;
                if (c.GetType().Assembly == typeof(Player).Assembly)
                {
                    cc = (Component)memberwiseClone.Invoke(c, null);
                    if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                }
                else
                {
                    // Unity's Instantiate copies a script's serialized field values from the
                    // original; here a game script starts from its initialisers, keeping only the
                    // original's enabled flag, so values changed on the original do not reach the
                    // copy.
                    cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    Deserialize(cc);
                    ((Behaviour)cc).enabled = ((Behaviour)c).enabled;
                }
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            foreach (Transform child in original.transform.children) CopyTree(child.gameObject, copy.transform);
            return copy;
        }
    }
}
