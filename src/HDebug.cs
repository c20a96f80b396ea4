/*
 * Static front end to the on-screen NDebug console. It filters messages by level, colours them,
 * forwards them to HConsole and to an optional callback, and can mirror Unity's own log messages
 * into the console. Setting enabled to true creates the console and setting it to false destroys
 * it, so Print and ToggleConsole do nothing until enabled is set.
 */
using UnityEngine;

public class HDebug
{
	public static LogLevel logLevel;

	private static bool _enabled;
	private static bool _unityDebugEnabled;
	public static LogCallbackDelegate logCallback;

	public static void ToggleConsole()
	{
		if (_enabled)
		{
			var console = NDebug.HConsole.GetInstance(false);
			if (console != null)
			{
				console.ToggleConsole();
			}
		}
	}

	static HDebug()
	{

	}

	public static bool enabled
	{
		get
		{
			return _enabled;
		}
		set
		{
			// Acts only on a change, so setting true twice neither creates a second console nor
			// prints the greeting again.
			if (_enabled != value)
			{
				_enabled = value;
				if (value)
				{
					NDebug.HConsole.GetInstance(true);

					NDebug.HConsole.Print("Console Enabled",Color.white);
				}
				else
				{
					var console = NDebug.HConsole.GetInstance(false);
					if (console != null)
					{
						GameObject.Destroy(console.gameObject);
					}
				}
			}
		}
	}

	public static bool unityDebugEnabled
	{
		get
		{
			return _unityDebugEnabled;
		}

		set
		{
			_unityDebugEnabled = value;
		}
	}

	public static NDebug.OnGMCmd onGMCmd
	{
		set
		{
			NDebug.HConsole.onGMCmd = value;
		}
	}

	public static NDebug.OnGameInfo OnGameInfoShow
	{
		set
		{
			NDebug.HConsole.onLoadGameInfo = value;
		}
	}

	public static void Print(string log, LogLevel _logLevel = LogLevel.Debug)
	{
		// Levels are compared by order. The settings toolbar maps Debug, Warn and Error to 0, 1
		// and 2, so with logLevel set to Warn a Debug message is dropped.
		if (enabled && _logLevel >= logLevel)
		{
			Color color;
			switch (_logLevel)
			{
			case LogLevel.Debug:
				color = Color.white;
				break;
			case LogLevel.Warn:
				color = Color.yellow;
				break;
			default:
				color = Color.red;
				break;
			}

			NDebug.HConsole.Print(log,color);

			if (logCallback != null)
			{
				// The callback is detached while it runs, so a Print issued from inside it reaches
				// the console but does not call the callback again.
				var callback = logCallback;
				logCallback = null;
				callback(_logLevel, log);
				logCallback = callback;
			}
		}
	}

	public static void enableHDebugLogCat()
	{
		Application.RegisterLogCallback(unityLogCallback);
	}

	static void unityLogCallback(string condition, string stack, LogType type)
	{
		if (!enabled) return;
		LogLevel level = LogLevel.Debug;
		// Log and Assert entries keep the Debug level.
		switch (type)
		{
		case LogType.Error:
		case LogType.Exception:
			level = LogLevel.Error;
			break;
		case LogType.Warning:
			level = LogLevel.Warn;
			break;

		}
		Print(condition + "\n" + stack, level);
	}
}
