/*
 * Reads one full-screen tip record from a binary buffer: four Int32 values, iType, iCond,
 * iEquipNumMin and iEquipNumMax, in that order. The byte-array load checks its arguments, wraps
 * the bytes in a TdrReadBuf and reports the bytes used. The buffer-based load settles the version
 * and reads each field, stopping at the first error.
 */
namespace pelnelix
{
    using System;
    using tsf4g_tdr_csharp;

    public class ResFullscreenTip: tsf4g_csharp_interface
    {
        public ResFullscreenTip()
        {
        }

        public Int32 iType;
        public Int32 iCond;
        /// <summary>
        /// load does not compare iEquipNumMin with iEquipNumMax. A record with min 5 and max 2 is
        /// stored exactly as read.
        /// </summary>
        public Int32 iEquipNumMin;
        public Int32 iEquipNumMax;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Only null, empty, or size past the array's end are rejected. Nothing is read in
            // these cases, and usedSize keeps its incoming value.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType tdr_error = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return (tdr_error);
        }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           srcBuf.disableEndian();
           TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readInt32(ref iType);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref iCond);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // A failure here leaves iType and iCond already updated, while both equipment bounds
            // keep their old values.
            tdr_error = srcBuf.readInt32(ref iEquipNumMin);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref iEquipNumMax);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }
}
