/*
 * Converts one mail record between an object and a byte buffer, and also renders it as indented
 * text. pack and unpack use a compact form: the sender name goes out as a 4-byte length followed
 * by its bytes and a zero terminator, and only the first iAppendixNum appendix entries are written
 * or read. The nested template, appendix and function structures are handled by their own methods,
 * in the same field order. load reads a fixed layout instead, taking the full 48-byte name field
 * and all 20 appendix slots. Each byte[] overload checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and delegates to the buffer-object overload, which stops at the first error code.
 */
using System;

namespace net
{
    public class CSMailDetail: IPackable, IUnpackable
{
    /// <summary>
    /// Sender name as zero-terminated bytes. The constructor sizes it to 48, and pack refuses text
    /// of 48 bytes or more because the terminator must also fit.
    /// </summary>
    public byte[] szMailFromRoleName ;
    public MailTemplateInfo stMailTempInfo ;
    public ulong ullMailGID ;
    public ulong ullMailToRoleID ;
    public int iDeliverTime ;
    public int iExpireTime ;
    /// <summary>
    /// Number of leading astAppendix entries that pack, unpack and visualize handle. Each of them
    /// returns an error when the count is below 0 or above 20.
    /// </summary>
    public int iAppendixNum ;
    /// <summary>
    /// The constructor fills this with 20 non-null entries, so pack can index up to any accepted
    /// count without allocating. unpack replaces it only when a count exceeds its length.
    /// </summary>
    public CSMailAppendix[] astAppendix ;
    public MailFunction stFunction ;
    public byte bRead ;
    public CSMailDetail()
    {
        szMailFromRoleName = new byte[48];
        stMailTempInfo = new MailTemplateInfo();
        astAppendix = new CSMailAppendix[20];
        for (int i=0; i<20; ++i)
        {
            astAppendix[i] = new CSMailAppendix();
        }
        stFunction = new MailFunction();
    }
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so every cutVer given to pack, unpack or load ends
    /// up as 1. A value of 0, or anything above 1, is clamped down, so the too-small check cannot
    /// trigger.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Upper bound used by unpack when it reallocates the name array, and by load when it restores
    /// the array to full size.
    /// </summary>
    public static readonly uint LENGTH_szMailFromRoleName = 48;
    /// <summary>
    /// Does nothing but report success; the fields are set up by the constructor instead.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    /// <summary>
    /// Packs into the first size bytes of buffer. Only on success are buffer and usedSize replaced,
    /// so after a failure usedSize still holds the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CSMailDetail.CURRVERSION < cutVer)
        {
            cutVer = CSMailDetail.CURRVERSION;
        }
        if (CSMailDetail.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // The length prefix is not known until the string has been written. The code therefore
        // notes its position, reserves 4 bytes, and fills the value in afterwards at that offset.
        int srcUsedSizeOfszMailFromRoleName = destBuf.getUsedSize();
        ret = destBuf.reserve(4);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        int srcUsedSize = destBuf.getUsedSize();
        // A length of 48 or more is refused, so the text plus its trailing zero always fits in the
        // 48 bytes of LENGTH_szMailFromRoleName.
        int stringLen = TdrTypeUtil.cstrlen(this.szMailFromRoleName);
        if (stringLen >= 48)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(this.szMailFromRoleName, stringLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The prefix counts the terminator. For example, the name "abc" gives 3 text bytes plus 1
        // zero, so 4 goes into the reserved slot, and the field takes 8 bytes in all.
        int countOfszMailFromRoleName = destBuf.getUsedSize() - srcUsedSize;
        ret = destBuf.writeUInt32((uint)countOfszMailFromRoleName, srcUsedSizeOfszMailFromRoleName);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The remaining fields follow in a fixed order, and unpack reads them back in that same
        // order. A change to one side needs the same change on the other.
        ret = this.stMailTempInfo.pack(ref destBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt64(this.ullMailGID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt64(this.ullMailToRoleID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iDeliverTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iExpireTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeInt32(this.iAppendixNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The count must lie in 0..20 and within astAppendix's length. Only that many entries are
        // packed, so entries past the count are not sent.
        if (0 > this.iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (20 < this.iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        if (this.astAppendix.Length < iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        int i=0;
        for (; i<this.iAppendixNum; ++i){
            ret = this.astAppendix[i].pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = this.stFunction.pack(ref destBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt8(this.bRead);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// usedSize is set whether or not unpacking succeeded, so after an error it shows how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CSMailDetail.CURRVERSION < cutVer)
        {
            cutVer = CSMailDetail.CURRVERSION;
        }
        if (CSMailDetail.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // The 4-byte prefix is the name's byte count including the terminator. It is checked
        // against the unread bytes before anything is allocated or copied.
        UInt32 szMailFromRoleNameSizeInfo = 0;
        ret = srcBuf.readUInt32(ref szMailFromRoleNameSizeInfo);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if ((int)szMailFromRoleNameSizeInfo > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // Grows the name array to exactly the announced size when the array is too small, up to
        // 48. A larger value is rejected rather than allocated.
        if ((int)szMailFromRoleNameSizeInfo > this.szMailFromRoleName.GetLength(0))
        {
            if ((int)szMailFromRoleNameSizeInfo <= CSMailDetail.LENGTH_szMailFromRoleName)
            {
                this.szMailFromRoleName = new byte[szMailFromRoleNameSizeInfo];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A size of zero would leave no room for a terminator, so at least 1 is required.
        if (1 > szMailFromRoleNameSizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref this.szMailFromRoleName, (int)szMailFromRoleNameSizeInfo);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Two consistency checks run here: the last byte read must be zero, and the text before
        // the first zero must fill the rest exactly. For example, a prefix of 4 needs three
        // non-zero bytes and then a zero; a zero in an earlier position fails the second check.
        if (this.szMailFromRoleName[szMailFromRoleNameSizeInfo - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int countOfszMailFromRoleName = TdrTypeUtil.cstrlen(this.szMailFromRoleName) + 1;
        if (szMailFromRoleNameSizeInfo != countOfszMailFromRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        ret = this.stMailTempInfo.unpack(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt64(ref this.ullMailGID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt64(ref this.ullMailToRoleID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iDeliverTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iExpireTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iAppendixNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The same 0..20 rule as pack, applied to the count just read and before any entry is
        // read.
        if (0 > this.iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (20 < this.iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // A shorter array is replaced by exactly iAppendixNum fresh entries. Otherwise the
        // existing entries are reused and overwritten in place, and entries past the count keep
        // whatever they held.
        if (this.astAppendix.Length < this.iAppendixNum)
        {
            this.astAppendix = new CSMailAppendix[this.iAppendixNum];
            for (int j=0; j<this.iAppendixNum; ++j){
                this.astAppendix[j] = new CSMailAppendix();
            }
        }
        int i=0;
        for (; i<this.iAppendixNum; ++i){
            ret = this.astAppendix[i].unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = this.stFunction.unpack(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref this.bRead);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Same wrapping as the byte[] unpack: usedSize is reported even when loading fails.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CSMailDetail.CURRVERSION < cutVer)
        {
            cutVer = CSMailDetail.CURRVERSION;
        }
        if (CSMailDetail.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Here the name occupies a fixed 48 bytes with no length prefix. If the array is shorter
        // than 48, it is first restored to that size so the read fits.
        int szMailFromRoleNameCount = 48;
        if (this.szMailFromRoleName.GetLength(0) < szMailFromRoleNameCount)
        {
            this.szMailFromRoleName = new byte[CSMailDetail.LENGTH_szMailFromRoleName];
        }
        ret = srcBuf.readCString(ref this.szMailFromRoleName, szMailFromRoleNameCount);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = this.stMailTempInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt64(ref this.ullMailGID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt64(ref this.ullMailToRoleID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iDeliverTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iExpireTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iAppendixNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // All 20 appendix slots are read whatever iAppendixNum holds, so a shorter array is first
        // rebuilt with 20 fresh entries.
        if (this.astAppendix.Length < 20)
        {
            this.astAppendix = new CSMailAppendix[20];
            for (int i=0; i<20; ++i){
                this.astAppendix[i] = new CSMailAppendix();
            }
        }
        for (int i=0; i<20; ++i){
            ret = this.astAppendix[i].load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = this.stFunction.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt8(ref this.bRead);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Builds the text in a new TdrVisualBuf and hands back its contents even when an error stopped
    /// the output partway.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailFromRoleName]", this.szMailFromRoleName);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailTempInfo]", true);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Each nested structure gets a header line and is then printed one level deeper. A
        // negative indent is passed on unchanged rather than incremented.
        if (0 > indent)
        {
            ret = this.stMailTempInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = this.stMailTempInfo.visualize(ref destBuf, indent + 1, separator);
        }
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMailGID]", "{0:d}", this.ullMailGID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMailToRoleID]", "{0:d}", this.ullMailToRoleID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeliverTime]", "{0:d}", this.iDeliverTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", this.iExpireTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAppendixNum]", "{0:d}", this.iAppendixNum);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The same 0..20 check as pack, so a count out of range ends the output here, after
        // iAppendixNum itself has been printed.
        if (0 > this.iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (20 < this.iAppendixNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i=0; i<this.iAppendixNum; ++i){
            // Null entries are skipped without a header line.
            if (null == this.astAppendix[i])
            {
                continue;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAppendix]", i, true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = this.astAppendix[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = this.astAppendix[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFunction]", true);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        if (0 > indent)
        {
            ret = this.stFunction.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = this.stFunction.visualize(ref destBuf, indent + 1, separator);
        }
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Printed as two hex digits; for example, 10 appears as 0x0a.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRead]", "0x{0:x2}", this.bRead);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Checks the buffer, wraps it and delegates. The delegate returns the not-set error, so the
    /// result is either that error or invalid-buffer.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
