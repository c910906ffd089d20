// Stand-in for the Unity engine's player loop: the host calls Step once a frame. There is no
// renderer; what the engine would draw or play is printed as lines by the components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// One frame: Start for new behaviours, Update, the coroutines, the animators, then the
        /// frame's input is cleared.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.frameCount++;
            List<MonoBehaviour> behaviours = Objects(false).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.Live || b.started) continue;
                b.started = true;
                Invoke(b, "Start", out _);
            }
            foreach (MonoBehaviour b in behaviours)
                if (b.Live) Invoke(b, "Update", out _);
            foreach (MonoBehaviour b in behaviours)
                foreach (Coroutine c in b.coroutines.ToArray()) c.Tick(deltaTime);
            foreach (Animator a in Object.FindObjectsOfType<Animator>()) a.Advance(deltaTime);
            Input.EndFrame();
        }

        /// <summary>
        /// Ends everything, the objects kept across scenes too, as a restart of the program would.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) Object.Destroy(root);
            Input.EndFrame();
            PlayerPrefs.Forget();
        }

        internal static List<GameObject> Objects(bool includeInactive)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in roots.ToArray()) Collect(root, includeInactive, list);
            return list;
        }

        static void Collect(GameObject go, bool includeInactive, List<GameObject> list)
        {
            if (!includeInactive && !go.activeSelf) return;
            list.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, includeInactive, list);
        }

        /// <summary>
        /// Calls a method without parameters by name, private and inherited ones too. An exception
        /// is logged, as the engine does, and the frame goes on.
        /// </summary>
        internal static bool Invoke(object target, string name, out object result)
        {
            result = null;
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = method;
            }
            if (method == null) return false;
            try
            {
                result = method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log("[error] " + e.InnerException);
            }
            return true;
        }
    }
}
