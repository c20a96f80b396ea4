/*
 * Decodes a consignment category record from a binary buffer: an Int32 ID, a C string of up to 30
 * bytes into Name, an Int32 SubID, another C string of up to 30 bytes into SubName, and four Int32
 * filter fields, in that order. The byte-array load validates and wraps the input and reports
 * bytes used; the buffer load does the reads and returns the first error.
 */
using UnityEngine;

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    public class C_ConsignmentCateIDConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Capacity for Name and SubName; load allocates arrays of these sizes when the current
        /// ones are shorter than 30.
        /// </summary>
        public static readonly System.UInt32 LENGTH_Name = 30;
        public static readonly System.UInt32 LENGTH_SubName = 30;

        public System.Int32 ID;
        public System.Byte[] Name;
        public System.Int32 SubID;
        public System.Byte[] SubName;
        public System.Int32 qualityFilter;
        public System.Int32 subQualityFilter;
        public System.Int32 levelFilter;
        public System.Int32 rideFilter;

        public C_ConsignmentCateIDConf()
        {
            // Both string arrays start at their 30-byte capacity, so load reuses them unless they
            // are replaced with shorter ones.
            this.Name = new System.Byte[30];
            this.SubName = new System.Byte[30];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects bad array arguments before creating the read buffer; once reading is attempted,
        /// usedSize reflects the buffer position, even on error.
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

            // Clamp: 0 or any value above 1 becomes 1.
            if(cutVer == 0 || C_ConsignmentCateIDConf.CURRVERSION < cutVer)
            {
                cutVer = C_ConsignmentCateIDConf.CURRVERSION;
            }

            if(C_ConsignmentCateIDConf.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            do
            {
                iRet = srcBuf.readInt32(ref ID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                {
                    // Literal limit matching LENGTH_Name; if Name has been replaced by a 12-byte
                    // array, it is reallocated to 30 bytes before the read.
                    int maxSize = 30;
                    if(Name.GetLength(0) < maxSize)
                    {
                        Name = new System.Byte[(int) LENGTH_Name];
                    }
                    iRet = srcBuf.readCString(ref Name, maxSize);
                }
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref SubID);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                {
                    // Same pattern for SubName, with its own 30-byte limit and LENGTH_SubName.
                    int maxSize = 30;
                    if(SubName.GetLength(0) < maxSize)
                    {
                        SubName = new System.Byte[(int) LENGTH_SubName];
                    }
                    iRet = srcBuf.readCString(ref SubName, maxSize);
                }
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // The filter fields are read last, so an error in either string read leaves all
                // four unchanged.
                iRet = srcBuf.readInt32(ref qualityFilter);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref subQualityFilter);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref levelFilter);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = srcBuf.readInt32(ref rideFilter);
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
