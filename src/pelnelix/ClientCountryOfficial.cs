/*
 * Decodes one official-post record from a binary buffer: four single-byte fields, four Int32
 * fields, then two fixed runs of twenty bytes each into AppointPermission and OfficialRight. The
 * byte-array load validates and wraps the input and reports the bytes used; the buffer load reads
 * in that order and returns the first error. Both byte arrays are filled in place, so the arrays
 * set up by the constructor must keep at least twenty elements.
 */
using UnityEngine;

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class ClientCountryOfficial : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;

        public byte OfficialID;
        public byte OfficialType;
        public byte OfficialClass;
        public byte OfficialNum;
        public System.Int32 OfficialNameMale;
        public System.Int32 OfficialNameFemale;
        public System.Int32 OfficialDescription;
        public System.Int32 OfficialDutyShow;
        /// <summary>
        /// Twenty-entry byte arrays filled one element per readUInt8 call; load never reallocates
        /// them.
        /// </summary>
        public byte[] AppointPermission;
        public byte[] OfficialRight;

        public ClientCountryOfficial()
        {
            // Allocated here because load indexes straight into them; a shorter or null array
            // would throw rather than return an error code.
            this.AppointPermission = new byte[20];
            this.OfficialRight = new byte[20];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond its
        /// length; otherwise usedSize is taken from the buffer after the read, whether it succeeded
        /// or not.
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

            // A cutVer of 0 or above 1 is clamped to 1.
            if(cutVer == 0 || ClientCountryOfficial.CURRVERSION < cutVer)
            {
                cutVer = ClientCountryOfficial.CURRVERSION;
            }

            if(ClientCountryOfficial.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                iRet = srcBuf.readUInt8(ref OfficialID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt8(ref OfficialType);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt8(ref OfficialClass);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readUInt8(ref OfficialNum);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref OfficialNameMale);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref OfficialNameFemale);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref OfficialDescription);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref OfficialDutyShow);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // Reads exactly twenty bytes; if the read at index 7 fails, indexes 8 to 19 are
                // not read and keep their previous values.
                for(int i = 0; i < 20; ++i)
                {
                    iRet = srcBuf.readUInt8(ref AppointPermission[i]);
                    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

                // Checked again after the loop, whose break only leaves the for, so a failure here
                // skips OfficialRight entirely.
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // OfficialRight is read only after all twenty AppointPermission reads succeeded.
                for(int i = 0; i < 20; ++i)
                {
                    iRet = srcBuf.readUInt8(ref OfficialRight[i]);
                    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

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
