/*
 * Plain data passed along the share flow: ShareSystem holds one as the current info, and the
 * panels read and write its type, scene and circle result. WarShareInfo adds war statistics.
 */
using System;
namespace CyteTia
{
    public class BaseShareInfo
    {
        public ShareType shareType;
        public bool shareScene;
        public ShareToCirclResult CurrentShareToCircleResult;
    }

    public class WarShareInfo : BaseShareInfo
    {
        public DateTime startTime;
        public DateTime endTime;
        public byte attCountryID;
        public byte defCountryID;
        // result
        public byte winCountryID;

        public int myKillNum;
        public int myAssistNum;
        public int myRank;
    }
}
