/*
 * Contract for objects that expose a LateUpdate step for the framework to call.
 */
namespace CyteTia.Framework
{
    public interface ILateUpdateable
    {
        void LateUpdate();
    }
}
