/*
 * Groups a Lua callback function with its self table and a user-data table.
 */
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class LuaCallBackObj
    {
        public LuaTable self;
        public LuaFunction callback;
        public LuaTable userdata;
    }
}
