/*
 * Binary records for silver output and war history, each of which packs itself into a TdrWriteBuf,
 * reads itself back with unpack or load, and renders itself as text with visualize.
 * SilverOutputInfo nests two SilverOutputActInfo records, and WarHistory holds a 100-slot array of
 * WarHistoryRec. Outer methods call the same method on their nested records in field order, so the
 * order of the calls in each method is the byte layout. pack, unpack and load first normalize the
 * requested cut version and pass it down, and that value decides whether WarHistoryRec includes
 * its version-14 field. The byte-array overloads check the buffer, wrap it in a reader or writer
 * and call the buffer overloads, and every walk stops at the first failing field and returns its
 * code.
 */
namespace net {
    /// <summary>
    /// Three scalar fields, always handled in the order llTotalSilver, llLeftSilver, tEndTime. If
    /// pack changes that order, unpack and load must change with it or round-trips break.
    /// </summary>
    public class SilverOutputActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public long llTotalSilver;
        public long llLeftSilver;
        /// <summary>
        /// Written as an unsigned 32-bit value, and shown through printTdrTime instead of a number
        /// format.
        /// </summary>
        public uint tEndTime;
    public SilverOutputActInfo()
    {
    }
        /// <summary>
        /// Both bounds are 1, so every accepted request is serialized as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Changes no field and always reports TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
}
    /// <summary>
    /// Byte-array entry point: a null or empty buffer, or a size larger than the array, is rejected
    /// before anything is written. buffer and usedSize are updated only on success; on any error
    /// usedSize keeps the value the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize , uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The caller's reference is replaced by the array the writer reports as its start, and
            // usedSize then tells how many bytes of it hold the record.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Writes at destBuf's current position. A failure partway leaves the fields before it already
    /// written.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // 0 means the newest version, and any request above CURRVERSION is clamped down to it; for
        // example, cutVer 0 and cutVer 7 both become 1 here.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 
        // Each write is checked, and the first code other than TDR_NO_ERROR goes straight back to
        // the caller.
        ret = destBuf.writeInt64( llTotalSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt64( llLeftSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt32( tEndTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Same buffer checks as pack. usedSize is taken from the reader even when unpack fails, so it
    /// then shows how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the fields in exactly the order pack wrote them. On a read error, fields already read
    /// keep their new values and the rest keep their old ones.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 

        ret = srcBuf.readInt64(ref llTotalSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llLeftSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt32(ref tEndTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
        
    /// <summary>
    /// Byte-array form of load, with the same checks and usedSize handling as the unpack wrapper.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the same field sequence as unpack. The only difference is the disableEndian call,
    /// which acts on the caller's own reader because it is passed by ref.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readInt64(ref llTotalSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llLeftSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt32(ref tEndTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }


    /// <summary>
    /// Renders into a fresh TdrVisualBuf and hands its text back through buffer even if rendering
    /// stopped on an error, so buffer can hold a partial dump.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf localVual = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref localVual, indent, separator);
        buffer = localVual.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// One line per field at the given indent. The two silver amounts use decimal format.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTotalSilver]", "{0:d}", llTotalSilver);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llLeftSilver]", "{0:d}", llLeftSilver);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printTdrTime(ref destBuf, indent, separator, "[tEndTime]", tEndTime);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
        
    /// <summary>
    /// Checks size against the array length, then leaves the work to the reader overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

    /// <summary>
    /// Three amounts, two nested SilverOutputActInfo blocks, then llWarOutputSilver. The nested
    /// blocks are written inline, with nothing in the data marking where they begin or end.
    /// </summary>
    public class SilverOutputInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public long llConsumeGoldClearing;
        public long llGoldDepositPool;
        public long llOutputSilver;
        /// <summary>
        /// Both nested blocks have the same type and layout, so only their position in the stream
        /// tells them apart.
        /// </summary>
        public SilverOutputActInfo stTouJingActInfo;
        public SilverOutputActInfo stJiMaoActInfo;
        public long llWarOutputSilver;
    /// <summary>
    /// The nested records are created here because every other method calls into them directly, so
    /// they must stay non-null.
    /// </summary>
    public SilverOutputInfo()
    {
        stTouJingActInfo = new SilverOutputActInfo();
        stJiMaoActInfo = new SilverOutputActInfo();
    }
        /// <summary>
        /// Both are 1, which matches the nested type, so outer and nested normalization always
        /// agree on version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
}
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize , uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Writes the three leading amounts, has each nested record pack itself with the normalized
    /// cutVer, then writes llWarOutputSilver.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 
        ret = destBuf.writeInt64( llConsumeGoldClearing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt64( llGoldDepositPool);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt64( llOutputSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The nested pack normalizes cutVer again against its own bounds, so passing the outer
        // value through is enough.
        ret = stTouJingActInfo.pack(ref destBuf, cutVer );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = stJiMaoActInfo.pack(ref destBuf, cutVer );
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt64( llWarOutputSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the same sequence. The nested records are refilled in place through their own unpack,
    /// so the objects made in the constructor are reused.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 

        ret = srcBuf.readInt64(ref llConsumeGoldClearing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llGoldDepositPool);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llOutputSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = stTouJingActInfo.unpack(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = stJiMaoActInfo.unpack(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llWarOutputSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
        
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Same as unpack apart from disableEndian. Each nested load repeats that call on the same
    /// reader before reading its fields.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readInt64(ref llConsumeGoldClearing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llGoldDepositPool);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llOutputSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = stTouJingActInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = stJiMaoActInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt64(ref llWarOutputSilver);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }


    /// <summary>
    /// The string receives whatever was rendered, whether complete or not.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf localVual = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref localVual, indent, separator);
        buffer = localVual.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Prints the scalar fields, and for each nested record a header line followed by that record's
    /// own fields.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llConsumeGoldClearing]", "{0:d}", llConsumeGoldClearing);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llGoldDepositPool]", "{0:d}", llGoldDepositPool);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llOutputSilver]", "{0:d}", llOutputSilver);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // The nested block's header comes first, and its fields follow from the nested visualize
        // call.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTouJingActInfo]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // A negative indent is passed down unchanged, while zero or more is raised by one; for
        // example, indent 2 renders the nested fields at 3, and -1 stays -1.
        if (indent < 0)
        {
            iRet = stTouJingActInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stTouJingActInfo.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJiMaoActInfo]", true);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        if (indent < 0)
        {
            iRet = stJiMaoActInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stJiMaoActInfo.visualize(ref destBuf, indent + 1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llWarOutputSilver]", "{0:d}", llWarOutputSilver);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
        
    /// <summary>
    /// Same checks and delegation as the other getSizeInfo wrappers.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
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

    /// <summary>
    /// One war entry: five fields present at every version, plus bIsTripodApplied, which is in the
    /// data only from cut version 14.
    /// </summary>
    public class WarHistoryRec : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public byte bWarType;
        public uint dwStartTime;
        public byte bAttCountry;
        public byte bDefCountry;
        public byte bWinCountry;
        public byte bIsTripodApplied;
    public WarHistoryRec()
    {
    }
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION and VERSION_bIsTripodApplied are both 14. A cutVer of 0 or above 14
        /// therefore normalizes to 14 and includes the tripod byte, while cutVer 1 to 13 omits it.
        /// </summary>
        public static readonly uint CURRVERSION = 14;
        public static readonly uint VERSION_bIsTripodApplied = 14;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
}
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize , uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Writes bWarType, dwStartTime and the three country bytes at every version, then the tripod
    /// field only if the normalized cutVer has reached VERSION_bIsTripodApplied.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 
        ret = destBuf.writeUInt8( bWarType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt32( dwStartTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt8( bAttCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt8( bDefCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt8( bWinCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // For example, cutVer 13 stays 13, fails this test, and the record ends after bWinCountry;
        // cutVer 0 becomes 14 and the tripod byte is written.
        if (VERSION_bIsTripodApplied <= cutVer)
        {
            ret = destBuf.writeUInt8( bIsTripodApplied);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Nothing in the data marks whether the tripod byte is present; cutVer alone decides it. The
    /// reader must therefore use the same cut version as the writer, or every later field shifts.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 

        ret = srcBuf.readUInt8(ref bWarType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt32(ref dwStartTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref bAttCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref bDefCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref bWinCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (VERSION_bIsTripodApplied <= cutVer)
        {
            ret = srcBuf.readUInt8(ref bIsTripodApplied);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            // Below version 14 the field is set to 0 instead of keeping a value from an earlier
            // read into the same object.
            bIsTripodApplied = 0;
        }
        return ret;
    }
        
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Same version handling as unpack, after disableEndian on the reader.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readUInt8(ref bWarType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt32(ref dwStartTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref bAttCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref bDefCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref bWinCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (VERSION_bIsTripodApplied <= cutVer)
        {
            ret = srcBuf.readUInt8(ref bIsTripodApplied);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        else
        {
            // Reset to 0 here as in unpack.
            bIsTripodApplied = 0;
        }
        return ret;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf localVual = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref localVual, indent, separator);
        buffer = localVual.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Byte fields print as two-digit hex and dwStartTime in decimal; for example, bWarType 5 shows
    /// as 0x05 and 200 as 0xc8. bIsTripodApplied is printed whatever cut version it was read with.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWarType]", "0x{0:x2}", bWarType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartTime]", "{0:d}", dwStartTime);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttCountry]", "0x{0:x2}", bAttCountry);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDefCountry]", "0x{0:x2}", bDefCountry);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWinCountry]", "0x{0:x2}", bWinCountry);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTripodApplied]", "0x{0:x2}", bIsTripodApplied);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }
        
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

    /// <summary>
    /// A count nRecNum followed by that many WarHistoryRec entries in a preallocated array.
    /// </summary>
    public class WarHistory : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and visualize reject any value above 100, even though a ushort can hold
        /// more.
        /// </summary>
        public ushort nRecNum;
        /// <summary>
        /// pack, unpack and visualize use only the first nRecNum entries; load fills all 100.
        /// </summary>
        public WarHistoryRec[] astRecList;
    /// <summary>
    /// Fills all 100 slots with empty records, so any index up to the limit can be read into or
    /// packed without allocating.
    /// </summary>
    public WarHistory()
    {
        astRecList = new WarHistoryRec[100];
        for( int i = 0; i < 100; i++ )
        {
            astRecList[i] = new WarHistoryRec();
        }
    }
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// The cut version normalized here goes unchanged to every record, so it decides whether
        /// each record carries the tripod byte.
        /// </summary>
        public static readonly uint CURRVERSION = 14;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
}
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize , uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Only the first nRecNum records are written, and slots past the count are never serialized;
    /// for example, nRecNum 3 at cutVer 13 writes the count and three five-field records.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 
        // The count goes out before the checks below, so when they fail destBuf already holds it.
        ret = destBuf.writeUInt16( nRecNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // 100 is accepted and packs every slot, and 101 or more is refused.
        if ((100) < ((uint)nRecNum))
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Catches an astRecList that was replaced with an array shorter than nRecNum claims.
        if (astRecList.Length < nRecNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        for(ushort j = 0; j < nRecNum; j++)
        {
            ret = astRecList[j].pack(ref destBuf, cutVer );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        return ret;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the count, refuses anything over 100, grows the array if needed, then unpacks records
    /// 0 to nRecNum-1 in place. Slots past the count keep their earlier contents.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf , uint cutVer )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        } 

        ret = srcBuf.readUInt16(ref nRecNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if ((100) < ((uint)nRecNum))
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // The new array has exactly nRecNum slots, not 100, so a later pack with a larger nRecNum
        // would hit the array-length check.
        if (astRecList.Length < nRecNum)
        {
            astRecList = new WarHistoryRec[nRecNum];
            for( int i = 0; i < nRecNum; i++ )
            {
                astRecList[i] = new WarHistoryRec();
            }
        }
        for(ushort j = 0; j < nRecNum; j++)
        {
            ret = astRecList[j].unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        return ret;
    }
        
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// After reading the count, load always reads exactly 100 records whatever nRecNum says. The
    /// input must therefore contain all 100 slots, and the count is kept as read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = srcBuf.readUInt16(ref nRecNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The array is brought up to 100 slots, not nRecNum, because the loop below touches all
        // 100.
        if (astRecList.Length < 100)
        {
            astRecList = new WarHistoryRec[100];
            for( int i = 0; i < 100; i++ )
            {
                astRecList[i] = new WarHistoryRec();
            }
        }
        // For example, nRecNum 3 still loads 100 records, and the other 97 go into slots 3 to 99.
        for(ushort j = 0; j < 100; j++)
        {
            ret = astRecList[j].load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        return ret;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf localVual = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref localVual, indent, separator);
        buffer = localVual.getVisualBuf();
        return ret;
    }

    /// <summary>
    /// Prints the count, then each of the first nRecNum records as an indexed header followed by
    /// its fields. A count above 100 ends the dump with an error right after the count line.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRecNum]", "{0:d}", nRecNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        if ((100) < ((uint)nRecNum))
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for(ushort j = 0; j < nRecNum; j++)
        {
            // Null slots are skipped without output, so the dump can show fewer entries than
            // nRecNum.
            if (astRecList[j] == null)
            {
                continue;
            }
            // The slot index j is printed with the header, so each entry can be matched to its
            // position in astRecList.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecList]", (int)j, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Same indent rule as for nested blocks: a negative indent passes through unchanged,
            // and otherwise it goes up by one.
            if (indent < 0)
            {
                iRet = astRecList[j].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astRecList[j].visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        return iRet;
    }
        
    /// <summary>
    /// Same checks and delegation as the other getSizeInfo wrappers.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
