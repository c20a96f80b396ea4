/*
 * Serializes a request that carries a single byte, bReserve, through the same pack, unpack, load
 * and visualize paths as the other messages. The byte[] overloads validate the array and size,
 * wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads, which resolve
 * cutVer and then write or read the one byte.
 */
using System;
using System.Security;

namespace net
{
	public class CSReqGetZhouYouTask: IPackable , IUnpackable 
, tsf4g_csharp_interface 
	{
	    public static readonly UInt32 BASEVERSION = 1; 
	    public static readonly UInt32 CURRVERSION = 1; 

	    /// <summary>
	    /// The message's only field, so a packed request is exactly one byte.
	    /// </summary>
	    public byte bReserve; 

		public CSReqGetZhouYouTask()
		{
		}

		public TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before
            // serialization starts.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = ((tsf4g_csharp_interface)this).pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are written back only when packing succeeded.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        // A cutVer of 0, or any value above 1, is treated as version 1.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

            // The single byte is the whole payload; a write error is returned as is.
            iRet = destBuf.writeUInt8(bReserve);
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
            // usedSize is assigned whether or not the read succeeded.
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

            iRet = srcBuf.readUInt8(ref bReserve);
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
            // A single byte has no byte order, so calling disableEndian here gives load the same
            // result as unpack for this message.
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

            iRet = srcBuf.readUInt8(ref bReserve);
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

            // Prints bReserve as a decimal value under its bracketed name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}

}
