/*
 * Declares one parameterless Register call that wrapper implementations provide.
 */
using CyteTia.LuaInterface;
using CyteTia;
using UnityEngine;
using net;

namespace CyteTia
{
    public interface ILuaWrap
    {
        void Register();
    }
}
