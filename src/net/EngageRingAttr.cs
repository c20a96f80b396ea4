/*
 * Serializes a record holding a name count and up to two fixed-capacity byte-string names for a
 * binary wire format. It can also render the record as readable text. Each byte[] entry point
 * checks its buffer, wraps it in a TdrReadBuf or TdrWriteBuf and delegates to the overload taking
 * that reader or writer. pack and unpack share one layout: a one-byte count, then each name with a
 * four-byte length prefix. load uses a different layout: it reads the count and then two fixed
 * 48-byte slots, whatever the count says. Every method returns the first non-success TdrError it
 * meets and stops there.
 */
namespace net
{
    public class EngageRingAttr : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Gives both slots their full 48-byte capacity up front, so load and unpack can reuse them
        /// and do not need to allocate on a normal read.
        /// </summary>
        public EngageRingAttr()
        {
            this.aszMemberName = new byte[2][];
            for (int i = 0; i < 2; i++)
            {
                this.aszMemberName[i] = new byte[LENGTH_aszMemberName];
            }
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the buffer, then delegates to the reader
        /// overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(buf, ref sizeInfo);
        }

        /// <summary>
        /// Always reports that no size info is defined for this record, so callers cannot get a
        /// length this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is set even when load fails, so on error it tells how many bytes were consumed
        /// before the failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            errorType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Switches the reader with disableEndian before any field is read; unpack does not make
        /// this call.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current version. BASEVERSION and
            // CURRVERSION are both 1, so every accepted cutVer ends up as 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorType = srcBuf.readUInt8(ref this.bNameCnt);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            // Rebuilds the outer array only when it has fewer than two entries. The one-byte
            // placeholders are then replaced by the 48-byte check in the loop below.
            if (this.aszMemberName.Length < 2)
            {
                this.aszMemberName = new byte[2][];
                for (int j = 0; j < 2; j++)
                {
                    this.aszMemberName[j] = new byte[1];
                }
            }
            // Both slots are read here, even when bNameCnt is 0 or 1, because this layout stores
            // two fixed slots instead of length-prefixed strings.
            for (int i = 0; (i < 2); i++)
            {
                int num3 = (int) LENGTH_aszMemberName;
                if (this.aszMemberName[i].GetLength(0) < num3)
                {
                    this.aszMemberName[i] = new byte[48];
                }
                errorType = srcBuf.readCString(ref this.aszMemberName[i], num3);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            return errorType;
        }

        /// <summary>
        /// On success, buffer is replaced with the writer's begin pointer and usedSize is set; on
        /// failure neither is touched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            errorType = this.pack(ref destBuf, cutVer);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errorType;
        }

        /// <summary>
        /// For each of the first bNameCnt names, writes a four-byte length, then the characters,
        /// then a zero terminator.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = destBuf.writeUInt8(this.bNameCnt);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The count byte has already been written when this check runs. A count above 2 stops
            // packing with that byte already in the buffer.
            if (2 < this.bNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.aszMemberName.Length < this.bNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            int i = 0;
            while (i < this.bNameCnt)
            {
                // Records the offset where the length prefix will go, then reserves four bytes for
                // it so the length can be filled in once the string is written.
                int usedSize = destBuf.getUsedSize();
                error = destBuf.reserve(4);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
                int num3 = destBuf.getUsedSize();
                int n = TdrTypeUtil.cstrlen(this.aszMemberName[i]);
                // cstrlen gives the length up to the first zero byte, so a name may hold at most
                // 47 characters to leave room for the terminator in a 48-byte field.
                if (n >= ((long)LENGTH_aszMemberName))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                error = destBuf.writeCString(this.aszMemberName[i], n);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
                error = destBuf.writeUInt8(0);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
                // Back-fills the reserved prefix with the bytes written after it, terminator
                // included. For "abc", 3 characters plus 1 terminator give a prefix of 4.
                int num4 = destBuf.getUsedSize() - num3;
                error = destBuf.writeUInt32((uint)num4, usedSize);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
                i++;
            }
            return error;
        }

        /// <summary>
        /// Like load, usedSize is set even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            errorType = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorType = srcBuf.readUInt8(ref this.bNameCnt);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            // A count above 2 is rejected before any name is read, so no slot beyond the second is
            // ever touched.
            if (2 < this.bNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // When the array is shorter than the count, it is replaced by exactly bNameCnt
            // placeholder slots; each one is enlarged below to the length the prefix gives.
            if (this.aszMemberName.Length < this.bNameCnt)
            {
                this.aszMemberName = new byte[this.bNameCnt][];
                for (int j = 0; j < this.bNameCnt; j++)
                {
                    this.aszMemberName[j] = new byte[1];
                }
            }
            for (int i = 0; i < this.bNameCnt; i++)
            {
                uint num3 = 0;
                errorType = srcBuf.readUInt32(ref num3);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
                // The prefix must not claim more bytes than are left in the reader; this stops a
                // read past the end of the input.
                if (num3 > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // A slot is reallocated only when it is too small. A prefix above 48 fails even if
                // a larger slot already exists.
                if (num3 > this.aszMemberName[i].GetLength(0))
                {
                    if (num3 <= LENGTH_aszMemberName)
                    {
                        this.aszMemberName[i] = new byte[num3];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                // A zero prefix is rejected because even an empty name needs its terminator byte.
                if (1 > num3)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                errorType = srcBuf.readCString(ref this.aszMemberName[i], (int)num3);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
                // The last byte covered by the prefix must be the terminator.
                if (this.aszMemberName[i][(int)num3 - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // The prefix must match the string exactly. "abc\0" with prefix 4 passes, but
                // "ab\0\0" with prefix 4 gives cstrlen 2 plus 1, which is 3, and fails as a length
                // conflict.
                int n = TdrTypeUtil.cstrlen(this.aszMemberName[i]) + 1;
                if (num3 != n)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            return errorType;
        }

        /// <summary>
        /// The text collected so far is handed back even when visualizing stops on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNameCnt]", "0x{0:x2}", new object[] { this.bNameCnt });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The count is printed before it is checked, so an out-of-range count still shows up
            // in the output before the error.
            if (2 < this.bNameCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.bNameCnt; i++)
            {
                error = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszMemberName]", i, this.aszMemberName[i]);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// With BASEVERSION equal to CURRVERSION, no field here is version-gated.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of names that pack, unpack and visualize process; any value above 2 is rejected
        /// as TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bNameCnt;

        /// <summary>
        /// Each entry is a zero-terminated byte string; only bytes up to the first zero count as
        /// the name.
        /// </summary>
        public byte[][] aszMemberName;

        /// <summary>
        /// Capacity of one name slot in bytes, terminator included; it is both the upper limit for
        /// a length prefix and the fixed slot size in load.
        /// </summary>
        public static readonly uint LENGTH_aszMemberName = 48;
    }
}
