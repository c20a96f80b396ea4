/*
 * Service lifecycle contract: service level, initialize, uninitialize and a state query.
 */
namespace CyteTia.Framework
{
    public interface IInitializeable
    {
        uint uiServiceLevel { get; set; }
        void Initialize();
        void UnInitialize();
        eServiceState GetServiceState();
    }
}
