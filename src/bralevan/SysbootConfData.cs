/*
 * Reads a system-name record from a binary buffer into a byte array sized by LENGTH_sysname (28).
 * The buffer-based load makes sure the array is at least that long. It then asks the reader for a
 * C-style string within that length.
 */
namespace bralevan
{
    using System;
    using tsf4g_tdr_csharp;

    public class SysbootConfData: tsf4g_csharp_interface
    {
        public SysbootConfData()
        {
            // The array is allocated here so that load can fill it in place without allocating on
            // the first call.
            sysname = new byte[LENGTH_sysname];
        }

        public byte[] sysname;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public static readonly UInt32 LENGTH_sysname = 28;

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
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            // The literal 28 matches LENGTH_sysname and is the length passed to readCString.
            uint i = 28;
            // An array shorter than 28 bytes is replaced before reading. For example, a byte[10]
            // assigned by a caller becomes a new byte[28], while a byte[40] is kept as it is.
            if (sysname.GetLength(0) < i)
            {
	            sysname = new byte[LENGTH_sysname];
            }
            // The read is bounded by i (28), not by the array's actual length, so any bytes past
            // 28 in a longer array are not written by this call.
            tdr_error = srcBuf.readCString(ref sysname ,(int)i);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }
}
