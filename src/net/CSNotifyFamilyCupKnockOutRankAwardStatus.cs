/*
 * Serializes a message that carries one status byte to and from the TDR binary buffer format, and
 * can print it as readable text. Each operation has a byte-array overload that checks the array
 * and size, wraps them in a TdrReadBuf or TdrWriteBuf, and hands off to the buffer overload. The
 * buffer overload normalizes the cut version and then reads or writes the single field. pack and
 * unpack are the versioned wire pair, while load reads the same byte after calling disableEndian
 * on the buffer. Failures are reported through the returned TdrError.ErrorType value.
 */
using System;

namespace net
{
    public class CSNotifyFamilyCupKnockOutRankAwardStatus : IPackable, IUnpackable, tsf4g_csharp_interface
    {
    	public CSNotifyFamilyCupKnockOutRankAwardStatus() {
    	}

    	/// <summary>
    	/// BASEVERSION is the oldest and CURRVERSION the newest cut version this layout accepts.
    	/// With both at 1, every cutVer ends up as 1 after normalization.
    	/// </summary>
    	public static readonly uint BASEVERSION = 1;
    	public static readonly uint CURRVERSION = 1;
        public byte bStatus;

        /// <summary>
        /// Nothing needs setting up beyond the field defaults, so this always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return iRet;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are assigned only when packing succeeds, so after an error the
        /// caller's usedSize keeps its old value.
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
    		// A cutVer of 0, or one newer than CURRVERSION, falls back to CURRVERSION. For
    		// example, 0 and 7 both become 1, and 1 stays 1.
    		if ( cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
    		{
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // The status is written as one byte, so a successful pack advances the used size by
            // exactly 1.
            iRet = destBuf.writeUInt8((Byte)(this.bStatus));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}
    		
            return iRet;
        }
        
        /// <summary>
        /// Applies the same array checks as pack, then reads through a TdrReadBuf built over the
        /// first size bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when unpack fails, so it shows how far reading got before
            // the error.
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

            iRet = srcBuf.readUInt8(ref this.bStatus);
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
            
            // This call is the only difference from unpack. It is made on the caller's buffer
            // before the version check, so it happens even when the version is then rejected.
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

            iRet = srcBuf.readUInt8(ref this.bStatus);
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

    		// The status prints as two lowercase hex digits; for example, 10 appears as 0x0a.
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", this.bStatus);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    		{
                return iRet;
    		}

            return iRet;
        }


        /// <summary>
        /// Checks the array length against size, builds a read buffer, and returns whatever the
        /// buffer overload reports.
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
            // Both getSizeInfo overloads end here, returning TDR_ERR_HAVE_NOT_SET_SIZEINFO without
            // writing sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

}
