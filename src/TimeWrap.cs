// Stand-in for uLua's generated wrapper of UnityEngine.Time.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Time: the frame clock.
/// </summary>
public class TimeWrap
{
	private static Type classType = typeof(UnityEngine.Time);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("time", get_time, null),
			new LuaField("deltaTime", get_deltaTime, null),
			new LuaField("realtimeSinceStartup", get_realtimeSinceStartup, null),
			new LuaField("frameCount", get_frameCount, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Time", typeof(UnityEngine.Time), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.deltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realtimeSinceStartup(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.realtimeSinceStartup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.frameCount);
		return 1;
	}
}
