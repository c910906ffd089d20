// Stand-in for the Unity engine (UnityEngine.Object): names, the live/destroyed test, destruction,
// scene survival, copying and lookups by type.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static void Destroy(Object o)
        {
            DestroyImmediate(o);
        }

        public static void DestroyImmediate(Object o)
        {
            if (o is GameObject go)
                go.Destroy();
            else if (o is Component c)
                c.gameObject.components.Remove(c);
            o.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? ((Component)o).gameObject;
            go.keepOnLoad = true;
        }

        /// <summary>
        /// Copies a GameObject with its children and components; the copy is placed at the root.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)((GameObject)(Object)original).Clone(null);
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            return Engine.Objects(includeInactive).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }
}
