/*
 * Serializes a record of a 32-bit iDstLevel and a byte flag, bIsFinished; the flag exists only in
 * layout version 14 and later. The buffer overloads clamp the requested cutVer into the range 1 to
 * 14. They write or read bIsFinished only when the clamped value reaches VERSION_bIsFinished, so
 * older callers get a shorter record. Reading an older layout sets bIsFinished to 0 instead of
 * keeping its previous value. load repeats unpack after calling disableEndian on the buffer, and
 * visualize always prints both fields regardless of version.
 */
using System;

namespace net
{
    public class BackflowLevelActData:IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public BackflowLevelActData()
        {
        }


        public static readonly UInt32 BASEVERSION = (UInt32)1;
        /// <summary>
        /// CURRVERSION must stay at least VERSION_bIsFinished. Otherwise the clamp in pack and
        /// unpack would cap cutVer below 14, and the flag would never be written or read.
        /// </summary>
        public static readonly UInt32 CURRVERSION = (UInt32)14;
        /// <summary>
        /// This is the version that introduced bIsFinished. The gate compares with &lt;=, so a
        /// cutVer of exactly 14 includes the field.
        /// </summary>
        public static readonly UInt32 VERSION_bIsFinished = (UInt32)14;
        public Int32  iDstLevel;
        public byte  bIsFinished;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Checks the array, packs through a TdrWriteBuf, and updates buffer and usedSize only on
        /// success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            // Clamping happens before the gate below. So cutVer 0 or 20 becomes 14 and includes
            // bIsFinished, while cutVer 10 is kept and omits it.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  destBuf.writeInt32 (iDstLevel) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            // For example, cutVer 10 writes only iDstLevel, while cutVer 14 writes iDstLevel
            // followed by the flag byte.
            if (VERSION_bIsFinished <=  cutVer)
            {
                ret =  destBuf.writeUInt8 (bIsFinished) ;
                if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when the read fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  srcBuf.readInt32 (ref iDstLevel) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            // pack and unpack must use the same gate with the same cutVer. Otherwise reader and
            // writer disagree on whether a flag byte follows iDstLevel.
            if (VERSION_bIsFinished <=  cutVer)
            {
                ret =  srcBuf.readUInt8 (ref bIsFinished) ;
                if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return ret;
                }
            }
            else
            {
                // Older layouts carry no flag byte, so the flag is reset to 0 rather than keeping
                // whatever this object held before.
                bIsFinished = (byte)0;
            }
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called first, before the version check, so it applies even when the
            // method then returns an error.
            srcBuf.disableEndian();
            TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            ret =  srcBuf.readInt32 (ref iDstLevel) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            if (VERSION_bIsFinished <=  cutVer)
            {
                ret =  srcBuf.readUInt8 (ref bIsFinished) ;
                if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return ret;
                }
            }
            else
            {
                bIsFinished = (byte)0;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR ;
            	
    	
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iDstLevel]", "{0:d}", iDstLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The flag prints in two-digit hex, so a value of 1 shows as 0x01; iDstLevel above
            // uses decimal.
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bIsFinished]", "0x{0:x2}", bIsFinished);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            	
            return ret;
        }        

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size beyond the array;
        /// otherwise it defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
