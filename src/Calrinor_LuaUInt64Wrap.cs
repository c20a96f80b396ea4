/*
 * Exposes Ylm_LuaUInt64 to Lua as the library Calrinor_LuaUInt64, with the same callback names and
 * stack layout as the signed wrapper. Register passes the callback table to
 * LuaScriptMgr.RegisterLib. Each callback then reads the instance from slot 1, converts the later
 * slots, calls the Ylm_LuaUInt64 method and pushes at most one result. The comparisons accept
 * either wrapper type or a plain number as the operand, tried in a fixed order. A count or type
 * that fits no branch becomes a Lua error.
 */
using CyteTia.LuaInterface;
using CyteTia;
using System;

/// <summary>
/// Binds the Lua table "Calrinor_LuaUInt64" to its C# class and mirrors the signed wrapper, with
/// unsigned types where values enter or leave.
/// </summary>
public class Calrinor_LuaUInt64Wrap
{
	/// <summary>
	/// The constructor does nothing, because every callback is static and uses no instance of this
	/// class.
	/// </summary>
	public Calrinor_LuaUInt64Wrap()
	{
 	}
	
	/// <summary>
	/// GetClassType pushes this Type so that Lua code can get the System.Type of Ylm_LuaUInt64.
	/// </summary>
	private static Type classType = typeof(Ylm_LuaUInt64);

	public static void Register(System.IntPtr L)
	{
		// The keys match the signed library, so Lua code can call either table with the same
		// method names.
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
			new LuaMethod("New", _CreateCalrinor_LuaUInt64),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so this array stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// The last argument registers object as the base type of the library.
		LuaScriptMgr.RegisterLib(L, "Calrinor_LuaUInt64", typeof(Ylm_LuaUInt64), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCalrinor_LuaUInt64(IntPtr L)
	{
		// New takes no arguments, and any value on the stack goes to the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Ylm_LuaUInt64 obj = new Ylm_LuaUInt64();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// A wrong argument count is reported to the script as a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaUInt64.New");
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
		// Slot 2 is cast to Ylm_LuaUInt64 without a type check, so the caller must pass an
		// unsigned instance, and only its getValue result reaches obj.Assign.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
		Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
		obj.Assign(arg0.getValue());
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssignLuaNumber(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
		// The Lua number is cast to UInt32, so callers should pass a whole number from 0 to
		// UInt32.MaxValue. Any fraction is dropped, so 12.7 becomes 12.
		System.UInt32 arg0 = (System.UInt32)LuaScriptMgr.GetNumber(L, 2);
		obj.AssignLuaNumber(arg0);
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AssignByString(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
		// The string is passed as it is, and Ylm_LuaUInt64.AssignByString does the parsing.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AssignByString(arg0);
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tostring(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 1);
		Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
		// The text from Ylm_LuaUInt64.tostring is pushed as one Lua string.
		string o = obj.tostring();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getValue32(IntPtr L)
	{	
		LuaScriptMgr.CheckArgsCount(L, 1);
		Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
		// The uint from getValue32 is the single value returned to Lua.
		uint o = obj.getValue32();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ET(IntPtr L)
	{		
		// Here the signed instance is tried first, then the unsigned one, then a number. The order
		// decides which overload of obj.ET runs.
		int count = LuaDLL.lua_gettop(L);

		if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaInt64)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.ET(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaUInt64)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.ET(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(System.Int32)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			// A number operand is cast to Int32, not UInt32, so obj.ET receives a signed value.
			// For example, -1 stays -1 and 2.9 becomes 2.
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Boolean o = obj.ET(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		// This line is reached when the count is not 2 or the operand matches none of the three
		// types.
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaUInt64.ET");
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GT(IntPtr L)
	{		
		// This uses the same three-way dispatch as ET, and obj.GT's result is pushed as a Lua
		// boolean.
		int count = LuaDLL.lua_gettop(L);

		if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaInt64)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.GT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaUInt64)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.GT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(System.Int32)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Boolean o = obj.GT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaUInt64.GT");
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LT(IntPtr L)
	{		
		// This uses the same three-way dispatch as ET and GT, with obj.LT making the comparison.
		int count = LuaDLL.lua_gettop(L);

		if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaInt64)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.LT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaUInt64)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			System.Boolean o = obj.LT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if(count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(System.Int32)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			System.Int32 arg0 = (int)LuaDLL.lua_tonumber(L, 2);
			System.Boolean o = obj.LT(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaUInt64.LT");
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OP(IntPtr L)
	{		
		int count = LuaDLL.lua_gettop(L);

		// Unlike the signed OP, only another Ylm_LuaUInt64 is accepted as the operand; a
		// plain Lua number falls through to the error.
		if(count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(Ylm_LuaUInt64), typeof(Ylm_LuaUInt64), typeof(System.Byte)))
		{
			Ylm_LuaUInt64 obj = (Ylm_LuaUInt64)LuaScriptMgr.GetNetObjectSelf(L, 1, "Calrinor_LuaUInt64");
			Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 2);
			// The third slot is cast from double to byte, so any fraction is dropped. What each
			// byte value selects is decided inside obj.OP.
			System.Byte arg1 = (byte)LuaDLL.lua_tonumber(L, 3);
			// The operand is passed as its raw value through getValue rather than as the object,
			// and obj.OP returns the Ylm_LuaUInt64 that is pushed back.
			Ylm_LuaUInt64 o = obj.OP(arg0.getValue(), arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		
		// This line is reached for any count other than 3, a number operand, or a signed instance
		// in slot 2.
		LuaDLL.luaL_error(L, "invalid arguments to method: Calrinor_LuaUInt64.OP");
		return 0;
	}
}
