/*
 * Holds one page of consignment search results: total page count, current page number, an item
 * count and up to five ClientConsignmentItemInfo entries. It converts this to and from byte
 * buffers and a text dump. pack and unpack handle the three header bytes and then only the first
 * bItemNum entries, and each entry writes or reads its own bytes. load instead reads the header
 * and then always five entries through each entry's load, after calling disableEndian on the
 * reader. visualize prints the header and then the first bItemNum non-null entries, one indent
 * level deeper.
 */
namespace net
{
    public class CSResSearchConsignmentName: IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bTotalPage;    /**< 总页数 */
        public byte bPageNO;    /**< 页码 */
        /// <summary>
        /// The number of valid entries in astItemList. pack, unpack and visualize reject values
        /// above 5.
        /// </summary>
        public byte bItemNum;    /**< 寄售列表大小 */
        /// <summary>
        /// The constructor fills all five slots, so the loops can index up to bItemNum from the
        /// start without meeting null entries.
        /// </summary>
        public ClientConsignmentItemInfo[] astItemList;    /**< 寄售列表 */
      
        public CSResSearchConsignmentName()
        {
            astItemList = new ClientConsignmentItemInfo[5];
            for (int i=0; i<5; ++i)
            {
                astItemList[i] = new ClientConsignmentItemInfo();
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
      
        /// <summary>
        /// buffer and usedSize are written back only when packing succeeds.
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
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The header bytes go first. bItemNum is written before it is checked, so a failed
            // check returns after three bytes are already in destBuf.
            ret = destBuf.writeUInt8(bTotalPage);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(bItemNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A count above 5 fails with TDR_ERR_REFER_SURPASS_COUNT. A count within 5 that
            // exceeds an astItemList the caller has shortened fails with
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if(5 < bItemNum)
            {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astItemList.Length < bItemNum)
            {
              return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first bItemNum entries are written, so the packed size varies with the
            // count. For example, a count of 2 writes entries 0 and 1 and nothing for slots 2 to
            // 4.
            for (int i=0; i<bItemNum; ++i)
            {
                ret = astItemList[i].pack(ref destBuf, cutVer);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }
      
        /// <summary>
        /// usedSize is set even when unpacking fails, giving the bytes consumed up to the failure.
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
            
            ret = srcBuf.readUInt8(ref bTotalPage);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bItemNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The same limit of 5 as in pack.
            if(5 < bItemNum)
            {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // An array that is too short is replaced by exactly bItemNum fresh entries. Otherwise
            // the existing array is reused, and entries from bItemNum upward keep what they held
            // before; for example, a page of 5 followed by a page of 2 leaves entries 2 to 4
            // unchanged.
            if (astItemList.Length < bItemNum)
            {
                astItemList = new ClientConsignmentItemInfo[bItemNum];
                for (int i=0; i<bItemNum; ++i)
                {
                    astItemList[i] = new ClientConsignmentItemInfo();
                }
            }
            // Each entry consumes its own bytes from the shared reader, so entries must be read in
            // index order.
            for (int i=0; i<bItemNum; ++i)
            {
                ret = astItemList[i].unpack(ref srcBuf, cutVer);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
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
            // This call comes before any read, so it applies to the header and to every entry
            // loaded below.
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
            
            ret = srcBuf.readUInt8(ref bTotalPage);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bItemNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // load always reads five entries whatever bItemNum says, so this layout has a fixed
            // size. An array shorter than five is replaced by five fresh entries.
            int astItemListSize = 5;  /** astItemList的大小 */
            if (astItemList.Length < astItemListSize)
            {
                astItemList = new ClientConsignmentItemInfo[5];
                for (int i=0; i<5; ++i)
                {
                    astItemList[i] = new ClientConsignmentItemInfo();
                }
            }
            for (int i=0; i<5; ++i)
            {
                ret = astItemList[i].load(ref srcBuf, cutVer);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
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
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalPage]", "{0:d}", bTotalPage);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", bPageNO);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The same limit of 5 as in pack and unpack.
            if(5 < bItemNum)
            {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i=0; i<bItemNum; ++i)
            {
            // A null slot is skipped without printing its header line.
            if (null == astItemList[i])
                {
                    continue;
                }
                // Prints the array name with index i as a header line for the entry printed next.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // A negative indent is passed through unchanged; otherwise each nested entry is
                // printed one level deeper.
                if (0 > indent)
                {
                    ret = astItemList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astItemList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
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
        /// No size information is defined for this type, so both overloads end here and leave
        /// sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
