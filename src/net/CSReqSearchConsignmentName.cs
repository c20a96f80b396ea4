/*
 * Holds a search request and converts it to and from byte buffers and a text dump. The request has
 * a name string, a page number, category and filter fields, and a sort choice. pack writes the
 * name as a 4-byte length, then its characters and a zero terminator, then the fixed-size fields
 * in declaration order; unpack reads this layout back and checks that the length, the terminator
 * and the string agree. load reads a different layout: a fixed 50-byte name block with no length
 * prefix, followed by the same fixed-size fields, after calling disableEndian on the reader. The
 * byte-array overloads only check the array and delegate to the buffer-object overloads.
 */
namespace net
{
    public class CSReqSearchConsignmentName: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity of the name in bytes, counting the zero terminator. pack accepts at most 49
        /// characters, and unpack accepts a length prefix of at most 50.
        /// </summary>
        public static readonly uint LENGTH_szSearchName = 50;
        /// <summary>
        /// The text is the bytes before the first zero byte. unpack and load may replace this array
        /// when it is shorter than the length they need to read.
        /// </summary>
        public byte[] szSearchName;    /*搜索名字*/
        public byte bPageNO;    /*页码*/
        public byte bCategoryID;    /*主类型ID*/
        /// <summary>
        /// Written and read as a 4-byte Int32, not as a single byte like the fields around it.
        /// </summary>
        public int bSubCateID;    /*副类型ID*/
        public byte bColor;    /*颜色*/
        public byte bQuality;    /*品质*/
        public int iStartLevel;    /*装备下限*/
        public int iEndLevel;    /*装备上限*/
        public byte bSortColumn;    /*排序方式*/
        public byte bSortType;    /*正序或倒序*/
      
        public CSReqSearchConsignmentName()
        {
            // Matches LENGTH_szSearchName, so a fresh object starts with all 50 bytes zero, which
            // is an empty name.
            szSearchName = new byte[50];
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
      
        /// <summary>
        /// Applies the same buffer checks as unpack and load. buffer and usedSize are written back
        /// only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size );
            TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
      
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {   
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes 1, so the TDR_ERR_CUTVER_TOO_SMALL check
            // below sees 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Records where the 4-byte length goes and reserves the space now, because the length
            // is known only after the string is written. The value is filled in at this offset
            // further down.
            int reverseSizeOffset = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            int beginOffset = destBuf.getUsedSize();
            // The length is counted up to the first zero byte. A result of 50 or more is rejected,
            // so the characters plus their terminator never exceed LENGTH_szSearchName.
            int szSearchNameLen = TdrTypeUtil.cstrlen(szSearchName);
            if (szSearchNameLen >= 50)
            {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the characters are written here; the terminator is written separately just
            // below.
            ret = destBuf.writeCString(szSearchName, szSearchNameLen);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The explicit terminator, which is counted in the length prefix.
            ret = destBuf.writeUInt8(0);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // For example, the name "abc" gives 3 characters plus 1 terminator, so sizeAfterPack
            // is 4 and 4 is stored at reverseSizeOffset. An empty name stores 1.
            int sizeAfterPack = destBuf.getUsedSize() - beginOffset;
            ret = destBuf.writeUInt32((uint)sizeAfterPack, reverseSizeOffset);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The remaining fields follow with fixed widths. Page, category, color, quality, sort
            // column and sort type are single bytes. Sub category and both level bounds are 4-byte
            // integers. unpack and load read them in this same order.
            ret = destBuf.writeUInt8(bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bCategoryID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(bSubCateID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bColor);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bQuality);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iStartLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iEndLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bSortColumn);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bSortType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
      
        /// <summary>
        /// usedSize is set even when unpacking fails, and then gives the bytes consumed up to the
        /// failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
      
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            uint szSearchNameSizeInfo_1 = 0;
            // Reads the length prefix written by pack, which includes the terminator.
            ret = srcBuf.readUInt32(ref szSearchNameSizeInfo_1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // A prefix larger than the bytes left in the reader is rejected before any array is
            // resized or read.
            if (szSearchNameSizeInfo_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // The array grows only when the prefix exceeds its current length and is at most 50,
            // and it is then sized exactly to the prefix. For example, a 10-byte array with prefix
            // 20 becomes a 20-byte array, while prefix 51 fails. An array that is already long
            // enough is reused as is.
            if (szSearchNameSizeInfo_1 > szSearchName.GetLength(0))
            {
                if (szSearchNameSizeInfo_1 <= LENGTH_szSearchName)
                {
                    szSearchName = new byte[szSearchNameSizeInfo_1];
                }
                else
                {
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            // A prefix of 0 leaves no room for the terminator, so it is rejected.
            if (1 > szSearchNameSizeInfo_1)
            {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szSearchName, (int)szSearchNameSizeInfo_1);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last byte read must be the zero terminator.
            if(szSearchName[szSearchNameSizeInfo_1-1] != 0)
            {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The string must end exactly at that terminator. With prefix 4 and bytes "ab\0\0",
            // cstrlen gives 2, and 2 + 1 = 3 differs from 4, so the read fails with
            // TDR_ERR_STR_LEN_CONFLICT.
            int szSearchNameLen = TdrTypeUtil.cstrlen(szSearchName) + sizeof(byte);
            if (szSearchNameSizeInfo_1 != szSearchNameLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The fixed fields are read in the same order and widths that pack writes them.
            ret = srcBuf.readUInt8(ref bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bCategoryID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref bSubCateID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bColor);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bQuality);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iStartLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iEndLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bSortColumn);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bSortType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
      
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType ret = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
      
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call comes before anything is read, so every read in this method uses that
            // reader setting; unpack does not make this call.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // load reads the name as a fixed 50-byte block with no length prefix. Its layout
            // therefore differs from what pack writes, where the name starts with a 4-byte length.
            int szSearchNameSize = 50;  /** szSearchName字节数 */
            // An array shorter than 50 bytes is replaced by a 50-byte one so the fixed read fits;
            // a longer array is kept.
            if (szSearchName.GetLength(0) < szSearchNameSize)
            {
                szSearchName = new byte[LENGTH_szSearchName];
            }
            // Unlike unpack, this step is followed by no check of the terminator or the length.
            ret = srcBuf.readCString(ref szSearchName, szSearchNameSize);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The fixed fields come in the same order and widths as in pack and unpack.
            ret = srcBuf.readUInt8(ref bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bCategoryID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref bSubCateID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bColor);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bQuality);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iStartLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iEndLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bSortColumn);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bSortType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The name is printed as a string, and the other fields as decimal numbers with the
            // {0:d} format, in the same order as the wire layout.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSearchName]", szSearchName);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCategoryID]", "{0:d}", bCategoryID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSubCateID]", "{0:d}", bSubCateID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", bColor);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "{0:d}", bQuality);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartLevel]", "{0:d}", iStartLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndLevel]", "{0:d}", iEndLevel);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSortColumn]", "{0:d}", bSortColumn);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSortType]", "{0:d}", bSortType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size );
            TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// No size information is defined for this type, so both overloads end here without setting
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
