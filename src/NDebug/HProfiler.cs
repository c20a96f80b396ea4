using System;
using UnityEngine;

namespace NDebug
{
	/// <summary>
	/// Debug overlay the console's Profile button toggles: frame rate, frame time and managed
	/// memory, refreshed twice a second.
	/// </summary>
	public class HProfiler : MonoBehaviour
	{
		private const float REFRESH_INTERVAL = 0.5f;
		private float _elapsed;
		private int _frames;
		private string _text = string.Empty;

		void Update ()
		{
			_elapsed += Time.unscaledDeltaTime;
			++_frames;
			if ( _elapsed >= REFRESH_INTERVAL )
			{
				float fps = _frames / _elapsed;
				_text = string.Format ( "FPS: {0:F1}  Frame: {1:F1}ms  Mono: {2:F1}MB" , fps , 1000f / Mathf.Max ( fps , 0.001f ) , GC.GetTotalMemory ( false ) / ( 1024f * 1024f ) );
				_elapsed = 0f;
				_frames = 0;
			}
		}

		void OnGUI ()
		{
			GUI.Label ( new Rect ( 10 , 10 , 600 , 30 ) , _text );
		}
	}
}
