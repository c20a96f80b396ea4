/*
 * Decodes one record of seven numeric fields from a binary buffer, mixing UInt32, Int32 and
 * single-byte reads in declaration order. The byte-array load validates and wraps the array and
 * reports bytes used, and the buffer load performs the reads and returns the first error met.
 */
using UnityEngine;

namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class CarterData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public System.UInt32 uiNpcNumber;
        public System.Int32 iTargetMapID;
        public byte bTargetCountryID;
        public byte bIsTeamTransport;
        public System.UInt32 iCost;
        public byte bCostType;
        public byte bUIType;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, an empty array or a size
        /// beyond the array length; otherwise usedSize comes from the buffer after the read,
        /// whatever its result.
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

            // Clamp: cutVer 0 becomes CURRVERSION, and so does any request newer than CURRVERSION,
            // e.g. 3 becomes 1.
            if(cutVer == 0 || CarterData.CURRVERSION < cutVer)
            {
                cutVer = CarterData.CURRVERSION;
            }

            if(CarterData.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The loop body runs once; breaking out leaves the later fields, such as bCostType and
            // bUIType, unchanged from before the call.
            do
            {
                iRet = srcBuf.readUInt32(ref uiNpcNumber);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readInt32(ref iTargetMapID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt8(ref bTargetCountryID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt8(ref bIsTeamTransport);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // iCost is declared UInt32 and read with readUInt32, so both its type and its
                // reader are unsigned.
                iRet = srcBuf.readUInt32(ref iCost);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt8(ref bCostType);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = srcBuf.readUInt8(ref bUIType);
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
