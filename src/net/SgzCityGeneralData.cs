/*
 * Groups a DBSgzAuctionData, a DBSgzReadinessData and a DBSgzCityBattleLog, and converts them to
 * and from TDR buffers by delegating to each in turn. pack, unpack and load all handle the members
 * in the same fixed order: stAuctionData, then stReadinessData, then stBattleLog. One shared
 * buffer and the normalized cutVer are passed along, so each member starts where the previous one
 * stopped, and this type writes no bytes of its own. visualize prints each member's label and then
 * the member itself one indent level deeper.
 */
using System;

namespace net
{
public class SgzCityGeneralData: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// All three members are created here because every method dereferences them without null
    /// checks.
    /// </summary>
    public SgzCityGeneralData ()
    {
        stAuctionData = new DBSgzAuctionData();
        stReadinessData = new DBSgzReadinessData();
        stBattleLog = new DBSgzCityBattleLog();
    }

    /// <summary>
    /// Both constants are 1, so cutVer always reaches the members as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = (uint)1;
    public static readonly UInt32 CURRVERSION = (uint)1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected; buffer and usedSize
    /// change only when every member packed without error.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        UInt32 cutVer
    )
    {
        if (null == buffer 
            || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {  
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);


        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// The encoding is just the three members' encodings back to back; an error in one member means
    /// the members after it are not written.
    /// </summary>
    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf,
        UInt32 cutVer
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or anything above 1 becomes 1, for example 0 becomes 1 and 3 becomes 1,
        // and that value is what all three members receive.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) 
        {
             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = this.stAuctionData.pack(ref destBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stReadinessData.pack(ref destBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // stBattleLog comes last, so its length, which depends on its iCount, does not shift the
        // position of the other two members.
        iRet = this.stBattleLog.pack(ref destBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        UInt32 cutVer
    )
    {
        if (null == buffer
            || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    /// <summary>
    /// Members are decoded in the same order as pack; a failure partway leaves earlier members
    /// updated and later ones unchanged.
    /// </summary>
    public TdrError.ErrorType unpack(
        ref TdrReadBuf srcBuf,
        UInt32 cutVer
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) 
        {
             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = this.stAuctionData.unpack(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stReadinessData.unpack(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stBattleLog.unpack(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// This has the same checks as the unpack wrapper but routes to load, and usedSize is assigned
    /// whatever the result.
    /// </summary>
    public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        UInt32 cutVer
    )
    {
        if (null == buffer
            || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// After disableEndian, each member's load is called; DBSgzCityBattleLog.load always reads 16
    /// entries while its unpack reads iCount entries, so this path expects a different layout for
    /// stBattleLog than unpack.
    /// </summary>
    public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf,
        UInt32 cutVer
    )
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) 
        {
             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = this.stAuctionData.load(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stReadinessData.load(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stBattleLog.load(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// The text is returned through buffer even if rendering stopped on an error, so it may be
    /// partial.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator
    )
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// No scalar fields are printed here; each member gets a bracketed label and is rendered with
    /// indent + 1 when indent is non-negative, so 0 becomes 1, while -1 is passed on as -1.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[stAuctionData]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (indent < 0)
        {
            iRet = this.stAuctionData.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.stAuctionData.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[stReadinessData]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (indent < 0)
        {
            iRet = this.stReadinessData.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.stReadinessData.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[stBattleLog]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (indent < 0)
        {
            iRet = this.stBattleLog.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.stBattleLog.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;

    }

    /// <summary>
    /// The array length and size are checked before the buffer overload is called.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer,
                                          int size,
                                          ref UInt32 sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    /// <summary>
    /// The serialization order is set by the method bodies, not by this declaration order, and all
    /// three fields must stay non-null.
    /// </summary>
    public DBSgzAuctionData stAuctionData;
    public DBSgzReadinessData stReadinessData;
    public DBSgzCityBattleLog stBattleLog;
}


}
