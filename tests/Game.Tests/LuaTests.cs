using CyteTia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class LuaTests
    {
        /// <summary>
        /// Lua as ULuaMgr starts it: a chunk calls C# through Calrinor_LuaInt64 (registered by LuaBinder); the
        /// result is read back through InvokeFunc.
        /// </summary>
        [Fact]
        public void ChunkCallsRegisteredCSharpAndResultComesBack()
        {
            LuaScriptMgr.Create();
            try
            {
                LuaScriptMgr.Instance.DoString(
                    "function LuaTestInt64(s) local v = Calrinor_LuaInt64.New() v:AssignByString(s) return v:tostring() end");
                string text = LuaScriptMgr.Instance.InvokeFunc<string, string>("LuaTestInt64", false, "9007199254740993");

                Assert.Equal("9007199254740993", text);
            }
            finally
            {
                LuaScriptMgr.Release();
            }
        }

        /// <summary>
        /// A signed value of -5 compared from Lua with the numbers -5 and -3.
        /// </summary>
        [Fact]
        public void SignedValueComparesWithNegativeNumbers()
        {
            LuaScriptMgr.Create();
            try
            {
                LuaScriptMgr.Instance.DoString(
                    "function LuaTestCompare(n) local v = Calrinor_LuaInt64.New() v:AssignLuaNumber(-5) return tostring(v:ET(n)) .. tostring(v:GT(n)) .. tostring(v:LT(n)) end");

                Assert.Equal("truefalsefalse", LuaScriptMgr.Instance.InvokeFunc<string, int>("LuaTestCompare", false, -5));
                Assert.Equal("falsefalsetrue", LuaScriptMgr.Instance.InvokeFunc<string, int>("LuaTestCompare", false, -3));
            }
            finally
            {
                LuaScriptMgr.Release();
            }
        }

        /// <summary>
        /// A Lua screen adds its click handler to a button and takes it off again; the next click does not reach it.
        /// </summary>
        [Fact]
        public void ClickHandlerRemovedByLuaIsNotCalled()
        {
            LuaScriptMgr.Create();
            try
            {
                LuaScriptMgr.Instance.DoString(
                    "local panel = { clicks = 0 } function panel.OnClick(self) self.clicks = self.clicks + 1 end " +
                    "function LuaTestBind(go, add) local bind = add and CyteTia.LuaHelper.AddUGUICtrlEvent or CyteTia.LuaHelper.RemoveUGUICtrlEvent " +
                    "bind(CyteTia.enmLuaUGUICtrlEvent.OnClick, go, panel, panel.OnClick) return panel.clicks end");
                Button button = new GameObject("Button").AddComponent<Button>();
                LuaScriptMgr.Instance.InvokeFunc<int, GameObject, bool>("LuaTestBind", false, button.gameObject, true);
                button.onClick.Invoke();
                LuaScriptMgr.Instance.InvokeFunc<int, GameObject, bool>("LuaTestBind", false, button.gameObject, false);
                button.onClick.Invoke();

                Assert.Equal(1, LuaScriptMgr.Instance.InvokeFunc<int, GameObject, bool>("LuaTestBind", false, button.gameObject, false));
            }
            finally
            {
                LuaScriptMgr.Release();
            }
        }
    }
}
