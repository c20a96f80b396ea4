/*
 * Exposes two Lua entry points under the library CyteTia.CSharpFunctionWraper. CallFunc, used by
 * the CalrinorFunc wrappers, reads an id and a type descriptor from the Lua stack, validates the
 * descriptor with CheckArgs, converts the remaining Lua values into the shared m_args list with
 * GetArgs, calls CSharpFunctionMgr.InvokeFunc and pushes one result. ReplaceFunc passes a Lua
 * function to the manager to take over a registered CSharpFunctionBase. m_args is static and
 * refilled on every call, so its contents hold only between GetArgs and the invoke that follows.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;

    public class CyteTia_CSharpFunctionWraper
    {
        /// <summary>
        /// Cleared by each GetArgs; a capacity of 10 matches the most arguments CallFunc forwards.
        /// </summary>
        static List<object> m_args = new List<object>(10);
        /// <summary>
        /// The library name must match the one written into the generated wrappers.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
	             new LuaMethod("ReplaceFunc", ReplaceFunc),
                 new LuaMethod("CallFunc", CallFunc),
            };

            LuaScriptMgr.RegisterLib(L, "CyteTia.CSharpFunctionWraper", regs);
        }

        /// <summary>
        /// Lua calls it as ReplaceFunc(id, func) or ReplaceFunc(id, func, selfTable); any other
        /// argument count is ignored. No results are pushed, and ids holding only a plain delegate
        /// are unaffected.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int ReplaceFunc(IntPtr L)
        {
            int top = LuaInterface.LuaDLL.lua_gettop(L);
            if (top == 2)
            {
                int iFunID = (int)LuaScriptMgr.GetNumber(L, 1);
                var luaFunc = LuaScriptMgr.GetLuaFunction(L, 2);
                if (CSharpFunctionMgr.Get() != null)
                {
                    CSharpFunctionMgr.Get().ReplaceCSharpFunctionByLua(iFunID, luaFunc);
                }
            }
            else if (top == 3)
            {
                int iFunID = (int)LuaScriptMgr.GetNumber(L, 1);
                var luaFunc = LuaScriptMgr.GetLuaFunction(L, 2);
                var modifySelf = LuaScriptMgr.GetLuaTable(L, 3);
                if (CSharpFunctionMgr.Get() != null)
                {
                    CSharpFunctionMgr.Get().ReplaceCSharpFunctionByLua(iFunID, luaFunc, modifySelf);
                }
            }
            return 0;
        }

        /// <summary>
        /// Stack layout: id in slot 1, descriptor in slot 2, arguments from slot 3. Once the checks
        /// pass, exactly one value is pushed; an empty stack or a rejected descriptor returns 0
        /// with nothing pushed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int CallFunc(IntPtr L)
        {
            int top = LuaInterface.LuaDLL.lua_gettop(L);
            if (top < 1)
            {
                Debug.Error("CallCSharpFunction: error param num[{0}]", top);
                return 0;
            }
            // Ids are C# ints written as decimal text into the wrappers, so the Lua number casts
            // back to the same int.
            int iFunID = (int)LuaScriptMgr.GetNumber(L, 1);
            // With the id alone this is the argument-less wrapper form, handled in the else branch
            // below.
            if (top > 1)
            {
                string strParamDesc = LuaScriptMgr.GetLuaString(L, 2);
                // top is the full stack height, including the id and descriptor slots: "i>sf" with
                // two Lua arguments gives top 4 against 2 parameters, which passes.
                if (!CheckArgs(strParamDesc, top))
                {
                    return 0;
                }
                if (!GetArgs(L, strParamDesc, 3))
                {
                    return 0;
                }
                // Stays null when the manager is gone, the id is unknown, or m_args holds more
                // than ten values.
                object objRetValue = null;
                if (CSharpFunctionMgr.Get() != null)
                {
                    // Only 0 to 10 arguments are forwarded; a descriptor with more than ten
                    // parameters leaves the function uninvoked.
                    switch (m_args.Count)
                    {
                        case 0:
                            // m_args is empty when the descriptor lists no parameters, as in "i>".
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID);
                            break;
                        case 1:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0]);
                            break;
                        case 2:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1]);
                            break;
                        case 3:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2]);
                            break;
                        case 4:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3]);
                            break;
                        case 5:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3], m_args[4]);
                            break;
                        case 6:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3], m_args[4], m_args[5]);
                            break;
                        case 7:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3], m_args[4], m_args[5], m_args[6]);
                            break;
                        case 8:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3], m_args[4], m_args[5], m_args[6], m_args[7]);
                            break;
                        case 9:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3], m_args[4], m_args[5], m_args[6], m_args[7], m_args[8]);
                            break;
                        case 10:
                            objRetValue = CSharpFunctionMgr.Get().InvokeFunc(iFunID, m_args[0], m_args[1], m_args[2], m_args[3], m_args[4], m_args[5], m_args[6], m_args[7], m_args[8], m_args[9]);
                            break;
                        default:
                            break;
                    }
                }
                // The one value reported is the declared return; a null result, or a descriptor
                // without a return type, pushes nil in its place.
                if (strParamDesc[0] != '>')
                {
                    // The code is only used in the log; PushVarObject picks the Lua type from the
                    // returned object.
                    char retType = strParamDesc[0];
                    if (objRetValue != null)
                    {
                        LuaScriptMgr.PushVarObject(L, objRetValue);
                    }
                    else
                    {
                        Debug.Error("CallCSharpFunction: need ret is [{0}], but get null", retType);
                        LuaInterface.LuaDLL.lua_pushnil(L);
                    }
                }
                else
                {
                    // Methods without a return code still push nil, matching the return 1 below.
                    LuaInterface.LuaDLL.lua_pushnil(L);
                }
            }
            else
            {
                // Nil is pushed even when the manager is gone, so the Lua caller always gets one
                // result.
                if (CSharpFunctionMgr.Get() != null)
                {
                    CSharpFunctionMgr.Get().InvokeFunc(iFunID);
                }
                LuaInterface.LuaDLL.lua_pushnil(L);
            }
            return 1;
        }

        //----internal----
        static bool CheckArgs(string strParamDesc, int iArgNum)
        {
            // A descriptor is "x>..." with return code x, or ">..." without one. A descriptor
            // under two characters, or one whose return code is not followed by '>', is rejected
            // and logged, so ">" alone fails; the parameter count, Length-2 or Length-1, must not
            // exceed iArgNum.
            if (strParamDesc == null)
            {
                return false;
            }

            int iLen = strParamDesc.Length; // '>' Must Exist
            if (iLen < 2)
            {
                Debug.Error("CheckArgs: error param desc:{0}, Length is:{1}", strParamDesc, iLen);
                return false;
            }

            if (strParamDesc[0] != '>')
            {
                if (strParamDesc[1] != '>')
                {
                    Debug.Error("CheckArgs: error param desc:{0}", strParamDesc);
                    return false;
                }

                if ((iLen - 2) > iArgNum)
                {
                    Debug.Error("CheckArgs: error param desc:{0}, iLen:{1}, iArgNum:{2}", strParamDesc, iLen, iArgNum);
                    return false;
                }
            }
            else
            {
                if ((iLen - 1) > iArgNum)
                {
                    Debug.Error("CheckArgs: error param desc:{0}, iLen:{1}, iArgNum:{2}", strParamDesc, iLen, iArgNum);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the codes after '&gt;' and reads slot iArgBeg onward: for "i&gt;sf" iParamStart is
        /// 2, so 's' reads slot 3 and 'f' slot 4; for "&gt;i" the 'i' reads slot 3. Unlisted codes
        /// add nothing, so later values move down in m_args while their slots stay fixed. Returns
        /// true on every path.
        /// </summary>
        static bool GetArgs(IntPtr L, string strParamDesc, int iArgBeg)
        {
            int iLen = strParamDesc.Length;
            int iParamStart = 1;
            m_args.Clear();
            if (strParamDesc[0] != '>')
            {
                iParamStart = 2;
            }
            for (int i = iParamStart; i < iLen; i++)
            {
                char c = strParamDesc[i];
                int iLogicArgIndex = i + iArgBeg - iParamStart;
                switch (c)
                {
                    case 'b':
                        {
                            // A Lua boolean becomes bool; anything else is read as a number and
                            // cast to sbyte, which is how one 'b' code serves both types.
                            if (LuaInterface.LuaDLL.lua_isboolean(L, iLogicArgIndex))
                            {
                                bool bTemp = LuaScriptMgr.GetBoolean(L, iLogicArgIndex);
                                m_args.Add(bTemp);
                            }
                            else
                            {
                                var bTemp = (sbyte)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                                m_args.Add(bTemp);
                            }
                        }
                        break;
                    // Integer codes read a Lua number and narrow it with an explicit cast, so a
                    // fraction is dropped: 3.7 under 'i' becomes 3.
                    case 'B':
                        {
                            var temp = (byte)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 'u':
                        {
                            var temp = (short)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 'U':
                        {
                            var temp = (ushort)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 'i':
                        {
                            var temp = (int)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 'I':
                        {
                            var temp = (uint)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 'l':                //导出 long 需要特殊处理，包装为 LuaInt64 , 通过 value 属性赋值
                        {
                            // The slot must hold a Ylm_LuaInt64 object; the method receives its
                            // unwrapped getValue result, and 'L' does the same with Ylm_LuaUInt64.
                            var tempInt64 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, iLogicArgIndex);
                            var temp = tempInt64.getValue();
                            m_args.Add(temp);
                        }
                        break;
                    case 'L':            //导出 long 需要特殊处理，包装为 LuaInt64 , 通过 value 属性赋值
                        {
                            var tempUInt64 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, iLogicArgIndex);
                            var temp = tempUInt64.getValue();
                            m_args.Add(temp);
                        }
                        break;
                    // 'f' narrows to float; 'd' passes the number unchanged.
                    case 'f':
                        {
                            var temp = (float)LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 'd':
                        {
                            var temp = LuaScriptMgr.GetNumber(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    case 's':
                        {
                            var temp = LuaScriptMgr.GetString(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    // 'o' covers every type DelegateHelper does not list, so the object in the
                    // slot must already suit the parameter for DynamicInvoke.
                    case 'o':
                        {
                            var temp = LuaScriptMgr.GetVarObject(L, iLogicArgIndex);
                            m_args.Add(temp);
                        }
                        break;
                    // Unknown codes are skipped without error, as CheckArgs does not validate the
                    // individual codes.
                    default:
                        break;
                }
            }
            return true;
        }
    }
}
