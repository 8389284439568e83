/*
 * The player loop of the plain engine stand-in (see README): it keeps the scene's objects, sends the
 * messages that Unity finds by name (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy,
 * the physics messages), runs coroutines, destroys objects at the end of a frame, clones objects for Instantiate and
 * loads scenes. The host drives it through StandIn.Host; nothing is drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static List<GameObject> gameObjects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
        internal static List<string> log = new List<string>();
        internal static List<Exception> exceptions = new List<Exception>();
        internal static List<int> sceneLoads = new List<int>();
        internal static Dictionary<int, Action> sceneBuilders = new Dictionary<int, Action>();
        internal static int activeScene;
        internal static double fixedTime;
        static Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

        internal static void Register(GameObject go)
        {
            gameObjects.Add(go);
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            for (int i = 0; i < gameObjects.Count; i++)
            {
                GameObject go = gameObjects[i];
                if (!go.destroyed && !go.transform.root.gameObject.isAsset)
                {
                    yield return go;
                }
            }
        }

        // ---- messages ----

        static MethodInfo[] Find(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo[] found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && !m.IsGenericMethodDefinition)
                        {
                            list.Add(m);
                        }
                    }
                }
                found = list.ToArray();
                methods[(type, name)] = found;
            }
            return found;
        }

        // Sends a message by name, whatever its access modifier; an IEnumerator result runs as a coroutine.
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo[] found = Find(mb.GetType(), message);
            if (found.Length == 0)
            {
                return;
            }
            MethodInfo method = Array.Find(found, m => m.GetParameters().Length == args.Length) ?? Array.Find(found, m => m.GetParameters().Length == 0);
            if (method == null)
            {
                return;
            }
            object result = Invoke(mb, method, method.GetParameters().Length == 0 ? null : args);
            if (result is IEnumerator routine)
            {
                StartCoroutine(mb, routine, null);
            }
        }

        static object Invoke(MonoBehaviour mb, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException ?? e);
                return null;
            }
        }

        internal static void Report(Exception e)
        {
            exceptions.Add(e);
            Debug.Write(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static void Awaken(MonoBehaviour mb)
        {
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                Send(mb, "OnEnable");
            }
        }

        internal static void Added(Component component)
        {
            if (component is MonoBehaviour mb)
            {
                behaviours.Add(mb);
                if (mb.gameObject.activeInHierarchy)
                {
                    Awaken(mb);
                }
            }
        }

        static void Subtree(GameObject go, List<GameObject> into, bool activeOnly)
        {
            into.Add(go);
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (!activeOnly || child.gameObject.m_ActiveSelf)
                {
                    Subtree(child.gameObject, into, activeOnly);
                }
            }
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            List<GameObject> changed = new List<GameObject>();
            Subtree(go, changed, true);
            foreach (GameObject g in changed)
            {
                foreach (Component c in g.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed)
                    {
                        continue;
                    }
                    if (nowActive)
                    {
                        if (!mb.awoken)
                        {
                            Awaken(mb);
                        }
                        else if (mb.enabled)
                        {
                            Send(mb, "OnEnable");
                        }
                    }
                    else
                    {
                        if (mb.enabled && mb.awoken)
                        {
                            Send(mb, "OnDisable");
                        }
                        StopCoroutines(mb, null);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is MonoBehaviour mb && mb.awoken && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                Send(mb, mb.enabled ? "OnEnable" : "OnDisable");
            }
        }

        // ---- coroutines ----

        static bool CanStart(MonoBehaviour owner)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return false;
            }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!CanStart(owner))
            {
                return null;
            }
            Coroutine coroutine = new Coroutine(owner, routine, name);
            coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName, object value, bool hasValue)
        {
            MethodInfo[] found = Array.FindAll(Find(owner.GetType(), methodName), m => typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && m.GetParameters().Length <= 1);
            if (found.Length == 0)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            MethodInfo method = Array.Find(found, m => m.GetParameters().Length == (hasValue ? 1 : 0)) ?? found[0];
            object[] args = null;
            if (method.GetParameters().Length == 1)
            {
                Type parameterType = method.GetParameters()[0].ParameterType;
                object argument = value;
                if (argument != null && !parameterType.IsInstanceOfType(argument))
                {
                    argument = Convert.ChangeType(argument, parameterType);
                }
                else if (argument == null && parameterType.IsValueType)
                {
                    argument = Activator.CreateInstance(parameterType);
                }
                args = new object[] { argument };
            }
            if (!CanStart(owner))
            {
                return null;
            }
            IEnumerator routine = (IEnumerator)Invoke(owner, method, args);
            return routine == null ? null : StartCoroutine(owner, routine, methodName);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == owner && (methodName == null || c.name == methodName))
                {
                    c.Stop();
                }
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.Ready())
                {
                    c.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- destruction ----

        internal static void MarkForDestroy(Object obj)
        {
            if (!pendingDestroy.Contains(obj))
            {
                pendingDestroy.Add(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    go.SetActive(false);
                }
                List<GameObject> all = new List<GameObject>();
                Subtree(go, all, false);
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.components)
                    {
                        if (c is MonoBehaviour mb)
                        {
                            StopCoroutines(mb, null);
                            if (mb.awoken)
                            {
                                Send(mb, "OnDestroy");
                            }
                        }
                        c.destroyed = true;
                    }
                    g.destroyed = true;
                }
                if (go.transform.m_Parent != null)
                {
                    go.transform.m_Parent.children.Remove(go.transform);
                }
            }
            else if (obj is Component component)
            {
                if (component is Transform)
                {
                    return;
                }
                if (component is MonoBehaviour mb)
                {
                    if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy)
                    {
                        Send(mb, "OnDisable");
                    }
                    StopCoroutines(mb, null);
                    if (mb.awoken)
                    {
                        Send(mb, "OnDestroy");
                    }
                }
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void DestroyPending()
        {
            while (pendingDestroy.Count > 0)
            {
                Object[] batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object obj in batch)
                {
                    DestroyNow(obj);
                }
            }
            gameObjects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        // ---- Instantiate ----

        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            GameObject clone = CloneTree(source, map, pairs);
            clone.name = source.name + "(Clone)";
            foreach ((Component from, Component to) in pairs)
            {
                CopyFields(from, to, map);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            List<GameObject> all = new List<GameObject>();
            Subtree(clone, all, false);
            List<MonoBehaviour> added = new List<MonoBehaviour>();
            foreach (GameObject g in all)
            {
                foreach (Component c in g.components)
                {
                    if (c is MonoBehaviour mb)
                    {
                        behaviours.Add(mb);
                        added.Add(mb);
                    }
                }
            }
            foreach (MonoBehaviour mb in added)
            {
                if (!mb.destroyed && !mb.awoken && mb.gameObject.activeInHierarchy)
                {
                    Awaken(mb);
                }
            }
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            GameObject clone = new GameObject(source.name);
            clone.tag = source.tag;
            clone.m_ActiveSelf = source.m_ActiveSelf;
            if (source.transform is RectTransform)
            {
                clone.AddComponent<RectTransform>();
            }
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = clone;
                clone.components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childClone = CloneTree(child.gameObject, map, pairs);
                childClone.transform.m_Parent = clone.transform;
                clone.transform.children.Add(childClone.transform);
            }
            return clone;
        }

        // Copies what Unity would serialize: a script's public and [SerializeField] fields, and all of a
        // stand-in component's own state; references into the cloned hierarchy point at the clones.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b)
            {
                ((Behaviour)to).SetEnabledQuietly(b.enabled);
            }
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool standIn = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || (!standIn && (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))))
                    {
                        continue;
                    }
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : value;
            }
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            // Any other reference, such as an instance of a plain [Serializable] class, is shared
            // by the source and the clone here, whereas Unity's serialization gives the clone its
            // own copy of it.
            return value;
        }

        // ---- scenes ----

        internal static void LoadScene(int index)
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (!go.destroyed && !go.isAsset && go.transform.m_Parent == null && !go.keptOnLoad)
                {
                    DestroyNow(go);
                }
            }
            gameObjects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            activeScene = index;
            sceneLoads.Add(index);
            if (sceneBuilders.TryGetValue(index, out Action build))
            {
                // The scene's objects come only from the action the host registered for the index,
                // so an index with none loads an empty scene, where Unity refuses to load a build
                // index that is not in the build settings.
                build();
            }
        }

        static void LoadPendingScenes()
        {
            foreach (AsyncOperation op in pendingLoads.ToArray())
            {
                if (op.allowSceneActivation)
                {
                    pendingLoads.Remove(op);
                    LoadScene(op.sceneIndex);
                    op.Finish();
                }
            }
        }

        // ---- the frame ----

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.awoken && !mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
        }

        static void SendToAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    Send(mb, message);
                }
            }
        }

        internal static void SendToObject(GameObject go, string message, object argument)
        {
            if (go.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            // Physics messages reach disabled scripts too, as in Unity.
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed && mb.awoken)
                {
                    Send(mb, message, argument);
                }
            }
        }

        internal static void Frame(float seconds)
        {
            Time.frameCount++;
            Time.unscaledTime += seconds;
            Time.frameDeltaTime = seconds * Time.timeScale;
            Time.scaledTime += Time.frameDeltaTime;
            Input.BeginFrame();
            LoadPendingScenes();
            RunStarts();
            // Unity caps how much scaled time one frame may add through Time.maximumDeltaTime, but
            // nothing here limits the fixed steps, so a long frame runs as many as fit: a 0.1
            // second frame at the default 0.02 step runs five.
            while (fixedTime + Time.fixedDeltaTime <= Time.scaledTime + 1e-7)
            {
                fixedTime += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                SendToAll("FixedUpdate");
                Physics.Step();
                Time.inFixedStep = false;
            }
            RunStarts();
            // No LateUpdate pass follows in this stub, unlike Unity, which sends LateUpdate to
            // every enabled script after Update and the coroutines that resume after it.
            SendToAll("Update");
            RunCoroutines();
            DestroyPending();
            Input.EndFrame();
        }

        internal static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    Send(mb, "OnApplicationPause", paused);
                }
            }
        }
    }
}
