/*
 * Serializes a fixed record of four numeric fields, always in the order bCommitTaskNum, bCurrStep,
 * bCurrTaskID, bAccept. pack and unpack write and read them through TdrWriteBuf and TdrReadBuf,
 * and load reads the same sequence after calling disableEndian on the buffer. visualize prints
 * each field as a decimal value under its bracketed name. The byte[] overloads check the array and
 * size, wrap them in a buffer object and delegate to the buffer overloads. Each method returns the
 * first error it meets, so a failure can leave earlier fields already written or read.
 */
using System;
using System.Security;

namespace net
{
	public class CSNotifyZhouYouInfo: IPackable , IUnpackable 
, tsf4g_csharp_interface 
	{
	    public static readonly UInt32 BASEVERSION = 1; 
	    public static readonly UInt32 CURRVERSION = 1; 

	    public byte bCommitTaskNum; 
	    public byte bCurrStep; 
	    /// <summary>
	    /// A 32-bit signed int, unlike the three byte fields, so it is handled with the Int32 read
	    /// and write calls and takes four bytes in the record.
	    /// </summary>
	    public int bCurrTaskID; 
	    public byte bAccept; 

		/// <summary>
		/// No field needs allocation, so a fresh instance packs as seven zero bytes.
		/// </summary>
		public CSNotifyZhouYouInfo()
		{
		}

		public TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, fails before any buffer
            // object is created.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's buffer and usedSize change only on success.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // Example: a cutVer of 0 or 9 is treated as 1, the only version this record defines.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // Layout written here is 1, 1, 4 and 1 bytes, so a successful pack adds 7 bytes to
            // destBuf.
            iRet = destBuf.writeUInt8(bCommitTaskNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = destBuf.writeUInt8(bCurrStep);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = destBuf.writeInt32(bCurrTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = destBuf.writeUInt8(bAccept);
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
            // usedSize is reported even on failure, showing how far reading got before the error.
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

            // Reads must follow the exact order pack writes; reordering any of these calls would
            // shift every later field.
            iRet = srcBuf.readUInt8(ref bCommitTaskNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bCurrStep);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            // readInt32 fills the int field directly through ref, matching the writeInt32 call in
            // pack.
            iRet = srcBuf.readInt32(ref bCurrTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bAccept);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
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
            // disableEndian is called on the read buffer before the version check and before any
            // field is read.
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

            // Same field order and widths as unpack; the only difference is the disableEndian call
            // at the top.
            iRet = srcBuf.readUInt8(ref bCommitTaskNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCurrStep);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

            iRet = srcBuf.readInt32(ref bCurrTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }

            iRet = srcBuf.readUInt8(ref bAccept);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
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

            // Each field is formatted with "{0:d}", so a bCurrTaskID of 42 is printed as the
            // decimal 42 under [bCurrTaskID].
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCommitTaskNum]", "{0:d}", bCommitTaskNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrStep]", "{0:d}", bCurrStep);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrTaskID]", "{0:d}", bCurrTaskID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                 return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAccept]", "{0:d}", bAccept);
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
