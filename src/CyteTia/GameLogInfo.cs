/*
 * Holds one game log line and its integer timestamp; InitiateInfo overwrites both fields, so an
 * instance can be refilled.
 */
using net;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    public class GameLogInfo
    {
        public int iTimeStamp = 0;
        public string strGameLog = string.Empty;
        public GameLogInfo()
        { }

        public void InitiateInfo(string strlogInfo, int iTime)
        {
            strGameLog = strlogInfo;
            iTimeStamp = iTime;
        }
    }
}
