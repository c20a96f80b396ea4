/*
 * Exposes Ylm_LuaInt64 to Lua scripts as the library Calrinor_LuaInt64. Register builds a table of
 * static callbacks and hands it to LuaScriptMgr.RegisterLib, and Lua calls then reach the methods
 * below. Each callback checks the arguments on the Lua stack, takes the instance from slot 1 and
 * any operands from later slots, calls the matching Ylm_LuaInt64 method, and pushes at most one
 * result. The overloaded comparisons and OP choose a branch by testing slot types in a fixed
 * order, and raise a Lua error when no branch matches.
 */
using CyteTia.LuaInterface;
using CyteTia;
using System;

/// <summary>
/// Binds the Lua table "Calrinor_LuaInt64" to its C# class. Each static callback reads its
/// arguments from the Lua stack and returns how many results it pushed.
/// </summary>
public class Calrinor_LuaInt64Wrap
{
	/// <summary>
	/// The constructor does nothing, because every callback is static and uses no instance of this
	/// class.
	/// </summary>
	public Calrinor_LuaInt64Wrap()
	{
 	}
	
	/// <summary>
	/// GetClassType pushes this Type so that Lua code can get the System.Type of the wrapped class.
	/// </summary>
	private static Type classType = typeof(Ylm_LuaInt64);

	public static void Register(System.IntPtr L)
	{
		// Each string is the key that Lua code calls under the Calrinor_LuaInt64 table. New is
		// bound to _CreateCalrinor_LuaInt64 and not to a method of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Assign", Assign),
			new LuaMethod("AssignLuaNumber", AssignLuaNumber),
			new LuaMethod("AssignByString", AssignByString),
			new LuaMethod("tostring", tostring),
			new LuaMethod("getValue32", getValue32),
			new LuaMethod("ET", ET),
			new LuaMethod("GT", GT),
			new LuaMethod("LT", LT),
			new LuaMethod("OP", OP),
			new LuaMethod("New", _CreateCalrinor_LuaInt64),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so this array stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// The last argument registers object as the base type of the library.
		LuaScriptMgr.RegisterLib(L, "Calrinor_LuaInt64", typeof(Ylm_LuaInt64), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCalrinor_LuaInt64(IntPtr L)
	{
		// New takes no arguments, so any value on the stack, such as New(5), goes to the error
		// branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Ylm_LuaInt64 obj = new Ylm_LuaInt64();
			// The new instance is wrapped for Lua and returned as the only result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// A wrong argument count is reported to the script as a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaInt64.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Assign(IntPtr L)
	{	
		// Exactly two slots are required: the instance and the source. Slot 2 is cast to
		// Ylm_LuaInt64 without a type check, so the caller must pass an instance of that class,
		// and only its getValue result reaches obj.Assign.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
		Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
		obj.Assign(arg0.getValue());
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssignLuaNumber(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
		// The Lua number is cast to Int32, so any fraction is dropped. For example, 7.9 becomes 7.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.AssignLuaNumber(arg0);
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssignByString(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
		// The string is passed as it is, and Ylm_LuaInt64.AssignByString does the parsing.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AssignByString(arg0);
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tostring(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 1);
		Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
		// The text from Ylm_LuaInt64.tostring is pushed as one Lua string.
		string o = obj.tostring();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getValue32(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 1);
		Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
		// The int from getValue32 is the single value returned to Lua.
		int o = obj.getValue32();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ET(IntPtr L)
	{		
		// The branches are tried in order: another Ylm_LuaInt64, then a Ylm_LuaUInt64, then a
		// number. CheckTypes starts at slot 1, so it checks the instance's type as well as the
		// operand's.
		int count = LuaDLL.lua_gettop(L);

		if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaInt64)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.ET(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaUInt64)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.ET(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(System.Int32)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			// lua_tonumber yields a double that is cast to int before the comparison. For example,
			// 3.5 becomes 3.
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Boolean o = obj.ET(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		// This line is reached when the count is not 2 or the operand matches none of the three
		// types.
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaInt64.ET");
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GT(IntPtr L)
	{		
		// This uses the same three-way dispatch as ET, and obj.GT's result is pushed as a Lua
		// boolean.
		int count = LuaDLL.lua_gettop(L);

		if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaInt64)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.GT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaUInt64)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.GT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(System.Int32)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Boolean o = obj.GT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaInt64.GT");
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LT(IntPtr L)
	{		
		// This uses the same three-way dispatch as ET and GT, with obj.LT making the comparison.
		int count = LuaDLL.lua_gettop(L);

		if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaInt64)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.LT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaUInt64)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.LT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(System.Int32)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Boolean o = obj.LT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaInt64.LT");
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OP(IntPtr L)
	{		
		// A number in slot 2 matches the Int32 branch first, and a Ylm_LuaInt64 instance matches
		// the second branch.
		int count = LuaDLL.lua_gettop(L);

		// OP takes the instance, a right-hand operand and a byte, and it pushes back the
		// Ylm_LuaInt64 that obj.OP returns.
		if(count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(System.Int32), typeof(System.Byte)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			// The third slot is cast from double to byte, so any fraction is dropped. What each
			// byte value selects is decided inside obj.OP.
			System.Byte arg1 = (byte)LuaDLL.lua_tonumber(L, 3);
			Ylm_LuaInt64 o = obj.OP(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if(count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaInt64), typeof(Ylm_LuaInt64), typeof(System.Byte)))
		{
			Ylm_LuaInt64 obj = (Ylm_LuaInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Byte arg1 = (byte)LuaDLL.lua_tonumber(L, 3);
			Ylm_LuaInt64 o = obj.OP(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		
		// Any other count or type combination ends here, such as a string operand or only two
		// arguments.
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaInt64.OP");
		return 0;
	}
}
