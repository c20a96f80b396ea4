/*
 * Holds two counted UInt64 lists, one of up to 20 and one of up to 100 entries, alongside several
 * byte, Int32 and UInt64 fields, and converts them to and from TDR buffers. The byte-array
 * overloads validate the buffer and delegate to the buffer overloads. Those clamp cutVer and then
 * read or write the fields in one fixed order. pack and unpack carry only as many GIDs as each
 * count says, while load reads the full 20 and 100 slots. The second count and its array are
 * written or read only when the clamped cutVer is at least 8; otherwise reads reset that count to
 * 0.
 */
using System;


namespace net
{
public class FamilyMergeInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates both arrays at their maximum sizes, 20 and 100, matching the bounds that the pack
    /// and read methods check.
    /// </summary>
    public FamilyMergeInfo ()
    {
        aullInviteMergeFamilyGID = new UInt64[20];
        aullMergedFamilyGID = new UInt64[100];
    }

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Fields tagged with version 8 are carried only when the clamped cutVer reaches 8, so any
    /// cutVer from 1 to 7 gives the shorter layout without them.
    /// </summary>
    public static readonly uint CURRVERSION = 8;
    public byte bTodayEnableMerge;
    public Int32 iLastMergeTime;
    /// <summary>
    /// Count of leading aullInviteMergeFamilyGID entries in use, capped at 20 by pack, unpack and
    /// visualize.
    /// </summary>
    public byte bInviteMergeNum;
    public UInt64[] aullInviteMergeFamilyGID;
    public UInt64 ullToMergeFamilyGID;
    public byte bMergeFlag;
    /// <summary>
    /// Count of leading aullMergedFamilyGID entries in use, capped at 100. Reads below version 8
    /// reset it to 0.
    /// </summary>
    public byte bMergedFamilyNum = 0;
    public static readonly uint VERSION_bMergedFamilyNum = 8;

    public UInt64[] aullMergedFamilyGID;
    public static readonly uint VERSION_aullMergedFamilyGID = 8;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// The buffer and usedSize are updated only when packing succeeds.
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

        // cutVer 0 or anything above 8 becomes 8, so for example cutVer 12 packs the full
        // version-8 layout.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeUInt8(this.bTodayEnableMerge);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iLastMergeTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(this.bInviteMergeNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count is already in destBuf if this check fails, leaving a partial record behind the
        // error code.
        if (20 < bInviteMergeNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        if (aullInviteMergeFamilyGID.Length < bInviteMergeNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // The byte loop index cannot overflow here because the count was just checked to be at
        // most 20.
        for (byte i = 0; i < bInviteMergeNum; i++)
        {
            iRet = destBuf.writeUInt64(this.aullInviteMergeFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // ullToMergeFamilyGID and bMergeFlag follow the invite GIDs directly, so their position
        // depends on bInviteMergeNum; with a count of 3 they come after three UInt64 values.
        iRet = destBuf.writeUInt64(this.ullToMergeFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(this.bMergeFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // With cutVer 5, this block and the one below are skipped, so the packed record ends after
        // bMergeFlag and a reader must use the same cutVer to stay aligned.
        if (VERSION_bMergedFamilyNum <= cutVer)
        {
            iRet = destBuf.writeUInt8(this.bMergedFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // Both version-8 fields share the same threshold, so the count and the GIDs it describes
        // are written together or not at all.
        if (VERSION_aullMergedFamilyGID <= cutVer)
        {
            if (100 < bMergedFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if (aullMergedFamilyGID.Length < bMergedFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (byte i = 0; i < bMergedFamilyNum; i++)
            {
                iRet = destBuf.writeUInt64(this.aullMergedFamilyGID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set even on failure, reporting how far the read got before the error.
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


        iRet = srcBuf.readUInt8(ref this.bTodayEnableMerge);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iLastMergeTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bInviteMergeNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (20 < bInviteMergeNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

	    // Reached only if the array was replaced by a shorter one, since the constructor allocates
	    // 20. The new array is sized to exactly the count, and a longer array is never shrunk, so
	    // entries past the count keep their old values.
	    if (aullInviteMergeFamilyGID.Length < bInviteMergeNum)
	    {
            aullInviteMergeFamilyGID = new ulong[bInviteMergeNum];
	    }

        for (byte i = 0; i < bInviteMergeNum; i++)
        {
            iRet = srcBuf.readUInt64(ref this.aullInviteMergeFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readUInt64(ref this.ullToMergeFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bMergeFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A cutVer below 8 resets the count to 0, so a stale count from an earlier read never
        // survives into a record that lacks it.
        if (VERSION_bMergedFamilyNum <= cutVer)
        {
            iRet = srcBuf.readUInt8(ref this.bMergedFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else
        {
            bMergedFamilyNum = 0;
        }

        if (VERSION_aullMergedFamilyGID <= cutVer)
        {
            if (100 < bMergedFamilyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Same growth rule as the invite list: grow to exactly the count and never shrink.
            if (aullMergedFamilyGID.Length < bMergedFamilyNum)
            {
                aullMergedFamilyGID = new UInt64[bMergedFamilyNum];
            }
            for (byte i = 0; i < bMergedFamilyNum; i++)
            {
                iRet = srcBuf.readUInt64(ref this.aullMergedFamilyGID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }else if(100 < bMergedFamilyNum){
            // Reached only when cutVer is below 8. There bMergedFamilyNum was just set to 0 above,
            // so while both version constants are 8 this return is not taken.
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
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
        // load calls disableEndian before reading anything, which unpack does not do.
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

        iRet = srcBuf.readUInt8(ref this.bTodayEnableMerge);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iLastMergeTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bInviteMergeNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

	    // load sizes the array for all 20 slots because the loop below reads 20 GIDs regardless of
	    // bInviteMergeNum. With a count of 2, slots 2 to 19 are still read from the buffer.
	    if (aullInviteMergeFamilyGID.Length < 20)
	    {
            aullInviteMergeFamilyGID = new UInt64[20];
	    }

        for (Int32 i = 0; i < 20; i++)
        {
            iRet = srcBuf.readUInt64(ref this.aullInviteMergeFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readUInt64(ref this.ullToMergeFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref this.bMergeFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same version rule as unpack: below 8 the count is reset to 0 and nothing is read for it.
        if (VERSION_bMergedFamilyNum <= cutVer)
        {
            iRet = srcBuf.readUInt8(ref this.bMergedFamilyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else
        {
            bMergedFamilyNum = 0;
        }

        // From version 8, all 100 merged GIDs are read whatever bMergedFamilyNum says, so a
        // version-8 load consumes the same number of GIDs regardless of either count.
        if (VERSION_aullMergedFamilyGID <= cutVer)
        {
	        if (aullMergedFamilyGID.Length < 100)
	        {
                aullMergedFamilyGID = new UInt64[100];
	        }
            for (Int32 i = 0; i < 100; i++)
            {
                iRet = srcBuf.readUInt64(ref this.aullMergedFamilyGID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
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
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTodayEnableMerge]", "{0:d}",bTodayEnableMerge);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastMergeTime]", "{0:d}",iLastMergeTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInviteMergeNum]", "{0:d}",bInviteMergeNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (20 < bInviteMergeNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // printArray receives the count, then the loop writes exactly that many GIDs in decimal
        // form.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullInviteMergeFamilyGID]", bInviteMergeNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (byte i = 0; i < bInviteMergeNum; i++)
        {
            iRet = destBuf.sprintf("{0:d} ",  aullInviteMergeFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // Array values are printed inline, each followed by a space. A single separator
        // closes the whole list.
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullToMergeFamilyGID]", "{0:d}",ullToMergeFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMergeFlag]", "{0:d}",bMergeFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The version-8 count and list are printed whatever version the data came from. After a
        // read below version 8 the count is 0, so the list prints empty.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMergedFamilyNum]", "{0:d}",bMergedFamilyNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (100 < bMergedFamilyNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullMergedFamilyGID]", bMergedFamilyNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (byte i = 0; i < bMergedFamilyNum; i++)
        {
            iRet = destBuf.sprintf("{0:d} ",  aullMergedFamilyGID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = destBuf.sprintf("{0}", separator);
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
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo. The byte-array
    /// overload only adds buffer checks in front.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
