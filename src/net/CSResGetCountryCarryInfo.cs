/*
 * Carries a response record of byte flags, int and uint counters, two ulong fields and a name of
 * at most 48 bytes, and converts it to and from bytes. pack and unpack share one layout in which
 * szBiaoJuFamilyName travels as a 4-byte length followed by the name bytes and a terminating zero.
 * load reads the same fields after calling disableEndian, but takes the name as a fixed 48-byte
 * block with no length. Each byte[] overload validates the array and delegates to the buffer
 * overload, and each step returns the first non-success code. visualize prints every field, and
 * getSizeInfo reports no size.
 */
namespace net
{
    public class CSResGetCountryCarryInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResGetCountryCarryInfo()
        {
            // The name array starts at the full 48 bytes, so unpack reallocates it only when a
            // shorter array has been assigned in its place, and load's length check normally
            // passes.
            szBiaoJuFamilyName = new byte[48];
        }

        /// <summary>
        /// With both bounds at 1, every cutVer that reaches the field code is 1: 0 and any larger
        /// value are clamped to it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bForceOpen;
        public uint dwLeftLeaveTime;
        public byte bCanJoin;
        public byte bCanTransport;
        public byte bCanChangeSilverCar;
        public uint dwFeeSilver;
        public int iUseBindSilverDiscount;
        public byte bSilverCarQuality;
        public int iApplyNumToday;
        public int iMaxApplyNumOneday;
        public int iNextCarryLeaveTime;
        public ulong ullBiaoJuFamilyGID;
        /// <summary>
        /// This bound counts the terminating zero: pack accepts at most 47 name bytes, unpack
        /// accepts a length prefix up to 48, and load always reads 48 bytes.
        /// </summary>
        public static readonly uint LENGTH_szBiaoJuFamilyName = 48;
        public byte[] szBiaoJuFamilyName;
        public uint dwInsureSilver;
        public byte bCanInsure;
        public int iInsureExpFactor;
        public byte bDisplayBatton;
        public byte bIsTotalHurted;
        public ulong ullNpcGID;
        public int iWeakCountryHPPercent;
        public int iTodayChangeNum;
        public int iMaxChangeNumPerDay;

        /// <summary>
        /// Sets nothing and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past the array's end, fails before anything is
            // written.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success; after an error the caller's values
            // stay as passed.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 selects the current version, and larger values are cut down to CURRVERSION.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // From here to the end, the write order is the wire layout that unpack reads back, so
            // a field added, removed or moved here must be changed the same way in unpack and
            // load.
            iRet = destBuf.writeUInt8(bForceOpen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLeftLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCanJoin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCanTransport);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCanChangeSilverCar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwFeeSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iUseBindSilverDiscount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bSilverCarQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iApplyNumToday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iMaxApplyNumOneday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iNextCarryLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullBiaoJuFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The name's length is known only after the string and its zero are written, so the
            // position is remembered and four bytes are reserved to be filled in afterwards.
            int szBiaoJuFamilyNameSizeInfoPos_ = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int szBiaoJuFamilyNameBeginPos_ = destBuf.getUsedSize();
            int szBiaoJuFamilyNameLen_ = TdrTypeUtil.cstrlen(szBiaoJuFamilyName);
            // cstrlen must stay below 48 so the name plus its zero fits the 48-byte bound; a
            // result of 47 is the largest accepted, and 48 returns TDR_ERR_STR_LEN_TOO_BIG.
            if (szBiaoJuFamilyNameLen_ >= LENGTH_szBiaoJuFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the cstrlen bytes before the terminator are copied here.
            iRet = destBuf.writeCString(szBiaoJuFamilyName, szBiaoJuFamilyNameLen_);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminating zero is written separately, which is why the size computed below is
            // one more than cstrlen.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The size is measured from the buffer positions and written back into the reserved
            // slot; a name whose cstrlen is 3 gives 3 + 1 = 4, exactly what unpack then expects.
            int szBiaoJuFamilyNameSize_ = destBuf.getUsedSize() - szBiaoJuFamilyNameBeginPos_;
            iRet = destBuf.writeUInt32((uint)szBiaoJuFamilyNameSize_, szBiaoJuFamilyNameSizeInfoPos_);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The fields after the name sit at offsets that shift with the name's length.
            iRet = destBuf.writeUInt32(dwInsureSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bCanInsure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iInsureExpFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bDisplayBatton);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bIsTotalHurted);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullNpcGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iWeakCountryHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iTodayChangeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iMaxChangeNumPerDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same array and size checks as pack, applied before any read.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even after a failed read, reporting how many bytes were consumed
            // before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The same cutVer clamping as pack, so both sides agree on version 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads follow pack's write order field for field; one mismatch would shift every
            // later field.
            iRet = srcBuf.readUInt8(ref bForceOpen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLeftLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanJoin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanTransport);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanChangeSilverCar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwFeeSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iUseBindSilverDiscount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSilverCarQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iApplyNumToday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxApplyNumOneday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNextCarryLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullBiaoJuFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reading mirrors pack: first the 4-byte length, then that many bytes including the
            // terminator.
            uint szBiaoJuFamilyNameLen_ = 0;
            iRet = srcBuf.readUInt32(ref szBiaoJuFamilyNameLen_);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A length larger than what remains fails before anything is copied; a prefix of 20
            // with 10 bytes left returns TDR_ERR_SHORT_BUF_FOR_READ.
            if ((int)szBiaoJuFamilyNameLen_ > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else
            {
                // The array grows only when the prefix exceeds its current length, and never past
                // 48; a prefix of 60 returns TDR_ERR_STR_LEN_TOO_BIG, and with the constructor's
                // 48-byte array no accepted length causes a reallocation.
                if ((int)szBiaoJuFamilyNameLen_ > szBiaoJuFamilyName.GetLength(0))
                {
                    if ((int)szBiaoJuFamilyNameLen_ <= LENGTH_szBiaoJuFamilyName)
                    {
                        szBiaoJuFamilyName = new byte[szBiaoJuFamilyNameLen_];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                // A zero length is refused because the field must at least hold its terminating
                // zero; this runs after the size checks, so a prefix of 0 reaches it.
                if (sizeof(byte) > szBiaoJuFamilyNameLen_)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                // Exactly the prefix length is read into the start of the array.
                iRet = srcBuf.readCString(ref szBiaoJuFamilyName, (int)szBiaoJuFamilyNameLen_);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The last byte covered by the length must be zero, so a name sent without its
                // terminator is rejected.
                if (szBiaoJuFamilyName[(int)szBiaoJuFamilyNameLen_ - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // cstrlen plus one must equal the prefix: with a prefix of 4, a cstrlen of 3
                // passes, while a cstrlen of 1 gives 2 and returns TDR_ERR_STR_LEN_CONFLICT.
                int szBiaoJuFamilyNameActualLen_ = TdrTypeUtil.cstrlen(szBiaoJuFamilyName) + 1;
                if (szBiaoJuFamilyNameLen_ != szBiaoJuFamilyNameActualLen_)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            // From here the reads continue in pack's order, at offsets that depend on the name's
            // length.
            iRet = srcBuf.readUInt32(ref dwInsureSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanInsure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iInsureExpFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDisplayBatton);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bIsTotalHurted);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullNpcGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iWeakCountryHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTodayChangeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxChangeNumPerDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is set even on failure, as in unpack.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the read buffer first; the field order is
            // the same, but the name section below differs.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bForceOpen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLeftLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanJoin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanTransport);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanChangeSilverCar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwFeeSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iUseBindSilverDiscount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSilverCarQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iApplyNumToday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxApplyNumOneday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNextCarryLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullBiaoJuFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // There is no length prefix here: a fixed 48-byte block is always read for the name,
            // after the array is grown to 48 if it is shorter. None of unpack's terminator or
            // length checks run.
            int szBiaoJuFamilyNameActualLen_ = (int)LENGTH_szBiaoJuFamilyName;
            if (szBiaoJuFamilyName.GetLength(0) < szBiaoJuFamilyNameActualLen_)
            {
                szBiaoJuFamilyName = new byte[LENGTH_szBiaoJuFamilyName];
            }

            iRet = srcBuf.readCString(ref szBiaoJuFamilyName, (int)szBiaoJuFamilyNameActualLen_);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Because the name block is always 48 bytes, the fields that follow sit at fixed
            // offsets, unlike in unpack.
            iRet = srcBuf.readUInt32(ref dwInsureSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCanInsure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iInsureExpFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDisplayBatton);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bIsTotalHurted);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullNpcGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iWeakCountryHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTodayChangeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxChangeNumPerDay);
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
            // buffer is assigned even when printing stopped at an error, so it then holds the
            // partial rendering.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Byte fields print as two hex digits, so 1 shows as 0x01; the int, uint and ulong
            // fields use {0:d} decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bForceOpen]", "0x{0:x2}", bForceOpen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLeftLeaveTime]", "{0:d}", dwLeftLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanJoin]", "0x{0:x2}", bCanJoin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanTransport]", "0x{0:x2}", bCanTransport);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanChangeSilverCar]", "0x{0:x2}", bCanChangeSilverCar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFeeSilver]", "{0:d}", dwFeeSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUseBindSilverDiscount]", "{0:d}", iUseBindSilverDiscount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSilverCarQuality]", "0x{0:x2}", bSilverCarQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyNumToday]", "{0:d}", iApplyNumToday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxApplyNumOneday]", "{0:d}", iMaxApplyNumOneday);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextCarryLeaveTime]", "{0:d}", iNextCarryLeaveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBiaoJuFamilyGID]", "{0:d}", ullBiaoJuFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The name is printed through printString, which takes the whole byte array rather
            // than a formatted value.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBiaoJuFamilyName]", szBiaoJuFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInsureSilver]", "{0:d}", dwInsureSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanInsure]", "0x{0:x2}", bCanInsure);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInsureExpFactor]", "{0:d}", iInsureExpFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDisplayBatton]", "0x{0:x2}", bDisplayBatton);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTotalHurted]", "0x{0:x2}", bIsTotalHurted);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNpcGID]", "{0:d}", ullNpcGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeakCountryHPPercent]", "{0:d}", iWeakCountryHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayChangeNum]", "{0:d}", iTodayChangeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxChangeNumPerDay]", "{0:d}", iMaxChangeNumPerDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // After these checks the call below always ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Reports that no size information is set, whatever the buffer contains, and leaves
        /// sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
