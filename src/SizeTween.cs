/*
 * Animates an Image's RectTransform as a square from StartSize to EndSize over m_Duration seconds,
 * shaped by m_Curve. BeginTween activates the object, records the start time and sets the start
 * size. Update then interpolates each frame until normalized time reaches 1, snaps to EndSize and
 * optionally hides the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SizeTween : MonoBehaviour
{
    public float StartSize;
    public float EndSize;
    public Image m_Sprite;
    public AnimationCurve m_Curve;
    public float m_Duration;

    bool bGetStarted;
    float m_StartTime;
    RectTransform m_spritesize;

    public bool bHideOnEnd;

    public void BeginTween()
    {
        gameObject.SetActive(true);
        bGetStarted = true;
        m_StartTime = Time.time;
        m_spritesize = m_Sprite.GetComponent<RectTransform>();
        m_spritesize.sizeDelta = new Vector2(StartSize, StartSize);
    }

    void OnDestroy()
    {
        m_spritesize = null;
        m_Sprite = null;
        m_Curve = null;
    }

    // Update is called once per frame
    void Update ()
    {
	    if (bGetStarted)
        {
            // Normalized progress: with m_Duration 0.5 and 0.25 s elapsed, tm is 0.5.
            float tm = (Time.time - m_StartTime) / m_Duration;
            if (tm >= 1)
            {
                Vector2 sz = m_spritesize.sizeDelta;
                sz.x = sz.y = EndSize;
                m_spritesize.sizeDelta = sz;
                bGetStarted = false;
                if (bHideOnEnd)
                    gameObject.SetActive(false);
            }
            else
            {
                float cur = m_Curve.Evaluate(tm);
                // A curve value of 0 gives StartSize and 1 gives EndSize, and values outside 0..1
                // overshoot. For example, StartSize 100, EndSize 200 and cur 0.25 give 125.
                float size = (1 - cur) * StartSize + cur * EndSize;
                Vector2 sz = m_spritesize.sizeDelta;
                sz.x = sz.y = size;
                m_spritesize.sizeDelta = sz;
            }
        }
	}
}
