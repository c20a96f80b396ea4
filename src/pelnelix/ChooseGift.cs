/*
 * Decodes one gift record of six Int32 fields from a binary buffer, in declaration order. The
 * byte-array load checks the array and size, wraps them in a TdrReadBuf, delegates to the buffer
 * load and then reports the bytes consumed; the buffer load returns TDR_NO_ERROR or the first read
 * error.
 */
using UnityEngine;

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class ChooseGift : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public System.Int32 DropId;
        public System.Int32 ItemId;
        public System.Int32 ItemNum;
        public System.Int32 LevelLow;
        public System.Int32 LevelHigh;
        public System.Int32 RoleGender;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size past the array's end, is refused with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER and usedSize is not touched.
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

            // With CURRVERSION at 1, a cutVer of 0 or 2 is replaced by 1 before the base check.
            if(cutVer == 0 || ChooseGift.CURRVERSION < cutVer)
            {
                cutVer = ChooseGift.CURRVERSION;
            }

            if(ChooseGift.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Runs once; at the first failure the remaining fields keep their previous values,
            // e.g. LevelLow through RoleGender if the ItemNum read fails.
            do
            {
                iRet = srcBuf.readInt32(ref DropId);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref ItemId);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref ItemNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // LevelLow is read before LevelHigh, and both are stored as read, with no check of
                // their order.
                iRet = srcBuf.readInt32(ref LevelLow);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref LevelHigh);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref RoleGender);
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
