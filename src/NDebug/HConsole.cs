/*
 * On-screen debug console, created on demand as a singleton that survives scene loads. It keeps a
 * text log and draws it through a SrollLabelView, with buttons for settings, GM commands, game
 * info and a profiler. The console is visible only while _rect overlaps the screen. It starts one
 * screen height above the screen, and Translation, handed the console as an IRectangle on FadeIn
 * and FadeOut, can change _rect through setRect. Print timestamps each line and feeds both the
 * view and a StringBuilder that Save appends to a daily file.
 */
using System;
using UnityEngine;

namespace NDebug
{
	public class HConsole : MonoBehaviour, IRectangle
	{
		private static HConsole g_console;
		/// <summary>
		/// Static so HDebug can set them before any console exists; onLoadGameInfo is copied into
		/// each GameInfo component when it is opened.
		/// </summary>
		public static OnGMCmd onGMCmd;
		public static OnGameInfo onLoadGameInfo;

		public float scrollSpeed = 20;
		public int fontSize = 20;

		private Rect _rect;

		private Translation _translation;
		private System.Text.StringBuilder _log = new System.Text.StringBuilder();
		private bool _scrollToEnd = true;

		private bool _showDebugSettingWindow = false;
		private bool _showGMControlWindow = false;
		private string _GMCmd = string.Empty;

		private SrollLabelView _scrollLabelView;

		/// <summary>
		/// Shared by both popup windows. Awake centres it: on a 1920x1080 screen, x = (1920-680)/2
		/// = 620 and y = (1080-200)/2 = 440.
		/// </summary>
		public Rect _windowRect = new Rect(100, 20, 680, 200);

		void IRectangle.setRect(Rect rect)
		{
			_rect = rect;
		}

		Rect IRectangle.rect()
		{
			return _rect;
		}

		public static HConsole GetInstance(bool createIfNotExist = false)
		{
			// Creates only when asked. The new component's Awake assigns g_console, and OnDestroy
			// clears it, so a destroyed console is rebuilt on the next request.
			if (g_console == null)
			{
				if (createIfNotExist)
				{
					GameObject obj = new GameObject("Console");
					g_console = obj.AddComponent<HConsole>();
				}
			}

			return g_console;
		}

		void Awake()
		{
			DontDestroyOnLoad (gameObject);

			g_console = this;

			// Starts wholly above the screen, so isVisiable returns false until the rect is moved.
			_rect = new Rect(0, -Screen.height, Screen.width, Screen.height);

			this._windowRect.x = (Screen.width - this._windowRect.width) / 2;
			this._windowRect.y = (Screen.height - this._windowRect.height) / 2;

			_translation = gameObject.GetComponent<Translation>();
			if (_translation == null)
			{
				_translation = gameObject.AddComponent<Translation>();
			}

			_scrollLabelView = gameObject.GetComponent<SrollLabelView>();
			if (_scrollLabelView == null)
			{
				_scrollLabelView = gameObject.AddComponent<SrollLabelView>();
			}

			// The 110-pixel cut leaves room for the 100-pixel button row at the bottom of _rect.
			// AddComponent has already run the view's Awake, so this assignment replaces the
			// view's default rect.
			_scrollLabelView.rect = new Rect(_rect.x, _rect.y, _rect.width , _rect.height - 110);
		}

		bool consoleShowing = false;

		void OnDestroy()
		{
			g_console = null;
		}

		public static void Print(string log , Color color)
		{
			// Lines printed while no console exists are lost: they are neither shown nor kept in
			// _log.
			string text = DateTime.Now.ToString("H:mm:ss.fff") + " " + log;

			HConsole console = GetInstance(false);
			if (console != null)
			{
				console._scrollLabelView.addLine(text, color);

				console._log.Append(text + "\n");
			}
		}

		void OnGUI()
		{
			if (!isVisiable())
			{
				this._scrollLabelView.enabled = false;
				return;
			}

			GUI.depth = 10;

			GUI.skin.label.fontSize = fontSize;
			GUI.skin.toggle.fontSize = fontSize;
			GUI.skin.window.fontSize = fontSize;
			GUI.skin.button.fontSize = fontSize + 10;
			GUI.skin.textField.fontSize = fontSize + 20;
			

			// Keeps the log view aligned with the console rect on each pass.
			_scrollLabelView.position = new Vector2(_rect.x, _rect.y);
			if (_scrollToEnd)
			{
				// A negative offset moves the view toward later lines; with auto scroll on, this
				// is requested on every OnGUI pass.
				_scrollLabelView.scrollTowords(-10);
			}

			GUI.BeginGroup(_rect);
			//frame
			{
				GUI.color = new Color(0, 0, 0, 0.5f);
				GUI.DrawTexture(new Rect(0, 0, _rect.width, _rect.height), Texture2D.whiteTexture);
				GUI.color = Color.white;
			}

			if (GUI.Button(new Rect(_rect.width - 200, 0, 200, 100), "Hide"))
			{
				consoleShowing = false;
				_translation.FadeOut(this);

				GameInfo info = gameObject.GetComponent<GameInfo>();
				if (info != null)
				{
					GameObject.Destroy(info);
				}
			}
		
			GUI.BeginGroup(new Rect(0, _rect.height - 100, Screen.width, 100));

			GUILayout.BeginHorizontal();

			//all buttons

			_scrollToEnd = GUILayout.Toggle(_scrollToEnd, "Auto Scroll to end" ,GUILayout.Height( 100 ));

			if (GUILayout.Button("Setting",GUILayout.Height( 100 )))
			{
				_showDebugSettingWindow = true;
				_showGMControlWindow = false;
			}

			if (GUILayout.Button("GMCmd",GUILayout.Height( 100 )))
			{
				_showGMControlWindow = true;
				_showDebugSettingWindow = false;
			}
			if (GUILayout.Button ("GameInfo",GUILayout.Height( 100 ))) 
			{
				var gameInfo = gameObject.GetComponent<GameInfo>();
				if (gameInfo == null)
				{
					gameInfo = gameObject.AddComponent<GameInfo>();
					gameInfo.onLoadGameInfo = onLoadGameInfo;
					// GameInfo and the log view are shown alternately: opening GameInfo disables
					// the view and closing it enables the view again.
					this._scrollLabelView.enabled = false;
				}
				else
				{
					GameObject.Destroy (gameInfo);
					this._scrollLabelView.enabled = true;
				}
			}

			if ( GUILayout.Button ( "Profile" , GUILayout.Height ( 100 ) ) )
			{
				var p = gameObject.GetComponent<NDebug.HProfiler>(  );
				if ( p == null )
				{
					gameObject.AddComponent< NDebug.HProfiler >(  );
				}
				else
				{
					GameObject.Destroy( p );
				}
			}

			GUILayout.EndHorizontal();

			GUI.EndGroup();

			if (_showDebugSettingWindow)
			{
				 // Both windows use the same _windowRect, so dragging one also moves where the
				 // other opens; the buttons keep at most one of the two flags set.
				 _windowRect = GUILayout.Window(0, _windowRect, onDebugSettingWindowGUI, "Debug Setting");
			}

			if (_showGMControlWindow)
			{
				 _windowRect = GUILayout.Window(1, _windowRect, onGMControlWindowGUI, "GM Control");
			}

			GUI.EndGroup();
		}

		private void onDebugSettingWindowGUI(int windowID)
		{
			GUILayout.Space(20);

			GUILayout.Label("日誌級別：");

			// The toolbar index is cast straight to LogLevel, so indices 0, 1 and 2 select Debug,
			// Warn and Error.
			HDebug.logLevel = (LogLevel)GUILayout.Toolbar((int)HDebug.logLevel, new string[]{"Debug", "Warn", "Error"}); 

			GUILayout.Space(20);

			if (GUILayout.Button("Clean",GUILayout.Height( 100 )))
			{
				onCleanButtonClick();
			}

			GUILayout.Space(20); 

			if (GUILayout.Button("Save",GUILayout.Height( 100 )))
			{
				onSaveButtonClick();
			}

			GUILayout.Space(20);
			
			if (GUILayout.Button("Ok",GUILayout.Height( 100 )))
			{
				_showDebugSettingWindow = false;
			}

			GUI.DragWindow(new Rect(0, 0, 10000, 10000)); 
		}

		private void onGMControlWindowGUI(int windowID)
		{
			GUILayout.Space(40);

			GUILayout.BeginHorizontal ();

			GUILayout.Label("指令：",GUILayout.Width( 100 ),GUILayout.Height( 150 ));

			_GMCmd = GUILayout.TextField(_GMCmd,GUILayout.Height( 150 ));

			GUILayout.EndHorizontal ();

			GUILayout.Space(20);

			if (GUILayout.Button("OK",GUILayout.Height( 150 )))
			{
				_showGMControlWindow = false;
				// Empty input only closes the window; otherwise the text goes to onGMCmd if one is
				// set and is then cleared.
				if( _GMCmd != null && _GMCmd.Length > 0 )
				{
					if( onGMCmd != null )
					{
						onGMCmd( _GMCmd );
					}
					_GMCmd = string.Empty;
				}

			}

			GUI.DragWindow(new Rect(0, 0, 10000, 10000)); 
		}

		private bool isVisiable()
		{
			// Visible when any part of _rect overlaps the screen.
			if (_rect.x >= Screen.width || (_rect.x + _rect.width) <= 0 ||
			    _rect.y >= Screen.height || (_rect.y + _rect.height) <= 0)
			{
				return false;
			}

			return true;
		}

		public void ToggleConsole()
		{
			if (!consoleShowing)
			{
				consoleShowing = true;
				_translation.FadeIn(this);
				this._scrollLabelView.enabled = true;
			}
			else
			{
				consoleShowing = false;
				_translation.FadeOut(this);
			}
		}

		private void onCleanButtonClick()
		{
			// Printed before the clear, so this line is removed along with the rest.
			HDebug.Print("Clean log.", LogLevel.Warn);

			_log.Remove(0, _log.Length);
			_scrollLabelView.clean();

			_showDebugSettingWindow = false;
		}

		private void onSaveButtonClick()
		{
			// The file name changes once a day. The writer opens in append mode, so a second save
			// on the same day writes the whole log again after the earlier copy.
			string filename = DateTime.Now.ToString("yyyyMMdd") + "_log";

			string path = null;
			//save log to file
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				//工程资源目录
				path = Application.dataPath + "/" + filename + ".txt";

				//Editor下debug的路径处理
				if (path.Contains("Assets/"))
				{
					// Drops the Assets/ segment so the file lands in the folder that contains the
					// data folder, not inside it.
					path = path.Replace("Assets/", string.Empty);
				}
			}
			else
			{
				//persistentDataPath 持久化目录
				path = Application.persistentDataPath + "/" + filename + ".txt";
			}

			if (string.IsNullOrEmpty(path))
			{
				HDebug.Print("Save path is invalid", LogLevel.Debug);
				return;
			}
			HDebug.Print("save log to file " + path, LogLevel.Warn);

			try
			{
				using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, true))
				{
					sw.Write(_log.ToString());
					sw.Flush();
					sw.Close();
				}
				
			}
			catch (System.IO.IOException e)
			{
				HDebug.Print("Save log failed.\n " + e.Message, LogLevel.Error);
			}

			_showDebugSettingWindow = false;
		}
	}
}
