/*
 * Exposes net.CSOneFriendInfo to Lua scripts. Register builds a table of method callbacks and a
 * table of field accessors, then hands both to LuaScriptMgr.RegisterLib under the name
 * "net.CSOneFriendInfo". Each callback reads its arguments from the Lua stack of state L, with the
 * target object at index 1, calls the matching member, pushes the results and returns how many
 * values it pushed. The field getters and setters share one pattern: fetch the object at index 1,
 * raise a Lua error if it is null, then push the field or read the new value from index 3. Methods
 * with overloads (pack, unpack, load, visualize, getSizeInfo) choose one by argument count or
 * argument types, and push ref arguments back so Lua sees their values after the call.
 */
using System;
using CyteTia.LuaInterface;
using CyteTia;

public class net_CSOneFriendInfoWrap
{
	public static void Register(IntPtr L)
    {
        // Maps each Lua-visible name to its callback. "New" is the constructor path and
        // "GetClassType" returns the Type; the rest call instance methods on the object passed as
        // the first argument.
        LuaMethod[] regs = new LuaMethod[]
        {
		    new LuaMethod("construct", construct),
		    new LuaMethod("pack", pack),
		    new LuaMethod("unpack", unpack),
		    new LuaMethod("load", load),
		    new LuaMethod("visualize", visualize),
		    new LuaMethod("getSizeInfo", getSizeInfo),
		    new LuaMethod("New", _Createnet_CSOneFriendInfo),
		    new LuaMethod("GetClassType", GetClassType),
		};
        // Entries with a null setter are read-only from Lua. The last three read static members of
        // net.CSOneFriendInfo, so they never look at a stack object.
        LuaField[] fields = new LuaField[]
        {
		    new LuaField("ullRoleID", get_ullRoleID, set_ullRoleID),
		    new LuaField("szName", get_szName, set_szName),
		    new LuaField("iLevel", get_iLevel, set_iLevel),
		    new LuaField("bGender", get_bGender, set_bGender),
		    new LuaField("bCountryID", get_bCountryID, set_bCountryID),
		    new LuaField("iAffinityPoint", get_iAffinityPoint, set_iAffinityPoint),
		    new LuaField("bOnlineFlag", get_bOnlineFlag, set_bOnlineFlag),
		    new LuaField("iCharacterType", get_iCharacterType, set_iCharacterType),
		    new LuaField("BASEVERSION", get_BASEVERSION, null),
		    new LuaField("CURRVERSION", get_CURRVERSION, null),
		    new LuaField("LENGTH_szName", get_LENGTH_szName, null),
		};

        // Lua code can only reach these names after this registration has run on the same state L.
        LuaScriptMgr.RegisterLib(L, "net.CSOneFriendInfo", typeof(net.CSOneFriendInfo), regs, fields, typeof(System.Object));
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createnet_CSOneFriendInfo(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed, so it is the value used to choose
		// the constructor overload.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted: New() pushes one new object and returns 1,
		// while New(x) falls through to the error below.
		if (count == 0)
		{
			net.CSOneFriendInfo obj = new net.CSOneFriendInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
	
		// luaL_error raises a Lua error and does not return normally, so the return 0 after it
		// exists only to satisfy the C# compiler.
		LuaDLL.luaL_error(L, "invalid arguments to method: net.CSOneFriendInfo.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType field declared at the end of the class, which is a Type
		// object and not an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ullRoleID(IntPtr L)
	{
		// Argument 1 is the object whose field is read. When the lookup gives null, the error path
		// below is taken before any field access.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			// The two messages tell cases apart. If index 1 is a table, the member was not found
			// on it; for any other value the failure is reported as indexing nil. Because
			// luaL_error does not return, obj.ullRoleID is never read through null.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ullRoleID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ullRoleID on a nil value");
			}
		}

		// The 64-bit id is pushed inside a Ylm_LuaUInt64 wrapper instead of as a Lua number.
		// A Lua number is a double and cannot hold every 64-bit id exactly.
		LuaScriptMgr.PushObject(L, new Ylm_LuaUInt64(obj.ullRoleID));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_szName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name szName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index szName on a nil value");
			}
		}

		// szName is pushed as an array of bytes, not as a Lua string. Its length constant is
		// exposed on its own as the read-only LENGTH_szName field.
		LuaScriptMgr.PushArray(L, obj.szName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iLevel on a nil value");
			}
		}

		// iLevel reaches Lua as a plain number. The numeric getters below follow the same path.
		LuaScriptMgr.Push(L, obj.iLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bGender(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bGender");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bGender on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bGender);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bCountryID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bCountryID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bCountryID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bCountryID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iAffinityPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iAffinityPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iAffinityPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.iAffinityPoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bOnlineFlag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bOnlineFlag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bOnlineFlag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bOnlineFlag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iCharacterType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iCharacterType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iCharacterType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.iCharacterType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BASEVERSION(IntPtr L)
	{
		// This is a static read, so it skips the null check that the instance getters need.
		LuaScriptMgr.Push(L, net.CSOneFriendInfo.BASEVERSION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CURRVERSION(IntPtr L)
	{
		LuaScriptMgr.Push(L, net.CSOneFriendInfo.CURRVERSION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LENGTH_szName(IntPtr L)
	{
		LuaScriptMgr.Push(L, net.CSOneFriendInfo.LENGTH_szName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ullRoleID(IntPtr L)
	{
		// Setters read the new value from stack index 3 and never read index 2. Apart from that,
		// the object lookup and error handling match the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ullRoleID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ullRoleID on a nil value");
			}
		}

		// The role id crosses into Lua wrapped as Ylm_LuaUInt64, not as a plain number, and
		// the setter expects that wrapper back. A plain Lua number for value 3 will not be read by
		// this path.
		obj.ullRoleID = ((Ylm_LuaUInt64)LuaScriptMgr.GetNetObject(L, 3, typeof(Ylm_LuaUInt64))).getValue();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_szName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name szName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index szName on a nil value");
			}
		}

		// GetArrayNumber<byte> turns the Lua value at index 3 into a byte array. The assignment
		// replaces the field's array reference instead of writing into the old array.
		obj.szName = LuaScriptMgr.GetArrayNumber<byte>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iLevel on a nil value");
			}
		}

		// The Lua number is a double and the cast truncates it toward zero: 12.9 becomes 12 and
		// -3.7 becomes -3.
		obj.iLevel = (System.Int16)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bGender(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bGender");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bGender on a nil value");
			}
		}

		// The same truncating cast narrows to a byte, so 1.7 stores 1.
		obj.bGender = (System.Byte)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bCountryID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bCountryID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bCountryID on a nil value");
			}
		}

		obj.bCountryID = (System.Byte)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iAffinityPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iAffinityPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iAffinityPoint on a nil value");
			}
		}

		// iAffinityPoint and iCharacterType use an Int32 cast. It also truncates, so -2.5 stores
		// -2.
		obj.iAffinityPoint = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bOnlineFlag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bOnlineFlag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bOnlineFlag on a nil value");
			}
		}

		obj.bOnlineFlag = (System.Byte)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iCharacterType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iCharacterType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iCharacterType on a nil value");
			}
		}

		obj.iCharacterType = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int construct(IntPtr L)
	{
		// Exactly one argument, the object itself, is accepted. construct pushes its ErrorType
		// result as the single return value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
		net.TdrError.ErrorType o = obj.construct();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int pack(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The 3-argument form is (self, TdrWriteBuf, uint). The 5-argument form is (self, byte
		// array, int, int, uint). Any other count raises the error at the end of the method.
		if (count == 3)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			net.TdrWriteBuf arg0 = (net.TdrWriteBuf)LuaScriptMgr.GetNetObject(L, 2, typeof(net.TdrWriteBuf));
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			// The buffer is passed by ref and pushed as a second result, so the Lua call returns
			// (error, buffer) with the buffer as it stands after packing.
			net.TdrError.ErrorType o = obj.pack(ref arg0, arg1);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushObject(L, arg0);
			return 2;
		}
		else if (count == 5)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			byte[] arg0 = (byte[])LuaScriptMgr.GetNetObject(L, 2, typeof(byte[]));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Unlike arg1, which is read with GetNumber, this int is read with GetNetObject
			// because it is the ref argument whose updated value is returned.
			int arg2 = (int)LuaScriptMgr.GetNetObject(L, 4, typeof(int));
			uint arg3 = (uint)LuaScriptMgr.GetNumber(L, 5);
			// Three values come back: the error code, the byte array and the updated arg2, in that
			// order.
			net.TdrError.ErrorType o = obj.pack(ref arg0, arg1, ref arg2, arg3);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushArray(L, arg0);
			LuaScriptMgr.Push(L, arg2);
			return 3;
		}
	
		LuaDLL.luaL_error(L, "invalid arguments to method: net.CSOneFriendInfo.pack");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unpack(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Takes the same argument shapes as pack, but the 3-argument form reads from a TdrReadBuf
		// instead of writing to a TdrWriteBuf.
		if (count == 3)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			net.TdrReadBuf arg0 = (net.TdrReadBuf)LuaScriptMgr.GetNetObject(L, 2, typeof(net.TdrReadBuf));
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			net.TdrError.ErrorType o = obj.unpack(ref arg0, arg1);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushObject(L, arg0);
			return 2;
		}
		else if (count == 5)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			byte[] arg0 = (byte[])LuaScriptMgr.GetNetObject(L, 2, typeof(byte[]));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNetObject(L, 4, typeof(int));
			uint arg3 = (uint)LuaScriptMgr.GetNumber(L, 5);
			// As in pack, the byte array and arg2 are passed by ref and pushed back after the
			// call.
			net.TdrError.ErrorType o = obj.unpack(ref arg0, arg1, ref arg2, arg3);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushArray(L, arg0);
			LuaScriptMgr.Push(L, arg2);
			return 3;
		}
	
		LuaDLL.luaL_error(L, "invalid arguments to method: net.CSOneFriendInfo.unpack");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int load(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Takes the same two argument shapes as unpack and returns the same two or three results,
		// but calls load.
		if (count == 3)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			net.TdrReadBuf arg0 = (net.TdrReadBuf)LuaScriptMgr.GetNetObject(L, 2, typeof(net.TdrReadBuf));
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			net.TdrError.ErrorType o = obj.load(ref arg0, arg1);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushObject(L, arg0);
			return 2;
		}
		else if (count == 5)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			byte[] arg0 = (byte[])LuaScriptMgr.GetNetObject(L, 2, typeof(byte[]));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNetObject(L, 4, typeof(int));
			uint arg3 = (uint)LuaScriptMgr.GetNumber(L, 5);
			net.TdrError.ErrorType o = obj.load(ref arg0, arg1, ref arg2, arg3);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushArray(L, arg0);
			LuaScriptMgr.Push(L, arg2);
			return 3;
		}
	
		LuaDLL.luaL_error(L, "invalid arguments to method: net.CSOneFriendInfo.load");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int visualize(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both overloads take four arguments, so the count alone cannot choose. CheckTypes checks
		// the second argument, and the TdrVisualBuf form is tried before the string form.
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(net.CSOneFriendInfo), typeof(net.TdrVisualBuf), typeof(System.Int32), typeof(System.Char)))
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			net.TdrVisualBuf arg0 = (net.TdrVisualBuf)LuaScriptMgr.GetLuaObject(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			// The separator arrives as a number and is cast to a char code, so passing 32 yields a
			// space character.
			char arg2 = (char)LuaDLL.lua_tonumber(L, 4);
			net.TdrError.ErrorType o = obj.visualize(ref arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.PushObject(L, arg0);
			return 2;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(net.CSOneFriendInfo), typeof(string), typeof(System.Int32), typeof(System.Char)))
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			string arg0 = (string)LuaScriptMgr.GetLuaObject(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			char arg2 = (char)LuaDLL.lua_tonumber(L, 4);
			// The string is passed by ref, and the value pushed back is the string visualize
			// assigned to it.
			net.TdrError.ErrorType o = obj.visualize(ref arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg0);
			return 2;
		}
	
		LuaDLL.luaL_error(L, "invalid arguments to method: net.CSOneFriendInfo.visualize");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSizeInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The 3-argument form reads sizes from a TdrReadBuf. The 4-argument form reads from a byte
		// array converted from the Lua value, plus an int.
		if (count == 3)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			net.TdrReadBuf arg0 = (net.TdrReadBuf)LuaScriptMgr.GetNetObject(L, 2, typeof(net.TdrReadBuf));
			uint arg1 = (uint)LuaScriptMgr.GetNetObject(L, 3, typeof(uint));
			// Only the ref uint is pushed back with the error code. The buffer is passed by value,
			// so it is not returned to Lua.
			net.TdrError.ErrorType o = obj.getSizeInfo(arg0, ref arg1);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg1);
			return 2;
		}
		else if (count == 4)
		{
			net.CSOneFriendInfo obj = (net.CSOneFriendInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "net.CSOneFriendInfo");
			byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			uint arg2 = (uint)LuaScriptMgr.GetNetObject(L, 4, typeof(uint));
			// Here the third value is passed by ref, and the call returns (error, updated value),
			// just like the 3-argument form.
			net.TdrError.ErrorType o = obj.getSizeInfo(arg0, arg1, ref arg2);
			LuaScriptMgr.Push(L, o);
			LuaScriptMgr.Push(L, arg2);
			return 2;
		}
	
		LuaDLL.luaL_error(L, "invalid arguments to method: net.CSOneFriendInfo.getSizeInfo");
		return 0;
	}

	/// <summary>
	/// Computed once when the class is initialised and read by GetClassType each time it is called.
	/// </summary>
	private static System.Type classType = typeof(net.CSOneFriendInfo);
}
