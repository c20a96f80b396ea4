/*
 * Holds a suite ID, a fight value and a remaining-seconds count stamped with the server time it
 * was received; LeftSec turns these into the seconds still left now.
 */
using CyteTia.Framework;

namespace CyteTia
{
    public class StrengthenSuiteData
    {
        public int iStrengthenSuiteID;  //  强转套装ID
        public int iLeftSec;    //  本次战力 剩余时间（秒）
        public int iSeriverTime;    //  服务器当前时间（秒）
        public int iFightValue;     //  战力值（整数）

        public StrengthenSuiteData()
        {

        }

        public int LeftSec
        {
            get
            {
                if (iLeftSec <= 0)
                    return 0;

                int now = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                int pastSec = now - iSeriverTime;
                if (pastSec < 0)
                    return 0;

                // Example: iLeftSec 300 stamped at server second 1000 and read at 1120 gives 180;
                // a read before the stamp or after expiry returns 0.
                int leftSec = iLeftSec - pastSec;
                if (leftSec <= 0)
                    return 0;

                return leftSec;
            }
        }
    }
}
