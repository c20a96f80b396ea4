/*
 * Contract for objects that expose a FixedUpdate step for the framework to call.
 */
namespace CyteTia.Framework
{
    public interface IFixedUpdateable
    {
        void FixedUpdate();
    }
}
