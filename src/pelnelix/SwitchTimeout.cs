/*
 * Reads a single Int32 timeout from a binary buffer. The byte-array load validates the arguments
 * and wraps the bytes in a TdrReadBuf, then delegates to the buffer-based load, which settles the
 * version and performs the one read.
 */
namespace pelnelix
{
    using System;
    using tsf4g_tdr_csharp;

    public class SwitchTimeout: tsf4g_csharp_interface
    {
        public SwitchTimeout()
        {
        }

        public Int32 TimeOut;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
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
	        // Any cutVer of 0 or above 1 is clamped to 1. For example, a cutVer of 9 loads as
	        // version 1.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            // This is the only field, so the result of this single read is the method's result. On
            // failure, TimeOut keeps its previous value.
            tdr_error = srcBuf.readInt32(ref TimeOut);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }
}
