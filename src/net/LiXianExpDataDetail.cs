/*
 * Converts six numeric fields between this object and a flat byte stream through TDR read and
 * write buffers. Each byte-array method checks the array, wraps it in a TdrWriteBuf or TdrReadBuf
 * and passes it to the overload of the same name, which does the field-by-field work. pack writes
 * iUpdateTime, bType, iTimes, iMaxTimes, bStatus and bPlayetGet in that order, and unpack, load
 * and visualize walk the same order. For that reason all four must be changed together. Status
 * comes back as a TdrError.ErrorType code, and the first code other than TDR_NO_ERROR ends the
 * call.
 */
using System;
namespace net
{
    public class LiXianExpDataDetail : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public LiXianExpDataDetail()
        {
        }
        /// <summary>
        /// The declaration order of these six fields matches the wire order in pack, unpack and
        /// load. A new field has to be added at the same position in all three, and in visualize,
        /// or packed data will no longer read back.
        /// </summary>
        public int iUpdateTime;
        public byte bType;
        public int iTimes;
        public int iMaxTimes;
        public byte bStatus;
        public byte bPlayetGet;
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer. Both are 1, so every call
        /// finishes its version check with cutVer at 1, and no field depends on the version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Sets nothing and always returns TDR_NO_ERROR. The fields keep their C# default of zero
        /// until they are assigned or unpacked.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Packs into a caller-supplied array. Only a null array, an empty array and a size larger
        /// than the array are rejected here. For example, a 10-byte array with size 12 fails before
        /// anything is written, while size 10 goes on to packing.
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
            // buffer and usedSize are updated only on success, so after a failed pack the caller's
            // usedSize still holds whatever it held before.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's array variable is set to whatever getBeginPtr returns, rather than
                // being left as it was passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or any value above CURRVERSION, is clamped to CURRVERSION; for
            // example 0 or 3 becomes 1. A value below BASEVERSION is refused, but with BASEVERSION
            // at 1 no nonzero unsigned value falls there.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            else if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Each write returns at its first error. Fields written before the failure are already
            // in destBuf, and the later ones are not attempted.
            iRet = destBuf.writeInt32(iUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMaxTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bPlayetGet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, this assigns usedSize whether or not unpack succeeds. After an
        /// error it holds whatever the read buffer reports as consumed up to that point.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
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
            
            // Fields are overwritten as they are read. If a later read fails, the earlier fields
            // already hold the new values and the remaining ones keep their old values.
            iRet = srcBuf.readInt32(ref iUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMaxTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bPlayetGet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Applies the same checks and the same usedSize handling as the unpack wrapper, but routes
        /// to the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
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
            // Calling disableEndian is the only difference from unpack. It runs before the version
            // check, so it is applied to srcBuf even when the call then returns an error.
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
            
            iRet = srcBuf.readInt32(ref iUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMaxTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bPlayetGet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// A fresh TdrVisualBuf is filled, and its text is copied into buffer even if a field fails
        /// to print. The returned string can therefore be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            
            // Each field is printed with its name in brackets and the {0:d} decimal format, in
            // wire order. Printing stops at the first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iUpdateTime]", "{0:d}", iUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bType]", "{0:d}", bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iTimes]", "{0:d}", iTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iMaxTimes]", "{0:d}", iMaxTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bStatus]", "{0:d}", bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bPlayetGet]", "{0:d}", bPlayetGet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Only the array length and size are checked before delegating. The delegate always
        /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this method never reports success and never
        /// sets sizeInfo.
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
        /// This type has no size field. The method returns the not-set code and leaves sizeInfo as
        /// the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
