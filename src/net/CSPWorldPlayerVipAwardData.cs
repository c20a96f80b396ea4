/*
 * Holds a count byte and up to 3 nested VIP award entries, and moves them to and from byte buffers
 * with the same pack, unpack, load and visualize scheme as the player record that embeds it. pack
 * and unpack write or read the count byte and then only the first bVipAwardCnt entries. load reads
 * the count and then all 3 entries as a fixed layout. visualize prints the count and the counted
 * entries, one level deeper for non-negative indents.
 */
using System;
namespace net
{
    public class CSPWorldPlayerVipAwardData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates all 3 entries so that pack and visualize can index up to the maximum count
        /// without creating objects first.
        /// </summary>
        public CSPWorldPlayerVipAwardData()
        {
            astVipAwardData = new CSPWorldPlayerVipAwardNode[3];
            for (int i = 0; i < 3; i++)
            {
                astVipAwardData[i] = new CSPWorldPlayerVipAwardNode();
            }
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Number of leading astVipAwardData entries used by pack, unpack and visualize; values
        /// above 3 are refused, and being a byte it cannot be negative.
        /// </summary>
        public byte bVipAwardCnt;
        public CSPWorldPlayerVipAwardNode[] astVipAwardData = null;
        /// <summary>
        /// Performs no initialisation and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array or a size larger than it; buffer and usedSize are updated
        /// only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// With both version constants at 1, any cutVer ends up as 1 here and is passed on to each
        /// entry.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if ((0 == cutVer) || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeUInt8(bVipAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // A count above 3 exceeds the fixed capacity. A count above the current array length
            // is reported as a conflict instead of growing the array.
            if (3 < bVipAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
        
            if (astVipAwardData.Length < bVipAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            // Example: a count of 2 writes entries 0 and 1, and entry 2 is not written.
            for (int i = 0; i < bVipAwardCnt; i++)
            {
                iRet = astVipAwardData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
        /// <summary>
        /// Uses the same buffer checks as pack, but usedSize is set even when unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if ((0 == cutVer) || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bVipAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if (3 < bVipAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
        
            // The array is replaced only when it is shorter than the count, and then sized to
            // exactly that count. Otherwise existing entries are overwritten in place, and any
            // entries past the count keep their old values.
            if (astVipAwardData.Length < bVipAwardCnt)
            {
                astVipAwardData = new CSPWorldPlayerVipAwardNode[bVipAwardCnt];
                for (int i = 0; i < bVipAwardCnt; i++)
                {
                    astVipAwardData[i] = new CSPWorldPlayerVipAwardNode();
                }
            }
            
            for (int i = 0; i < bVipAwardCnt; i++)
            {
                iRet = astVipAwardData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
        /// <summary>
        /// Uses the same buffer checks as unpack and reports usedSize whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Fixed layout: after turning off endian handling, it reads the count byte and then always
        /// 3 entries, whatever the count holds.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bVipAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Makes sure 3 entries exist, replacing a shorter array, because all three are loaded.
            if (astVipAwardData.Length < 3)
            {
                astVipAwardData = new CSPWorldPlayerVipAwardNode[3];
                for (int i = 0; i < 3; i++)
                {
                    astVipAwardData[i] = new CSPWorldPlayerVipAwardNode();
                }
            }
            for (int i = 0; i < 3; i++)
            {
                iRet = astVipAwardData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Renders into a fresh text buffer and returns that text even after an error.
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
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipAwardCnt]", "{0:d}", bVipAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // A count above 3 ends rendering right after the count has been printed.
            if (3 < bVipAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
        
            for (int i = 0; i < bVipAwardCnt; i++)
            {
                // Null entries are skipped without printing their index.
                if (null == astVipAwardData[i])
                { 
                    continue; 
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astVipAwardData]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged; otherwise each entry is rendered one
                // level deeper.
                if(0 > indent)
                {
                    iRet = astVipAwardData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astVipAwardData[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }
        
     
        /// <summary>
        /// Checks the buffer bounds and delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
