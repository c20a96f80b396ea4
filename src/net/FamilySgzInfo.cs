/*
 * Holds a UInt64, a byte flag and, from version 29, an Int32 iTreasureLevel, and converts them to
 * and from TDR buffers. The byte-array overloads check the buffer and delegate to the buffer
 * overloads. Those clamp cutVer to at most 29 and read or write the fields in declaration order.
 * Below version 29 the Int32 is neither written nor read, and both read paths set it to 0 instead.
 * With no arrays, pack, unpack and load use the same field sequence; load differs only by first
 * calling disableEndian on the read buffer.
 */
using System;


namespace net
{
public class FamilySgzInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Nothing is set up here; field defaults apply, with iTreasureLevel starting at 0.
    /// </summary>
    public FamilySgzInfo ()
    {
    }

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// cutVer 0 or anything above 29 is treated as 29, the full layout.
    /// </summary>
    public static readonly uint CURRVERSION = 29;
    public UInt64 ullLegionGID;
    public byte bIsMasterFamily;
    public Int32 iTreasureLevel = 0;
    /// <summary>
    /// Version from which iTreasureLevel is part of the layout; for example, cutVer 28 packs only
    /// ullLegionGID and bIsMasterFamily.
    /// </summary>
    public static readonly uint VERSION_iTreasureLevel = 29;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// buffer and usedSize change only when pack succeeds. On error the caller's usedSize is left
    /// as it was passed.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        // With BASEVERSION at 1 and a cutVer of 0 already replaced, this only rejects input if
        // BASEVERSION is raised.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt64(this.ullLegionGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(this.bIsMasterFamily);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Writing is skipped below version 29, so a reader must use a cutVer that also excludes
        // the field, or its reads go out of step with the record.
        if (VERSION_iTreasureLevel <= cutVer)
        {
            iRet = destBuf.writeInt32(this.iTreasureLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set even when unpack fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readUInt64(ref this.ullLegionGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bIsMasterFamily);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (VERSION_iTreasureLevel <= cutVer)
        {
            iRet = srcBuf.readInt32(ref this.iTreasureLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else
        {
            // Resetting to 0 below version 29 stops a value from an earlier read surviving into a
            // record that never carried the field.
            iTreasureLevel = 0;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called before any read, and it is the only step load adds over unpack
        // for this type.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readUInt64(ref this.ullLegionGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bIsMasterFamily);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (VERSION_iTreasureLevel <= cutVer)
        {
            iRet = srcBuf.readInt32(ref this.iTreasureLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else
        {
            iTreasureLevel = 0;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionGID]", "{0:d}",ullLegionGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMasterFamily]", "{0:d}",bIsMasterFamily);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // iTreasureLevel is printed even for data read below version 29, where it then shows 0.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTreasureLevel]", "{0:d}",iTreasureLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
