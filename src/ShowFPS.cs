/*
 * Draws a small on-screen window with the current and average frame rate, the screen resolution
 * and the graphics quality level. Each GUI pass rebuilds the window rect in a 1136x640 reference
 * layout, rescales it to the screen and draws window 1 through DoMyWindow.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class ShowFPS : MonoBehaviour
{
	protected Rect m_WindowRect;

	protected GUIStyle	m_Style;

	protected int m_WindowX = 250;
	protected int m_WindowY = 10;
	protected int m_WindowWidth = 180;
	protected int m_WindowHeight = 66;

	// Serves as the on-screen FPS counter.
	private void OnGUI()
	{
		if (m_Style == null)
		{
			m_Style = new GUIStyle(GUI.skin.label);
			m_Style.normal.textColor = Color.white;
			m_Style.alignment = TextAnchor.UpperCenter;
		}
		m_Style.fontSize = (int)(SysUtl.RescaleScreenY(16, 640));

		m_WindowRect = new Rect(m_WindowX, m_WindowY, m_WindowWidth, m_WindowHeight);
		SysUtl.RescaleScreenRect(ref m_WindowRect, 1136, 640);
		GUI.Window(1, m_WindowRect, DoMyWindow, GUIContent.none);
	}

	private void DoMyWindow(int windowID)
	{
		float fFPS = 0;
		float fAverageFPS = 0;

		// Both rates stay 0 when the detector or its FPS detector is missing, and that shows red.
		if(Singleton<PerformanceDetector>.Instance != null && Singleton<PerformanceDetector>.Instance.m_FPSDetector != null)
		{
			fFPS = Singleton<PerformanceDetector>.Instance.m_FPSDetector.FPS;
			fAverageFPS = Singleton<PerformanceDetector>.Instance.m_FPSDetector.AverageFPS;
		}

		// Colour follows the average, not the current rate: an average of 25 is yellow, 9.5 is
		// red, and 30 or more is green.
		if(fAverageFPS >= 30.0f)
		{
			GUI.color = Color.green;
		}
		else if(fAverageFPS >= 10.0f)
		{
			GUI.color = Color.yellow;
		}
		else
		{
			GUI.color = Color.red;
		}

		Rect rcFPS = new Rect(0, 0, m_WindowWidth, m_WindowHeight);
		string fpsText = string.Format("{0:0.#} FPS", fFPS);

		GUI.Label(SysUtl.RescaleScreenRect(ref rcFPS, 1136, 640), fpsText, m_Style);

		// Labels sit 14 reference units apart (0, 14, 28, 42), share the window size and are
		// rescaled like the window.
		Rect rcAvgFPS = new Rect(0, 14, m_WindowWidth, m_WindowHeight);
		string avgFpsText = string.Format("{0:0.#} AvgFPS", fAverageFPS);

		GUI.Label(SysUtl.RescaleScreenRect(ref rcAvgFPS, 1136, 640), avgFpsText, m_Style);

		// Reset to white so the resolution and quality lines ignore the rate colour.
		GUI.color = Color.white;

		Rect rcFPSS = new Rect(0, 28, m_WindowWidth, m_WindowHeight);
		string resolutionText = string.Format("Resolution {0}x{1}", Screen.width, Screen.height);
		GUI.Label(SysUtl.RescaleScreenRect(ref rcFPSS, 1136, 640), resolutionText, m_Style);

		Rect rcDevice = new Rect(0, 42, m_WindowWidth, m_WindowHeight);
		// Quality text is empty when no detector exists.
		string qualityText = "Quality " + (Singleton<PerformanceDetector>.Instance != null ? Singleton<PerformanceDetector>.Instance.GraphicQualityLevel.ToString() : "");
		GUI.Label(SysUtl.RescaleScreenRect(ref rcDevice, 1136, 640), qualityText, m_Style);
	}

	void OnDestroy()
	{
		m_Style = null;
	}
}
