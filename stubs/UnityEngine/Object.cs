// Stand-in for Unity's UnityEngine.Object: a name, scene lookups, DontDestroyOnLoad, Destroy and the
// engine's equality, under which a destroyed object equals null.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in EngineHost.objects)
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is T t)
                            found.Add(t);
                    }
                }
            }
            return found.ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keep = true;
        }

        /// <summary>
        /// Destroying a component removes it from its GameObject and makes it compare equal to null
        /// at once, unlike Unity, which defers destruction until the end of the current frame.
        /// </summary>
        public static void Destroy(Object target)
        {
            if (target is GameObject go)
            {
                EngineHost.Destroy(go);
            }
            else if (target is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
