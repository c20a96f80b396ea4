using System;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// One piece of a pick-up effect: it flies off with its start velocity, which the drag damps
    /// while a pull toward the target grows, and reports the hit once it reaches the target.
    /// </summary>
    public class GuidingController : MonoBehaviour
    {
        private const float HIT_DISTANCE = 0.1f;

        public Vector3 m_Velocity;
        public float m_Speed;
        public float m_DragCoefficient;
        public float m_TrailDuration;
        public Transform m_TargetTransform;
        public Action<GuidingController> m_OnHitTargetCallback;

        private float m_fElapsed;

        void OnEnable()
        {
            m_fElapsed = 0f;
        }

        void Update()
        {
            if (m_TargetTransform == null)
            {
                return;
            }
            float dt = Time.deltaTime;
            m_fElapsed += dt;
            Vector3 toTarget = m_TargetTransform.position - transform.position;
            float distance = toTarget.magnitude;
            // The pull reaches full speed after the trail's duration, so the scatter shows first.
            float pull = m_Speed * Mathf.Min(1f, m_fElapsed / Mathf.Max(m_TrailDuration, 0.01f));
            m_Velocity = m_Velocity * Mathf.Pow(m_DragCoefficient, dt * 60f);
            Vector3 step = (m_Velocity + toTarget.normalized * pull) * dt;
            if (distance <= HIT_DISTANCE || step.magnitude >= distance)
            {
                transform.position = m_TargetTransform.position;
                if (m_OnHitTargetCallback != null)
                {
                    m_OnHitTargetCallback(this);
                }
                return;
            }
            transform.position += step;
        }
    }
}
