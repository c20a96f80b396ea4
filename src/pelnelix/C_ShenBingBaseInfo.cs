/*
 * Decodes a record of 28 scalar fields followed by five nested ShenBingAttrNode entries. The
 * scalars are integer IDs, counts and effect IDs, single-byte type and flag values, and two float
 * ratios, and they are read in declaration order. The byte-array load validates the buffer and
 * delegates to the reader overload. That overload then calls each node's own load on the same
 * TdrReadBuf, so the nodes are read from where the scalars end. A failed read anywhere, including
 * inside a node, returns its error at once.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ShenBingBaseInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ShenBingID;
    /// <summary>
    /// Read as a 32-bit integer, not as text.
    /// </summary>
    public int ShenBingName;
    public int ItemID;
    public int UseLevel;
    public byte Quality;
    public byte Tendency;
    public byte WashNum;
    /// <summary>
    /// Both ratios are read with readFloat, between WashNum and Order.
    /// </summary>
    public float WashQualityRatio;
    public float WashLevelRatio;
    public int Order;
    public int Describe;
    public int UIEffectID;
    public int UIPrimaryEffectID;
    public int UILowEffectID;
    public int UIHighEffectID;
    public int EffectID;
    public int LowEffectID;
    public int HighEffectID;
    public byte HideFlag;
    public int ComposePieceID;
    public int ComposePieceCnt;
    public byte ComposeMoneyType;
    public int ComposeMoneyCnt;
    public int WashItemID;
    public int WashItemCnt;
    public byte WashMoneyType;
    public int WashMoneyCnt;
    public int PieceToWashCnt;
    public ShenBingAttrNode[] Attrs;
    public C_ShenBingBaseInfo()
    {
        // Each element is created here because load calls Attrs[i].load directly and would throw
        // on a null entry; replacing Attrs needs at least five non-null nodes.
        Attrs = new ShenBingAttrNode[5];
        for (int i = 0; i < 5; ++i)
        {
            Attrs[i] = new ShenBingAttrNode();
        }
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        // Always returns TDR_NO_ERROR and leaves the fields and the Attrs nodes unchanged.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // The only buffer check; a null, empty or too-short array returns before a TdrReadBuf is
        // built.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        // usedSize covers both the scalars and any nodes read before a failure.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Applied before any field is read; every nested node load calls disableEndian again on
        // the same reader.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // The cutVer settled here, which is 1 for any input, is what each node's load receives.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref ShenBingID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ShenBingName);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ItemID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref UseLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Quality, Tendency and WashNum are unsigned bytes, so each holds 0 to 255.
        iRet = srcBuf.readUInt8( ref Quality);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8( ref Tendency);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8( ref WashNum);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readFloat( ref WashQualityRatio);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readFloat( ref WashLevelRatio);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref Order);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref Describe);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Four UI effect IDs come before the three plain effect IDs, all as signed integers.
        iRet = srcBuf.readInt32( ref UIEffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref UIPrimaryEffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref UILowEffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref UIHighEffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref EffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref LowEffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref HighEffectID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // HideFlag is one byte sitting between HighEffectID and the compose fields; dropping or
        // moving it would shift every later field.
        iRet = srcBuf.readUInt8( ref HideFlag);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ComposePieceID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ComposePieceCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // ComposeMoneyType and, later, WashMoneyType are single bytes, each followed by a 4-byte
        // count.
        iRet = srcBuf.readUInt8( ref ComposeMoneyType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ComposeMoneyCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WashItemID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WashItemCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8( ref WashMoneyType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WashMoneyCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref PieceToWashCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

			// Nodes are read in index order 0 to 4; with 4-byte Int32 and float reads and 1-byte
			// UInt8 reads, the whole record spans 20 × 4 + 6 × 1 + 2 × 4 + 5 × 8 = 134 bytes.
			for (int i = 0; i < 5; i++)
			{
        	    // The reader is passed by ref so the node's reads advance the shared position
        	    // instead of starting over.
        	    iRet = Attrs[i].load(ref srcBuf, cutVer);
        	    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	    {
        	        return iRet;
        	    }
			}
        
        return iRet;
    }
}
}
