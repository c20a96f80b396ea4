/*
 * Derives short type descriptors for methods by reflection and publishes C# callables to Lua. Each
 * delegate's hash code becomes its id in the container maps, then RegisterInLua runs generated Lua
 * source defining CalrinorFunc.<name>, which calls CyteTia.CSharpFunctionWraper.CallFunc with the
 * id, the descriptor and its own arguments. The wrappers rely on the library and table that
 * Initialize sets up, and Destory clears only the C# side.
 */
namespace CyteTia
{
    using System;

    using System.Text;
    public class DelegateHelper
    {
        /// <summary>
        /// Reused by every descriptor build; it is reset at the start and copied out by ToString
        /// before returning.
        /// </summary>
        static StringBuilder m_CacheSb = new StringBuilder(12);
        /// <summary>
        /// Matches the short Type.Name only, so the namespace is ignored; unlisted names, including
        /// arrays, enums, classes and by-ref types such as Int32&amp;, become "o". Void gives null,
        /// so no return code is written.
        /// </summary>
        static string GetBriefDescriptorByTypeName(string typeName)
        {
            if (typeName != null)
            {
                switch (typeName)
                {
                    case "Void":
                        return null;
                    case "SByte":
                        return "b";        //没有区分bool和sbyte,执行时再解析
                    case "Boolean":
                        return "b";        //没有区分bool和boolean,执行时再解析
                    case "Byte":
                        return "B";
                    case "Int16":
                        return "u";
                    case "UInt16":
                        return "U";
                    case "Int32":
                        return "i";
                    case "UInt32":
                        return "I";
                    case "Int64":
                        return "l";
                    case "UInt64":
                        return "L";
                    case "Single":
                        return "f";
                    case "Double":
                        return "d";
                    case "String":
                        return "s";
                    default:
                        break;
                }
            }
            return "o";
        }
        /// <summary>
        /// Writes the return code, then '&gt;', then one code per parameter: int Foo(string s,
        /// float f) gives "i&gt;sf", void Bar(int x) gives "&gt;i", and void Baz() leaves the
        /// buffer empty and returns null.
        /// </summary>
        public static string GetMethodInvokeDescriptor(System.Reflection.MethodInfo _stMethod)
        {
            if (_stMethod != null)
            {
                m_CacheSb.Length = 0;
                var returnDescriptor = GetBriefDescriptorByTypeName(_stMethod.ReturnType.Name);
                var param = _stMethod.GetParameters();
                int iLen = param.Length;

                if (returnDescriptor != null)
                {
                    m_CacheSb.Append(returnDescriptor);
                }
                // '>' is written for void methods with parameters too, so a leading '>' means
                // there is no return code.
                if (returnDescriptor != null || iLen > 0)
                {
                    m_CacheSb.Append(">");
                }
                for (int i = 0; i < iLen; i++)
                {
                    m_CacheSb.Append(GetBriefDescriptorByTypeName(param[i].ParameterType.Name));
                }
                if (m_CacheSb.Length > 0)
                {
                    return m_CacheSb.ToString();
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Singleton that registers C# callables in the container and also defines a matching Lua
    /// function CalrinorFunc.&lt;name&gt; that calls back by id.
    /// </summary>
    public class CSharpFunctionMgr : CSharpFunctionContainer
    {
        StringBuilder m_cacheLuaCode = new StringBuilder(256);
        static CSharpFunctionMgr m_instance = null;

        /// <summary>
        /// Only the first call builds the instance; later calls neither rebuild it nor rerun
        /// Initialize.
        /// </summary>
        public static void Create()
        {
            if (m_instance == null)
            {
                m_instance = new CSharpFunctionMgr();
                // Initialize creates the CalrinorFunc table; if LuaScriptMgr is not up yet, later
                // RegisterInLua calls still try to assign into that table.
                m_instance.Initialize();
            }
        }
        public static CSharpFunctionMgr Get()
        {
            return m_instance;
        }
        /// <summary>
        /// Clearing leaves the CalrinorFunc wrappers in Lua; until Create runs again, calling one
        /// finds no manager and gets nil.
        /// </summary>
        public static void Destory()
        {
            if (m_instance != null)
            {
                m_instance.UnInitialize();
            }
            m_instance = null;
        }

        /// <summary>
        /// The id is the delegate's hash code. The container ignores an id it already holds, so a
        /// delegate whose hash matches an earlier one is not stored, while its Lua wrapper is still
        /// defined with that id.
        /// </summary>
        public void Register<DelegateType>(DelegateType _delegateType, string strFuncName, string strDescriptor = null)
        {
            if (_delegateType == null)
            {
                return;
            }

            Delegate targetDelegate = _delegateType as Delegate;

            if (targetDelegate != null)
            {
                int iHashCode = targetDelegate.GetHashCode();
                this.Register(iHashCode, targetDelegate);
                this.RegisterInLua(iHashCode, strFuncName, strDescriptor);
            }
        }
        /// <summary>
        /// Name and descriptor come from the delegate's method via DelegateHelper.
        /// </summary>
        public void Register<DelegateType>(DelegateType _delegateType)
        {
            if (_delegateType == null)
            {
                return;
            }

            Delegate targetDelegate = _delegateType as Delegate;

            if (targetDelegate != null)
            {
                int iHashCode = targetDelegate.GetHashCode();
                this.Register(iHashCode, targetDelegate);
                this.RegisterInLua(iHashCode, targetDelegate);
            }
        }
        /// <summary>
        /// The id is the hash of the object's delegate, but the object itself is stored, so calls
        /// go through its Invoke and ReplaceFunc can redirect it; a null delegate registers
        /// nothing.
        /// </summary>
        public void Register(CSharpFunctionBase _call)
        {
            if (_call != null)
            {
                Delegate handler = _call.GetDelegate();
                if (handler != null)
                {
                    int iHashcode = handler.GetHashCode();
                    this.Register(iHashcode, _call);
                    this.RegisterInLua(iHashcode, handler);
                }
            }
        }
        /// <summary>
        /// Removes the hash-code id from both maps; the Lua wrapper stays defined but reaches no
        /// callable.
        /// </summary>
        public void UnRegister<DelegateType>(DelegateType _delegateType)
        {
            if (_delegateType == null)
            {
                return;
            }

            Delegate targetDelegate = _delegateType as Delegate;
            if (targetDelegate != null)
            {
                int iHashCode = targetDelegate.GetHashCode();
                base.UnRegister(iHashCode);
            }
        }

        #region Private
        /// <summary>
        /// Must run after LuaScriptMgr.Instance exists, since the Lua library and the CalrinorFunc
        /// table are only created here.
        /// </summary>
        public void Initialize()
        {
            // Without a Lua instance nothing happens. The DoString replaces whatever CalrinorFunc
            // held with an empty table.
            if (LuaScriptMgr.Instance != null)
            {
                // 给脚本提供使用
                CyteTia_CSharpFunctionWraper.Register(LuaScriptMgr.Instance.GetL());
                LuaScriptMgr.Instance.DoString("CalrinorFunc = {}");
            }
        }
        public void UnInitialize()
        {
            this.Clear();
        }
        /// <summary>
        /// Builds one Lua assignment and runs it. A descriptor starting with '&gt;' has Length-1
        /// parameters, otherwise Length-2. Example: name Foo, id 123 and "i&gt;sf" give
        /// CalrinorFunc.Foo = function(arg0,arg1)  return
        /// CyteTia.CSharpFunctionWraper.CallFunc(123,'i&gt;sf',arg0,arg1) end.
        /// </summary>
        private void RegisterInLua(int iFunID, string strFuncName, string strDescriptor)
        {
            if (LuaScriptMgr.Instance == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(strFuncName))
            {
                return;
            }
            m_cacheLuaCode.Length = 0;
            m_cacheLuaCode.AppendFormat("CalrinorFunc.{0} = ", strFuncName);

            if (string.IsNullOrEmpty(strDescriptor))
            {
                m_cacheLuaCode.AppendFormat("function() CyteTia.CSharpFunctionWraper.CallFunc({0}) end", iFunID);
            }
            else
            {
                int iLen = 0;
                if (strDescriptor[0] == '>')
                {
                    iLen = strDescriptor.Length - 1;
                }
                else
                {
                    iLen = strDescriptor.Length - 2;
                }
                m_cacheLuaCode.Append("function(");
                for (int i = 0; i < iLen; i++)
                {
                    if (i == 0)
                    {
                        m_cacheLuaCode.AppendFormat("arg{0}", i);
                    }
                    else
                    {
                        m_cacheLuaCode.AppendFormat(",arg{0}", i);
                    }
                }
                m_cacheLuaCode.Append(") ");

                // Position 1 holds '>' only after a return code, so for ">i" the wrapper calls
                // CallFunc without returning its value.
                bool bHasReturn = (strDescriptor.Length > 1 && strDescriptor[1] == '>');
                if (bHasReturn)
                {
                    m_cacheLuaCode.Append(" return ");
                }

                // CallFunc reads the id from stack slot 1 and the descriptor from slot 2, so the
                // forwarded arguments start at slot 3.
                m_cacheLuaCode.AppendFormat("CyteTia.CSharpFunctionWraper.CallFunc({0},'{1}'", iFunID, strDescriptor);
                for (int i = 0; i < iLen; i++)
                {
                    m_cacheLuaCode.AppendFormat(",arg{0}", i);
                }
                m_cacheLuaCode.Append(") end");
            }

            LuaScriptMgr.Instance.DoString(m_cacheLuaCode.ToString());
        }
        private void RegisterInLua(int iFunID, Delegate _delegate)
        {
            if (_delegate == null)
            {
                return;
            }
            var method = _delegate.Method;
            if (method == null)
            {
                return;
            }

            // A void method without parameters yields null here, which selects the argument-less
            // wrapper form.
            string code = DelegateHelper.GetMethodInvokeDescriptor(method);
            // The Lua-side name is the C# method name, so two methods with the same name overwrite
            // each other in CalrinorFunc.
            RegisterInLua(iFunID, method.Name, code);
        }
        #endregion
    }
}
