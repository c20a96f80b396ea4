/*
 * Serializes a boss damage ranking notice: up to 10 ranked entries, the receiver's own rank and
 * the receiver's own entry. Each entry is encoded by CSBossHurtRankInfo, and every nested call
 * receives the same cutVer and the same shared buffer. The order is therefore fixed: a 16-bit
 * count, that many entries, a 32-bit rank and one more entry. pack and unpack send only the
 * counted entries. load always reads 10 entries using the entries' fixed-width layout.
 */
namespace net
{public class CSNotifyBossHurtRank : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Fills all 10 slots and the self entry with fresh objects. pack and load call into each slot
    /// without null checks.
    /// </summary>
    public CSNotifyBossHurtRank()
    {
        astRankDataList = new CSBossHurtRankInfo[10];
        for (int i = 0; i < 10; i++)
        {
            astRankDataList[i] = new CSBossHurtRankInfo();
        }

        stSelfRankData = new CSBossHurtRankInfo();
    }

    public static readonly uint BASEVERSION = ((uint)1);
    public static readonly uint CURRVERSION = ((uint)1);
    /// <summary>
    /// This is the number of leading astRankDataList entries that pack and unpack send. Values
    /// above 10 are refused.
    /// </summary>
    public ushort nRankDataNum;
    public CSBossHurtRankInfo[] astRankDataList;
    public int iSelfRank;
    public CSBossHurtRankInfo stSelfRankData;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// On success, buffer and usedSize receive the writer's result. On any failure they are left as
    /// they were.
    /// </summary>
    public TdrError.ErrorType pack(/*out*/ref byte[] buffer, /*inout*/int size, ref int usedSize, /*inout*/uint cutVer)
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

    public TdrError.ErrorType pack(/*inout*/ref TdrWriteBuf destBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION. The adjusted value is also
        // passed to every nested entry.
        if (0 == cutVer || CSNotifyBossHurtRank.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyBossHurtRank.CURRVERSION;
        }
        if (CSNotifyBossHurtRank.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt16(nRankDataNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is written first and then checked. With nRankDataNum of 11, the two count
        // bytes are already in destBuf when this returns.
        if (10 < nRankDataNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Guards against an array shorter than the count, such as one replaced with a 3-element
        // array while the count is 5.
        if (astRankDataList.Length < nRankDataNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Only the first nRankDataNum entries are sent, each with its own length-prefixed name.
        // With a count of 2, slots 2 to 9 are ignored.
        for (int i = 0; i < nRankDataNum; i++)
        {
            iRet = astRankDataList[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = destBuf.writeInt32(iSelfRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The self entry always follows iSelfRank, even when the count is 0.
        iRet = stSelfRankData.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// usedSize is reported whether or not decoding succeeds.
    /// </summary>
    public TdrError.ErrorType unpack(/*in*/ref byte[] buffer, /*inout*/int size, ref /*out*/int usedSize, /*inout*/uint cutVer)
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


    public TdrError.ErrorType unpack(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSNotifyBossHurtRank.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyBossHurtRank.CURRVERSION;
        }
        if (CSNotifyBossHurtRank.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt16(ref nRankDataNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (10 < nRankDataNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // The array only grows here. If it already holds 10 slots, it is kept, and slots beyond
        // the received count keep whatever they held before.
        if (astRankDataList.Length < nRankDataNum)
        {
            astRankDataList = new CSBossHurtRankInfo[nRankDataNum];
            for (int i = 0; i < nRankDataNum; i++)
            {
                astRankDataList[i] = new CSBossHurtRankInfo();
            }
        }
        for (int i = 0; i < nRankDataNum; i++)
        {
            iRet = astRankDataList[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32(ref iSelfRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The self entry is decoded into the existing object, so its name array can be reused from
        // earlier calls.
        iRet = stSelfRankData.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(/*in*/ref byte[] buffer, /*inout*/int size, ref /*out*/int usedSize, /*inout*/uint cutVer)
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
    /// Reads the count and then all 10 entries regardless of its value, followed by the rank and
    /// self entry. Each entry uses CSBossHurtRankInfo.load's fixed layout, so the whole block has a
    /// fixed size.
    /// </summary>
    public TdrError.ErrorType load(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSNotifyBossHurtRank.CURRVERSION < cutVer)
        {
            cutVer = CSNotifyBossHurtRank.CURRVERSION;
        }
        if (CSNotifyBossHurtRank.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt16(ref nRankDataNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A shorter array is replaced with 10 fresh entries so the fixed loop below never indexes
        // past its end.
        if (astRankDataList.Length < 10)
        {
            astRankDataList = new CSBossHurtRankInfo[10];
            for (int i = 0; i < 10; i++)
            {
                astRankDataList[i] = new CSBossHurtRankInfo();
            }
        }
        for (int i = 0; i < 10; i++)
        {
            iRet = astRankDataList[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32(ref iSelfRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = stSelfRankData.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType visualize(/*out*/ref string buffer, /*inout*/int indent, /*inout*/char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(/*inout*/ref TdrVisualBuf destBuf, /*inout*/int indent, /*inout*/char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRankDataNum]", "{0:d}", nRankDataNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }

        // Printing stops with an error once the count exceeds 10, after the count itself has been
        // printed.
        if (10 < nRankDataNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i = 0; i < (int)nRankDataNum; i++)
        {
            // Null slots are skipped, so their heading is not printed either.
            if (null == astRankDataList[i])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankDataList]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet; 
            }

            // A negative indent is passed unchanged to nested entries, and a non-negative one is
            // increased by one. An indent of 2 prints the entries' fields at 3.
            if (0 > indent)
            {
                iRet = astRankDataList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astRankDataList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet; 
            }

        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSelfRank]", "{0:d}", iSelfRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSelfRankData]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }

        if (0 > indent)
        {
            iRet = stSelfRankData.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stSelfRankData.visualize(ref destBuf, indent + 1, separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        return iRet;
    }

    /// <summary>
    /// Checks only the array's length and the size before delegating.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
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
    /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer without reading it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(/*inout*/TdrReadBuf srcBuf, /*out*/ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
