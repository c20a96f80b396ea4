using CyteTia;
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
    }
}
