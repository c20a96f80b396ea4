/*
 * Reads one font-width record from a binary buffer into public fields. The record is a single byte
 * followed by two floats, in that order. The byte-array load wraps the caller's bytes in a
 * TdrReadBuf and passes it to the buffer-based load. That load settles the requested version and
 * then reads each field in turn.
 */
namespace bralevan
{
    using System;
    using tsf4g_tdr_csharp;

    public class FontWidth: tsf4g_csharp_interface
    {
        public FontWidth()
        {
        }

        public byte bASCII;
        public float fHYLXTJWidth;
        public float fDroidSansFallbackWidth;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, and any size larger than the array. A smaller size is
            // allowed, in which case only the first size bytes are handed to the reader.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType tdr_error = load(ref srcBuf,cutVer);
            // usedSize is written even when the inner load returned an error, so a caller can see
            // how far the reader got.
            usedSize = srcBuf.getUsedSize();
            
            return (tdr_error);
        }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           srcBuf.disableEndian();
           TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
	        // A cutVer of 0, or any cutVer above CURRVERSION, is replaced by CURRVERSION. With
	        // both constants at 1, a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readUInt8(ref bASCII);
            // Each failed read returns at once. Fields read before it keep their new values, and
            // the fields after it keep whatever they held before.
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readFloat(ref fHYLXTJWidth);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readFloat(ref fDroidSansFallbackWidth);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }
}
