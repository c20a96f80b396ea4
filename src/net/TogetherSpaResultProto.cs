/*
 * Defines three message records that turn public fields into bytes and back using the Tdr buffer
 * classes: a star rating about another role, a reward block, and a result notice that carries
 * another role's id, its name and an optional reward block. Each type writes its fields in a fixed
 * order through TdrWriteBuf in pack, reads them in that same order through TdrReadBuf in unpack or
 * load, and renders them as text through TdrVisualBuf in visualize. The byte-array overloads only
 * check the array, wrap it and hand off to the buffer overloads, which do the field work.
 * CSNotifyTogetherSpaResult holds a TogetherSpaAwardData and calls its pack, unpack, load and
 * visualize on the same buffer, so the two must agree on layout.
 */
using System;

namespace net
{
    /// <summary>
    /// On the wire in pack and unpack this is always 10 bytes: an unsigned 64-bit role id followed
    /// by a signed 16-bit star count, with no length prefix and no fields that depend on the
    /// version.
    /// </summary>
    public class CSJudgeTogetherSpaStar : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both fields start at zero, so a new instance packs as an id of 0 and a count of 0.
        /// </summary>
        public CSJudgeTogetherSpaStar()
        {
            ullTargetRoleID = 0;
            iStarNum = 0;
        }

        /// <summary>
        /// Both versions are 1, so every cutVer that gets past the check in pack, unpack and load
        /// is treated as 1, and no field is written or read only for some versions.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Returns success without touching any field; the defaults come only from the constructor,
        /// so calling this does not reset an instance that has already been unpacked into.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array or a size larger than the array, then packs through the
        /// TdrWriteBuf overload; only on success are the buffer's start array and the byte count
        /// copied back, so on failure buffer and usedSize stay as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and any cutVer above CURRVERSION is lowered
            // to it; for example 0 and 7 both become 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The order of writes here is the wire order, and unpack and load read in that same
            // order, so reordering or inserting a field must be done in all three methods.
            ret = destBuf.writeUInt64(ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iStarNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Unlike the pack wrapper, this sets usedSize even when decoding fails, reporting how far
        /// the reader got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            // Reading stops at the first failure and later fields keep their previous values, so a
            // failed unpack can leave the object partly overwritten.
            ret = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iStarNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Applies the same array checks as unpack, but hands off to load, which reads the same
        /// fields after changing the reader's endian setting.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Turns off endian handling on the given reader before reading; for this type that is
            // the only difference from unpack.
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

            ret = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iStarNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns its string even when printing
        /// stopped part way, so buffer may hold a partial dump alongside an error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf stVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref stVisualBuf, indent, separator);
            buffer = stVisualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed under its bracketed name with the decimal format {0:d}; indent
            // and separator are passed through as given.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStarNum]", "{0:d}", iStarNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Checks that the array is not empty and that size fits inside it, then wraps the array
        /// and hands off to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and without setting
        /// sizeInfo, so callers cannot learn a record length for this type this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Takes the first 8 bytes of the packed record.
        /// </summary>
        public UInt64 ullTargetRoleID;      // 对方ID
        /// <summary>
        /// Takes bytes 8 and 9; no range check is made, so negative counts are packed and unpacked
        /// as they are.
        /// </summary>
        public Int16 iStarNum;      // 此次夫妻活动，对方打了几颗星
    }

    /// <summary>
    /// A fixed 26-byte record: two Int64 values (8 + 8), one Int32 (4) and three Int16 values (2 +
    /// 2 + 2). CSNotifyTogetherSpaResult packs it, loads it and prints it as part of its own data.
    /// </summary>
    public class TogetherSpaAwardData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// All six fields start at zero, so a new instance packs as 26 bytes that encode zero
        /// values.
        /// </summary>
        public TogetherSpaAwardData()
        {
            llAwardExp = 0;
            llAwardBindSilver = 0;
            iAwardAffinity = 0;
            iQteAddPercent = 0;
            iMarrigeAddPercent = 0;
            iJieyiAddPercent = 0;
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Uses the same wrapper rule as the other types: only a successful pack writes back buffer
        /// and usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

            // Offsets within the record: 0 and 8 for the two 64-bit values, 16 for the 32-bit
            // value, then 20, 22 and 24 for the three 16-bit values.
            ret = destBuf.writeInt64(llAwardExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt64(llAwardBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iAwardAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iQteAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iMarrigeAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iJieyiAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the same 26 bytes in the same order. Nothing is range-checked, so each Int16 field
        /// accepts any value, negatives included.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            ret = srcBuf.readInt64(ref llAwardExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llAwardBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iAwardAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iQteAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iMarrigeAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iJieyiAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// CSNotifyTogetherSpaResult.load calls this with its own reader, so these 26 bytes are
        /// read straight after that record's flag byte.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            ret = srcBuf.readInt64(ref llAwardExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llAwardBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iAwardAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iQteAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iMarrigeAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iJieyiAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf stVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref stVisualBuf, indent, separator);
            buffer = stVisualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the six fields in wire order, each with the decimal format; the first failed
        /// print ends the dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAwardExp]", "{0:d}", llAwardExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llAwardBindSilver]", "{0:d}", llAwardBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardAffinity]", "{0:d}", iAwardAffinity);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQteAddPercent]", "{0:d}", iQteAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMarrigeAddPercent]", "{0:d}", iMarrigeAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJieyiAddPercent]", "{0:d}", iJieyiAddPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Makes the same length-only array check as the other getSizeInfo wrappers before handing
        /// off.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Like the other types, this always reports that no size information is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public Int64 llAwardExp;                // 增加经验
        public Int64 llAwardBindSilver;         // 增加金钱
        public Int32 iAwardAffinity;            // 增加亲密度
        public Int16 iQteAddPercent;            // QTE翻倍百分比
        public Int16 iMarrigeAddPercent;        // 结婚奖励翻倍百分比
        public Int16 iJieyiAddPercent;          // 结拜奖励翻倍百分比
    }

    /// <summary>
    /// In pack and unpack the length varies: an 8-byte role id, then a 4-byte length followed by
    /// the name bytes and a zero terminator, then a flag byte, then the 26-byte award record only
    /// when the flag equals 1. load instead expects a fixed layout with a 48-byte name field and
    /// the award record always present.
    /// </summary>
    public class CSNotifyTogetherSpaResult : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 48-byte name array and an empty award record so that pack, unpack and load
        /// can use both at once; the id and the flag keep their default of 0, so a new instance
        /// packs without award data.
        /// </summary>
        public CSNotifyTogetherSpaResult()
        {
            szTargetRolename = new Byte[48];
            stAwardData = new TogetherSpaAwardData();
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// This is the name storage size, including the terminator; pack therefore accepts at most
        /// 47 name bytes.
        /// </summary>
        public static readonly UInt32 LENGTH_szTargetRolename = 48;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

            ret = destBuf.writeUInt64(ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Notes where the length prefix goes and reserves 4 bytes for it, because the length
            // is known only after the string is written; the prefix is written at this offset
            // further down.
            int iDataOff_szTargetRolename = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int iDataPos_szTargetRolename = destBuf.getUsedSize();

            // The name length comes from TdrTypeUtil.cstrlen over the array; a length of 48 or
            // more is refused, so the name plus its terminator takes at most 48 bytes.
            int iStrLen_szTargetRolename = TdrTypeUtil.cstrlen(szTargetRolename);
            if (iStrLen_szTargetRolename >= (int)LENGTH_szTargetRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szTargetRolename, iStrLen_szTargetRolename);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8((Byte)0); // 字符串结束符
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The stored length counts the name bytes plus the terminator; for example, a 3-byte
            // name gets a prefix of 4 followed by 4 bytes, 8 bytes in all for this field.
            int iElemUseSize_szTargetRolename = destBuf.getUsedSize() - iDataPos_szTargetRolename;
            ret = destBuf.writeUInt32((UInt32)iElemUseSize_szTargetRolename, iDataOff_szTargetRolename);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // The flag is always written as its own byte. Only the exact value 1 adds the award
            // record, so any other value, 2 included, sends no award data.
            ret = destBuf.writeUInt8(bHaveAwardFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (1 == bHaveAwardFlag)
            {
                // The nested record goes into the same buffer with the cutVer already adjusted
                // above, straight after the flag byte.
                ret = stAwardData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            ret = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }



                // The 4-byte prefix gives the stored name size including its terminator, and it is
                // checked against the unread bytes before anything is copied.
                UInt32 stSize_szTargetRolename = 0;
                ret = srcBuf.readUInt32(ref stSize_szTargetRolename);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if (stSize_szTargetRolename > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }


                // The array only grows, and never past 48 bytes: a size of 60 is rejected as too
                // big, while a smaller size reuses the current array, so bytes after the
                // terminator may remain from an earlier value.
                if (stSize_szTargetRolename > szTargetRolename.GetLength(0))
                {
                    if (stSize_szTargetRolename > LENGTH_szTargetRolename)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    szTargetRolename = new Byte[stSize_szTargetRolename];
                }


                // A size of 0 is refused, because even an empty name must carry its terminator.
                if (1 > stSize_szTargetRolename)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                ret = srcBuf.readCString(ref szTargetRolename, (int)stSize_szTargetRolename);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // The last declared byte must be zero, and below, cstrlen plus one must equal the
                // declared size, which rejects zeros inside the name; for example, size 4 with
                // bytes B,o,b,0 passes, but B,o,0,0 gives 2 + 1 = 3 and fails.
                if (0 != szTargetRolename[stSize_szTargetRolename - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; // 字符串结束符不为0
                }

                Int32 iStrLen_szTargetRolename = TdrTypeUtil.cstrlen(szTargetRolename) + 1;
                if (stSize_szTargetRolename != iStrLen_szTargetRolename)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; // 字符串实际长度与标记长度不符
                }


            // As in pack, only a flag value of 1 means an award record follows; otherwise
            // stAwardData keeps whatever it held before, so callers should test the flag rather
            // than the record.
            ret = srcBuf.readUInt8(ref bHaveAwardFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (1 == bHaveAwardFlag)
            {
                ret = stAwardData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }


            return ret;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            // load reads a fixed layout: after the id come exactly 48 name bytes with no length
            // prefix and no terminator checks, then the flag, then the award record.
            ret = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Here the name field is always 48 bytes; the array is replaced with a 48-byte one
            // only if it is shorter than that.
            UInt32 iCount_szTargetRolename = 48;


                if (szTargetRolename.GetLength(0) < iCount_szTargetRolename)
                {
                    szTargetRolename = new Byte[LENGTH_szTargetRolename];
                }
                ret = srcBuf.readCString(ref szTargetRolename, (int)iCount_szTargetRolename);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            ret = srcBuf.readUInt8(ref bHaveAwardFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Unlike unpack, this loads the award record whatever the flag holds, so in this
            // layout its 26 bytes are always present.
            ret = stAwardData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same wrapper as the other types: the string comes back even if printing stopped
        /// part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf stVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref stVisualBuf, indent, separator);
            buffer = stVisualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The name is printed from the byte array with printString rather than with the
            // decimal format used for the numbers.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetRolename]", szTargetRolename);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHaveAwardFlag]", "{0:d}", bHaveAwardFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The award record is shown only when the flag is 1: first a header line for it, then
            // its fields one level deeper, except that a negative indent is passed down unchanged.
            if (1 == bHaveAwardFlag)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = stAwardData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = stAwardData.visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;
        }
        /// <summary>
        /// Checks only the array length against size, as in the other types, then hands off.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this variable-length record also has no
        /// size lookup.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public UInt64 ullTargetRoleID;              // 对方
        /// <summary>
        /// Holds a zero-terminated name. pack stops at the first zero byte, and after unpack the
        /// array may be longer than the name, so readers must stop at the first zero.
        /// </summary>
        public Byte[] szTargetRolename;             // 对方的名字
        /// <summary>
        /// pack, unpack and visualize treat only the value 1 as set; load reads it but does not use
        /// it to decide whether to read the award record.
        /// </summary>
        public Byte bHaveAwardFlag;                 // 是否有奖励
        /// <summary>
        /// The constructor creates this record once, and decoding fills it in place rather than
        /// replacing it.
        /// </summary>
        public TogetherSpaAwardData stAwardData;        // 从本次亲密互动中获得的奖励
    }
}
