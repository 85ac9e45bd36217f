// Stand-in for Unity's GameObject: a named, tagged object of the scene holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal bool keep;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineHost.objects.Add(this);
            if (EngineHost.building != null)
                EngineHost.building.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value != active)
                EngineHost.SetActive(this, value);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T t)
                    return t;
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found == null && child.gameObject.activeInHierarchy)
                    found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// No Awake is called here, unlike Unity, where AddComponent runs Awake before OnEnable.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T));
            c.gameObject = this;
            components.Add(c);
            if (c is Behaviour b && EngineHost.building == null && EngineHost.IsLive(b))
                EngineHost.Call(b, "OnEnable");
            return c;
        }

        /// <summary>Calls the method on every live behaviour of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // If no component has the method, this does nothing, whereas Unity by default logs an
            // error.
            foreach (Component c in components.ToArray())
            {
                if (c is Behaviour b && EngineHost.IsLive(b))
                {
                    if (value == null)
                        EngineHost.Call(b, methodName);
                    else
                        EngineHost.Call(b, methodName, value);
                }
            }
        }

        /// <summary>
        /// Only whole names match; Unity also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return EngineHost.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return EngineHost.objects.Find(go => go.tag == tag && go.activeInHierarchy);
        }
    }
}
