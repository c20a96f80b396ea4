/*
 * Converts a voice room member record to and from TDR buffers in two wire forms, and renders it as
 * text. pack and unpack use a compact form: each string carries a 4-byte size prefix, and only the
 * first bAccessIPCnt entries of the IP and port lists are sent. load reads a fixed-width form
 * instead, with full 48- and 128-byte string slots and all 16 list slots, after calling
 * disableEndian on its source. The byte-array overloads check the array, wrap it and delegate, and
 * the first failing step ends any call with its error.
 */
using System;

namespace net
{
    public class VoiceRoomMemberInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public ulong ullRoleID;
        /// <summary>
        /// Holds a zero-terminated byte string. pack accepts at most 47 bytes before the
        /// terminator, so the terminator still fits inside LENGTH_szRoleName.
        /// </summary>
        public byte[] szRoleName;
        public static readonly uint LENGTH_szRoleName = (48);
        /// <summary>
        /// The same rule applies here with a limit of 127 bytes before the terminator, so it fits
        /// inside LENGTH_szOpenID.
        /// </summary>
        public byte[] szOpenID;
        public static readonly uint LENGTH_szOpenID = (128);
        public uint dwMemberID;
        public ulong ullRoomKey;
        /// <summary>
        /// This one count sets the length of both aAccessIPList and aAccessPortList on the compact
        /// path. pack, unpack and visualize refuse any value above 16.
        /// </summary>
        public byte bAccessIPCnt;
        public uint[] aAccessIPList;
        public ushort[] aAccessPortList;
        public byte bOpenMic;
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Every array is allocated at full capacity, so pack can index up to the limits and load
        /// finds slots of the sizes it reads without reallocating.
        /// </summary>
        public VoiceRoomMemberInfo() {
            szRoleName = new byte[(48)];
            szOpenID = new byte[(128)];
            aAccessIPList = new uint[16];
            aAccessPortList = new ushort[16];
        }
        /// <summary>
        /// The constructor already allocates the arrays, so nothing is left to set up here.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// buffer and usedSize change only when packing succeeds; an invalid array or size is
        /// refused before writing.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION; both versions
            // are 1, so the result is always 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt64(ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Each string is framed the same way. A 4-byte size is reserved, then the string and a
            // zero byte are written, and the measured size is written back at the reserved
            // position. For a role name of three characters, 3 bytes plus the terminator give a
            // prefix of 4.
            int stVsiablesPackBeginPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int stElementPackedSizePos = 0;
            stElementPackedSizePos = destBuf.getUsedSize();
            // A length of 48 or more is refused, because the terminator would push the string past
            // LENGTH_szRoleName.
            int szRoleNameValidCount = TdrTypeUtil.cstrlen(szRoleName);
            if (szRoleNameValidCount >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szRoleName, szRoleNameValidCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The size is measured from just after the reserved prefix, so the prefix's own 4
            // bytes are not counted.
            int stVsiablesPackedSize = destBuf.getUsedSize()-stElementPackedSizePos;
            ret = destBuf.writeUInt32((uint)stVsiablesPackedSize, stVsiablesPackBeginPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int szOpenIDPackBeginPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int szOpenIDPackedSizePos = 0;
            szOpenIDPackedSizePos = destBuf.getUsedSize();
            // The open ID uses the same framing, refusing 128 or more bytes before the terminator.
            int szOpenIDValidCount = TdrTypeUtil.cstrlen(szOpenID);
            if (szOpenIDValidCount >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szOpenID, szOpenIDValidCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int szOpenIDPackedSize = destBuf.getUsedSize()-szOpenIDPackedSizePos;
            ret = destBuf.writeUInt32((uint)szOpenIDPackedSize, szOpenIDPackBeginPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt64(ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count goes out ahead of both lists, and each list then follows with exactly that
            // many entries.
            ret = destBuf.writeUInt8(bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Besides the limit of 16, the list in place must hold at least bAccessIPCnt entries.
            // A count of 5 against a 3-element array gives TDR_ERR_VAR_ARRAY_CONFLICT.
            if (16 < bAccessIPCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (aAccessIPList.Length < bAccessIPCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int aAccessIPListIter = 0; aAccessIPListIter < bAccessIPCnt; ++ aAccessIPListIter)
            {
                ret = destBuf.writeUInt32(aAccessIPList[aAccessIPListIter]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The port list takes its length from the IP count as well, so on the wire both lists
            // carry the same number of entries.
            if (16 < bAccessIPCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (aAccessPortList.Length < bAccessIPCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int aAccessPortListIter = 0; aAccessPortListIter < bAccessIPCnt; ++ aAccessPortListIter)
            {
                ret = destBuf.writeUInt16(aAccessPortList[aAccessPortListIter]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // bOpenMic closes the compact form as a single byte.
            ret = destBuf.writeUInt8(bOpenMic);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// usedSize is assigned even on failure, which shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // This reads the 4-byte size that pack wrote, which includes the terminator.
            uint szRoleNameSizeInfo = 0;
            ret = srcBuf.readUInt32(ref szRoleNameSizeInfo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A prefix claiming more bytes than remain in the source is refused before anything is
            // copied.
            if ((int)szRoleNameSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when the prefix is longer than its current length. Up to
            // LENGTH_szRoleName it is reallocated at the prefix size, and beyond that the record
            // fails; for example, a prefix of 60 gives TDR_ERR_STR_LEN_TOO_BIG.
            if (szRoleNameSizeInfo > szRoleName.GetLength(0))
            {
                if (szRoleNameSizeInfo > LENGTH_szRoleName)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                else
                {
                    szRoleName = new byte[(int)szRoleNameSizeInfo];
                }
            }
            // A prefix of 0 cannot even hold the terminator, so it is refused.
            if (1 > szRoleNameSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szRoleName, (int)szRoleNameSizeInfo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last byte covered by the prefix must be the zero terminator.
            if (szRoleName[szRoleNameSizeInfo - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // No zero may appear earlier: the counted length plus one must equal the prefix. So 4
            // bytes holding three non-zero bytes and a zero pass, while a zero in the second byte
            // fails.
            int szRoleNameValidCount = TdrTypeUtil.cstrlen(szRoleName);
            if (szRoleNameSizeInfo !=( szRoleNameValidCount + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The open ID goes through the same prefix, capacity, terminator and length checks,
            // bounded by LENGTH_szOpenID.
            uint szOpenIDSizeInfo = 0;
            ret = srcBuf.readUInt32(ref szOpenIDSizeInfo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)szOpenIDSizeInfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szOpenIDSizeInfo > szOpenID.GetLength(0))
            {
                if (szOpenIDSizeInfo > LENGTH_szOpenID)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                else
                {
                    szOpenID = new byte[(int)szOpenIDSizeInfo];
                }
            }
            if (1 > szOpenIDSizeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szOpenID, (int)szOpenIDSizeInfo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szOpenID[szOpenIDSizeInfo - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szOpenIDValidCount = TdrTypeUtil.cstrlen(szOpenID);
            if (szOpenIDSizeInfo !=( szOpenIDValidCount + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readUInt32(ref dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Unlike pack, a list shorter than the count is grown here rather than refused. A
            // count above 16 still fails.
            if (16 < bAccessIPCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (aAccessIPList.Length < bAccessIPCnt)
            {
                aAccessIPList = new uint[(int)bAccessIPCnt];
            }
            for (int aAccessIPListIter = 0; aAccessIPListIter < bAccessIPCnt; ++ aAccessIPListIter)
            {
                ret = srcBuf.readUInt32(ref aAccessIPList[aAccessIPListIter]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // All IP entries are read before any port, and the port list uses the same count.
            if (16 < bAccessIPCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if (aAccessPortList.Length < bAccessIPCnt)
            {
                aAccessPortList = new ushort[(int)bAccessIPCnt];
            }
            for (int aAccessPortListIter = 0; aAccessPortListIter < bAccessIPCnt; ++ aAccessPortListIter)
            {
                ret = srcBuf.readUInt16(ref aAccessPortList[aAccessPortListIter]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The trailing byte is read last, matching pack's order.
            ret = srcBuf.readUInt8(ref bOpenMic);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Same validation and wrapping as unpack, and usedSize is likewise reported even when load
        /// fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads the fixed-width form in field order: 8, 48, 128, 4, 8 and 1 bytes, then 16
        /// four-byte IPs, 16 two-byte ports and 1 more byte. That is 294 bytes, taking each integer
        /// at its type's width and each string at its full slot.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The whole 48-byte slot is read whatever the name's length. Unlike unpack, there is
            // no size prefix and no terminator check.
            int szRoleNameCount = System.Convert.ToInt32(48);
            if (szRoleName.GetLength(0) < szRoleNameCount)
            {
                szRoleName = new byte[LENGTH_szRoleName];
            }
            ret = srcBuf.readCString(ref szRoleName, szRoleNameCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The open ID likewise occupies its full 128-byte slot.
            int szOpenIDCount = System.Convert.ToInt32(128);
            if (szOpenID.GetLength(0) < szOpenIDCount)
            {
                szOpenID = new byte[LENGTH_szOpenID];
            }
            ret = srcBuf.readCString(ref szOpenID, szOpenIDCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // In this form the count does not limit the reads below: all 16 IP slots and all 16
            // port slots are read after it.
            ret = srcBuf.readUInt8(ref bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A list shorter than 16 is replaced so that every one of the 16 slots can be read
            // into.
            if (aAccessIPList.Length< 16)
            {
                aAccessIPList = new uint[16];
            }
            for (int aAccessIPListIter = 0; aAccessIPListIter < 16; ++ aAccessIPListIter)
            {
                ret = srcBuf.readUInt32(ref aAccessIPList[aAccessIPListIter]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (aAccessPortList.Length< 16)
            {
                aAccessPortList = new ushort[16];
            }
            for (int aAccessPortListIter = 0; aAccessPortListIter < 16; ++ aAccessPortListIter)
            {
                ret = srcBuf.readUInt16(ref aAccessPortList[aAccessPortListIter]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt8(ref bOpenMic);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Output is built in a fresh TdrVisualBuf and copied to buffer even when printing stops on
        /// an error, so buffer may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hotBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref hotBuf, indent, separator);
            buffer = hotBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Wide integers print in decimal, while byte fields further down print as two hex
            // digits; for example, a count of 3 shows as 0x03.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMemberID]", "{0:d}", dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoomKey]", "{0:d}", ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAccessIPCnt]", "0x{0:x2}", bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A count above 16 stops printing before either list header is written.
            if (16 < bAccessIPCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Each list prints as a printArray header, then one decimal value and a space for each
            // live entry, then the separator. For example, two ports 80 and 443 print as "80 443 "
            // followed by the separator.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aAccessIPList]", (int)bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i=0; i<bAccessIPCnt; ++i)
            {
                ret = destBuf.sprintf("{0:d} ",aAccessIPList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (16 < bAccessIPCnt)
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // The port list is printed with the IP count, as it is on the compact wire form.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aAccessPortList]", (int)bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i=0; i<bAccessIPCnt; ++i)
            {
                ret = destBuf.sprintf("{0:d} ",aAccessPortList[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpenMic]", "0x{0:x2}", bOpenMic);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The array is checked and wrapped, but the delegated overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // public class VoiceRoomMemberInfo : IPackable, IUnpackable, tsf4g_csharp_interface
} // namespace net
