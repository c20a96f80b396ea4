/*
 * Service lifecycle states; None is an alias for Shutdown, both 0.
 */
namespace CyteTia.Framework
{
    public enum eServiceState
    {
        Shutdown = 0,
        Initialized = 1,
        Initializing = 2,
        None = Shutdown,
    }
}
