/*
 * Holds one city battle record as scalar fields plus two nested DBSgzLegionBriefData objects, and
 * converts it to and from TDR buffers. pack writes every field to a TdrWriteBuf in a fixed order,
 * and unpack and load read them back in that same order. The two legion objects get the same
 * buffer and the normalized cutVer, so their bytes sit between ullBattleGID and bWiner. The byte[]
 * overloads check the array, wrap it in a buffer and delegate to the buffer overloads. visualize
 * renders the fields as labelled text and nests the legions one indent level deeper, and every
 * method stops at the first error code.
 */
using System;

namespace net
{
/// <summary>
/// Every method reports failure through a TdrError.ErrorType return value, so callers must check
/// the result of each call.
/// </summary>
public class DBSgzCityBattleData: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Both legion objects are allocated here because pack, unpack, load and visualize call into
    /// them without null checks; setting either field to null later makes those calls throw
    /// NullReferenceException.
    /// </summary>
    public DBSgzCityBattleData ()
    {
        stAttackLegion = new DBSgzLegionBriefData();
        stDefendLegion = new DBSgzLegionBriefData();
    }

    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; since both
    /// are 1, every cutVer ends up as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = (uint)1;
    public static readonly UInt32 CURRVERSION = (uint)1;

    /// <summary>
    /// There is nothing to set up beyond the constructor, so this returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// size is the byte budget and may not exceed the array length; for example, a 10-byte array
    /// with size 12 is rejected before anything is written, as are null and empty arrays.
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

        // The array is wrapped with size as its limit, and the buffer overload then does all the
        // field writes.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);


        // buffer and usedSize are assigned only on success; on any error both keep the values the
        // caller passed in, even if some bytes were already written.
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Fields are written in a fixed order that unpack and load must mirror exactly; the method
    /// returns at the first failing write and leaves the earlier fields in destBuf.
    /// </summary>
    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf,
        UInt32 cutVer
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 means the current version, and a newer one is clamped down: 0 becomes 1, 7
        // becomes 1, and 1 stays 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // Because BASEVERSION equals CURRVERSION, the clamp above always leaves cutVer at 1, so
        // this branch cannot return under the current constants.
        if (BASEVERSION > cutVer) 
        {
             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // By their C# types, the scalars before the legions total 1+4+4+8 = 17 bytes, and those
        // after them total 1+1+4+4+8+4+4+4 = 30.
        iRet = destBuf.writeUInt8(this.bBattleStatus);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(this.iUpdateStatusTm);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(this.iAttackFromCityID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt64(this.ullBattleGID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The nested legion writes into the same destBuf with the normalized cutVer, so its
        // encoded length decides where the following fields land.
        iRet = this.stAttackLegion.pack(ref destBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The defending legion follows the attacking one; swapping these two calls would swap the
        // sides in the encoding without raising any error.
        iRet = this.stDefendLegion.pack(ref destBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(this.bWiner);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt8(this.bEndReason);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(this.iLastPreNtfTm);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt32(this.dwBattleZoneID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt64(this.ullPWorldInstID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt32(this.dwPWorldID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(this.iPWorldCreateTm);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = destBuf.writeInt32(this.iBattleEndTm);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// This has the same checks as the pack wrapper, but usedSize is assigned from the read buffer
    /// whatever the result, including when unpack fails.
    /// </summary>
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
    /// Fields are read in the order pack wrote them and overwrite this object as they go; after an
    /// error, fields read before it hold their new values and later ones keep their old values.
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


        iRet = srcBuf.readUInt8(ref this.bBattleStatus);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iUpdateStatusTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iAttackFromCityID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt64(ref this.ullBattleGID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Each legion decodes itself from the shared srcBuf, so its byte count must match what its
        // own pack wrote, or every field after it is misaligned.
        iRet = this.stAttackLegion.unpack(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stDefendLegion.unpack(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bWiner);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref this.bEndReason);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iLastPreNtfTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt32(ref this.dwBattleZoneID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt64(ref this.ullPWorldInstID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt32(ref this.dwPWorldID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iPWorldCreateTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iBattleEndTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// This uses the same validation and wrapping as the unpack wrapper but routes to load, and
    /// usedSize is likewise assigned whatever the result.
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
    /// The field sequence here is identical to unpack; the differences are the disableEndian call
    /// on srcBuf first and the use of the legions' load instead of their unpack.
    /// </summary>
    public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf,
        UInt32 cutVer
    )
    {
        // This is called before any read, so every field below, including the nested loads that
        // share this buffer, is read after it.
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


        iRet = srcBuf.readUInt8(ref this.bBattleStatus);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iUpdateStatusTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iAttackFromCityID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt64(ref this.ullBattleGID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The legions' load is used rather than unpack, so the nested data follows the same load
        // path as this object.
        iRet = this.stAttackLegion.load(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stDefendLegion.load(ref srcBuf,cutVer);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bWiner);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref this.bEndReason);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iLastPreNtfTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt32(ref this.dwBattleZoneID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt64(ref this.ullPWorldInstID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt32(ref this.dwPWorldID);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iPWorldCreateTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32(ref this.iBattleEndTm);
        
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// A fresh TdrVisualBuf is built and its text returned through buffer; buffer is assigned even
    /// when rendering stopped on an error, so it may hold only the fields printed so far.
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
    /// Each scalar is printed with the "{0:d}" format under its bracketed field name, in the same
    /// order pack uses; each legion gets its label line and is then rendered nested.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bBattleStatus]", "{0:d}", this.bBattleStatus);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iUpdateStatusTm]", "{0:d}", this.iUpdateStatusTm);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iAttackFromCityID]", "{0:d}", this.iAttackFromCityID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[ullBattleGID]", "{0:d}", this.ullBattleGID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[stAttackLegion]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // A negative indent is passed to the nested object unchanged, while a non-negative one
        // grows by one: indent 2 gives the legion 3, and -1 stays -1.
        if (indent < 0)
        {
            iRet = this.stAttackLegion.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.stAttackLegion.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[stDefendLegion]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if (indent < 0)
        {
            iRet = this.stDefendLegion.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = this.stDefendLegion.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bWiner]", "{0:d}", this.bWiner);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bEndReason]", "{0:d}", this.bEndReason);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iLastPreNtfTm]", "{0:d}", this.iLastPreNtfTm);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[dwBattleZoneID]", "{0:d}", this.dwBattleZoneID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[ullPWorldInstID]", "{0:d}", this.ullPWorldInstID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[dwPWorldID]", "{0:d}", this.dwPWorldID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iPWorldCreateTm]", "{0:d}", this.iPWorldCreateTm);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iBattleEndTm]", "{0:d}", this.iBattleEndTm);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;

    }

    /// <summary>
    /// The array length and size are checked, then the buffer overload is called.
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
    /// This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    /// <summary>
    /// Adding, removing or retyping a field means changing pack, unpack, load and visualize
    /// together, since each method lists the fields by hand in the same order.
    /// </summary>
    public byte bBattleStatus;
    public int iUpdateStatusTm;
    public int iAttackFromCityID;
    public UInt64 ullBattleGID;
    /// <summary>
    /// Both legion fields must stay non-null, because every method dereferences them directly.
    /// </summary>
    public DBSgzLegionBriefData stAttackLegion;
    public DBSgzLegionBriefData stDefendLegion;
    public byte bWiner;
    public byte bEndReason;
    public int iLastPreNtfTm;
    public UInt32 dwBattleZoneID;
    public UInt64 ullPWorldInstID;
    public UInt32 dwPWorldID;
    public int iPWorldCreateTm;
    public int iBattleEndTm;
}


}
