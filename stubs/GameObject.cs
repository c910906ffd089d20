// Stand-in for the Unity engine: GameObject, the holder of a transform and components, with the
// activation that drives Awake, OnEnable and the end of coroutines.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool active = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.roots.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was && !activeInHierarchy)
                Deactivated();
            else if (!was && activeInHierarchy)
                Activated();
        }

        internal void Activated()
        {
            foreach (Component c in components.ToArray())
            {
                if (destroyed || !active) return;
                c.OnActivated();
            }
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.active) child.gameObject.Activated();
        }

        internal void Deactivated()
        {
            foreach (Component c in components.ToArray()) c.OnDeactivated();
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Deactivated();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy) c.OnActivated();
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        Component GetComponentInChildren(Type type)
        {
            // Searches inactive children too, depth first; Unity's GetComponentInChildren skips
            // inactive objects unless asked to include them.
            return components.FirstOrDefault(type.IsInstanceOfType)
                ?? transform.children.Select(c => c.gameObject.GetComponentInChildren(type)).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Calls the named method, private ones too, on every MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
                received |= Engine.Invoke(b, methodName, out _);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects(false).FirstOrDefault(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        /// <summary>
        /// A tag no object carries gives an empty array in this stub; Unity throws when the tag is
        /// not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects(false).Where(g => g.tag == tag).ToArray();
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.rotation = transform.rotation;
            foreach (Component c in components)
            {
                Component cc = c.Copy();
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
            if (parent == null && copy.activeInHierarchy) copy.Activated();
            return copy;
        }

        /// <summary>
        /// Runs at once whenever called and sends no OnDestroy, whereas Unity's Destroy takes
        /// effect after the current frame's update and calls OnDestroy on each MonoBehaviour.
        /// </summary>
        internal void Destroy()
        {
            if (activeInHierarchy) Deactivated();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Engine.roots.Remove(this);
            MarkDestroyed();
        }

        void MarkDestroyed()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
        }
    }
}
