/*
 * Draws a closable overlay listing the strings returned by the onLoadGameInfo callback, which is
 * asked for fresh text on every OnGUI pass. A null list is treated as empty, and Close removes
 * only this component.
 */
using System.Collections.Generic;
using UnityEngine;

namespace NDebug
{
	public class GameInfo : MonoBehaviour
	{
		public OnGameInfo onLoadGameInfo;

		public float uiWidth = 400;

		void OnGUI()
		{
			GUI.depth = 0;
			var old = GUI.color;
			GUI.color = Color.yellow;
			GUI.skin.label.fontSize = 20;
			GUI.skin.label.stretchWidth = true;

			GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
			if(GUILayout.Button("Close",GUILayout.Width(uiWidth)))
			{
				GameObject.Destroy(this);
			}

			if (onLoadGameInfo != null)
			{
				List<string> infos = onLoadGameInfo();
				int count = infos == null ? 0 : infos.Count;
				for (int i = 0; i < count; ++i)
				{
					GUILayout.Label(infos[i]);
				}
			}

			GUI.EndGroup();

			GUI.color = old;

		}

	}
}
