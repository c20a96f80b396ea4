/*
 * Decodes one currency definition record from a binary buffer into public fields, reading two
 * single-byte fields and eight Int32 fields in declaration order. The byte-array load checks the
 * array, wraps it in a TdrReadBuf and delegates to the buffer load, then reports how many bytes
 * that read consumed. Decoding stops at the first read that does not return TDR_NO_ERROR, and that
 * error is returned.
 */
using UnityEngine;

namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    public class C_CurrencyDefineConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        /// <summary>
        /// Field order here is the read order in load; moving or retyping a field changes which
        /// bytes it receives.
        /// </summary>
        public byte bCurrencyID;
        public System.Int32 szCurrencyName;
        public System.Int32 szItemIcon;
        public byte bItemColor;
        public System.Int32 szUIIcon;
        public System.Int32 iStoreUpperLimit;
        public System.Int32 iShowIcon;
        public System.Int32 iScaleIcon;
        public System.Int32 iShowText;
        public System.Int32 iReshowCond;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// usedSize is written only after the array passes the null, empty and size checks; a size
        /// larger than the array returns TDR_ERR_INVALID_BUFFER_PARAMETER with nothing read.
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
            // Called before the first read on the buffer passed in, which a caller may also use
            // for other records.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Any cutVer of 0 or above 1 is treated as 1, the only version these constants
            // describe.
            if(cutVer == 0 || C_CurrencyDefineConf.CURRVERSION < cutVer)
            {
                cutVer = C_CurrencyDefineConf.CURRVERSION;
            }

            if(C_CurrencyDefineConf.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // do/while(false) lets each failed read break straight to the return; fields after the
            // failure keep whatever values they held before this call.
            do
            {
                iRet = srcBuf.readUInt8(ref bCurrencyID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref szCurrencyName);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref szItemIcon);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // bItemColor is read with readUInt8 between Int32 fields, so it takes a single
                // byte in the sequence.
                iRet = srcBuf.readUInt8(ref bItemColor);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref szUIIcon);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iStoreUpperLimit);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iShowIcon);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iScaleIcon);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iShowText);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref iReshowCond);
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
