/*
 * Holds one client cooldown record; the constructor takes type, start client time, then iLastTime,
 * in that order.
 */
using CyteTia;
using net;

namespace CyteTia
{
    class ClientCooldownInfo
    {
        public ClientCooldownInfo(int t, uint s, int l)
        {
            iCDType = t;
            iLastTime = l;
            iStartClientTime = s;
        }
        public uint iStartClientTime;
        public int iLastTime;
        public int iCDType;
    }
}
