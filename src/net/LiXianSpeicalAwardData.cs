/*
 * Converts a two-field record, a one-byte bType followed by a 32-bit iTimestamp, to and from TDR
 * byte buffers. The byte-array overloads validate the array and wrap it, then the buffer overloads
 * do the ordered writes or reads. unpack and load read the same layout; load first calls
 * disableEndian on the read buffer. Status is reported as a TdrError.ErrorType, and processing
 * stops at the first code that is not TDR_NO_ERROR.
 */
using System;
namespace net
{
    public class LiXianSpeicalAwardData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public LiXianSpeicalAwardData()
        {
        }
        /// <summary>
        /// bType comes first on the wire and iTimestamp second. pack, unpack, load and visualize
        /// all follow this order, so swapping it in one of them makes the others misread the data.
        /// </summary>
        public byte bType;
        public int iTimestamp;
        /// <summary>
        /// Both version bounds are 1, so the version check leaves every cutVer at 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Always succeeds without touching either field, so both stay zero until they are set.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// A size equal to the array length is allowed. A size one larger returns
        /// TDR_ERR_INVALID_BUFFER_PARAMETER before a write buffer is created.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only when packing succeeded.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // cutVer 0 means the current version, and a higher value such as 2 is lowered to
            // CURRVERSION.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // If writing bType fails, the method returns at once and does not attempt iTimestamp.
            iRet = destBuf.writeUInt8(bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iTimestamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // usedSize is set after unpacking whatever the result, so on failure it reflects the
            // partial read.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // bType is read before iTimestamp. A failure on the second read leaves bType already
            // overwritten and iTimestamp unchanged.
            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iTimestamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Mirrors the unpack wrapper's validation and usedSize handling, but goes through
            // load.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            
        {
            // The disableEndian call is what separates load from unpack. The two fields are then
            // read in the same order.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iTimestamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The string is built in a new TdrVisualBuf and assigned back even if printing fails
            // partway.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            // Prints each field as its bracketed name with the {0:d} format, in wire order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bType]", "{0:d}", bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iTimestamp]", "{0:d}", iTimestamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                                            
            return iRet;
        }
        
        /// <summary>
        /// After the length checks, the call always ends with either the invalid-buffer code or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO. sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// No size field is defined for this record, so the not-set code is returned
        /// unconditionally.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
