/*
 * Three message types are converted between objects and byte buffers through a TDR-style buffer
 * library, and can also be dumped as text. In every class the byte[] overloads check the buffer,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overload. That overload clamps
 * cutVer, then writes or reads the fields in declaration order and returns at the first error.
 * CSOpenAssistantActPanelRes sends its title as a length-prefixed C string followed by a counted
 * array of condition nodes, and its load reads a fixed 64-byte title and all 128 nodes. The other
 * two classes hold only fixed-size integers, and getSizeInfo does nothing useful in any of them.
 */
namespace net
{
/// <summary>
/// Holds a title, two 32-bit time values and up to 128 AssistantActConditionNode entries;
/// iActConditionCnt tells pack, unpack and visualize how many leading entries of astConditonData
/// are in use.
/// </summary>
public class CSOpenAssistantActPanelRes : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public CSOpenAssistantActPanelRes ()
    {
        // The title starts as a 64-byte array and all 128 nodes are created up front, so load and
        // unpack can fill the entries in place and never meet a null slot.
        szTitleName = new byte[LENGTH_szTitleName];
        astConditonData = new AssistantActConditionNode[128];
        for (int i = 0; i < 128; ++i)
        {
            astConditonData[i] = new AssistantActConditionNode();
        }
    }

    public byte[] szTitleName;
    public int iActStartTm;
    public int iActEndTm;
    /// <summary>
    /// Must stay between 0 and 128 and must not exceed astConditonData.Length, or pack fails;
    /// entries at or past this index are ignored by pack and visualize.
    /// </summary>
    public short iActConditionCnt;
    public AssistantActConditionNode[] astConditonData;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Capacity of the title including its zero terminator; unpack accepts a length prefix up to
    /// this value, and pack allows at most 63 visible bytes.
    /// </summary>
    public static readonly uint LENGTH_szTitleName = 64;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
        return terror;
    }

    /// <summary>
    /// On success the caller's buffer is replaced by the write buffer's begin pointer and usedSize
    /// gets the bytes written; on any error neither ref argument is touched.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType terror = pack(ref destBuf, cutVer);

        if ((terror == TdrError.ErrorType.TDR_NO_ERROR))
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return terror;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, means "current". With both versions at 1, every
        // input ends up as 1 (0 becomes 1, 5 becomes 1), so the check below cannot fail today.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Four bytes are reserved for the title's length prefix, and their position is kept so the
        // real length can be written back once the string has been emitted.
        int nPackSizePos = destBuf.getUsedSize();
        terror = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        int nLenPackBegin = destBuf.getUsedSize();

        {

            // The string length must be under 64 so that the terminator still fits the 64-byte
            // field; 64 or more visible bytes is rejected before anything of the title is written.
            int iLeft = TdrTypeUtil.cstrlen(szTitleName);
            if (iLeft >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            terror = destBuf.writeCString(szTitleName, iLeft);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }

            // The terminator is written explicitly because writeCString is given only the iLeft
            // visible bytes.
            terror = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }

        }

        // The backfilled length covers the visible bytes plus the terminator: a 3-byte title gives
        // a prefix of 4 and occupies 8 bytes in all.
        int nLenPackField = destBuf.getUsedSize() - nLenPackBegin;
        terror = destBuf.writeUInt32((uint)(nLenPackField), nPackSizePos);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = destBuf.writeInt32(iActStartTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = destBuf.writeInt32(iActEndTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        // The count is written before it is range checked, so if a check below fails, the count
        // bytes are already in destBuf while the error is returned.
        terror = destBuf.writeInt16(iActConditionCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        if (0 > iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (128 < iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        if (astConditonData.Length < iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Only the first iActConditionCnt nodes are packed, each with the same clamped cutVer;
        // unpack reads them back in the same order.
        for (int i = 0; i < iActConditionCnt; ++i)
        {
            terror = astConditonData[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
        }

        return terror;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails, so it shows how far the reader got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return terror;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // Reads the 4-byte title length written by pack and checks that many bytes actually remain
        // before touching the title array.
        uint nPackLen = 0;
        terror = srcBuf.readUInt32(ref nPackLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        if (nPackLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // A prefix longer than the current array but within 64 replaces the array with one of
        // exactly that size; a prefix above 64 is rejected. The constructor allocates 64, so this
        // reallocation only happens if szTitleName was replaced by a shorter array.
        if (nPackLen > szTitleName.GetLength(0))
        {
            if (nPackLen <= LENGTH_szTitleName)
            {
                szTitleName = new byte[nPackLen];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A zero length is rejected because even an empty title carries its one-byte terminator.
        if (1 > nPackLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        terror = srcBuf.readCString(ref szTitleName, (int)nPackLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        // The last byte counted by the prefix must be zero, and the length found by cstrlen plus
        // one must equal the prefix. Otherwise the prefix and the string disagree, and the result
        // is TDR_ERR_STR_LEN_CONFLICT.
        if (szTitleName[nPackLen - 1] !=0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        int mLen = TdrTypeUtil.cstrlen(szTitleName) + 1;
        if (nPackLen != mLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        terror = srcBuf.readInt32(ref iActStartTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt32(ref iActEndTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt16(ref iActConditionCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        // The same bounds as in pack are applied to the received count before any node is read.
        if (0 > iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (128 < iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // The array only grows, to exactly the received count, and is never shrunk. Entries past
        // the count keep whatever they held before.
        if (astConditonData.Length < iActConditionCnt)
        {
            astConditonData = new AssistantActConditionNode[iActConditionCnt];
            for (int i = 0; i < iActConditionCnt; ++i)
            {
                astConditonData[i] = new AssistantActConditionNode();
            }
        }
        // Fields already read stay overwritten if a later node fails, so the object may be partly
        // updated on error.
        for (int i = 0; i < iActConditionCnt; ++i)
        {
            terror = astConditonData[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
        }

        return terror;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return terror;
    }

    /// <summary>
    /// Reads a fixed layout with no length prefix: a 64-byte title, the two times, the count, then
    /// all 128 nodes whatever the count says. disableEndian is called on the read buffer before
    /// anything is read. The count read here is not range checked.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        int nIterTimes = 64;
        // A title array shorter than 64 bytes is replaced by a fresh 64-byte array so the
        // fixed-width read has room.
        if (szTitleName.GetLength(0) < nIterTimes)
        {
            szTitleName = new byte[LENGTH_szTitleName];
        }
        terror = srcBuf.readCString(ref szTitleName, nIterTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt32(ref iActStartTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt32(ref iActEndTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt16(ref iActConditionCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        // The node array is grown to 128 if it is shorter, because every one of the 128 slots is
        // loaded below.
        if (astConditonData.Length < 128)
        {
            astConditonData = new AssistantActConditionNode[128];
            for (int i = 0; i < 128; ++i)
            {
                astConditonData[i] = new AssistantActConditionNode();
            }
        }
        for (int i = 0; i < 128; ++i)
        {
            terror = astConditonData[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
        }

        return terror;
    }

    /// <summary>
    /// The text produced so far is assigned to buffer even when visualize returns an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return terror;
    }

    /// <summary>
    /// Prints each scalar field, then an index line and the node itself for each entry below the
    /// count. A non-negative indent grows by one for the nested node, while a negative indent is
    /// passed on unchanged.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        terror = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitleName]", szTitleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActStartTm]", "{0:d}", iActStartTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActEndTm]", "{0:d}", iActEndTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActConditionCnt]", "{0:d}", iActConditionCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        // These checks come after the count has been printed, so on a bad count the text already
        // holds the count line.
        if (0 > iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (128 < iActConditionCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < iActConditionCnt; ++i)
        {
            // Null entries are skipped silently rather than reported, so the dump can show fewer
            // nodes than the count.
            if (null == astConditonData[i])
            {
                continue;
            }
            terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astConditonData]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }

            if (0 > indent)
            {
                terror = astConditonData[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                terror = astConditonData[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terror)
            {
                return terror;
            }
        }

        return terror;
    }

    /// <summary>
    /// Checks only the length of the buffer and the size, then delegates; the result is always the
    /// not-set error shown below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);

        return terror;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
    /// cannot rely on it to frame messages.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}


/// <summary>
/// Two 32-bit integers with no prefix or count, so pack, unpack and load all use the same 8-byte
/// layout.
/// </summary>
public class PlayerAddAssistantNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public PlayerAddAssistantNode ()
    {
    }

    public int iAssistantNo;
    public int iAddCnt;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
        return terror;
    }

    /// <summary>
    /// Same contract as the other pack wrappers: the buffer and usedSize are updated only when
    /// packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType terror = pack(ref destBuf, cutVer);

        if ((terror == TdrError.ErrorType.TDR_NO_ERROR))
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return terror;
    }

    /// <summary>
    /// The write order, iAssistantNo then iAddCnt, is the wire layout; unpack and load read in the
    /// same order, and reordering any one of them breaks the others.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terror = destBuf.writeInt32(iAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = destBuf.writeInt32(iAddCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }


        return terror;
    }

    /// <summary>
    /// usedSize reports the bytes consumed even when a read fails partway.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return terror;
    }

    /// <summary>
    /// If the second read fails, iAssistantNo has already been overwritten with the new value.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        terror = srcBuf.readInt32(ref iAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt32(ref iAddCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }


        return terror;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return terror;
    }

    /// <summary>
    /// Reads the same two fields as unpack, after calling disableEndian on the buffer; there is no
    /// prefix to check.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terror = srcBuf.readInt32(ref iAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt32(ref iAddCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        return terror;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return terror;
    }

    /// <summary>
    /// Prints both fields as decimal integers with the given indent and separator, stopping at the
    /// first print error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantNo]", "{0:d}", iAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddCnt]", "{0:d}", iAddCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        return terror;
    }

    /// <summary>
    /// Validates the buffer's length and delegates; the buffer overload always reports that size
    /// info is not set.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);

        return terror;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}


/// <summary>
/// A byte, a 16-bit integer and a byte, which is 4 bytes on the wire, with no prefix or count.
/// </summary>
public class PlayerAssistantActAwardNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public PlayerAssistantActAwardNode ()
    {
    }

    /// <summary>
    /// Unsigned byte, written with writeUInt8, so values run from 0 to 255.
    /// </summary>
    public byte bActType;
    public short iSeq;
    public byte bAwardStatus;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
        return terror;
    }

    /// <summary>
    /// The buffer and usedSize are assigned only on success; on error the caller's values stay as
    /// they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType terror = pack(ref destBuf, cutVer);

        if ((terror == TdrError.ErrorType.TDR_NO_ERROR))
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return terror;
    }

    /// <summary>
    /// Field order bActType, iSeq, bAwardStatus defines the 4-byte layout that unpack and load
    /// expect.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terror = destBuf.writeUInt8(bActType);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = destBuf.writeInt16(iSeq);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = destBuf.writeUInt8(bAwardStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }


        return terror;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return terror;
    }

    /// <summary>
    /// Reads the three fields in pack order; fields read before a failing read keep their new
    /// values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        terror = srcBuf.readUInt8(ref bActType);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt16(ref iSeq);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readUInt8(ref bAwardStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }


        return terror;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return terror;
    }

    /// <summary>
    /// Same field sequence as unpack, but disableEndian is called on the buffer first.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terror = srcBuf.readUInt8(ref bActType);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readInt16(ref iSeq);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = srcBuf.readUInt8(ref bAwardStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        return terror;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return terror;
    }

    /// <summary>
    /// Prints all three fields in decimal, the two bytes included, returning the first print error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActType]", "{0:d}", bActType);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardStatus]", "{0:d}", bAwardStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != terror)
        {
            return terror;
        }

        return terror;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);

        return terror;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
