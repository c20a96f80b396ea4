/*
 * Stores one ranking entry: a header of type, world, group, GID and time values, plus a count bCnt
 * and an array of RankValueDB records. It supports TDR pack, unpack and load, and text output. The
 * byte[] wrappers validate and wrap the buffer. The buffer overloads then write or read the header
 * and pass the same clamped cutVer down to each RankValueDB, so nested records follow this type's
 * version. pack, unpack and visualize handle only the first bCnt entries, capped at 10, while load
 * always reads ten. astRankValueList is shared state that unpack and load may replace with a new
 * array.
 */
using System;
namespace net
{

    public class tbGlobalRankData : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// Preallocates ten RankValueDB objects, so every slot up to the cap of 10 holds an object
        /// before anything is packed, loaded or printed. This bound must stay in step with the 10
        /// used by the other methods.
        /// </summary>
        public tbGlobalRankData()
        {
         astRankValueList = new RankValueDB[10];
            for (int i = 0; i < 10; ++i)
            {
                astRankValueList[i] = new RankValueDB();
            }

        }

        /// <summary>
        /// Both equal 4. This is also the cutVer that RankValueDB entries receive when the caller
        /// passes 0 or anything above 4.
        /// </summary>
        public readonly static UInt32 BASEVERSION = 4;
        public readonly static UInt32 CURRVERSION = 4;

        /// <summary>
        /// Reports success without resetting bCnt or the array contents.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        /// <summary>
        /// Invalid arguments return before anything is written. buffer and usedSize are assigned
        /// from the write buffer only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        /// <summary>
        /// The header is dwRankType, dwWorldID, dwGroupID, ullGID, dwTime and the count byte,
        /// 4+4+4+8+4+1 = 25 bytes at natural widths, followed by bCnt packed entries. For example,
        /// bCnt 3 gives 25 bytes plus three RankValueDB encodings.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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

            iRet = destBuf.writeUInt32(dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt64(ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is written before it is range-checked. When bCnt exceeds 10, the
            // header is already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
            iRet = destBuf.writeUInt8(bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (10 <  bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Covers an array that was replaced with a shorter one. For example, a 5-element array
            // with bCnt 7 returns TDR_ERR_VAR_ARRAY_CONFLICT before any entry is packed.
            if (astRankValueList.Length < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Entries from index bCnt upward are not written, so whatever they hold is left out of
            // the encoding.
            for (int i0 = 0; i0 < bCnt; ++i0)
            {
                iRet = astRankValueList[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }
        /// <summary>
        /// usedSize is assigned after the nested unpack whether it succeeded or not.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            iRet = srcBuf.readUInt32(ref dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 10 is rejected right after it is read, before bCnt is used to size or
            // walk the array, though bCnt itself has already been overwritten.
            if (10 <  bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only grows, to exactly bCnt fresh objects, and the old objects are
            // dropped. An array that is long enough is reused, so with 10 slots and bCnt 4, slots
            // 4 to 9 keep their old contents.
            if (astRankValueList.Length < bCnt)
            {
                astRankValueList = new RankValueDB[bCnt];
                for (int i0 = 0; i0 < bCnt; ++i0)
                {
                    astRankValueList[i0] = new RankValueDB();
                }
            }

            // Each entry is unpacked with the clamped cutVer, continuing from where the header
            // read stopped.
            for (int i0 = 0; i0 < bCnt; ++i0)
            {
                iRet = astRankValueList[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }
        /// <summary>
        /// Delegates to load after the usual checks; usedSize is assigned regardless of the
        /// outcome.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        //针对ANSI C读取localhost格式的打包数据
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Set on the caller's TdrReadBuf before the version check, so it stays changed even
            // when that check fails.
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

            iRet = srcBuf.readUInt32(ref dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt64(ref ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, bCnt is not range-checked here, and it does not decide how many
            // entries are read.
            iRet = srcBuf.readUInt8(ref bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Guarantees ten slots because the loop below always loads ten. A shorter array is
            // replaced outright by ten new objects.
            if (astRankValueList.Length < 10)
            {
                astRankValueList = new RankValueDB[10];
                for (int i0 = 0; i0 < 10; ++i0)
                {
                    astRankValueList[i0] = new RankValueDB();
                }
            }

            // Reads all ten slots regardless of bCnt, so the input must contain ten entries. With
            // bCnt 2, slots 2 to 9 are still filled from the buffer.
            for (int i0 = 0; i0 < 10; ++i0)
            {
                iRet = astRankValueList[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /// <summary>
        /// Returns the collected text even when visualization stops on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGroupID]", "{0:d}", dwGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGID]", "{0:d}", ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", dwTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is printed before this check, so a bCnt above 10 still appears in the
            // output before TDR_ERR_REFER_SURPASS_COUNT is returned.
            if (10 <  bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i0 = 0; i0 < bCnt; ++i0)
            {
                // Null slots are skipped silently rather than printed or treated as an error.
                if (astRankValueList[i0] == null)
                {
                    continue;
                }

                // Emits a label built from the array name and the index i0 ahead of that entry's
                // own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankValueList]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is forwarded unchanged, while a non-negative one grows by one
                // per level. For example, -1 stays -1 for nested entries, and 2 becomes 3.
                if (0 > indent)
                {
                    iRet =astRankValueList[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet =astRankValueList[i0].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }
        /// <summary>
        /// Rejects an empty array or an oversized size; otherwise it returns the overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public UInt32 dwRankType;
        public UInt32 dwWorldID;
        public UInt32 dwGroupID;
        public UInt64 ullGID;
        public UInt32 dwTime;
        /// <summary>
        /// Number of meaningful entries in astRankValueList. pack, unpack and visualize cap it at
        /// 10; load reads it but does not use it to bound its loop.
        /// </summary>
        public byte bCnt;
        /// <summary>
        /// May be longer than bCnt. unpack replaces it with exactly bCnt objects when it is
        /// shorter, and load replaces it with ten, so any outside reference to the old array stops
        /// seeing updates.
        /// </summary>
        public RankValueDB[] astRankValueList;
    };
}
