/*
 * Reads a key/value pair of two Int32 values from a binary buffer, key first. The byte-array load
 * checks the arguments, wraps the bytes in a TdrReadBuf and reports the bytes used. The
 * buffer-based load settles the version and does the reads.
 */
namespace bralevan
{
    using System;
    using tsf4g_tdr_csharp;

    public class GameBaseConfData: tsf4g_csharp_interface
    {
        public GameBaseConfData()
        {
        }

        public Int32 key;
        public Int32 value;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A null array, an empty array, or a size past the array's end returns an error before
            // any reader is built, so usedSize is left untouched in that case.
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
	        // Out-of-range versions are clamped rather than rejected. For example, cutVer 3
	        // becomes CURRVERSION (1), and the reads go ahead.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readInt32(ref key);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // If reading value fails, key already holds the newly read number. A failed load can
            // therefore leave the pair half updated.
            tdr_error = srcBuf.readInt32(ref value);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }
}
