/*
 * Fades an Image's alpha from StartAlpha toward EndAlpha along m_Curve over m_Duration seconds,
 * restarting the cycle each time it completes. It starts when BeginTween is called, or at Start
 * when beginOnStart is set.
 */
using UnityEngine;

using UnityEngine.UI;

public class LoopAlphaTween : MonoBehaviour
{
    public float StartAlpha;
    public float EndAlpha;
    public Image m_Sprite;
    public AnimationCurve m_Curve;
    public float m_Duration;
    
    private bool bGetStarted = false;
    private float m_StartTime;

    public void BeginTween()
    {
        gameObject.SetActive(true);
        bGetStarted = true;
        m_StartTime = Time.time;
        m_Sprite.color = new Color(m_Sprite.color.r, m_Sprite.color.g, m_Sprite.color.b, StartAlpha);

    }

    public bool beginOnStart = false;

    void Start()
    {
        if(beginOnStart)
        {
            BeginTween();
        }
    }

    void Update()
    {
        if (bGetStarted)
        {
            if (m_Duration > 0)
            {
                // For example, StartAlpha 0, EndAlpha 1, a duration of 2 and a linear curve give
                // an alpha of 0.25 after 0.5 seconds; a duration of 0 or less leaves the alpha
                // untouched.
                float rate = (Time.time - m_StartTime) / m_Duration;
                if (rate < 1)
                {
                    float curve = m_Curve.Evaluate(rate);
                    float res = (1 - curve) * StartAlpha + curve * EndAlpha;
                    Color col = m_Sprite.color;
                    col.a = res;
                    m_Sprite.color = col;
                }
                else
                {
                    // Resets the timer to loop; this frame keeps the previous alpha, and the next
                    // frame evaluates the curve from near 0 again.
                    m_StartTime = Time.time;
                }

            }
        }
    }
}
