/*
 * Declares an empty public class with no members or behavior.
 */
using CyteTia;
namespace CyteTia
{
    public class LuaScriptEvent
    {
    }

}
