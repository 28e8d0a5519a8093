// Stand-in of the Unity engine: assets (Sprite, Texture, AudioClip), AudioSource, Animator, ParticleSystem.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { internal Texture() { } }

    public sealed class Texture2D : Texture { internal Texture2D() { } }

    public sealed class Sprite : Object
    {
        internal Sprite() { }
        internal Texture2D m_Texture;
        public Texture2D texture => m_Texture;
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip() { }
        public float length { get; internal set; } = 1f;
    }

    /// <summary>No sound: remembers what it played. A clip started with Play lasts its length (1 s) unless it loops.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        [NonSerialized] double m_End = double.MinValue;
        [NonSerialized] bool m_Playing;
        /// <summary>Stand-in only: every clip played, in order (Play and PlayOneShot).</summary>
        [NonSerialized] public List<AudioClip> playedClips = new List<AudioClip>();
        /// <summary>Stand-in only: the last clip played.</summary>
        public AudioClip lastPlayed => playedClips.Count == 0 ? null : playedClips[playedClips.Count - 1];

        public bool isPlaying => m_Playing && (loop || Engine.time < m_End);
        public void Play()
        {
            playedClips.Add(clip);
            m_Playing = clip != null;
            m_End = Engine.time + (clip != null ? clip.length : 0);
        }
        public void Stop() { m_Playing = false; }
        public void PlayOneShot(AudioClip clip)
        {
            playedClips.Add(clip);
            if (clip == null) return;
            m_End = Math.Max(isPlaying ? m_End : Engine.time, Engine.time + clip.length);
            m_Playing = true;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_NormalizedTime;
        public bool IsName(string name) => m_Name == name;
        public float normalizedTime => m_NormalizedTime;
    }

    /// <summary>No animation runs: remembers triggers and bools. The current state is set by the host or a test.</summary>
    public sealed class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>Stand-in only: every trigger set, in order.</summary>
        [NonSerialized] public List<string> triggers = new List<string>();
        /// <summary>Stand-in only: the state GetCurrentAnimatorStateInfo reports.</summary>
        [NonSerialized] public string currentStateName = "";
        [NonSerialized] public float currentStateNormalizedTime;

        public void SetTrigger(string name) => triggers.Add(name);
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { m_Name = currentStateName, m_NormalizedTime = currentStateNormalizedTime };
    }

    public sealed class ParticleSystem : Component
    {
        float m_SimulationSpeed = 1f;
        MinMaxCurve m_StartSize = 1f;

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) { this.constant = constant; }
            public float constant { get; set; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float simulationSpeed { get => ps.m_SimulationSpeed; set => ps.m_SimulationSpeed = value; }
            public MinMaxCurve startSize { get => ps.m_StartSize; set => ps.m_StartSize = value; }
        }

        public MainModule main => new MainModule(this);
    }
}
