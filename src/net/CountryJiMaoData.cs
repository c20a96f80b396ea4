/*
 * Serializes a structure that holds two lists of up to 5 JiMaoTimeInfo entries, astTime and
 * astNewTime, with iModifyTime between them. On the wire each list comes after its own one-byte
 * count. The order is bTimeNum, the astTime entries, iModifyTime, bNewTimeNum, then the astNewTime
 * entries, and pack, unpack, load and visualize all walk it in that order. Each element is handed
 * the same buffer through its own methods. pack and unpack handle only the counted entries, while
 * load reads all 5 slots of each list, so the two read paths expect different layouts.
 */
using System;
namespace net
{
    public class CountryJiMaoData: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Allocates both arrays at the cap of 5 and fills every slot, so the per-element calls
        /// never meet an empty slot in a default instance.
        /// </summary>
        public CountryJiMaoData() 
        {
            astTime = new JiMaoTimeInfo[5];
            for(int i=0; i<5; ++i)
            {
                astTime[i] = new JiMaoTimeInfo();
            }
            astNewTime = new JiMaoTimeInfo[5];
            for(int i=0; i<5; ++i)
            {
                astNewTime[i] = new JiMaoTimeInfo();
            }
        }

        /// <summary>
        /// Count of meaningful astTime entries, sent as one byte. pack, unpack and visualize reject
        /// any value above 5.
        /// </summary>
        public byte bTimeNum;
        public JiMaoTimeInfo[] astTime;
        public Int32 iModifyTime;
        /// <summary>
        /// Count for astNewTime, bounded by 5 in the same way and checked separately from bTimeNum.
        /// </summary>
        public byte bNewTimeNum;
        public JiMaoTimeInfo[] astNewTime;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// buffer and usedSize change only when the whole structure packs without error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Any cutVer of 0 or above 1 becomes 1, and that value is passed down to every
            // element.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is already written when this check fails, so a count of 6 leaves that
            // byte in destBuf before the error is returned.
            if (5 < bTimeNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Guards against an astTime array replaced by a shorter one. No astTime entries or
            // later fields are written in that case.
            if( astTime.Length < bTimeNum)
            {
                return TdrError.ErrorType. TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first bTimeNum entries are written; slots beyond the count are skipped.
            for (int i = 0; i < bTimeNum; ++i)
            {
                iRet = astTime[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Written after the astTime entries, so its offset depends on bTimeNum: with 2 entries
            // it comes right after the second one.
            iRet = destBuf.writeInt32(iModifyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bNewTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The second list is bounded by 5 on its own terms, checked after its count byte is
            // written, as with bTimeNum.
            if (5 < bNewTimeNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if( astNewTime.Length < bNewTimeNum)
            {
                return TdrError.ErrorType. TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // These entries come last in the output, immediately after bNewTimeNum.
            for (int i = 0; i < bNewTimeNum; ++i)
            {
                iRet = astNewTime[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }//end of pack

        public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when the unpack stops on an error, showing how far reading got.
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

            iRet = srcBuf.readUInt8(ref bTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 5 stops the read before any astTime element, iModifyTime or the second
            // list is touched.
            if (5 < bTimeNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array only when it is too short. Otherwise the existing array is reused,
            // and slots at or beyond bTimeNum keep their earlier contents.
            if(	astTime.Length < bTimeNum)
            {
                astTime = new JiMaoTimeInfo[bTimeNum];
                for(int i=0; i<bTimeNum; ++i)
                {
                    astTime[i] = new JiMaoTimeInfo();
                }
            }

            for (int i = 0; i < bTimeNum; ++i)
            {
                iRet = astTime[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Read only after all counted astTime entries, matching the position pack gives it.
            iRet = srcBuf.readInt32(ref iModifyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bNewTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (5 < bNewTimeNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Same grow-only rule as astTime, applied independently to astNewTime.
            if(	astNewTime.Length < bNewTimeNum)
            {
                astNewTime = new JiMaoTimeInfo[bNewTimeNum];
                for(int i=0; i<bNewTimeNum; ++i)
                {
                    astNewTime[i] = new JiMaoTimeInfo();
                }
            }

            for (int i = 0; i < bNewTimeNum; ++i)
            {
                // Each entry continues from the shared srcBuf position where the previous read
                // ended.
                iRet = astNewTime[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }//end of unpack

        public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Unlike unpack, load calls disableEndian before reading. It reads all 5 slots of each
        /// list whatever the counts hold, and never checks the counts against 5.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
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

            iRet = srcBuf.readUInt8(ref bTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Restores 5 slots if astTime was replaced by a shorter array, because the loop below
            // indexes all 5 positions.
            if(	astTime.Length < 5)
            {
                astTime = new JiMaoTimeInfo[5];
                for(int i=0; i<5; ++i)
                {
                    astTime[i] = new JiMaoTimeInfo();
                }
            }

            // Reads 5 astTime elements even when bTimeNum is 1, so the input must hold all 5
            // before iModifyTime.
            for (int i = 0; i < 5; ++i)
            {
                iRet = astTime[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Placed after the fifth astTime element in load's layout, not after the bTimeNum-th
            // as in unpack.
            iRet = srcBuf.readInt32(ref iModifyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bNewTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Ensures 5 astNewTime slots for the fixed-length read below.
            if(	astNewTime.Length < 5)
            {
                astNewTime = new JiMaoTimeInfo[5];
                for(int i=0; i<5; ++i)
                {
                    astNewTime[i] = new JiMaoTimeInfo();
                }
            }

            // Reads all 5 astNewTime elements regardless of bNewTimeNum.
            for (int i = 0; i < 5; ++i)
            {
                iRet = astNewTime[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }//end of load


        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The counts are printed in decimal here, unlike the hex count in
            // CountryAvgAttackPoint.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTimeNum]", "{0:d}", bTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This bound check comes after the count has been printed, so an oversized count
            // appears in the output before the error.
            if (5 < bTimeNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bTimeNum; ++i)
            {
                // Null slots are skipped with no index header, so printed indices can have gaps.
                if (null == astTime[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTime]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is kept as it is. Otherwise nested fields go one level deeper,
                // so indent 0 prints them at 1.
                if (0 > indent)
                {
                    iRet = astTime[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astTime[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // iModifyTime is printed between the two lists, matching its place in the packed
            // layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyTime]", "{0:d}", iModifyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNewTimeNum]", "{0:d}", bNewTimeNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The second count gets the same cap of 5, checked after printing and before any
            // astNewTime entry is rendered.
            if (5 < bNewTimeNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Rendered like astTime: null slots are skipped and each element prints with its own
            // index header.
            for (int i = 0; i < bNewTimeNum; ++i)
            {
                if (null == astNewTime[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNewTime]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = astNewTime[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astNewTime[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }//end of visualize
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo keeps its
        /// incoming value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }//end of class CountryJiMaoData

}
