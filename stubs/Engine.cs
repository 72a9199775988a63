// Stand-in for the Unity engine's player loop, scene and prefabs, which the host drives:
// - Frame() runs one frame: pending Starts, due InvokeRepeating calls, coroutine steps, then the
//   end of the frame, where destroyed objects go and button presses end.
// - AddComponent does the scene's part: each null serialized field of a Unity object type gets what
//   a scene would give it (a child carrying the component, an empty child, blank sprites, the scene
//   singleton), the companions that the host names for a widget come with it, and Awake runs.
// - Resources.Load reads Resources/<path>.txt (component types, one a line) into a template that
//   Instantiate clones with its components, fields and children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds that one frame lasts.</summary>
        public const float frameTime = 0.1f;

        /// <summary>Elements that a serialized array or list of widgets gets when the scene fills it.</summary>
        public static int defaultArraySize = 20;

        /// <summary>Blank sprites or audio clips that a serialized array or list of them gets.</summary>
        public static int placeholderArraySize = 200;

        private const int maxFillDepth = 8;

        internal static int buildingTemplate;
        private static double clock;
        private static readonly List<GameObject> live = new List<GameObject>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<Component> pendingStarts = new List<Component>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly List<KeyValuePair<Component, FieldInfo>> pendingSingletons = new List<KeyValuePair<Component, FieldInfo>>();
        private static readonly Dictionary<Type, List<Type>> companions = new Dictionary<Type, List<Type>>();
        private static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>();
        private static readonly Stack<Type> filling = new Stack<Type>();

        private class Invocation
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public double due;
            public float repeat;
        }

        // ---------------------------------------------------------------- the scene's description

        /// <summary>Each widget of type (or derived from) <paramref name="widget"/> comes with a <paramref name="companion"/>.</summary>
        public static void AddCompanion(Type widget, Type companion)
        {
            if (!companions.TryGetValue(widget, out List<Type> list))
                companions[widget] = list = new List<Type>();
            if (!list.Contains(companion))
                list.Add(companion);
        }

        /// <summary>The serialized array or list <paramref name="field"/> of <paramref name="owner"/> gets <paramref name="size"/> elements.</summary>
        public static void SetArraySize(Type owner, string field, int size) { arraySizes[owner.FullName + "." + field] = size; }

        /// <summary>Every live component of the type, active or not, in creation order.</summary>
        public static List<Component> FindAll(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (GameObject go in live)
            {
                if (go.destroyed)
                    continue;
                foreach (Component c in go.components)
                {
                    if (!c.destroyed && type.IsInstanceOfType(c))
                        found.Add(c);
                }
            }
            return found;
        }

        /// <summary>Calls the message method (Awake, Start, OnMouseOver...) that the component's class declares, public or not.</summary>
        public static bool SendMessage(Component target, string method)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), method);
            if (!messageMethods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messageMethods[key] = m;
            }
            if (m == null)
                return false;
            Invoke(target, m);
            return true;
        }

        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messageMethods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        /// <summary>Destroys the whole scene at once and restarts the clock (between tests).</summary>
        public static void Clear()
        {
            foreach (GameObject go in live.ToArray())
                MarkDestroyed(go);
            live.Clear();
            destroyQueue.Clear();
            pendingStarts.Clear();
            coroutines.Clear();
            invocations.Clear();
            pendingSingletons.Clear();
            clock = 0;
        }

        // ---------------------------------------------------------------- frames

        /// <summary>One frame: Starts, due invocations, coroutines, then the end of the frame.</summary>
        public static void Frame()
        {
            // Taken out of the list in one pass at the end: a new map brings tens of thousands.
            HashSet<Component> done = new HashSet<Component>(ReferenceEqualityComparer.Instance);
            // Each frame advances the clock by exactly frameTime and runs only pending Starts,
            // InvokeRepeating calls and coroutine steps. No Update, LateUpdate or FixedUpdate
            // message is sent here, unlike Unity's player loop, which sends them to active
            // components every frame.
            try
            {
                foreach (Component c in pendingStarts.ToArray())
                {
                    if (c.destroyed)
                        done.Add(c);
                    else if (c.gameObject.activeInHierarchy)
                    {
                        done.Add(c);
                        SendMessage(c, "Start");
                    }
                }
            }
            finally
            {
                pendingStarts.RemoveAll(done.Contains);
            }

            foreach (Invocation inv in invocations.ToArray())
            {
                while (invocations.Contains(inv) && inv.due <= clock + 1e-6)
                {
                    if (inv.owner.destroyed)
                    {
                        invocations.Remove(inv);
                        break;
                    }
                    inv.due += Math.Max(inv.repeat, frameTime);
                    Invoke(inv.owner, inv.method);
                }
            }

            foreach (Coroutine co in coroutines.ToArray())
            {
                // A coroutine here ends only when it finishes, is stopped or its owner is
                // destroyed. Unity also stops all of a MonoBehaviour's coroutines when its
                // GameObject is deactivated, which this stub does not do.
                if (co.done || co.owner.destroyed)
                {
                    co.done = true;
                    coroutines.Remove(co);
                    continue;
                }
                if (co.waitingFor != null && !co.waitingFor.done)
                    continue;
                if (co.resumeTime > clock + 1e-6)
                    continue;
                co.waitingFor = null;
                Advance(co);
                if (co.done)
                    coroutines.Remove(co);
            }

            EndFrame();
            clock += frameTime;
        }

        /// <summary>The end of a frame: destroyed objects go, button presses end, singleton fields find their objects.</summary>
        public static void EndFrame()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in batch)
                {
                    if (o is GameObject go)
                    {
                        if (go.transform.parent != null)
                            go.transform.parent.children.Remove(go.transform);
                        MarkDestroyed(go);
                    }
                    else if (o is Component c)
                    {
                        c.destroyed = true;
                        c.gameObject.components.Remove(c);
                    }
                }
            }
            live.RemoveAll(go => go.destroyed);
            Input.EndFrame();

            foreach (KeyValuePair<Component, FieldInfo> pending in pendingSingletons.ToArray())
            {
                Object found = SingletonOf(pending.Value.FieldType);
                if (pending.Key.destroyed || found != null)
                {
                    pendingSingletons.Remove(pending);
                    if (found != null && (Object)pending.Value.GetValue(pending.Key) == null)
                        pending.Value.SetValue(pending.Key, found);
                }
            }
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }

        internal static void Register(GameObject go)
        {
            if (!go.isTemplate)
                live.Add(go);
        }

        internal static void Destroy(Object obj)
        {
            if (obj is null || obj.destroyed || obj.destroyPending)
                return;
            obj.destroyPending = true;
            destroyQueue.Add(obj);
        }

        internal static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in live)
            {
                if (go.destroyed || !go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    found.Add(go);
                foreach (Component c in go.components)
                {
                    if (!c.destroyed && type.IsInstanceOfType(c))
                        found.Add(c);
                }
            }
            return found.ToArray();
        }

        // ---------------------------------------------------------------- coroutines and invocations

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, resumeTime = clock };
            co.stack.Push(routine);
            Advance(co);
            if (!co.done)
                coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co)
        {
            if (co == null)
                return;
            co.done = true;
            coroutines.Remove(co);
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner == (object)owner)
                    StopCoroutine(co);
            }
        }

        private static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                if (!top.MoveNext())
                {
                    co.stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is WaitForSeconds wait)
                {
                    co.resumeTime = clock + wait.seconds;
                    return;
                }
                if (current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                if (current is Coroutine other && !other.done)
                {
                    co.waitingFor = other;
                    return;
                }
                if (current is Coroutine)
                    continue;
                co.resumeTime = clock + frameTime / 2;
                return;
            }
            co.done = true;
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string methodName, float delay, float repeat)
        {
            MethodInfo method = null;
            for (Type t = owner.GetType(); t != null && method == null; t = t.BaseType)
                method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            // A method name that no class in the chain declares throws here. Unity instead logs an
            // error and carries on.
            if (method == null)
                throw new MissingMethodException(owner.GetType().Name, methodName);
            invocations.Add(new Invocation { owner = owner, method = method, due = clock + delay, repeat = repeat });
        }

        private static void Invoke(Component target, MethodInfo method)
        {
            try
            {
                method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        // ---------------------------------------------------------------- components and the scene's part

        internal static Component AddComponent(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = go;
            go.components.Add(c);
            Fill(c);
            foreach (KeyValuePair<Type, List<Type>> pair in companions)
            {
                if (!pair.Key.IsAssignableFrom(type))
                    continue;
                foreach (Type companion in pair.Value)
                {
                    if (go.GetComponent(companion) == null)
                        AddComponent(go, companion);
                }
            }
            if (!go.isTemplate && c is MonoBehaviour)
            {
                // Awake runs here as soon as the component is added, even on an inactive
                // GameObject. Unity waits until the GameObject is first active before it calls
                // Awake.
                SendMessage(c, "Awake");
                pendingStarts.Add(c);
            }
            return c;
        }

        private static void Fill(Component c)
        {
            Type type = c.GetType();
            if (filling.Count >= maxFillDepth || filling.Contains(type))
                return;
            filling.Push(type);
            try
            {
                foreach (FieldInfo field in SerializedFields(type))
                {
                    if (field.IsDefined(typeof(HideInInspector), false) || field.GetValue(c) != null)
                        continue;
                    Type ft = field.FieldType;
                    if (ft.IsArray && Fillable(ft.GetElementType()))
                    {
                        Array array = Array.CreateInstance(ft.GetElementType(), SizeOf(type, field, ft.GetElementType()));
                        for (int i = 0; i < array.Length; i++)
                            array.SetValue(Make(c, field.Name + i, ft.GetElementType()), i);
                        field.SetValue(c, array);
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Fillable(ft.GetGenericArguments()[0]))
                    {
                        Type element = ft.GetGenericArguments()[0];
                        IList list = (IList)Activator.CreateInstance(ft);
                        int size = SizeOf(type, field, element);
                        for (int i = 0; i < size; i++)
                            list.Add(Make(c, field.Name + i, element));
                        field.SetValue(c, list);
                    }
                    else if (Fillable(ft))
                    {
                        Object value = SingletonOf(ft);
                        if (value == null && HasInstanceField(ft))
                            pendingSingletons.Add(new KeyValuePair<Component, FieldInfo>(c, field));
                        else
                            field.SetValue(c, value ?? Make(c, field.Name, ft));
                    }
                }
            }
            finally
            {
                filling.Pop();
            }
        }

        private static int SizeOf(Type owner, FieldInfo field, Type element)
        {
            for (Type t = owner; t != null; t = t.BaseType)
            {
                if (arraySizes.TryGetValue(t.FullName + "." + field.Name, out int size))
                    return size;
            }
            return element == typeof(Sprite) || element == typeof(AudioClip) ? placeholderArraySize : defaultArraySize;
        }

        private static bool Fillable(Type t)
        {
            return t == typeof(GameObject) || t == typeof(Sprite) || t == typeof(AudioClip)
                || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform));
        }

        private static Object Make(Component owner, string name, Type t)
        {
            if (t == typeof(Sprite))
                return new Sprite { name = name };
            if (t == typeof(AudioClip))
                return new AudioClip { name = name };
            if (filling.Contains(t))
                return null;
            GameObject child = new GameObject(name);
            child.transform.SetParent(owner.transform, false);
            if (t == typeof(GameObject))
                return child;
            return AddComponent(child, t);
        }

        private static bool HasInstanceField(Type t)
        {
            FieldInfo f = t.GetField("instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return f != null && f.FieldType == t;
        }

        private static Object SingletonOf(Type t)
        {
            if (!HasInstanceField(t))
                return null;
            Object value = (Object)t.GetField("instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            return value == null ? null : value;
        }

        /// <summary>The fields that Unity serializes: public ones and [SerializeField] ones, of the game's own classes.</summary>
        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && !(t.Namespace ?? "").StartsWith("UnityEngine"); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Public readonly fields pass this test and are filled and copied here. Unity
                    // never serializes readonly fields and only serializes fields of types it can
                    // serialize.
                    if ((f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)) || f.IsDefined(typeof(SerializeField), false))
                        yield return f;
                }
            }
        }

        // ---------------------------------------------------------------- prefabs

        private static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();
        private static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        internal static GameObject LoadTemplate(string path)
        {
            if (templates.TryGetValue(path, out GameObject template))
                return template;
            string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file))
                return null;
            buildingTemplate++;
            try
            {
                template = new GameObject(path);
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim().Length > 0)
                        template.AddComponent(TypeNamed(line.Trim()));
                }
            }
            finally
            {
                buildingTemplate--;
            }
            templates[path] = template;
            return template;
        }

        /// <summary>The class of that name (full, or plain) among the program's assemblies.</summary>
        public static Type TypeNamed(string name)
        {
            if (typesByName.TryGetValue(name, out Type found))
                return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type t in a.GetTypes())
                {
                    if (t.FullName == name || (found == null && t.Name == name))
                        found = t;
                }
            }
            if (found == null)
                throw new TypeLoadException("No class named " + name);
            typesByName[name] = found;
            return found;
        }

        internal static Object Instantiate(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Component> created = new List<Component>();
            GameObject clone = CloneTree(source, map, created);
            clone.name = source.name + "(Clone)";
            // Remap copies arrays and lists one level deep and returns any other value unchanged.
            // A field holding a plain class object, or a list of such objects, therefore ends up
            // shared between the original and the clone. Unity's Instantiate gives the clone its
            // own copy of serialized class data.
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from)
                    CopyFields(from, (Component)pair.Value, map);
            }
            if (parent != null)
                clone.transform.SetParent(parent, false);
            if (!clone.isTemplate)
            {
                foreach (Component c in created)
                {
                    if (c is MonoBehaviour)
                    {
                        // Every created MonoBehaviour gets Awake here, including those on clones
                        // or children that are inactive. Unity calls Awake only on objects that
                        // are active in the hierarchy and defers it for the rest until they are
                        // activated.
                        SendMessage(c, "Awake");
                        pendingStarts.Add(c);
                    }
                }
            }
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<Component> created)
        {
            GameObject clone = new GameObject(source.name);
            clone.SetActive(source.activeSelf);
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                    continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = clone;
                clone.components.Add(copy);
                map[c] = copy;
                created.Add(copy);
            }
            foreach (Transform child in source.transform.children)
            {
                if (child.destroyed)
                    continue;
                GameObject childClone = CloneTree(child.gameObject, map, created);
                childClone.transform.SetParent(clone.transform, false);
            }
            return clone;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            to.CopyState(from);
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, Remap(f.GetValue(from), map));
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }

    public static class Resources
    {
        /// <summary>The prefab at Resources/<paramref name="path"/>.txt, or null when there is none.</summary>
        public static Object Load(string path) { return Engine.LoadTemplate(path); }

        public static T Load<T>(string path) where T : Object { return Engine.LoadTemplate(path) as T; }
    }
}
