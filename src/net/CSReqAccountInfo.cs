/*
 * Serializes a request holding two null-terminated byte strings, szCodeVersion and szResVersion,
 * through the TDR buffer helpers. pack writes each string as a 4-byte length followed by its bytes
 * and a zero terminator, filling the length in after the string is written; unpack reads that
 * layout back and rejects any length that disagrees with the terminator. load instead reads two
 * fixed 20-byte fields without length prefixes, and visualize prints both strings. Each byte[]
 * overload wraps the array in a read or write buffer and delegates to the buffer overload, and
 * pack, unpack and load first clamp cutVer to the supported version range.
 */
namespace net
{
    public class CSReqAccountInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqAccountInfo()
        {
            // Both arrays start at 0x14 (20) bytes, the same as LENGTH_szCodeVersion and
            // LENGTH_szResVersion, so each holds up to 19 characters plus the terminator.
            this.szCodeVersion = new byte[0x14];
            this.szResVersion = new byte[0x14];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_NO_ERROR;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array; a smaller size
            // limits how much of the array the writer may use.
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success; on failure usedSize keeps the
            // caller's value.
            if (type == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means the current version; with BASEVERSION and
            // CURRVERSION both 1, every input ends up as 1, so the check below passes while the
            // two constants stay equal.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Remembers where the 4-byte length prefix starts; reserve skips those bytes so the
            // string can be written first and its length filled in at this offset afterwards.
            int usedSize = destBuf.getUsedSize();
            tdr_NO_ERROR = destBuf.reserve(4);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            int num2 = destBuf.getUsedSize();
            int num3 = TdrTypeUtil.cstrlen(this.szCodeVersion);
            // A length of 20 or more leaves no room for the terminator within the 20-byte field,
            // so at most 19 characters are sent.
            if (num3 >= 20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdr_NO_ERROR = destBuf.writeCString(this.szCodeVersion, num3);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            // The terminator is written explicitly and counted in the prefix: "1.0.3" has cstrlen
            // 5, a prefix value of 6, and takes 10 bytes in total.
            tdr_NO_ERROR = destBuf.writeUInt8(0);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            // The length is measured from just after the reserved slot, so it excludes the 4
            // prefix bytes; it is then written into that slot at the remembered offset.
            int usedLen = destBuf.getUsedSize() - num2;
            tdr_NO_ERROR = destBuf.writeUInt32((uint) usedLen, usedSize);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            // szResVersion uses the same prefixed layout, placed directly after the first field.
            int num6 = destBuf.getUsedSize();
            tdr_NO_ERROR = destBuf.reserve(4);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            int num7 = destBuf.getUsedSize();
            int num8 = TdrTypeUtil.cstrlen(this.szResVersion);
            if (num8 >= 20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdr_NO_ERROR = destBuf.writeCString(this.szResVersion, num8);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            tdr_NO_ERROR = destBuf.writeUInt8(0);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            int num9 = destBuf.getUsedSize() - num7;
            tdr_NO_ERROR = destBuf.writeUInt32((uint) num9, num6);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            return tdr_NO_ERROR;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, reporting how far reading got.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            uint num = 0;
            tdr_NO_ERROR = srcBuf.readUInt32(ref num);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            // The declared length must fit in the bytes still left to read.
            if (((int) num) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // An array shorter than the declared length is replaced by one of exactly that length
            // if the length is at most 20; longer lengths are rejected. An array already large
            // enough is reused, so bytes past the new string can remain from its earlier contents.
            if (((int) num) > this.szCodeVersion.GetLength(0))
            {
                if (num <= LENGTH_szCodeVersion)
                {
                    this.szCodeVersion = new byte[num];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A length of 0 is rejected because even an empty string carries its terminator,
            // making 1 the smallest valid prefix.
            if (1 > num)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdr_NO_ERROR = srcBuf.readCString(ref this.szCodeVersion, (int) num);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            // The last byte of the span must be zero and no earlier byte may be: for a prefix of
            // 6, bytes 0 to 4 are nonzero and byte 5 is zero, so cstrlen plus 1 equals 6.
            if (this.szCodeVersion[((int) num) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num2 = TdrTypeUtil.cstrlen(this.szCodeVersion) + 1;
            if (num != num2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The second field is read and checked exactly like the first.
            uint num3 = 0;
            tdr_NO_ERROR = srcBuf.readUInt32(ref num3);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            if (((int) num3) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) num3) > this.szResVersion.GetLength(0))
            {
                if (num3 <= LENGTH_szResVersion)
                {
                    this.szResVersion = new byte[num3];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > num3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdr_NO_ERROR = srcBuf.readCString(ref this.szResVersion, (int) num3);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            if (this.szResVersion[((int) num3) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int num4 = TdrTypeUtil.cstrlen(this.szResVersion) + 1;
            if (num3 != num4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return tdr_NO_ERROR;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Reads the raw fixed-width layout rather than the prefixed one pack writes: two
            // 20-byte fields back to back, with the reader's endian handling disabled before any
            // read.
            srcBuf.disableEndian();
            TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            int num = 20;
            // An array shrunk by an earlier unpack is grown back to 20 bytes so that the whole
            // field fits.
            if (this.szCodeVersion.GetLength(0) < num)
            {
                this.szCodeVersion = new byte[LENGTH_szCodeVersion];
            }
            tdr_NO_ERROR = srcBuf.readCString(ref this.szCodeVersion, num);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            int num2 = 20;
            if (this.szResVersion.GetLength(0) < num2)
            {
                this.szResVersion = new byte[LENGTH_szResVersion];
            }
            tdr_NO_ERROR = srcBuf.readCString(ref this.szResVersion, num2);
            if (tdr_NO_ERROR != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_NO_ERROR;
            }
            return tdr_NO_ERROR;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            // buffer receives the text even when printing failed, so it may then hold only the
            // first field.
            buffer = destBuf.getVisualBuf();
            return type;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed under its bracketed name; the first failure stops printing and
            // is returned.
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCodeVersion]", this.szCodeVersion);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szResVersion]", this.szResVersion);
            if (type != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return type;
            }
            return type;
        }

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
        /// Always reports that no size information is defined for this type; the byte[] overload
        /// only checks its arguments before reaching this.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public byte[] szCodeVersion;
        public byte[] szResVersion;
        /// <summary>
        /// Lowest and highest versions accepted as cutVer; both are 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity of each string field in bytes, terminator included; unpack rejects larger
        /// declared lengths.
        /// </summary>
        public static readonly uint LENGTH_szCodeVersion = 20;
        public static readonly uint LENGTH_szResVersion = 20;
    }
}
