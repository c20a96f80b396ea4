/*
 * Shared base that gives each virtual subsystem a lazily created singleton Instance.
 */
using CyteTia.Framework;

namespace CyteTia
{
    public class VritualSysBase<T> : SingletonT<T> where T : new()
    {

    }
}
