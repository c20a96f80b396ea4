/*
 * Holds a three-field message (a byte country ID, an int map ID and a byte attack state) and
 * converts it between fields, a byte buffer and readable text. Each byte[] entry point checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same name.
 * That overload does the work field by field in one fixed order. pack and unpack mirror each
 * other, and load reads the same layout after calling disableEndian on the read buffer. Every step
 * returns a TdrError code and stops at the first code that is not TDR_NO_ERROR.
 */
namespace net
{
    #pragma warning disable 1591

    
    public class CSNotifyCutFlagStart : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Together with CURRVERSION this bounds the cutVer used by pack, unpack and load. Both
        /// constants are 1, so after normalization every requested cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Written and read as one unsigned byte, so values run from 0 to 255.
        /// </summary>
        public byte bCountryID;
        
        /// <summary>
        /// Written and read as a signed 32-bit integer, four bytes on the wire between the two
        /// single-byte fields.
        /// </summary>
        public int iMapID;
        
        /// <summary>
        /// Last field of the layout, one unsigned byte.
        /// </summary>
        public byte bAttackStat;
        
        /// <summary>
        /// Leaves the fields as they are and always reports success. The fields keep their default
        /// zero values until they are set or unpacked.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            // Rejects a null or empty array, or a size larger than the array, before any buffer is
            // created. In those cases buffer and usedSize are left unchanged.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are written back only on success, so after a failed pack
            // usedSize keeps whatever value the caller passed in.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version: 0 means the current version, and anything newer
            // than CURRVERSION is clamped down. For example, cutVer 0 and cutVer 7 both pack as
            // version 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The field order here is the wire layout: country byte, map int, attack byte, six
            // bytes in all. unpack and load must read in the same order.
            iRet = destBuf.writeUInt8(bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMapID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bAttackStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so after an error it holds whatever
            // getUsedSize reports at the point of failure.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read fills its field directly, so a failure on a later field leaves the earlier
            // fields already overwritten with new values.
            iRet = srcBuf.readUInt8(ref bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMapID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bAttackStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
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
            // This is the only difference from unpack. The caller's read buffer is switched by
            // disableEndian before reading, and the change stays on that buffer because it is
            // passed by reference.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iMapID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bAttackStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is copied out even when a field fails to print, so on error the caller gets
            // whatever was written before the failure.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each field prints as its bracketed name with the value formatted as a decimal
            // integer by "{0:d}".
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackStat]", "{0:d}", bAttackStat);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Checks only for an empty array or an oversized size, then defers to the TdrReadBuf
        /// overload and returns its result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so this type
            // gives no message length through this call.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
