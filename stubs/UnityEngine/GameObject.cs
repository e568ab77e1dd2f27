// Stand-in for the Unity engine (written from the game's calls): GameObject, a named node of the
// scene tree holding components. Awake runs when a component is added to an active object (or when
// the object first becomes active), OnEnable/OnDisable follow the active state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform mTransform;
        bool mActive = true;

        public int layer { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            mTransform = new Transform();
            mTransform.go = this;
            components.Add(mTransform);
            EngineLoop.objects.Add(this);
        }

        public Transform transform
        {
            get { return mTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        internal bool activeInHierarchy
        {
            get { return mActive && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
        }

        // Unity 4 的旧属性：读为层级中的激活状态，写同 SetActive
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (mActive != value)
            {
                ChangeHierarchy(() => mActive = value);
            }
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public static GameObject Find(string name)
        {
            // Unity anchors a path that starts with '/' at a root object. Here the leading slash
            // leaves the first segment empty, so such a path matches no ordinarily named object.
            string[] path = name.Split('/');
            foreach (GameObject go in EngineLoop.objects.ToArray())
            {
                if (go.name == path[0] && go.activeInHierarchy)
                {
                    if (path.Length == 1)
                    {
                        return go;
                    }
                    Transform t = go.mTransform.Find(name.Substring(path[0].Length + 1));
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour)
            {
                ((MonoBehaviour)c).Activated(true);
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        // 按类名查找组件
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return (T)GetComponentInChildren(typeof(T));
        }

        // 深度优先，自身在前，只找激活的物体
        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy)
            {
                return null;
            }
            Component c = GetComponent(type);
            for (int i = 0; c == null && i < mTransform.childCount; i++)
            {
                c = mTransform.GetChild(i).gameObject.GetComponentInChildren(type);
            }
            return c;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<Component> found = new List<Component>();
            Collect(typeof(T), false, found);
            return found.ConvertAll(c => (T)c).ToArray();
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            Collect(type, includeInactive, found);
            return found.ToArray();
        }

        void Collect(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    found.Add(c);
                }
            }
            foreach (Transform child in mTransform)
            {
                child.gameObject.Collect(type, includeInactive, found);
            }
        }

        // Runs a change of active state or parent, then sends OnEnable/OnDisable (and a first
        // Awake) to every object of the subtree whose active-in-hierarchy state changed.
        internal void ChangeHierarchy(Action change)
        {
            List<GameObject> tree = new List<GameObject>();
            Subtree(tree);
            List<bool> was = tree.ConvertAll(go => go.activeInHierarchy);
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                bool now = tree[i].activeInHierarchy;
                if (now != was[i])
                {
                    foreach (Component c in tree[i].components.ToArray())
                    {
                        (c as MonoBehaviour)?.Activated(now);
                    }
                }
            }
        }

        void Subtree(List<GameObject> tree)
        {
            tree.Add(this);
            foreach (Transform child in mTransform)
            {
                child.gameObject.Subtree(tree);
            }
        }

        // 复制整棵树：组件按 Unity 的方式复制字段，指向树内对象的引用改指副本
        internal static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name);
            go.mActive = src.mActive;
            go.layer = src.layer;
            map[src] = go;
            map[src.mTransform] = go.mTransform;
            go.mTransform.CopyLocal(src.mTransform);
            if (parent != null)
            {
                go.mTransform.Attach(parent);
            }
            foreach (Component c in src.components)
            {
                if (!(c is Transform))
                {
                    Component copy = c.Copy();
                    copy.go = go;
                    go.components.Add(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in src.mTransform)
            {
                CloneTree(child.gameObject, go.mTransform, map);
            }
            return go;
        }

        // After a clone: re-point references, then Awake/OnEnable the active copies.
        internal void Woken(Dictionary<Object, Object> map)
        {
            List<GameObject> tree = new List<GameObject>();
            Subtree(tree);
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.components)
                {
                    if (!(c is Transform))
                    {
                        c.Remap(map);
                    }
                }
            }
            foreach (GameObject go in tree)
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        (c as MonoBehaviour)?.Activated(true);
                    }
                }
            }
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            foreach (Transform child in mTransform)
            {
                child.gameObject.DestroyNow();
            }
            for (int i = components.Count - 1; i >= 0; i--)
            {
                components[i].TearDown(wasActive);
            }
            destroyed = true;
            mTransform.Attach(null);
            EngineLoop.objects.Remove(this);
        }
    }
}
