/*
 * Defines three records that move between objects and TDR byte buffers. The first is a count with
 * up to 50 SgzKingHistRec entries, the second a world node of two Int32 values, and the third a
 * group record that nests up to 64 world nodes between an Int32 id and two Int32 times plus a
 * UInt64 id. Each class has byte[] wrappers that build a TdrWriteBuf or TdrReadBuf and hand off to
 * buffer overloads; those clamp the version, then write or read fields in declaration order and
 * stop at the first non-success code. pack and unpack carry only the first count elements of an
 * array, while load always reads the full fixed capacity after calling disableEndian, so a load
 * stream and an unpack stream of the same record are laid out differently. visualize prints the
 * same fields as labelled text, and getSizeInfo is not supported by any of the three.
 */
using System;

using sint64 = System.Int64;
using uint64 = System.UInt64;
using sint32 = System.Int32;
using uint32 = System.UInt32;
using sint16 = System.Int16;
using uint16 = System.UInt16;
using sint8 = System.SByte;
using uint8 = System.Byte;

namespace net {
/// <summary>
/// Holds a count and a fixed-capacity array of history records. The count, not the array length,
/// decides how many records pack, unpack and visualize touch, while load always touches 50.
/// </summary>
public class SgzKingHistData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Preallocates all 50 slots with fresh records. This lets pack's array-length check pass for
    /// any legal count, and unpack never needs to reallocate unless astRecList has been replaced by
    /// a shorter array.
    /// </summary>
    public SgzKingHistData()
    {
        astRecList = new SgzKingHistRec[50];
        for (int i = 0; i < 50; ++i)
        {
            astRecList[i] = new SgzKingHistRec();
        }
    }

    /// <summary>
    /// Both versions are 1, so after the clamp in each method cutVer is always 1, and the
    /// BASEVERSION check can only fire if BASEVERSION is raised.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Performs no initialisation and always reports success; the constructor is what fills the
    /// array.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty buffer or a size larger than the array, then serialises into the
    /// first size bytes. buffer and usedSize are reassigned only on success, so on failure usedSize
    /// keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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


    /// <summary>
    /// Writes the count first and then exactly nCnt records. A cutVer of 0, or one above
    /// CURRVERSION, is treated as the current version.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

        // The count is written before it is checked, so when the checks below fail destBuf already
        // holds the count and nothing else of this record.
        iRet = destBuf.writeUInt16(nCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // nCnt is unsigned, so only the upper bound of 50 needs checking; for example, nCnt 51
        // stops here with no records written.
        if (50 < nCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        // Guards against a caller having replaced astRecList with an array shorter than nCnt
        // before records are indexed.
        if (astRecList.Length < nCnt)
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

        for (int i1=0; i1<nCnt; ++ i1)
        {
            iRet = astRecList[i1].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }


        return iRet;
    }


    /// <summary>
    /// usedSize is set even when unpacking fails, so the caller learns how far the reader got
    /// before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    /// <summary>
    /// Reads the count, then exactly nCnt records into the existing array. Slots past nCnt keep
    /// whatever they held before, so a reused object can carry old entries beyond the count.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readUInt16(ref nCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The count is stored in nCnt before this bound is checked, so on this error the object is
        // left holding the out-of-range count.
        if (50 < nCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        // The array only grows, and to exactly nCnt entries. For instance, an array of 10 and a
        // count of 12 is replaced by 12 fresh records, discarding the old 10.
        if (astRecList.Length < nCnt)
        {
            astRecList = new SgzKingHistRec[nCnt];
            for (int i = 0; i < nCnt; ++i)
            {
                astRecList[i] = new SgzKingHistRec();
            }
        }

        for (int i1=0; i1<nCnt; ++ i1)
        {
            iRet = astRecList[i1].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// Same buffer checks and usedSize behaviour as unpack, but hands off to the fixed-layout load.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Unlike unpack, this reads all 50 record slots whatever nCnt says, so the stream must hold
    /// the count followed by 50 records. With nCnt 3, records 4 to 50 are still read and overwrite
    /// the array.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called on the shared reader before any field is read, so the count and every nested
        // record load below go through it in the same mode, and the caller's reader stays in that
        // mode afterwards.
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
        iRet = srcBuf.readUInt16(ref nCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // No range check on nCnt is made here. The array is brought up to 50 entries so the fixed
        // loop below can index every slot.
        if (astRecList.Length < 50)
        {
            astRecList = new SgzKingHistRec[50];
            for (int i = 0; i < 50; ++i)
            {
                astRecList[i] = new SgzKingHistRec();
            }
        }


        for (int i1=0; i1<50; ++ i1)
        {
            iRet = astRecList[i1].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// Renders into a new TdrVisualBuf and hands back its text even when rendering stops with an
    /// error, so a partial dump can be returned.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints the count, then an index header and the nested record for each of the first nCnt
    /// non-null slots.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCnt]", "{0:d}", nCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The count has already been printed when an out-of-range value stops the dump.
        if (50 < nCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        for (int i1=0; i1<nCnt; ++ i1)
        {
            // Null slots are skipped silently, printing neither header nor record.
            if (null == astRecList[i1])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecList]", i1, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed down unchanged rather than incremented, so nested
            // records print at the same level; otherwise each nesting level adds one.
            if (0 > indent)
            {
                iRet = astRecList[i1].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astRecList[i1].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// Only validates the buffer arguments and builds a reader; the result then comes from the
    /// overload below.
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
    /// Leaves sizeInfo untouched for every input, so no size can be obtained from a buffer for this
    /// record.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



    public ushort nCnt;	/* 个数 */
    /// <summary>
    /// Has a capacity of 50 after construction. Only the first nCnt entries are part of the packed
    /// form, while load fills all 50.
    /// </summary>
    public SgzKingHistRec[] astRecList;
}

/// <summary>
/// A pair of Int32 values with no arrays, so unpack and load read the same two fields in the same
/// order and differ only in load's disableEndian call.
/// </summary>
public class DBSgzOneWorldNode : IPackable, IUnpackable, tsf4g_csharp_interface
{

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Follows the same wrapper rules as the other records: arguments are checked, and buffer and
    /// usedSize are reassigned only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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


    /// <summary>
    /// iWorldID is written before iJoinTm, and unpack and load read them in this order, so changing
    /// the order on one side alone breaks round trips.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

        iRet = destBuf.writeInt32(iWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iJoinTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    /// <summary>
    /// If reading iJoinTm fails, iWorldID has already been overwritten, so a failed unpack can
    /// leave the node half-updated.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref iWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iJoinTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Because the reader is passed by ref, the disableEndian call below also stays in effect for
    /// whatever the caller reads after this node.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref iWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iJoinTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints both fields as decimal integers with the given indent and separator, in packed order.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", iWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinTm]", "{0:d}", iJoinTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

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
    /// As with the other records, size info is not supported here.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



    public Int32 iWorldID;	/* 区服ID */
    public Int32 iJoinTm;	/* 加入时间 */
}

/// <summary>
/// Groups up to 64 world nodes under one Int32 id, followed by two Int32 times and a UInt64 id. The
/// count is a signed Int16, so a negative check is needed in addition to the upper bound.
/// </summary>
public class DBSgzAutoGroupData : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Fills all 64 slots so any legal count can be packed or unpacked without reallocation.
    /// </summary>
    public DBSgzAutoGroupData()
    {
        astNormalWorldInfo = new DBSgzOneWorldNode[64];
        for (int i = 0; i < 64; ++i)
        {
            astNormalWorldInfo[i] = new DBSgzOneWorldNode();
        }
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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


    /// <summary>
    /// Fields go out in the order iSgzWorldID, iNormalWorldCnt, that many nodes, iLastUpdateTm,
    /// iGroupTm, ullSeasonID. With 3 nodes the output holds 6 node Int32 values between the count
    /// and the times, while load expects 64 nodes there.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

        iRet = destBuf.writeInt32(iSgzWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt16(iNormalWorldCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The count is signed, so a value such as -1, already written above, is rejected here.
        // Anything from 0 to 64 passes, and 0 writes no nodes and goes straight to the times.
        if (0 > iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        if (64 < iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        // Guards against astNormalWorldInfo having been replaced by an array shorter than the
        // count.
        if (astNormalWorldInfo.Length < iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

        for (int i1=0; i1<iNormalWorldCnt; ++ i1)
        {
            iRet = astNormalWorldInfo[i1].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // These trailing fields follow the variable-length node list, so their position in the
        // stream depends on the count written above.
        iRet = destBuf.writeInt32(iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iGroupTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt64(ullSeasonID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    /// <summary>
    /// Mirrors pack: the count read decides how many nodes are consumed before the trailing times
    /// and season id.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref iSgzWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt16(ref iNormalWorldCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Both bounds are checked after iNormalWorldCnt has been assigned, so an error here leaves
        // the bad count in the object.
        if (0 > iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        if (64 < iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        // Grows the array to exactly the count; for example, an array of 5 and a count of 8 is
        // replaced by 8 fresh nodes. Nodes past the count are never reset.
        if (astNormalWorldInfo.Length < iNormalWorldCnt)
        {
            astNormalWorldInfo = new DBSgzOneWorldNode[iNormalWorldCnt];
            for (int i = 0; i < iNormalWorldCnt; ++i)
            {
                astNormalWorldInfo[i] = new DBSgzOneWorldNode();
            }
        }

        for (int i1=0; i1<iNormalWorldCnt; ++ i1)
        {
            iRet = astNormalWorldInfo[i1].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32(ref iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iGroupTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt64(ref ullSeasonID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads all 64 nodes regardless of iNormalWorldCnt and applies no range check to the count, so
    /// a count outside 0 to 64 is accepted here although pack and unpack stop on it.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref iSgzWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt16(ref iNormalWorldCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Brings the array up to 64 entries so the fixed loop can reach every slot.
        if (astNormalWorldInfo.Length < 64)
        {
            astNormalWorldInfo = new DBSgzOneWorldNode[64];
            for (int i = 0; i < 64; ++i)
            {
                astNormalWorldInfo[i] = new DBSgzOneWorldNode();
            }
        }


        for (int i1=0; i1<64; ++ i1)
        {
            iRet = astNormalWorldInfo[i1].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        // Because exactly 64 nodes precede them, these fields sit at a fixed position in a load
        // stream.
        iRet = srcBuf.readInt32(ref iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iGroupTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt64(ref ullSeasonID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints fields in packed order. The count bounds are checked after the count is printed and
    /// before any node, so a bad count ends the dump before the trailing fields.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSgzWorldID]", "{0:d}", iSgzWorldID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormalWorldCnt]", "{0:d}", iNormalWorldCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        if (64 < iNormalWorldCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        // Loops over the count, not the array length, and skips null nodes without printing a
        // header.
        for (int i1=0; i1<iNormalWorldCnt; ++ i1)
        {
            if (null == astNormalWorldInfo[i1])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNormalWorldInfo]", i1, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Nested nodes are indented one level deeper unless indent is negative.
            if (0 > indent)
            {
                iRet = astNormalWorldInfo[i1].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astNormalWorldInfo[i1].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastUpdateTm]", "{0:d}", iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupTm]", "{0:d}", iGroupTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The UInt64 is printed with the same decimal format as the signed fields.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonID]", "{0:d}", ullSeasonID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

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

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }



    public Int32 iSgzWorldID;	/* 隶属于哪个跨服 */
    public Int16 iNormalWorldCnt;	/* 区服数量 */
    /// <summary>
    /// Has a capacity of 64 after construction. pack and unpack use only the first iNormalWorldCnt
    /// entries, while load fills all 64.
    /// </summary>
    public DBSgzOneWorldNode[] astNormalWorldInfo;
    public Int32 iLastUpdateTm;	/* 最后一次更新时间 */
    public Int32 iGroupTm;	/* 最后一次匹配时间 */
    public UInt64 ullSeasonID;	/* 赛季ID */
}
}
