/*
 * Serializes one family's betting record: a 64-bit family id, a count of money types, and up to
 * two nested SeasonBettingMoneyInfo entries. pack and unpack treat the count as the length of a
 * variable array: it must be 0 to 2, and exactly that many entries are processed. load, by
 * contrast, always reads two entries, whatever the count says. Nested entries are handled with the
 * same, already clamped cutVer. The constructor allocates the two-slot array so the loops find
 * objects in place, and unpack grows that array when it is too short.
 */
using System;

namespace net
{
    public class PlayerSeasonBettingFamily : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 11;
        public static readonly uint CURRVERSION = 11;
        /// <summary>
        /// 64-bit id, always the first value in the serialized record.
        /// </summary>
        public ulong ullFamilyGID;  //家族ID
        /// <summary>
        /// Decides how many astMoneyInfo entries pack, unpack and visualize process; the accepted
        /// values are 0, 1 or 2.
        /// </summary>
        public int iMoneyTypeCount; //每一个家族能够投注的种类下限0
        /// <summary>
        /// Its default capacity is two; entries beyond iMoneyTypeCount are kept in memory but not
        /// packed.
        /// </summary>
        public SeasonBettingMoneyInfo[] astMoneyInfo; //每一种投注的信息，使用数组保存
        public PlayerSeasonBettingFamily()
        {
            // Pre-filled with two instances so that pack, unpack and load can call into each slot
            // directly.
            astMoneyInfo = new SeasonBettingMoneyInfo[2];
            for (int i = 0; i < 2; ++i)
            {
                astMoneyInfo[i] = new SeasonBettingMoneyInfo();
            }
        }

        /// <summary>
        /// Returns success and does not reset the id, the count or the entries.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// On any error the caller's buffer and usedSize are left as they were. On success,
        /// usedSize covers the id, the count and the packed entries.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBf.getBeginPtr();
                usedSize = destBf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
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

            // The count is written before its range is checked, so a rejected count has already
            // been written, together with the id, when the error is returned.
            iRet = destBuf.writeInt32(iMoneyTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Out-of-range counts are refused: -1 gives TDR_ERR_MINUS_REFER_VALUE, and 3 gives
            // TDR_ERR_REFER_SURPASS_COUNT.
            if (0 > iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (2 < iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards against an array shorter than the count. For example, a length-1 array with
            // count 2 yields TDR_ERR_VAR_ARRAY_CONFLICT.
            if (astMoneyInfo.Length < iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iMoneyTypeCount entries are written. For example, count 1 emits the
            // id, the count and one entry of four integers.
            for (Int32 i0 = 0; i0 < iMoneyTypeCount; ++i0)
            {
                iRet = astMoneyInfo[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        /// <summary>
        /// usedSize is set from the read buffer even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBf, cutVer);
            usedSize = srcBf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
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

            iRet = srcBuf.readInt32(ref iMoneyTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same range rule as pack, checked after the count has already been stored in the
            // field.
            if (0 > iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (2 < iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is only replaced when it is too short, never shrunk. With count 2 and a
            // length-1 array, a fresh two-slot array replaces the old one. With a smaller count,
            // slots past it keep their previous values.
            if (astMoneyInfo.GetLength(0) < iMoneyTypeCount)
            {
                astMoneyInfo = new SeasonBettingMoneyInfo[iMoneyTypeCount];
                for (int i = 0; i < iMoneyTypeCount; ++i)
                {
                    astMoneyInfo[i] = new SeasonBettingMoneyInfo();
                }
            }
            for (Int32 i0 = 0; i0 < iMoneyTypeCount; ++i0)
            {
                // Each nested entry reads its own bytes from the shared read position, so the
                // entries must appear back to back.
                iRet = astMoneyInfo[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same checks and usedSize behaviour as the unpack wrapper, but it delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBf, cutVer);
            usedSize = srcBf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's buffer before the id is read.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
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

            iRet = srcBuf.readInt32(ref iMoneyTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // load does not range-check the count here and instead ensures two slots exist,
            // because it reads both entries unconditionally. For example, count 0 still consumes
            // two entries.
            if (astMoneyInfo.GetLength(0) < 2)
            {
                astMoneyInfo = new SeasonBettingMoneyInfo[2];
                for (int i = 0; i < 2; ++i)
                {
                    astMoneyInfo[i] = new SeasonBettingMoneyInfo();
                }
            }
            for (Int32 i0 = 0; i0 < 2; ++i0)
            {
                // Each nested load calls disableEndian again on the same buffer before reading its
                // four integers.
                iRet = astMoneyInfo[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        /// <summary>
        /// The string is assigned even if rendering stops on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBf, indent, separator);
            buffer = destBf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyTypeCount]", "{0:d}", iMoneyTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The range is checked only after the id and count have been printed, so an invalid
            // count returns an error with those two lines already in the output.
            if (0 > iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (2 < iMoneyTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Nested entries print one level deeper: indent 2 gives 3, while a negative indent is
            // passed through unchanged.
            int level0 = indent < 0 ? indent : indent + 1;
            for (Int32 i0 = 0; i0 < iMoneyTypeCount; ++i0)
            {
                // Null slots are skipped silently. For each remaining slot, an index header is
                // printed before the entry's own fields.
                if (null == astMoneyInfo[i0]) { continue; }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMoneyInfo]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = astMoneyInfo[i0].visualize(ref destBuf, level0, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Wrapper that checks size against the array before delegating.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
