// Stand-in for the Unity engine (written from the game's calls): Component, anything attached to a
// GameObject. Its name is its GameObject's name.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go != null ? go.transform : null; }
        }

        public override string name
        {
            get { return go != null ? go.name : base.name; }
            set
            {
                if (go != null)
                {
                    go.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T GetComponent<T>() where T : Component
        {
            return go.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return go.GetComponentInChildren<T>();
        }

        public Component GetComponentInChildren(Type t)
        {
            return go.GetComponentInChildren(t);
        }

        // 调用同一物体上所有脚本中该名字的无参方法
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour && EngineLoop.Send((MonoBehaviour)c, methodName))
                {
                    received = true;
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            if (this is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + name + "'.");
                return;
            }
            if (go != null)
            {
                TearDown(go.activeInHierarchy);
                go.components.Remove(this);
            }
            destroyed = true;
        }

        internal virtual void TearDown(bool wasActive)
        {
            destroyed = true;
        }

        // Instantiate's copy: a new instance (constructor and field initialisers run), then the
        // fields Unity would serialise: all fields of engine and widget stand-in types, and the
        // public or [SerializeField] fields of the game's own classes.
        internal virtual Component Copy()
        {
            Component copy = (Component)Activator.CreateInstance(GetType(), true);
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                bool all = t.Assembly == typeof(Component).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unity copies only fields of types it can serialise, skips [NonSerialized]
                    // fields and gives the copy its own lists and arrays. This stub copies every
                    // matching field as it stands, so a List or non-Object array ends up shared by
                    // the original and the copy.
                    if (all || f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                    {
                        f.SetValue(copy, f.GetValue(this));
                    }
                }
            }
            copy.name = base.name;
            return copy;
        }

        // 引用原树中对象的字段（及数组元素）改指副本
        internal void Remap(System.Collections.Generic.Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    Object copy;
                    if (v is Object && map.TryGetValue((Object)v, out copy))
                    {
                        f.SetValue(this, copy);
                    }
                    else if (v is Object[])
                    {
                        Object[] items = (Object[])((Object[])v).Clone();
                        for (int i = 0; i < items.Length; i++)
                        {
                            if ((object)items[i] != null && map.TryGetValue(items[i], out copy))
                            {
                                items[i] = copy;
                            }
                        }
                        f.SetValue(this, items);
                    }
                }
            }
        }
    }
}
