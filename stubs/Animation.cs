// Stand-in for the Unity engine: animators, legacy animations, audio sources and particle systems.
// There is no screen or speaker, so each prints one line naming its object and what it plays.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    /// <summary>
    /// Every state lasts one second: normalizedTime is 0 when a state is played or the object is
    /// activated and grows by the frame time while the object is active. An inactive one reports 0,
    /// as the engine resets an animator whose object is deactivated.
    /// </summary>
    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        float time;

        public static int StringToHash(string name)
        {
            int hash = unchecked((int)2166136261);
            foreach (char c in name) hash = unchecked((hash ^ c) * 16777619);
            names[hash] = name;
            return hash;
        }

        static string Name(int hash) => names.TryGetValue(hash, out string name) ? name : hash.ToString();

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
        {
            time = normalizedTime;
            Debug.Log("[anim] " + name + " " + Name(stateNameHash));
        }

        public void SetTrigger(int id) => Debug.Log("[anim] " + name + " trigger " + Name(id));

        public void SetInteger(int id, int value) => Debug.Log("[anim] " + name + " " + Name(id) + " = " + value);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { normalizedTime = gameObject.activeInHierarchy ? time : 0f };

        internal override void OnActivated() => time = 0f;

        internal void Advance(float deltaTime) => time += deltaTime;
    }

    public class Animation : Behaviour
    {
        public void Play() => Debug.Log("[anim] " + name);

        public void Play(string animation) => Debug.Log("[anim] " + name + " " + animation);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("[sound] " + name);
        }

        public void Stop()
        {
            if (isPlaying) Debug.Log("[sound] " + name + " stop");
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public void Play(bool withChildren = true) => Debug.Log("[particles] " + name);
    }
}
