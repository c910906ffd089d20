// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour with its coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);

        internal virtual void OnActivated() { }

        internal virtual void OnDeactivated() { }

        /// <summary>
        /// A shallow copy: references to other objects of the cloned hierarchy still point at the
        /// originals, whereas Unity's Instantiate repoints them to the copies.
        /// </summary>
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        internal bool Live => !destroyed && enabled && gameObject.activeInHierarchy;

        /// <summary>
        /// Starts even on an inactive object, which Unity refuses with an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            coroutines.Add(c);
            c.Resume();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            Engine.Invoke(this, methodName, out object routine);
            return StartCoroutine((IEnumerator)routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.done = true;
            coroutines.Remove(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in coroutines) c.done = true;
            coroutines.Clear();
        }

        internal override void OnActivated()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Invoke(this, "Awake", out _);
            }
            if (enabled && gameObject.activeInHierarchy) Engine.Invoke(this, "OnEnable", out _);
        }

        /// <summary>
        /// Only stops coroutines; Unity also sends OnDisable, which this stub never calls.
        /// </summary>
        internal override void OnDeactivated() => StopAllCoroutines();

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.coroutines = new List<Coroutine>();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        object waitingOn;
        int yieldFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>
        /// Runs the routine to its next yield; a stop during the step ends it there.
        /// </summary>
        internal void Resume()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log("[error] " + e);
                more = false;
            }
            if (!more)
            {
                done = true;
                owner.coroutines.Remove(this);
                return;
            }
            waitingOn = routine.Current;
            yieldFrame = Time.frameCount;
        }

        internal void Tick(float deltaTime)
        {
            if (done || yieldFrame == Time.frameCount) return;
            // Any other yielded value, a Coroutine included, waits one frame; Unity instead waits
            // for a yielded coroutine to finish.
            if (waitingOn is YieldInstruction wait && wait.KeepWaiting(deltaTime)) return;
            Resume();
        }
    }

    public abstract class YieldInstruction
    {
        internal abstract bool KeepWaiting(float deltaTime);
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        float left;

        public WaitForSeconds(float seconds) { left = seconds; }

        internal override bool KeepWaiting(float deltaTime)
        {
            left -= deltaTime;
            return left > 0.0001f;
        }
    }

    public sealed class WaitUntil : YieldInstruction
    {
        readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }

        internal override bool KeepWaiting(float deltaTime) => !predicate();
    }
}
