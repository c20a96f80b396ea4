// Stand-in for DOTween (DG.Tweening): tweens and sequences that a hidden host moves on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InSine,
        OutQuad,
        InOutFlash,
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
    }

    /// <summary>
    /// A tween's position is the time since it began, delay included; Goto moves it there, drawing its
    /// value and calling the callbacks passed on the way forward.
    /// </summary>
    public abstract class Tween
    {
        internal float m_duration;
        internal float m_delay;
        internal float m_position;
        internal float m_insert;
        internal int m_loops = 1;
        internal LoopType m_loopType;
        internal Ease m_ease = Ease.OutQuad;
        internal bool m_started;
        internal bool m_complete;
        internal bool m_killed;
        internal bool m_playing = true;
        internal Sequence m_parent;
        internal TweenCallback m_onStart;
        internal TweenCallback m_onStepComplete;
        internal TweenCallback m_onComplete;

        internal float FullDuration
        {
            get { return m_loops < 0 ? float.PositiveInfinity : m_delay + m_duration * m_loops; }
        }

        internal virtual void Startup()
        {
        }

        internal abstract void Render(int loop, float time);

        internal void Goto(float to)
        {
            float from = m_position;
            float raw = to;
            to = Math.Max(0f, Math.Min(to, FullDuration));
            m_position = to;

            if (to < from)
            {
                m_complete = false;
            }

            if (raw < m_delay || (to == m_delay && to < FullDuration))
            {
                if (m_started && to < from)
                {
                    Render(0, 0f);
                }

                return;
            }

            if (!m_started)
            {
                m_started = true;
                Startup();

                if (m_onStart != null)
                {
                    m_onStart();
                }
            }

            float t = to - m_delay;
            int done = m_duration > 0f ? (int)(t / m_duration) : m_loops;
            int prevDone = m_duration > 0f && from > m_delay ? (int)((from - m_delay) / m_duration) : 0;
            bool finished = m_loops >= 0 && done >= m_loops;

            if (finished)
            {
                done = m_loops;
            }

            if (done > prevDone && to > from)
            {
                Render(prevDone, m_duration);
            }

            Render(finished ? m_loops - 1 : done, finished ? m_duration : t - done * m_duration);

            for (int i = prevDone; i < done && to > from; ++i)
            {
                if (m_onStepComplete != null)
                {
                    m_onStepComplete();
                }
            }

            if (finished && !m_complete)
            {
                m_complete = true;

                if (m_onComplete != null)
                {
                    m_onComplete();
                }
            }
        }

        /// <summary>
        /// Back to the start: the start values are shown again and the callbacks can fire again.
        /// </summary>
        internal void Reset()
        {
            if (m_started)
            {
                Render(0, 0f);
            }

            m_position = 0f;
            m_complete = false;
        }

        public void Kill(bool complete = false)
        {
            if (m_killed)
            {
                return;
            }

            if (complete && m_loops >= 0)
            {
                Goto(FullDuration);
            }

            m_killed = true;
            DOTween.Remove(this);
        }

        /// <summary>
        /// includeDelay is ignored: the tween always goes back to position zero, before its delay,
        /// whereas DOTween with false stops just past the delay.
        /// </summary>
        public void Rewind(bool includeDelay = true)
        {
            if (!m_killed)
            {
                Reset();
                m_playing = false;
            }
        }

        /// <summary>
        /// includeDelay is ignored here as well, so a restart always replays the delay, unlike
        /// DOTween with false.
        /// </summary>
        public void Restart(bool includeDelay = true)
        {
            if (!m_killed && m_parent == null)
            {
                Reset();
                m_playing = true;
                DOTween.Add(this);
            }
        }

        internal static float Evaluate(Ease ease, float p)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return p;
                case Ease.InSine:
                    return 1f - (float)Math.Cos(p * Math.PI / 2);
                case Ease.InOutFlash:
                    return 0.5f - 0.5f * (float)Math.Cos(p * Math.PI * 3);
                default:
                    return -p * (p - 2f);
            }
        }
    }

    /// <summary>
    /// Tweens one value: at its start it reads where the value is and from then on sets it between
    /// there and the end value.
    /// </summary>
    public class Tweener : Tween
    {
        private readonly Func<Action<float>> m_setup;
        private Action<float> m_setter;

        internal Tweener(float duration, Func<Action<float>> setup)
        {
            m_duration = duration;
            m_setup = setup;
        }

        internal override void Startup()
        {
            m_setter = m_setup != null ? m_setup() : null;
        }

        internal override void Render(int loop, float time)
        {
            float p = m_duration > 0f ? time / m_duration : 1f;

            if (m_loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                p = 1f - p;
            }

            if (m_setter != null)
            {
                m_setter(Evaluate(m_ease, p));
            }
        }
    }

    public class Sequence : Tween
    {
        private readonly List<Tween> m_children = new List<Tween>();
        private float m_lastInsert;
        private int m_loop;
        private float m_time;

        internal Sequence()
        {
            m_ease = Ease.Linear;
        }

        internal void Insert(float at, Tween t)
        {
            DOTween.Remove(t);
            t.m_parent = this;
            t.m_insert = at;
            m_children.Add(t);
            m_duration = Math.Max(m_duration, at + t.FullDuration);
        }

        internal void AppendAt(Tween t)
        {
            m_lastInsert = m_duration;
            Insert(m_duration, t);
        }

        internal void JoinAt(Tween t)
        {
            Insert(m_lastInsert, t);
        }

        internal void AddInterval(float interval)
        {
            m_lastInsert = m_duration;
            m_duration += interval;
        }

        /// <summary>
        /// The sequence's own ease is never read, so a sequence always runs linearly here; DOTween
        /// applies an ease set on a sequence to its whole timeline.
        /// </summary>
        internal override void Render(int loop, float time)
        {
            float s = m_loopType == LoopType.Yoyo && loop % 2 == 1 ? m_duration - time : time;
            bool back = loop == m_loop && s < m_time;

            if (loop != m_loop)
            {
                for (int i = m_children.Count - 1; i >= 0; --i)
                {
                    m_children[i].Reset();
                }
            }

            m_loop = loop;
            m_time = s;

            for (int k = 0; k < m_children.Count; ++k)
            {
                Tween child = m_children[back ? m_children.Count - 1 - k : k];

                if (!child.m_killed)
                {
                    child.Goto(s - child.m_insert);
                }
            }
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> ms_active = new List<Tween>();
        private static DOTweenComponent ms_host;

        public static Sequence Sequence()
        {
            Sequence s = new Sequence();
            Add(s);
            return s;
        }

        internal static void Add(Tween t)
        {
            if (ms_host == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                ms_host = go.AddComponent<DOTweenComponent>();
            }

            if (!ms_active.Contains(t))
            {
                ms_active.Add(t);
            }
        }

        internal static void Remove(Tween t)
        {
            ms_active.Remove(t);
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween t in ms_active.ToArray())
            {
                if (t.m_playing && !t.m_killed)
                {
                    t.Goto(t.m_position + deltaTime);

                    if (t.m_complete)
                    {
                        t.Kill();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The hidden host whose Update advances every playing tween.
    /// </summary>
    internal class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }
}
