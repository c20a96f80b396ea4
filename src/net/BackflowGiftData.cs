/*
 * Serializes one gift entry of three fields (bGiftType, iGiftGrade, nCurrPurchaseCount) and
 * renders it as text; BackflowSaleActData packs, unpacks and loads arrays of these. The byte-array
 * entry points check the array and hand off to the buffer overloads. Those clamp cutVer to the
 * single version 1 and move the fields in a fixed order: unsigned byte, 32-bit integer, 16-bit
 * integer. Reads and writes stop at the first failing field, so a partial read leaves earlier
 * fields updated and later ones holding their previous values.
 */
using System;

namespace net
{
    public class BackflowGiftData:IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public BackflowGiftData()
        {
        }


        /// <summary>
        /// Both versions are 1, so no field is version-gated and every accepted cutVer gives the
        /// same layout.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)1;
        public static readonly UInt32 CURRVERSION = (UInt32)1;
        /// <summary>
        /// Wire order is the declaration order: this byte, then iGiftGrade, then
        /// nCurrPurchaseCount. pack, unpack and load must all keep this order.
        /// </summary>
        public byte  bGiftType;
        public Int32  iGiftGrade;
        /// <summary>
        /// This is a signed 16-bit value, so it ranges from -32768 to 32767.
        /// </summary>
        public Int16  nCurrPurchaseCount;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Invalid array parameters are rejected before wrapping. buffer and usedSize are replaced
        /// only when the nested pack succeeds.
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

        /// <summary>
        /// When BackflowSaleActData.pack calls this, that type has already clamped cutVer. It is
        /// clamped again here against this type's own versions.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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


            // These writes must match the reads in unpack and load exactly, because no field tags
            // are written. Swapping two writes would shift every later value.
            ret =  destBuf.writeUInt8 (bGiftType) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            ret =  destBuf.writeInt32 (iGiftGrade) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            ret =  destBuf.writeInt16 (nCurrPurchaseCount) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// usedSize is assigned from the read buffer whether or not the read succeeded.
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


            // Suppose a failure partway, such as a buffer that ends right after the grade. Then
            // bGiftType and iGiftGrade hold the new values, while nCurrPurchaseCount keeps its old
            // one.
            ret =  srcBuf.readUInt8 (ref bGiftType) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            ret =  srcBuf.readInt32 (ref iGiftGrade) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            ret =  srcBuf.readInt16 (ref nCurrPurchaseCount) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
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
        
        /// <summary>
        /// This uses the same field sequence as unpack. The only extra step is disableEndian on the
        /// read buffer, made before the version check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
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


            ret =  srcBuf.readUInt8 (ref bGiftType) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            ret =  srcBuf.readInt32 (ref iGiftGrade) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
            ret =  srcBuf.readInt16 (ref nCurrPurchaseCount) ;
            if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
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
        
        /// <summary>
        /// Appends the three fields in wire order, each in decimal. It stops at the first
        /// printVariable error, and lines already appended stay in destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
    	    TdrError.ErrorType ret=TdrError.ErrorType.TDR_NO_ERROR ;
            	
    	
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bGiftType]", "{0:d}", bGiftType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iGiftGrade]", "{0:d}", iGiftGrade);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nCurrPurchaseCount]", "{0:d}", nCurrPurchaseCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            	
            return ret;
        }        

        /// <summary>
        /// An empty array or a size beyond the array returns TDR_ERR_INVALID_BUFFER_PARAMETER;
        /// otherwise the overload below decides.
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
        /// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
