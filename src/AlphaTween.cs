/*
 * Fades an Image's alpha from StartAlpha to EndAlpha over m_Duration seconds, shaped by m_Curve.
 * BeginTween is called directly, or from OnEnable when bAutoPlay is set. It records the start time
 * and arms Update, which blends the alpha each frame until progress reaches 1. Update then snaps
 * to EndAlpha, fires m_OnTweenEndCallBack and, if bHideOnEnd is set, deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaTween : MonoBehaviour
{
	public float StartAlpha;
	public float EndAlpha;

	public Image m_Sprite;
	public AnimationCurve m_Curve;
	public float m_Duration;
	bool bGetStarted = false;
	float m_StartTime;

	public bool bAutoPlay = false;

	public bool bHideOnEnd;

	public delegate void OnTweenEnd();
	public event OnTweenEnd m_OnTweenEndCallBack;

	public void BeginTween()
	{
		gameObject.SetActive( true );
		bGetStarted = true;
		m_StartTime = Time.time;
		m_Sprite.color = new Color( m_Sprite.color.r, m_Sprite.color.g, m_Sprite.color.b, StartAlpha );
	}

	void OnEnable()
	{
		if( bAutoPlay )
		{
			BeginTween();
		}
	}

	void OnDestroy()
	{
		m_Curve = null;
		m_Sprite = null;
	}

	void Update()
	{
		if( bGetStarted )
		{
			float process = ( Time.time - m_StartTime ) / m_Duration;
			if( process >= 1.0f )
			{
				Color color = m_Sprite.color;
				color.a = EndAlpha;
				m_Sprite.color = color;
				bGetStarted = false;
				if( m_OnTweenEndCallBack != null )
				{
					m_OnTweenEndCallBack();
				}

				if( bHideOnEnd )
				{
					gameObject.SetActive( false );
				}

				return;
			}

			float inputProcess = m_Curve.Evaluate( process );
			// The curve output t blends linearly: with StartAlpha 0, EndAlpha 1 and t 0.25, alpha
			// is 0.25.
			float currAlpha = ( 1.0f - inputProcess ) * StartAlpha + inputProcess * EndAlpha;
			Color currColor = m_Sprite.color;
			currColor.a = currAlpha;
			m_Sprite.color = currColor;
		}
	}
}
