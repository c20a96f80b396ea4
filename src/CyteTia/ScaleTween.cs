/*
 * Scales a transform uniformly over m_Duration seconds. BeginTween, or enabling the object with
 * bAutoPlay set, records the start time, and each Update maps the elapsed fraction through m_Curve
 * to get a scale. When time runs out the tween stops and can hide its object.
 */
using UnityEngine;

namespace CyteTia
{
    public class ScaleTween : MonoBehaviour
    {
        public float StartScale;
        public float EndScale;
        public Transform m_Transform;
        public AnimationCurve m_Curve;
        public bool AbsoluteMode;

        public float m_Duration;

        private bool bGetStarted = false;
        private float m_StartTime;
        public bool bAutoPlay;

        public bool bHideOnEnd = false;

        public void BeginTween()
        {
            gameObject.SetActive(true);
            bGetStarted = true;
            m_StartTime = Time.time;

            if (m_Transform == null)
            {
                // If no transform was assigned, the tween uses this object's own transform.
                m_Transform = gameObject.transform;
            }
        }

        void OnEnable()
        {
            if(bAutoPlay)
            {
                BeginTween();
            }
        }

        void OnDestroy()
        {
            m_Transform = null;
            m_Curve = null;
        }

        void Update()
        {
            if(bGetStarted)
            {
                // Example: with m_Duration 2 and 1 second elapsed, fRatio is 0.5.
                float fRatio = (Time.time - m_StartTime)/m_Duration;
                if(fRatio >= 1.0f)
                {
                    // Only the blend mode snaps to EndScale at the end; in AbsoluteMode the last
                    // scale taken from the curve stays in place.
                    if (!AbsoluteMode)
                    {
                        m_Transform.localScale = new Vector3(EndScale, EndScale, EndScale);
                    }
                    bGetStarted = false;
                    if (bHideOnEnd)
                    {
                        gameObject.SetActive(false);
                    }
                }
                else
                {
                    float fHehavior = m_Curve.Evaluate(fRatio);
                    Vector3 scale = m_Transform.localScale;
                    float s = 0.0f;
                    if(AbsoluteMode)
                    {
                        s = fHehavior;
                    }
                    else
                    {
                        // The curve value blends linearly between the two scales. For example,
                        // StartScale 1, EndScale 2 and a curve value of 0.5 give 1.5.
                        s = (1.0f - fHehavior) * StartScale + fHehavior * EndScale;
                    }
                    scale.x = scale.y = scale.z = s;
                    m_Transform.localScale = scale;
                }
            }
        }
    }
}
