/*
 * Defines request, response and notification messages for listing families, inviting a family to
 * merge and announcing that invite, each turning its public fields into a TDR byte stream and
 * back. Every class follows one pattern: a byte-array overload of pack, unpack or load checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, calls the buffer overload, then reports
 * usedSize. The buffer overload clamps the requested version, then writes or reads fields in
 * declaration order and returns at the first non-success code, so pack, unpack and load must keep
 * one field order. CSRspGetMergeFamilyList nests MergeFamilyInfo records behind a one-byte count
 * capped at 10, and visualize renders fields as indented text through TdrBufUtil.printVariable.
 */
namespace net
{
/// <summary>
/// Request carrying a family id and a page number; its wire form is the 64-bit id followed by the
/// 8-bit page, with no length or version prefix in front of them.
/// </summary>
public class CSReqGetMergeFamilyList : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Encoded first as an unsigned 64-bit value; visualize prints it in decimal.
    /// </summary>
    public ulong ullFamilyGID;
    /// <summary>
    /// Encoded after ullFamilyGID as a single byte, so page numbers run 0 to 255; visualize prints
    /// it as two hex digits, e.g. 5 as 0x05.
    /// </summary>
    public byte bPageNO;
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are 1,
    /// so every field is always encoded.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public CSReqGetMergeFamilyList()
    {
    }
    /// <summary>
    /// There is nothing to initialise, so this always reports TDR_NO_ERROR and leaves the fields as
    /// they are.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Checks the caller's array before wrapping it: a null or empty array, or a size larger than
    /// the array, e.g. size 20 on a 16-byte array, returns TDR_ERR_INVALID_BUFFER_PARAMETER before
    /// anything is written.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
        iRet = pack(ref hostWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are updated only on success, so after a failed pack the caller's
            // usedSize keeps its previous value even if some bytes already went into the array.
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// Encodes onto a write buffer the caller owns, so one buffer can receive several messages in
    /// sequence; the field order here is the order unpack and load read them back.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION means the current version: with CURRVERSION 1, inputs
        // 0 and 7 both become 1 before the BASEVERSION comparison.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Each write returns at its first error code, so when the page byte fails the id has
        // already been written to destBuf.
        iRet = destBuf.writeUInt64(ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Same array checks as pack, but usedSize is taken from the read buffer even when decoding
    /// fails, so it shows how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = unpack(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the fields in the order pack wrote them; fields read before a failure keep their new
    /// values and later ones keep their old ones.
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
        iRet = srcBuf.readUInt64(ref ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Byte-array entry point for load, with the same validation and the same unconditional
    /// usedSize report as unpack.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = load(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Decodes the same fields in the same order as unpack, differing only in the disableEndian
    /// call made on srcBuf before anything is read.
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
        iRet = srcBuf.readUInt64(ref ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Renders into a fresh TdrVisualBuf and hands back its text even when printing stopped early,
    /// so on error the string holds only the fields printed so far.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrError.ErrorType ret = 0;
        TdrVisualBuf v = new TdrVisualBuf();
        ret = visualize(ref v, indent, separator);
        buffer = v.getVisualBuf();
        return ret;
    }
    /// <summary>
    /// Prints one entry per field through TdrBufUtil.printVariable with the given indent and
    /// separator, stopping at the first non-zero result.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
        if (0 != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "0x{0:x2}", bPageNO);
        if (0 != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Checks the array and delegates, so the result is either TDR_ERR_INVALID_BUFFER_PARAMETER or
    /// the fixed code returned by the overload below; sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Response holding a page number and up to 10 MergeFamilyInfo records; pack and unpack use page
/// byte, count byte, then bListCnt records, while load reads the two bytes and then a fixed block
/// of 10 records.
/// </summary>
public class CSRspGetMergeFamilyList : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// One byte on the wire, printed in hex by visualize like the request's page number.
    /// </summary>
    public byte bPageNO;
    /// <summary>
    /// Count of leading entries in astFamilyList that pack sends and unpack fills; pack, unpack and
    /// visualize reject any value above 10 with TDR_ERR_REFER_SURPASS_COUNT.
    /// </summary>
    public byte bListCnt;
    /// <summary>
    /// Only the first bListCnt entries travel through pack and unpack; entries past that point are
    /// ignored by them.
    /// </summary>
    public MergeFamilyInfo[] astFamilyList;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public CSRspGetMergeFamilyList()
    {
        // Fills all 10 slots so pack, unpack and load can call into any record up to the cap
        // without first allocating it.
        astFamilyList = new MergeFamilyInfo[10];
        for (int i = 0; i < 10; i++)
        {
            astFamilyList[i] = new MergeFamilyInfo();
        }
    }
    /// <summary>
    /// Returns success without resetting bListCnt or the records, so reusing an instance keeps its
    /// earlier contents.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Same validation and success-only buffer and usedSize update as the request's byte-array
    /// pack.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
        iRet = pack(ref hostWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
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
        // The page and count bytes are written before the count is checked, so with bListCnt 11
        // two bytes are already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
        iRet = destBuf.writeUInt8(bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (10 < bListCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Catches a caller-assigned array shorter than bListCnt, e.g. 3 entries with bListCnt 5,
        // returning TDR_ERR_VAR_ARRAY_CONFLICT before any index runs past the end.
        if (astFamilyList.Length < bListCnt)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Each record is packed with the already clamped cutVer, so nested records follow the same
        // version as this message; bListCnt 0 sends just the two header bytes.
        for (int i = 0; i < bListCnt; i++)
        {
            iRet = astFamilyList[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    /// <summary>
    /// usedSize is reported even on failure, which tells how many bytes of header and records were
    /// consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = unpack(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the header and then exactly bListCnt records, mirroring pack so a packed response
    /// decodes back to the same count and records.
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
        iRet = srcBuf.readUInt8(ref bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The count is checked only after it has been read, so on this error bListCnt keeps the
        // rejected value, e.g. 12.
        if (10 < bListCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Reallocates only when the current array is shorter than the count, e.g. 3 entries and a
        // count of 6; a longer array is reused, and entries past bListCnt keep whatever they held
        // before.
        if (astFamilyList.Length < bListCnt)
        {
            astFamilyList = new MergeFamilyInfo[bListCnt];
            for (int i = 0; i < bListCnt; i++)
            {
                astFamilyList[i] = new MergeFamilyInfo();
            }
        }
        // Records are read one after another from the same srcBuf position, so each record's size
        // decides where the next one starts.
        for (int i = 0; i < bListCnt; i++)
        {
            iRet = astFamilyList[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    /// <summary>
    /// Same validation and unconditional usedSize report as unpack, but calls load for the fixed
    /// 10-record layout.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = load(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Unlike unpack, this reads all 10 records whatever bListCnt holds and never range-checks the
    /// count, so its input must contain a full 10-record block after the two header bytes.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before any read, as in every load in this file; unpack makes no such call.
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
        iRet = srcBuf.readUInt8(ref bPageNO);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Restores a 10-entry array if an earlier unpack or a caller left a shorter one, since the
        // loop below always indexes 0 through 9.
        if (astFamilyList.Length < 10)
        {
            astFamilyList = new MergeFamilyInfo[10];
            for (int i = 0; i < 10; i++)
            {
                astFamilyList[i] = new MergeFamilyInfo();
            }
        }
        // Each record is loaded with the same srcBuf, so the endian setting made above also
        // applies to the nested loads.
        for (int i = 0; i < 10; i++)
        {
            iRet = astFamilyList[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    /// <summary>
    /// Returns whatever text was produced even when visualize below stops on a count or print
    /// error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrError.ErrorType ret = 0;
        TdrVisualBuf v = new TdrVisualBuf();
        ret = visualize(ref v, indent, separator);
        buffer = v.getVisualBuf();
        return ret;
    }
    /// <summary>
    /// Prints the page and count in hex, then each of the first bListCnt records under an indexed
    /// heading, e.g. bListCnt 2 prints entries 0 and 1.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "0x{0:x2}", bPageNO);
        if (0 != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListCnt]", "0x{0:x2}", bListCnt);
        if (0 != iRet)
        {
            return iRet;
        }
        // Checked after the header lines are printed, so a count of 11 still appears in the text
        // before TDR_ERR_REFER_SURPASS_COUNT is returned.
        if (10 < bListCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i = 0; i < bListCnt; i++)
        {
            // Null entries are skipped without printing their heading, so an array with gaps still
            // shows the remaining records.
            if (null == astFamilyList[i])
            {
                continue;
            }
            // Writes the array name with index i as a heading line before the nested record's own
            // fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyList]", i, true);
            if (0 != iRet)
            {
                return iRet;
            }
            // A negative indent is passed on unchanged, while a non-negative one grows by 1 so
            // nested records print one level deeper, e.g. indent 2 becomes 3.
            if (0 > indent)
            {
                iRet = astFamilyList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astFamilyList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (0 != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    /// <summary>
    /// Validates and delegates exactly like the request's version, giving either the invalid-buffer
    /// code or the fixed code below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Request naming two families, ullSelfFamilyGID and ullInviteFamilyGID, encoded as two consecutive
/// unsigned 64-bit values in that order.
/// </summary>
public class CSReqInviteMergeFamily : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Encoded first; visualize prints it in decimal.
    /// </summary>
    public ulong ullSelfFamilyGID;
    /// <summary>
    /// Encoded second, directly after ullSelfFamilyGID, with nothing between them.
    /// </summary>
    public ulong ullInviteFamilyGID;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public CSReqInviteMergeFamily()
    {
    }
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Same validation and success-only buffer and usedSize update as the other byte-array pack
    /// overloads.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
        iRet = pack(ref hostWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// Both fields share one type, so nothing in the stream tells them apart; only their position
    /// identifies them.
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
        // ullSelfFamilyGID is written before ullInviteFamilyGID; changing that order here without
        // matching unpack and load would swap the two ids on the reading side.
        iRet = destBuf.writeUInt64(ullSelfFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt64(ullInviteFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Wraps the array and reports usedSize whether or not the two reads succeed.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = unpack(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the two ids in the order pack wrote them; if the second read fails, ullSelfFamilyGID
    /// already holds the new value.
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
        iRet = srcBuf.readUInt64(ref ullSelfFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt64(ref ullInviteFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Byte-array entry point for load, with the same checks and usedSize report as unpack.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = load(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Same two reads in the same order as unpack, preceded by the disableEndian call on srcBuf.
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
        iRet = srcBuf.readUInt64(ref ullSelfFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt64(ref ullInviteFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Builds text from a fresh TdrVisualBuf; a failure on the second field still returns the line
    /// for the first.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrError.ErrorType ret = 0;
        TdrVisualBuf v = new TdrVisualBuf();
        ret = visualize(ref v, indent, separator);
        buffer = v.getVisualBuf();
        return ret;
    }
    /// <summary>
    /// Prints both ids in decimal in their wire order.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSelfFamilyGID]", "{0:d}", ullSelfFamilyGID);
        if (0 != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullInviteFamilyGID]", "{0:d}", ullInviteFamilyGID);
        if (0 != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Validates and delegates, so the result is either the invalid-buffer code or the fixed code
    /// below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Response carrying a single byte, bResult, so its encoded form is exactly one byte long.
/// </summary>
public class CSRspInviteMergeFamily : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// One byte on the wire, printed in decimal by visualize, e.g. 3 as 3, unlike the hex format
    /// used for bPageNO and bListCnt.
    /// </summary>
    public byte bResult;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public CSRspInviteMergeFamily()
    {
    }
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Same validation and success-only buffer and usedSize update as the other byte-array pack
    /// overloads.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
        iRet = pack(ref hostWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// The only write is bResult, so a zero-capacity or full destBuf is the sole way this pack can
    /// fail after the version check.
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
        iRet = destBuf.writeUInt8(bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// usedSize is set from the read buffer even when the single read fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = unpack(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the one byte pack wrote; on failure bResult keeps its previous value.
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
        iRet = srcBuf.readUInt8(ref bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = load(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Same single read as unpack, preceded by the disableEndian call on srcBuf.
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
        iRet = srcBuf.readUInt8(ref bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Returns the text of the one printed field, or whatever was produced before an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrError.ErrorType ret = 0;
        TdrVisualBuf v = new TdrVisualBuf();
        ret = visualize(ref v, indent, separator);
        buffer = v.getVisualBuf();
        return ret;
    }
    /// <summary>
    /// Prints bResult in decimal with the given indent and separator.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
        if (0 != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Validates and delegates, so the result is either the invalid-buffer code or the fixed code
    /// below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

/// <summary>
/// Notification carrying one family id, encoded as a single unsigned 64-bit value with no other
/// fields.
/// </summary>
public class CSNotifyInviteMergeFamily : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// The only encoded field; visualize prints it in decimal.
    /// </summary>
    public ulong ullFamilyGID;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public CSNotifyInviteMergeFamily()
    {
    }
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Same validation and success-only buffer and usedSize update as the other byte-array pack
    /// overloads.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0)
            || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
        iRet = pack(ref hostWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// After clamping cutVer, the only work is writing ullFamilyGID, so the result is that write's
    /// code.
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
        iRet = destBuf.writeUInt64(ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// usedSize is reported whether or not the read succeeds.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = unpack(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the single id written by pack; on failure ullFamilyGID keeps its previous value.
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
        iRet = srcBuf.readUInt64(ref ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
        iRet = load(ref hostReadBuf, cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Same single read as unpack, preceded by the disableEndian call on srcBuf.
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
        iRet = srcBuf.readUInt64(ref ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Returns the rendered id line from a fresh TdrVisualBuf together with the print result.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrError.ErrorType ret = 0;
        TdrVisualBuf v = new TdrVisualBuf();
        ret = visualize(ref v, indent, separator);
        buffer = v.getVisualBuf();
        return ret;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
        if (0 != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Validates and delegates, so the result is either the invalid-buffer code or the fixed code
    /// below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
