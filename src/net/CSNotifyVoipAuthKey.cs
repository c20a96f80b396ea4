
/*
 * Holds a record of four 32-bit values, a length-prefixed byte key of up to 10240 bytes and a
 * final 32-bit value, and converts it to and from binary buffers and a readable text dump. Each
 * byte-array entry point (pack, unpack, load, getSizeInfo) checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the overload of the same name, which does the
 * field-by-field work. pack and unpack share a variable layout in which only nAuthKeyLen key bytes
 * follow the length. load instead reads a fixed layout that always holds all 10240 key slots.
 * Every step stops at the first error code it gets and returns it, so a failed call can leave
 * fields or output partly written.
 */
namespace net
{
    /// <summary>
    /// The field order in pack, unpack, load and visualize must match; reordering one of them
    /// without the others breaks round trips.
    /// </summary>
    public class CSNotifyVoipAuthKey : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyVoipAuthKey()
        {
            // Preallocates the key at its 10240-byte maximum, so pack's capacity check passes for
            // any legal length and load's loop has every slot it indexes.
            szAuthKey = new byte[10240];
        }
        /// <summary>
        /// Both versions are 1, and the cutVer a caller passes is clamped against them before any
        /// field is written or read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// There is nothing to initialise, so this always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size beyond the array's length, before anything is
        /// written. On success the caller's buffer reference becomes what getBeginPtr returns and
        /// usedSize gets the byte count. On failure neither one is touched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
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
            // A cutVer of 0, or one above CURRVERSION, means the current version: 0 becomes 1, and
            // 7 also becomes 1.
            if ((0 == cutVer || CSNotifyVoipAuthKey.CURRVERSION < cutVer))
            {
                cutVer = CSNotifyVoipAuthKey.CURRVERSION;
            }
            // Versions below BASEVERSION are refused before any byte is written.
            if (CSNotifyVoipAuthKey.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Layout: four uint32 values, a uint16 key length, that many key bytes, then
            // dwExpireTime.
            ret = destBuf.writeUInt32(dwMainSvrUrl1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwMainSvrUrl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwSlaveSvrUrl1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwSlaveSvrUrl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The length is written before it is checked, so on either of the two error returns
            // below, the buffer already holds the first 16 + 2 = 18 bytes of this record.
            ret = destBuf.writeUInt16(nAuthKeyLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // First caps the declared length at the 10240-byte maximum. Then it checks that
            // szAuthKey really holds that many bytes, because a caller may have put a shorter
            // array in the public field.
            if ((ushort)10240 < nAuthKeyLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (szAuthKey.Length < nAuthKeyLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first nAuthKeyLen bytes are written. With nAuthKeyLen 3 the whole record is
            // 16 + 2 + 3 + 4 = 25 bytes.
            for (int i = 0; i < nAuthKeyLen; ++i)
            {
                ret = destBuf.writeUInt8(szAuthKey[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.writeUInt32(dwExpireTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }


        /// <summary>
        /// Uses the same buffer checks as pack. usedSize is set to the bytes consumed even when the
        /// inner unpack fails, so it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer || CSNotifyVoipAuthKey.CURRVERSION < cutVer))
            {
                cutVer = CSNotifyVoipAuthKey.CURRVERSION;
            }
            if (CSNotifyVoipAuthKey.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwMainSvrUrl1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwMainSvrUrl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwSlaveSvrUrl1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwSlaveSvrUrl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref nAuthKeyLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A length above 10240 is refused before any key byte is read.
            if ((ushort)10240 < nAuthKeyLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows szAuthKey only when it is shorter than the incoming length. A longer array is
            // kept as it is, so bytes past nAuthKeyLen may still hold earlier contents.
            if (szAuthKey.Length < nAuthKeyLen)
            {
                szAuthKey = new byte[nAuthKeyLen];
            }
            for (int i = 0; i < nAuthKeyLen; ++i)
            {
                ret = srcBuf.readUInt8(ref szAuthKey[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt32(ref dwExpireTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }


        /// <summary>
        /// Has the same wrapper shape as unpack but hands off to the fixed-layout load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader before any field is read.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer || CSNotifyVoipAuthKey.CURRVERSION < cutVer))
            {
                cutVer = CSNotifyVoipAuthKey.CURRVERSION;
            }
            if (CSNotifyVoipAuthKey.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref dwMainSvrUrl1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwMainSvrUrl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwSlaveSvrUrl1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwSlaveSvrUrl2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // nAuthKeyLen is read but does not bound the key here. load always reads all 10240 key
            // bytes, so a load record is 16 + 2 + 10240 + 4 = 10262 bytes.
            ret = srcBuf.readUInt16(ref nAuthKeyLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Regrows the array to the full 10240 if it is shorter, because the loop below indexes
            // every slot.
            if (szAuthKey.Length < 10240)
            {
                szAuthKey = new byte[10240];
            }
            for (int i = 0; i < 10240; ++i)
            {
                ret = srcBuf.readUInt8(ref szAuthKey[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt32(ref dwExpireTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text to buffer even when a step fails,
        /// so the caller still gets a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMainSvrUrl1]", "{0:d}", new object[] { dwMainSvrUrl1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMainSvrUrl2]", "{0:d}", new object[] { dwMainSvrUrl2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSlaveSvrUrl1]", "{0:d}", new object[] { dwSlaveSvrUrl1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSlaveSvrUrl2]", "{0:d}", new object[] { dwSlaveSvrUrl2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAuthKeyLen]", "{0:d}", new object[] { nAuthKeyLen });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Applies the same 10240 cap as pack and unpack, checked before the key is printed.
            if ((ushort)10240 < nAuthKeyLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szAuthKey]", (int)nAuthKeyLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Each key byte prints as two lowercase hex digits with a 0x prefix, so 10 becomes
            // 0x0a. No separator comes between bytes, and a single separator follows the whole
            // array.
            for (int i = 0; i < nAuthKeyLen; ++i)
            {
                ret = destBuf.sprintf("0x{0:x2}", new object[] { szAuthKey[i] });
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", new object[] { separator });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExpireTime]", "{0:d}", new object[] { dwExpireTime });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Checks the buffer like the other wrappers, but the inner overload always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// pack, unpack and load serialize these fields in exactly this order.
        /// </summary>
        public uint dwMainSvrUrl1;
        public uint dwMainSvrUrl2;
        public uint dwSlaveSvrUrl1;
        public uint dwSlaveSvrUrl2;
        /// <summary>
        /// Gives the number of meaningful bytes in szAuthKey for pack, unpack and visualize, at
        /// most 10240. load reads it but still fills all 10240 slots.
        /// </summary>
        public ushort nAuthKeyLen;
        public byte[] szAuthKey;
        public uint dwExpireTime;

    }
}
