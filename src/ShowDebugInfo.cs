/*
 * Draws a scrollable on-screen window that lists the debug text lines fetched from the kernel's
 * debug-info service on every GUI pass. OnGUI sizes the window in a 1136x640 reference layout and
 * rescales it to the screen, and the window callback lays the lines out in rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class ShowDebugInfo : MonoBehaviour
{
	public float m_WindowLeft	= 420;
	public float m_WindowTop	= 130;
	public float m_WindowWidth	= 300;
	public float m_WindowHeight	= 400;
	public float m_WindowMargin	= 6;

	public float m_RowHeight = 18;
	public float m_TextHeight = 22;

	protected GUIStyle m_Style;
	protected Rect m_WindowRect;

	protected Vector2 m_ScrollPosition = Vector2.zero;

	private void OnGUI()
	{
		if(m_Style == null)
		{
			m_Style = new GUIStyle(GUI.skin.label);
			m_Style.normal.textColor = Color.white;
			m_Style.alignment = TextAnchor.UpperLeft;
		}
		m_Style.fontSize = (int)(SysUtl.RescaleScreenY(16, 640));

		GUI.color = Color.yellow;
		m_WindowRect = new Rect(m_WindowLeft, m_WindowTop, m_WindowWidth+m_WindowMargin*2, m_WindowHeight+m_WindowMargin*2);
		SysUtl.RescaleScreenRect(ref m_WindowRect, 1136, 640);
		GUI.Window(2, m_WindowRect, DoDebugInfoWindow, GUIContent.none);
	}

	private void DoDebugInfoWindow(int nWindowID)
	{
		var spm = (IYLDebugInfo)GameKernel.Get(EServiceType.YLDebugInfo);
		List<string> data = spm.GetDebugInfoString();

		Rect rcWhole	= new Rect(m_WindowMargin, m_WindowMargin, m_WindowWidth, m_WindowHeight);
		// Content height is one row per line, so in reference units 23 rows (414) exceed the
		// 400-high view and scroll.
		Rect rcView		= new Rect(m_WindowMargin, m_WindowMargin, m_WindowWidth, m_RowHeight * data.Count);
		SysUtl.RescaleScreenRect(ref rcWhole, 1136, 640);
		SysUtl.RescaleScreenRect(ref rcView, 1136, 640);
		m_ScrollPosition = GUI.BeginScrollView(rcWhole, m_ScrollPosition, rcView);

		float left = m_WindowMargin;
		float top = m_RowHeight;
		for (int i = 0; i < data.Count; ++i)
		{
			string line = data[i];

			// Here left is the row's vertical offset: it starts at the margin and grows by the row
			// height held in top, giving 6, 24, 42 with the defaults.
			Rect rc1 = new Rect(m_WindowMargin, left, m_WindowWidth, m_TextHeight);
			SysUtl.RescaleScreenRect(ref rc1, 1136, 640);
			GUI.Label(rc1, line, m_Style);

			left += top;
		}
		GUI.EndScrollView();
	}
}
