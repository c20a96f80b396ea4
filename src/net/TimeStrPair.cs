/*
 * Serializes a pair of short strings, strBegin and strEnd, each held as a zero-terminated byte
 * array of at most 10 bytes. pack writes each string as a 4-byte length prefix followed by its
 * bytes and a terminating zero, filling in the prefix after the string is written. unpack reads
 * the prefix and checks it against the remaining data and the 10-byte limit, then checks that the
 * terminator sits exactly at the end. load instead reads two fixed 10-byte fields with no prefix,
 * and visualize prints both strings. CSNotifyJiMaoBeginTime calls these buffer overloads for each
 * entry, passing its shared buffer and resolved cutVer.
 */
using System;
using System.Security;

namespace net
{
	public class TimeStrPair: IPackable , IUnpackable 
, tsf4g_csharp_interface 
	{
	    public static readonly UInt32 BASEVERSION = 1; 
	    public static readonly UInt32 CURRVERSION = 1; 
	    /// <summary>
	    /// Capacity of each string including its terminator: pack allows at most 9 characters, and
	    /// unpack accepts length prefixes up to 10.
	    /// </summary>
	    public static readonly UInt32 LENGTH_strBegin = 10; 
	    public static readonly UInt32 LENGTH_strEnd = 10; 

	    /// <summary>
	    /// Both arrays start at 10 bytes; unpack and load replace them only when they are shorter
	    /// than needed, so the arrays never shrink.
	    /// </summary>
	    public byte[] strBegin; 
	    public byte[] strEnd; 

		public TimeStrPair()
		{
			strBegin = new byte[10]; 
			strEnd = new byte[10]; 
		}

		public TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before a write
            // buffer is created.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's buffer and usedSize change only when both strings were written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // Remembers where the 4-byte length prefix goes and reserves it, so the string can be
            // written first and its size written into that slot afterwards.
            int iBeginPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int startPos = destBuf.getUsedSize();
            // Example: strBegin holding "12:30" followed by zeros gives buffLen 5; a length of 10
            // or more fails here because no room would remain for the terminator.
            int buffLen = TdrTypeUtil.cstrlen(strBegin);
            if (buffLen >= 10)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(strBegin, buffLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The terminator is written explicitly, so the encoded string takes buffLen + 1 bytes.
            iRet = destBuf.writeUInt8((byte)0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Measured from after the prefix, so the prefix counts only the string and its
            // terminator; in the example above it is 6, and the whole field takes 10 bytes.
            int iUsedSize = destBuf.getUsedSize() - startPos;
            // Writes at iBeginPos, the reserved slot, rather than at the current end of the
            // buffer.
            iRet = destBuf.writeUInt32((UInt32)iUsedSize, iBeginPos);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // strEnd repeats the same reserve, write and fill-in sequence, starting from the new
            // end of the buffer.
            iBeginPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            startPos = destBuf.getUsedSize();
            buffLen = TdrTypeUtil.cstrlen(strEnd);
            if (buffLen >= 10)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(strEnd, buffLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iUsedSize = destBuf.getUsedSize() - startPos;
            iRet = destBuf.writeUInt32((UInt32)iUsedSize, iBeginPos);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).unpack(ref srcBuf, cutVer);
            // usedSize is reported even when the read stopped on an error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            UInt32 buffLen = 0;
            // Length prefix as written by pack, which counts the terminator.
            iRet = srcBuf.readUInt32(ref buffLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Checked before any allocation, so a large prefix in bad data fails here instead of
            // growing the array.
            if (buffLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array grows only up to LENGTH_strBegin; a prefix of 11 or more fails with
            // TDR_ERR_STR_LEN_TOO_BIG.
            if (buffLen > strBegin.GetLength(0))
  		    {
                if (buffLen <= LENGTH_strBegin)
                {
                    strBegin = new byte[buffLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // Rejects a prefix of 0, since even an empty string needs its one-byte terminator; 1 >
            // 0 is always true, so the test reduces to buffLen < 1.
            if (1 > 0 && 1 > buffLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
		    else
		    {
                iRet = srcBuf.readCString(ref strBegin, (int)buffLen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // Example: a prefix of 6 reads 6 bytes, and byte 5 must be zero; the next check
                // also requires cstrlen to report 5, so an earlier zero, such as one at byte 2,
                // fails with TDR_ERR_STR_LEN_CONFLICT.
                if (strBegin[buffLen - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // + 1 for '\0'.
                if ((int)buffLen != (TdrTypeUtil.cstrlen(strBegin) + 1))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            buffLen = 0;
            // strEnd is read under the same prefix, size, minimum and terminator rules as
            // strBegin.
            iRet = srcBuf.readUInt32(ref buffLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (buffLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (buffLen > strEnd.GetLength(0))
  		    {
                if (buffLen <= LENGTH_strEnd)
                {
                    strEnd = new byte[buffLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > 0 && 1 > buffLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
		    else
		    {
                iRet = srcBuf.readCString(ref strEnd, (int)buffLen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (strEnd[buffLen - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // + 1 for '\0'.
                if ((int)buffLen != (TdrTypeUtil.cstrlen(strEnd) + 1))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is set before any read; when this runs nested inside
            // CSNotifyJiMaoBeginTime.load it repeats the call on the shared buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

		    {
                // Fixed width: load always asks readCString for 10 bytes per string, with no
                // length prefix or terminator check, so this record asks for 20 bytes in all.
                UInt32 buffLen = 10;
                // An array shorter than 10 bytes, for example one assigned by a caller, is
                // replaced with a fresh 10-byte array before reading.
                if (strBegin.GetLength(0) < buffLen)
  		        {
                    strBegin = new byte[LENGTH_strBegin];
                }

                iRet = srcBuf.readCString(ref strBegin, (int)buffLen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
		    {
                UInt32 buffLen = 10;
                if (strEnd.GetLength(0) < buffLen)
  		        {
                    strEnd = new byte[LENGTH_strEnd];
                }

                iRet = srcBuf.readCString(ref strEnd, (int)buffLen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Prints strBegin, then strEnd, each under its bracketed name at the same indent,
            // stopping at the first error.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[strBegin]", strBegin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[strEnd]", strEnd);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}

}
