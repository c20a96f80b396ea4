/*
 * Converts a paged list response to and from bytes and prints it as nested text. The response
 * holds a page number, an entry count bBonusNum and an array of BonusListNode entries. pack and
 * unpack treat the list as variable length: they move the two header bytes and then only the first
 * bBonusNum entries, rejecting counts above 8. load instead reads the two header bytes and then
 * always eight entries, calling disableEndian first and never checking the count. Each entry's
 * pack, unpack, load or visualize is handed the same buffer object by ref, along with the clamped
 * cutVer.
 */
using net;

namespace net
{
public class CSRspGetBonusList : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public byte bPageNO;
    /// <summary>
    /// Count of meaningful entries in astBonusInfo. pack, unpack and visualize reject values above
    /// 8 and use it as the loop bound; load ignores it for looping.
    /// </summary>
    public byte bBonusNum;
    /// <summary>
    /// Holds 8 nodes after construction. pack, unpack and visualize touch only the first bBonusNum
    /// of them, while load fills all 8.
    /// </summary>
    public BonusListNode[] astBonusInfo;

    public CSRspGetBonusList()
    {
        // Every slot gets a node up front, so the per-entry pack, unpack and load calls do not
        // meet a null element in a freshly built object.
        astBonusInfo = new BonusListNode[8];
        for (int i = 0; i < 8; i++)
        {
            astBonusInfo[i] = new BonusListNode();
        }
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }


    public TdrError.ErrorType pack(ref byte[] buffer, 
                                   int size, 
                                   ref int usedSize, 
                                   uint cutVer)
    {
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        buffer = destBuf.getBeginPtr();

        usedSize = destBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: cutVer 0 or 3 becomes 1. The clamped value is also what every entry's pack
        // receives.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The count is written before it is range-checked, so when bBonusNum exceeds 8 the error
        // comes back after both header bytes are already in destBuf.
        iRet = destBuf.writeUInt8(bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(bBonusNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (8 < bBonusNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Guards against astBonusInfo having been replaced by a shorter array. For example, Length
        // 2 with bBonusNum 3 returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
        if ((astBonusInfo.Length < bBonusNum))
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

        // Only entries 0 to bBonusNum-1 are written. With bBonusNum 3, slots 3 through 7 are left
        // out of the output entirely.
        for (int i = 0; i < bBonusNum; ++i)
        {
            iRet = astBonusInfo[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }




    public TdrError.ErrorType unpack(ref byte[] buffer, 
                                     int size, 
                                     ref int usedSize, 
                                     uint cutVer)
    {
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf
                                       , cutVer);

        // Assigned even after a failed unpack, so usedSize then shows the bytes consumed before
        // the error.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
                                     uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt8(ref bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Once this read succeeds, bBonusNum holds the incoming count even if the bound check
        // below then fails.
        iRet = srcBuf.readUInt8(ref bBonusNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (8 < bBonusNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // The array is replaced only when it is shorter than the count, by exactly bBonusNum new
        // nodes. Otherwise existing nodes are reused and overwritten in place, and slots past the
        // count keep their earlier contents.
        if ((astBonusInfo.Length < bBonusNum))
        {
            astBonusInfo = new BonusListNode[bBonusNum];
            for (int i = 0; i < bBonusNum; i++)
            {
                astBonusInfo[i] = new BonusListNode();
            }
        }
        
        // Entries are read in index order, so a failure at index i leaves the nodes before i
        // already updated.
        for (int i = 0; i < bBonusNum; ++i)
        {
            iRet = astBonusInfo[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }
    



    public TdrError.ErrorType load(ref byte[] buffer, 
                                   int size, 
                                   ref int usedSize,
                                   uint cutVer)
    {
        if (null == buffer
            || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf
                                     , cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
                                   uint cutVer)
    {
        // Called on the reader before the header is read. The same reader is then passed to every
        // entry's load.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt8(ref bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bBonusNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Unlike unpack, this layout always carries 8 entries. The array is rebuilt with 8 nodes
        // if it has become shorter, and bBonusNum is neither checked nor used to limit the loop.
        if ((astBonusInfo.Length < 8))
        {
            astBonusInfo = new BonusListNode[8];
            for (int i = 0; i < 8; i++)
            {
                astBonusInfo[i] = new BonusListNode();
            }
        }
        
        // Example: with bBonusNum 2, all eight nodes, 0 through 7, are still read from the buffer.
        for (int i = 0; i < 8; ++i)
        {
            iRet = astBonusInfo[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, 
                                        int indent, 
                                        char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, 
                                            indent, 
                                            separator);

        // The text is returned even when printing failed, holding whatever lines came before the
        // error.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
                                        int indent, 
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[bPageNO]", 
                                        "{0:d}", 
                                         bPageNO);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, 
                                        indent, 
                                        separator, 
                                        "[bBonusNum]", 
                                        "{0:d}", 
                                         bBonusNum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same upper bound as pack and unpack. When it triggers, the two header lines have already
        // been printed.
        if (8 < bBonusNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        for (int i = 0; i < (bBonusNum); ++i)
        {
            // A null slot is skipped silently, with no header line for that index.
            if (null == astBonusInfo[i]) { continue; }
            // Prints a header for the entry, labelled [astBonusInfo] with its index i, before the
            // entry prints its own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, 
                                            indent, 
                                            separator, 
                                            "[astBonusInfo]", 
                                            i, 
                                            true);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed down unchanged. Zero or more is raised by one so each
            // entry prints one level deeper, e.g. indent 2 gives the entries indent 3.
            if (0 > indent)
            {
                iRet = astBonusInfo[i].visualize(ref destBuf, 
                                                 indent, 
                                                 separator);
            }
            else
            {
                iRet = astBonusInfo[i].visualize(ref destBuf, 
                                                 (indent + 1), 
                                                 separator);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer, 
                                          int size, 
                                          ref uint sizeInfo)
    {
        // Fails only for an empty array or a size past its end. Otherwise the inner overload's
        // answer is returned.
        if (0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                          ref uint sizeInfo)
    {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}// end namespace net
