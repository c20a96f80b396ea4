/*
 * Holds one mail record and moves it between this object and TDR byte buffers. The record has two
 * 64-bit IDs, a template ID, the recipient's name, two 32-bit times, three single-byte fields, up
 * to 20 MailAppendix entries, a title, a body, and nested MailFunction and MailUserBuff objects.
 * pack and unpack use a variable layout in which each string carries a 4-byte length prefix that
 * includes its terminator, and only iAppendixNum appendices are written or read. load reads a
 * fixed layout with strings at full width (48, 64 and 1024 bytes) and all 20 appendix slots. The
 * appendices and nested objects read or write the same buffer in turn with the clamped cutVer, so
 * their order here is the wire order.
 */
namespace net
{
    public class tbMailData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every string buffer at full capacity and fills all 20 appendix slots, so each
        /// slot holds an object before the first pack, unpack or load.
        /// </summary>
        public tbMailData()
        {
            this.szMailToRolename = new byte[0x30];
            this.astAppendix = new MailAppendix[20];
            for (int i = 0; i < 20; i++)
            {
                this.astAppendix[i] = new MailAppendix();
            }
            this.szTitle = new byte[0x40];
            this.szContent = new byte[0x400];
            this.stFunction = new MailFunction();
            this.stUserBuff = new MailUserBuff();
        }

        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Newest layout version, 28 (0x1c). pack, unpack and load clamp a cutVer of 0, or one
        /// above this value, to it and pass the result to the appendices and nested objects.
        /// </summary>
        public static readonly uint CURRVERSION = 0x1c;
        public ulong ullMailGID;
        public int iMailTemplateID;
        public ulong ullMailToRoleID;
        public byte[] szMailToRolename;
        public int iDeliverTime;
        public int iExpireTime;
        public byte bSend;
        public byte bDelete;
        public byte bRead;
        /// <summary>
        /// Number of used entries in astAppendix. pack, unpack and visualize require it to lie
        /// between 0 and 20; load reads it without checking.
        /// </summary>
        public int iAppendixNum;
        public MailAppendix[] astAppendix;
        public byte[] szTitle;
        public byte[] szContent;
        public MailFunction stFunction;
        public MailUserBuff stUserBuff;
        /// <summary>
        /// Capacities in bytes, terminator included. pack refuses strings whose cstrlen reaches
        /// these values, unpack accepts prefixes from 1 up to them, and load reads exactly this
        /// many bytes for each string.
        /// </summary>
        public static readonly uint LENGTH_szMailToRolename = 48;
        public static readonly uint LENGTH_szTitle = 0x40;
        public static readonly uint LENGTH_szContent = 0x400;
        /// <summary>
        /// Does no work and always reports success; the constructor has already built every member.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Refuses a null or empty array, or a size larger than the array, and then packs through a
        /// TdrWriteBuf limited to size bytes. buffer and usedSize are assigned only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer != null) && ((buffer.GetLength(0) != 0) && (size <= buffer.GetLength(0))))
            {
                TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
                TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);
                type = this.pack(ref buf, cutVer);
                if (type == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    buffer = buf.getBeginPtr();
                    usedSize = buf.getUsedSize();
                }
                return type;
            }
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. The appendices,
            // stFunction and stUserBuff all receive this clamped value.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = destBuf.writeUInt64(this.ullMailGID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeInt32(this.iMailTemplateID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt64(this.ullMailToRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Reserves a 4-byte slot for the recipient name's length and fills it in once the name
            // and its terminator are written. Example: a 5-byte name makes bufLen 6, which is
            // written at stridTail.
            int stridTail = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int stridBase = destBuf.getUsedSize();
            // Names of 48 or more bytes are refused, because the terminator would not fit within
            // LENGTH_szMailToRolename.
            int len = TdrTypeUtil.cstrlen(this.szMailToRolename);
            if (len >= LENGTH_szMailToRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szMailToRolename, len);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The terminator is written separately, since writeCString receives only the len name
            // bytes.
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int bufLen = destBuf.getUsedSize() - stridBase;
            type = destBuf.writeUInt32((uint) bufLen, stridTail);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeInt32(this.iDeliverTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeInt32(this.iExpireTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(this.bSend);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(this.bDelete);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(this.bRead);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The count is written into the buffer first and only then checked. It must not be
            // negative, must not exceed the fixed limit of 20, and must not exceed the array's
            // actual length. If any check fails, the method returns with the count already in the
            // buffer.
            type = destBuf.writeInt32(this.iAppendixNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (0 > this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (20 < this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.astAppendix.Length < this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iAppendixNum appendices are written. Later slots are ignored, and
            // unpack reads back exactly the count written above.
            for (int i = 0; i < this.iAppendixNum; i++)
            {
                type = this.astAppendix[i].pack(ref destBuf, cutVer);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
            }
            // The title and the content reuse stridTail and stridBase for the same reserve, write
            // and fill-in sequence as the recipient name. Each fill-in must happen before the next
            // reserve, because that reserve overwrites stridTail.
            stridTail = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            stridBase = destBuf.getUsedSize();
            // The title may hold at most 63 bytes, so that it fits in 64 with its terminator.
            len = TdrTypeUtil.cstrlen(this.szTitle);
            if (len >= LENGTH_szTitle)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szTitle, len);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            bufLen = destBuf.getUsedSize() - stridBase;
            type = destBuf.writeUInt32((uint) bufLen, stridTail);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            stridTail = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            stridBase = destBuf.getUsedSize();
            // The content is limited in the same way, to 1023 bytes plus its terminator within
            // 1024.
            len = TdrTypeUtil.cstrlen(this.szContent);
            if (len >= LENGTH_szContent)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szContent, len);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            bufLen = destBuf.getUsedSize() - stridBase;
            type = destBuf.writeUInt32((uint) bufLen, stridTail);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The nested objects come last, in this order, each packing itself into the same
            // buffer.
            type = this.stFunction.pack(ref destBuf, cutVer);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = this.stUserBuff.pack(ref destBuf, cutVer);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Wraps the array in a TdrReadBuf limited to size bytes. usedSize is set on failure as
        /// well as on success.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer != null) && ((buffer.GetLength(0) != 0) && (size <= buffer.GetLength(0))))
            {
                TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
                TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
                type = this.unpack(ref buf, cutVer);
                usedSize = buf.getUsedSize();
                return type;
            }
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = srcBuf.readUInt64(ref this.ullMailGID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iMailTemplateID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt64(ref this.ullMailToRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Length prefix of the recipient name. It must fit in the bytes left in srcBuf, must
            // not exceed 48, and must be at least 1 so that the terminator fits.
            uint stridLen = 0;
            type = srcBuf.readUInt32(ref stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (stridLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when it is shorter than the prefix, and the new array is
            // exactly stridLen bytes long. A longer array is kept as it is.
            if (stridLen > this.szMailToRolename.GetLength(0))
            {
                if (stridLen <= LENGTH_szMailToRolename)
                {
                    this.szMailToRolename = new byte[stridLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > stridLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szMailToRolename, (int) stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The prefix must end on the terminator and must equal cstrlen + 1, so a zero earlier
            // in the string is refused. Example: prefix 6 with the bytes 'a','b',0,'c','d',0
            // fails, because cstrlen gives 2.
            if (this.szMailToRolename[((int) stridLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlenOfSzMailToRolename = TdrTypeUtil.cstrlen(this.szMailToRolename) + 1;
            if (stridLen != strlenOfSzMailToRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            type = srcBuf.readInt32(ref this.iDeliverTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iExpireTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bSend);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bDelete);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bRead);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iAppendixNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Applies the same 0 to 20 range as pack. Unlike pack, a too-short array is not an
            // error here. It is replaced by exactly iAppendixNum new MailAppendix objects, which
            // drops the earlier entries.
            if (0 > this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (20 < this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.astAppendix.Length < this.iAppendixNum)
            {
                this.astAppendix = new MailAppendix[this.iAppendixNum];
                for (int k = 0; k < this.iAppendixNum; k++)
                {
                    this.astAppendix[k] = new MailAppendix();
                }
            }
            // Reads only iAppendixNum entries. Slots beyond that count keep whatever they held
            // before.
            for (int j = 0; j < this.iAppendixNum; j++)
            {
                type = this.astAppendix[j].unpack(ref srcBuf, cutVer);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
            }
            // The title prefix goes through the same checks as the recipient name, with a cap of
            // 64 bytes.
            stridLen = 0;
            type = srcBuf.readUInt32(ref stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (stridLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (stridLen > this.szTitle.GetLength(0))
            {
                if (stridLen <= LENGTH_szTitle)
                {
                    this.szTitle = new byte[stridLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > stridLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szTitle, (int) stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (this.szTitle[((int) stridLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlenOfSzTitle = TdrTypeUtil.cstrlen(this.szTitle) + 1;
            if (stridLen != strlenOfSzTitle)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The content prefix goes through the same checks, with a cap of 1024 bytes.
            stridLen = 0;
            type = srcBuf.readUInt32(ref stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (stridLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (stridLen > this.szContent.GetLength(0))
            {
                if (stridLen <= LENGTH_szContent)
                {
                    this.szContent = new byte[stridLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > stridLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szContent, (int) stridLen);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (this.szContent[((int) stridLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strlenOfSzContent = TdrTypeUtil.cstrlen(this.szContent) + 1;
            if (stridLen != strlenOfSzContent)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The nested objects are read last, in the same order pack wrote them.
            type = this.stFunction.unpack(ref srcBuf, cutVer);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = this.stUserBuff.unpack(ref srcBuf, cutVer);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Applies the same argument checks as unpack, but goes through the fixed-layout load.
        /// usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer != null) && ((buffer.GetLength(0) != 0) && (size <= buffer.GetLength(0))))
            {
                TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
                TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
                type = this.load(ref buf, cutVer);
                usedSize = buf.getUsedSize();
                return type;
            }
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian handling on the caller's srcBuf before any read. Because srcBuf is
            // passed by ref, this setting stays in effect after the method returns. unpack makes
            // no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = srcBuf.readUInt64(ref this.ullMailGID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iMailTemplateID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt64(ref this.ullMailToRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // In the fixed layout the recipient name takes exactly 48 bytes, with no length prefix
            // and no terminator check. A shorter array is replaced with a 48-byte one.
            int length_szMailToRolename = (int) LENGTH_szMailToRolename;
            if (this.szMailToRolename.GetLength(0) < length_szMailToRolename)
            {
                this.szMailToRolename = new byte[LENGTH_szMailToRolename];
            }
            type = srcBuf.readCString(ref this.szMailToRolename, length_szMailToRolename);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iDeliverTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iExpireTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bSend);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bDelete);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = srcBuf.readUInt8(ref this.bRead);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // iAppendixNum is read here but not range-checked, and it does not limit the appendix
            // reads that follow.
            type = srcBuf.readInt32(ref this.iAppendixNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // This layout always carries all 20 appendix slots, whatever the count. The array is
            // widened to 20 fresh objects if it is shorter, and every slot is loaded in turn.
            if (this.astAppendix.Length < 20)
            {
                this.astAppendix = new MailAppendix[20];
                for (int k = 0; k < 20; k++)
                {
                    this.astAppendix[k] = new MailAppendix();
                }
            }
            for (int j = 0; j < 20; j++)
            {
                type = this.astAppendix[j].load(ref srcBuf, cutVer);
                if (type != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return type;
                }
            }
            // The title and the content follow at their full widths of 64 and 1024 bytes, again
            // without prefixes. Shorter arrays are replaced first.
            int length_szTitle = (int) LENGTH_szTitle;
            if (this.szTitle.GetLength(0) < length_szTitle)
            {
                this.szTitle = new byte[LENGTH_szTitle];
            }
            type = srcBuf.readCString(ref this.szTitle, length_szTitle);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            int length_szContent = (int) LENGTH_szContent;
            if (this.szContent.GetLength(0) < length_szContent)
            {
                this.szContent = new byte[LENGTH_szContent];
            }
            type = srcBuf.readCString(ref this.szContent, length_szContent);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The nested objects load last, in the same order as in pack and unpack.
            type = this.stFunction.load(ref srcBuf, cutVer);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = this.stUserBuff.load(ref srcBuf, cutVer);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Prints into a new TdrVisualBuf and returns its text in buffer even when a print step
        /// fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            type = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return type;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the fields in declaration order, each under its bracketed name. bRead is
            // shown as two hex digits and the other scalars in decimal.
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMailGID]", "{0:d}", this.ullMailGID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMailTemplateID]", "{0:d}", this.iMailTemplateID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMailToRoleID]", "{0:d}", this.ullMailToRoleID);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailToRolename]", this.szMailToRolename);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeliverTime]", "{0:d}", this.iDeliverTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", this.iExpireTime);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSend]", "{0:d}", this.bSend);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDelete]", "{0:d}", this.bDelete);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRead]", "0x{0:x2}", this.bRead);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAppendixNum]", "{0:d}", this.iAppendixNum);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // The count must lie between 0 and 20 here too. Otherwise printing stops with an error
            // right after the count line.
            if (0 > this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (20 < this.iAppendixNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Prints only the first iAppendixNum slots and skips any null slot. Each printed slot
            // gets a header line carrying its index, followed by the appendix's own fields.
            for (int i = 0; i < this.iAppendixNum; i++)
            {
                if (this.astAppendix[i] != null)
                {
                    type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAppendix]", i, true);
                    if (type != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return type;
                    }
                    // Nested output goes one level deeper unless indent is negative, in which case
                    // indent is passed on unchanged. Example: indent 2 prints the appendix fields
                    // at 3, while indent -1 stays -1.
                    if (0 > indent)
                    {
                        type = this.astAppendix[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        type = this.astAppendix[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (type != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return type;
                    }
                }
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", this.szTitle);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", this.szContent);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            // Each nested object gets a header line at the current indent, and its fields are
            // printed at the deeper indent chosen the same way as for appendices.
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFunction]", true);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (0 > indent)
            {
                type = this.stFunction.visualize(ref destBuf, indent, separator);
            }
            else
            {
                type = this.stFunction.visualize(ref destBuf, indent + 1, separator);
            }
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stUserBuff]", true);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            if (0 > indent)
            {
                type = this.stUserBuff.visualize(ref destBuf, indent, separator);
            }
            else
            {
                type = this.stUserBuff.visualize(ref destBuf, indent + 1, separator);
            }
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Checks the array and wraps it, but the buffer-level overload reads nothing.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.getSizeInfo(srcBuf, ref sizeInfo);
            return type;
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
