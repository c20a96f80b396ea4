/*
 * Encodes and decodes a request that holds one 32-bit NPC id in the TDR buffer format, and can
 * render it as text. The byte-array overloads of pack, unpack and load validate the array and
 * size, wrap it in a read or write buffer, and call the buffer overloads. Those overloads clamp
 * the requested cut version to the supported range before touching the field. load calls
 * disableEndian on the buffer before reading, and that call is the only difference from unpack.
 */
using System;

namespace net
{
    public class CSReqFamilyCupCanBai : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	public CSReqFamilyCupCanBai() {
    	}

    	/// <summary>
    	/// Both versions are 1, so once normalized the cut version is always 1 and the BASEVERSION
    	/// test below cannot fail with these values.
    	/// </summary>
    	public static readonly uint BASEVERSION = 1;
    	public static readonly uint CURRVERSION = 1;
        public UInt32 dwNpcID;

        /// <summary>
        /// There are no members to prepare, so this reports success unconditionally.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return iRet;
        }


        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes. The array reference and
        /// usedSize are updated only on TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		// For example, a cutVer of 0 or 3 is replaced by CURRVERSION (1) before the
    		// base-version comparison.
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // The id occupies 4 bytes, so a successful pack of this request uses 4 bytes of the
            // buffer.
            iRet = destBuf.writeUInt32((UInt32)(this.dwNpcID));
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
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, reporting the position the read buffer
            // reached.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // If fewer than 4 bytes remain, readUInt32 returns its error and that error is passed
            // back unchanged.
            iRet = srcBuf.readUInt32(ref this.dwNpcID);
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
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            // This is applied to the buffer before the version check, so it still takes effect if
            // the method then returns TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwNpcID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Write Var's Meta Info To Buffer In Readable Format
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Write Var's Meta Info To Buffer In Readable Format
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    		// The id prints in decimal, unlike the hex form used for byte fields.
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcID]", "{0:d}", this.dwNpcID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            return iRet;
        }


        /// <summary>
        /// Checks only the array length and size, then defers to the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // This type defines no size field, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo stays as passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

}
