/*
 * Callbacks for disconnect, reconnect and reconnect-login, each told which server connector it
 * concerns.
 */
using CyteTia;

namespace CyteTia.Framework
{
    public interface IServerEventHandler
    {
        void OnSrvDisConnected(eYlmConnectorType type);
        void OnSrvReConnected(eYlmConnectorType type);
        void OnSrvReconnectLogin(eYlmConnectorType type);
    }
}
