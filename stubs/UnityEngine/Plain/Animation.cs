// Part of the UnityEngine stand-in (plain: no renderer, device or physics): animation, particles, audio listener.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }

    public class RuntimeAnimatorController : Object { }

    public class AnimationClip : Object
    {
        public float length { get { return 0f; } }
    }

    public struct AnimationInfo
    {
        public AnimationClip clip { get; set; }
    }

    // No clips play here: every state reports its first pass done (normalizedTime 1).
    public struct AnimatorStateInfo
    {
        public int nameHash { get; set; }
        public int tagHash { get; set; }
        public float normalizedTime { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        AnimatorStateInfo state = new AnimatorStateInfo { normalizedTime = 1f };

        public AnimatorCullingMode cullingMode;
        public float speed = 1f;

        public static int StringToHash(string name)
        {
            int h = -2128831035;
            foreach (char c in name) h = (h ^ c) * 16777619;
            return h;
        }

        /// <summary>
        /// Always empty here; Unity lists the clips playing in the state.
        /// </summary>
        public AnimationInfo[] GetCurrentAnimationClipState(int layerIndex) { return new AnimationInfo[0]; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return state; }
        public bool IsInTransition(int layerIndex) { return false; }

        public void Play(int stateNameHash) { state = new AnimatorStateInfo { nameHash = stateNameHash, normalizedTime = 1f }; }
        public void Play(string stateName) { Play(StringToHash(stateName)); }
        /// <summary>
        /// Layer and normalizedTime are ignored, unlike Unity, which starts the state there on that
        /// layer.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName)); }

        public void Rebind() { parameters.Clear(); state = new AnimatorStateInfo { normalizedTime = 1f }; }
        public void Update(float deltaTime) { }

        T Get<T>(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) ? (T)v : default(T);
        }

        public bool GetBool(string name) { return Get<bool>(name); }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
    }

    public class Animation : Behaviour
    {
        // Nothing to play: the legacy animation is done at once.
        public bool isPlaying { get { return false; } }
        public bool Play() { return false; }
        public void Stop() { }
    }

    public class AnimationCurve
    {
        // A curve with no keys, as one that nobody edited: it evaluates to 0.
        public float Evaluate(float time) { return 0f; }
    }

    public class AnimationEvent
    {
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public string stringParameter { get; set; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }

    public class AudioListener : Behaviour { }
}
