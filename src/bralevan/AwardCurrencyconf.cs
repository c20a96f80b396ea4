/*
 * Decodes an award record from a binary buffer. AwardCurrencyConf reads two Int32 fields and then
 * hands the same read buffer to each of three AwardCurrencyPair elements, which read one byte and
 * one Int32 each, so the pairs' data follows directly after the record's own fields. Both classes
 * offer a byte-array load that wraps the array in a TdrReadBuf and reports how far reading got,
 * plus a buffer load that does the reading. The first read error stops decoding and is passed back
 * up unchanged; fields already read keep their new values and the rest keep their old ones.
 */
using UnityEngine;

namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class AwardCurrencyPair : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that load accepts; both are 1, so every
        /// call that reaches the reads decodes version 1.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public byte bType;
        public System.Int32 iCount;

        /// <summary>
        /// Sets nothing and always reports success; fields keep their C# defaults until a load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size past the array's end, before any read, and
        /// leaves usedSize untouched on that path. Otherwise usedSize is set from the read buffer
        /// even when decoding fails, so it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, System.Int32 size, ref System.Int32 usedSize, System.UInt32 cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION: with both constants at
            // 1, a cutVer of 0 or 7 becomes 1, and the base check below passes.
            if(cutVer == 0 || AwardCurrencyPair.CURRVERSION < cutVer)
            {
                cutVer = AwardCurrencyPair.CURRVERSION;
            }

            if(AwardCurrencyPair.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Single-pass loop: a break after any failed read skips the remaining fields and falls
            // through to the return with that error.
            do
            {
                iRet = srcBuf.readUInt8(ref bType);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iCount);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while(false);

            return iRet;
        }
    }

    public class AwardCurrencyConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public System.Int32 iAwardID;
        public System.Int32 iLevel;
        /// <summary>
        /// Fixed at three entries, the count the load loop reads.
        /// </summary>
        public AwardCurrencyPair[] astAwardMoneyInfo;

        public AwardCurrencyConf()
        {
            // Each element is created here because load calls load on every element directly; a
            // null slot would throw instead of returning an error code.
            this.astAwardMoneyInfo = new AwardCurrencyPair[3];
            for (int i = 0; i < 3; ++i ) {
                this.astAwardMoneyInfo[i] = new AwardCurrencyPair();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, System.Int32 size, ref System.Int32 usedSize, System.UInt32 cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if(cutVer == 0 || AwardCurrencyConf.CURRVERSION < cutVer)
            {
                cutVer = AwardCurrencyConf.CURRVERSION;
            }

            if(AwardCurrencyConf.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                iRet = srcBuf.readInt32(ref iAwardID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iLevel);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                for(int i = 0; i < 3; ++i)
                {
                    // The clamped cutVer and the same srcBuf are passed on, so each pair continues
                    // reading where the previous field ended.
                    iRet = this.astAwardMoneyInfo[i].load(ref srcBuf, cutVer);
                    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

                // The break inside the for loop only leaves that loop, so the error is checked
                // again here to leave the do block.
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

            }
            while(false);

            return iRet;
        }
    }
}
