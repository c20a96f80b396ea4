/*
 * Contract for objects that expose a per-frame Update step.
 */
namespace CyteTia.Framework
{
    public interface IUpdateable
    {
        void Update();
    }
}
