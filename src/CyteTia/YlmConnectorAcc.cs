/*
 * Connector fixed to the ACCSvr type that makes the base class's protected Send callable from
 * outside.
 */
using Apollo;

namespace CyteTia
{
    public class YlmConnectorAcc :YlmConnectorBase
    {
        public YlmConnectorAcc() :base(eYlmConnectorType.ACCSvr)
        {

        }

        public void SendMsg(ref net.CSPKG msg)
        {
            Send(ref msg);
        }
    }
}
