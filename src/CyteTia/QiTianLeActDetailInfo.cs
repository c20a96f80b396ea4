/*
 * Sorts activity entries by their server state. Entries not yet awarded come first, finished
 * entries come before unfinished ones, and any remaining tie is broken by ascending iSeq. Each
 * entry pairs a config record with its server-side state.
 */
using System;

namespace CyteTia
{
    /// <summary>
    /// 客户端保存的信息【结合lua表】
    /// </summary>
    public struct QiTianLeActDetailInfo : IComparable  
    {
        public pelnelix.C_QiTianLeConf confInfo;
        public C_QiTianLeSvrInfo svrInfo;
        
        public int CompareTo(object obj)
        {
            try
            {
                QiTianLeActDetailInfo eInfo = (QiTianLeActDetailInfo)obj;
                // Example: two unawarded entries with flags 0/0, one finished and one not, give -1
                // for the finished one. So it sorts ahead whatever its iSeq.
                if (this.svrInfo.bIsAwarded < eInfo.svrInfo.bIsAwarded)
                    return -1;
                else if (this.svrInfo.bIsAwarded == eInfo.svrInfo.bIsAwarded)
                {
                    if (this.svrInfo.bIsFinished > eInfo.svrInfo.bIsFinished)
                        return -1;
                   
                    else if (this.svrInfo.bIsFinished == eInfo.svrInfo.bIsFinished)
                    {
                        if (this.svrInfo.iSeq < eInfo.svrInfo.iSeq)
                            return -1;
                        else if (this.svrInfo.iSeq == eInfo.svrInfo.iSeq)
                            return 0;
                        else
                            return 1;
                    }
                    else
                        return 1;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                // Casting a non-matching object fails here. It is rethrown as a plain Exception
                // with only the message, so the original exception type and stack trace are lost.
                throw new Exception(ex.Message);
            }
        }
    }
}
