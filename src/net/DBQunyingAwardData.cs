/*
 * Serializes one record in a fixed field order: an Int16 count with up to 12
 * QunyingBattleBriefData, a DBQunyingAwardStatus, two Int32 weekly values, an Int16 count with up
 * to 3 DBQunyingCanbaiData, five more Int32 values and, from version 6 on, iLastReportAvgScore.
 * pack and unpack handle only the counted list entries, while load always takes all 12 and all 3
 * slots. Nested types handle their own fields through their own methods. Every method clamps the
 * requested version the same way, and that version decides whether the last field is present.
 */
using System;

namespace net
{
	public class DBQunyingAwardData : IPackable, IUnpackable, tsf4g_csharp_interface
	{	
		/// <summary>
		/// There is nothing to set up, so this always succeeds.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            // Rejects a null or empty array, or a size beyond its length.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 
 
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only when packing succeeds.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamp with BASEVERSION 1 and CURRVERSION 6: a cutVer of 0 or 7 becomes 6 and
            // includes the last field, and a cutVer of 5 stays 5 and leaves it out. Every value
            // from 1 up passes the lower check.
            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // The count is written as Int16, matching the field, and the bounds checks come after
            // it.
            ret = destBuf.writeInt16((Int16)this.iBattleBriefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            if( 0 > this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // At most 12 battle briefs; a count of 13 is refused.
            if( 12 < this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Trips only if astBattleBriefData was replaced by an array shorter than the count;
            // the constructor's 12 slots always pass.
            if( this.astBattleBriefData.Length < this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first iBattleBriefCnt entries are written. With a count of 2, the Int16
            // count is followed by two entries and then stAwardStatus.
            for (int i = 0; i < this.iBattleBriefCnt; ++i)
            {
                ret = this.astBattleBriefData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return  ret;
                }
            }

            // stAwardStatus has no count and is always written, directly after the battle briefs.
            ret = this.stAwardStatus.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return  ret;
            }

            // These two Int32 values sit between the award status and the second list; the read
            // paths must keep this order.
            ret = destBuf.writeInt32((Int32)this.iWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32((Int32)this.iWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            

            // The second counted list follows the same pattern as the first, with a limit of 3.
            ret = destBuf.writeInt16((Int16)this.iCanbaiCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            if( 0 > this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 3 < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            if( this.astCanbaiData.Length < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // With iCanbaiCnt 0 nothing is written for this list, and iElo follows the Int16 count
            // directly.
            for (int i = 0; i < this.iCanbaiCnt; ++i)
            {
                ret = this.astCanbaiData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return  ret;
                }
            }


            // These five Int32 values are written unconditionally for every accepted version.
            ret = destBuf.writeInt32((Int32)this.iElo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32((Int32)this.iTodayJiesuanAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32((Int32)this.iPreWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32((Int32)this.iPreWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = destBuf.writeInt32((Int32)this.iTodayJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // iLastReportAvgScore exists only from version 6 on. For cutVer 1 to 5 the output ends
            // after iTodayJoinTimes.
            if (VERSION_iLastReportAvgScore <= cutVer) 
            { 

                ret = destBuf.writeInt32((Int32)this.iLastReportAvgScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }


            }
			
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set even on failure, so it shows how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The clamped cutVer tells which fields the input holds; it must match the version
            // used to pack.
            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // The count is read as Int16 into the field and then bounded to 0 to 12 before any
            // entry is read.
            ret = srcBuf.readInt16(ref this.iBattleBriefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if( 0 > this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 12 < this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is only grown, never shrunk. A replacement is exactly iBattleBriefCnt long
            // with new entries, and an existing longer array keeps its extra slots untouched.
            if (this.astBattleBriefData.Length < this.iBattleBriefCnt)
            {
                this.astBattleBriefData = new QunyingBattleBriefData[this.iBattleBriefCnt];
                for (int i = 0; i < this.iBattleBriefCnt; ++i)
                {
                    this.astBattleBriefData[i] = new QunyingBattleBriefData();
                }
            }

            for (int i = 0; i < this.iBattleBriefCnt; ++i)
            {
                ret = this.astBattleBriefData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return  ret;
                }
            }

            // Read right after the battle briefs, in the order pack wrote it.
            ret = this.stAwardStatus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return  ret;
            }

            ret = srcBuf.readInt32(ref this.iWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            

            ret = srcBuf.readInt16(ref this.iCanbaiCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if( 0 > this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 3 < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The same grow-only rule as for the battle briefs applies here, with the bound of 3.
            if (this.astCanbaiData.Length < this.iCanbaiCnt)
            {
                this.astCanbaiData = new DBQunyingCanbaiData[this.iCanbaiCnt];
                for (int i = 0; i < this.iCanbaiCnt; ++i)
                {
                    this.astCanbaiData[i] = new DBQunyingCanbaiData();
                }
            }

            for (int i = 0; i < this.iCanbaiCnt; ++i)
            {
                ret = this.astCanbaiData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return  ret;
                }
            }

            // Read in the same order pack writes them; a short input stops at the first failing
            // read and leaves the later fields as they were.
            ret = srcBuf.readInt32(ref this.iElo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iTodayJiesuanAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iPreWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iPreWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iTodayJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // For version 5 data the field is absent from the input, so it is set to 0 instead of
            // keeping an old value; with cutVer 6 it is read.
            if (VERSION_iLastReportAvgScore <= cutVer) 
            { 

                ret = srcBuf.readInt32(ref this.iLastReportAvgScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }


            }
            else
            {
                this.iLastReportAvgScore = 0;
            }
			
			return ret;
		}
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader first, and the nested load
            // calls below do the same.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            }

            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }


            // The count is read but not bounds-checked here; it only tells callers how many of the
            // 12 slots are in use.
            ret = srcBuf.readInt16(ref this.iBattleBriefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // array fields have default initializer anyway..., but obj pointer should be initialized before use
            if (this.astBattleBriefData.Length < 12)
            {
                // Makes sure there are 12 non-null slots, so the loop can index all of them even
                // after an unpack left a shorter array.
                this.astBattleBriefData = new QunyingBattleBriefData[12];
                for (int i = 0; i < 12; ++ i)
                {
                    this.astBattleBriefData[i] = new QunyingBattleBriefData();
                }
            }

            // Reads all 12 entries whatever the count, so a count of 2 still takes 12 entries from
            // the input.
            for (int i = 0; i < 12; ++ i)
            {
                ret = this.astBattleBriefData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret; 
                }
            }

            // The award status loads through its own load, with the same cutVer.
            ret = this.stAwardStatus.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            

            // The same pattern applies: the count is read unchecked, then all 3 slots are read.
            ret = srcBuf.readInt16(ref this.iCanbaiCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // array fields have default initializer anyway..., but obj pointer should be initialized before use
            if (this.astCanbaiData.Length < 3)
            {
                // Three fresh entries, so the fixed loop below never meets a null slot.
                this.astCanbaiData = new DBQunyingCanbaiData[3];
                for (int i = 0; i < 3; ++ i)
                {
                    this.astCanbaiData[i] = new DBQunyingCanbaiData();
                }
            }

            // All 3 entries are read regardless of iCanbaiCnt.
            for (int i = 0; i < 3; ++ i)
            {
                ret = this.astCanbaiData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret; 
                }
            }

            ret = srcBuf.readInt32(ref this.iElo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iTodayJiesuanAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iPreWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iPreWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            ret = srcBuf.readInt32(ref this.iTodayJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            // Same version rule as in unpack: below 6 the field is set to 0 and nothing more is
            // read.
            if (VERSION_iLastReportAvgScore <= cutVer) 
            { 

                ret = srcBuf.readInt32(ref this.iLastReportAvgScore);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }


            }
            else
            {
                this.iLastReportAvgScore = 0;
            }

            return ret;
        }
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;

		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count is printed before the bounds checks, so an out-of-range count is still
            // shown before the error returns.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleBriefCnt]" , "{0:d}", this.iBattleBriefCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            if( 0 > this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 12 < this.iBattleBriefCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only counted entries are printed; null slots among them are skipped without a header
            // line.
            for (int i = 0; i < this.iBattleBriefCnt; ++i)
            {
                if (null == this.astBattleBriefData[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBattleBriefData]"  , i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed on unchanged; otherwise nested data goes one level
                // deeper.
                if (0 > indent)
                {
                    iRet = this.astBattleBriefData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astBattleBriefData[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
                }
            }
			


            // The award status header carries no index; its fields follow under the same indent
            // rule as the list entries.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAwardStatus]"  , true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = this.stAwardStatus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stAwardStatus.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return  iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeekJoinTimes]" , "{0:d}", this.iWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeekTotalScore]" , "{0:d}", this.iWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            


            // The second list is printed under the same rules as the first, with a bound of 3.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCanbaiCnt]" , "{0:d}", this.iCanbaiCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            if( 0 > this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if( 3 < this.iCanbaiCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < this.iCanbaiCnt; ++i)
            {
                if (null == this.astCanbaiData[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCanbaiData]"  , i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if (0 > indent)
                {
                    iRet = this.astCanbaiData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astCanbaiData[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
                }
            }
			


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iElo]" , "{0:d}", this.iElo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayJiesuanAwardCnt]" , "{0:d}", this.iTodayJiesuanAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreWeekJoinTimes]" , "{0:d}", this.iPreWeekJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreWeekTotalScore]" , "{0:d}", this.iPreWeekTotalScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayJoinTimes]" , "{0:d}", this.iTodayJoinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Printed at every version, because the object always holds a value here: 0 after
            // reading pre-6 data.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastReportAvgScore]" , "{0:d}", this.iLastReportAvgScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            // The buffer overload below always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this does
            // too once the array passes the checks.
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return ret;
		}
		/// <summary>
		/// The number of leading astBattleBriefData slots in use, 0 to 12; it is stored on the wire
		/// as Int16.
		/// </summary>
		public Int16 iBattleBriefCnt;
        
		/// <summary>
		/// The constructor gives 12 slots; pack, unpack and visualize use only the first
		/// iBattleBriefCnt, and load uses all of them.
		/// </summary>
		public QunyingBattleBriefData[] astBattleBriefData;
        
		/// <summary>
		/// Written and read on every path with no count, always between the battle briefs and
		/// iWeekJoinTimes.
		/// </summary>
		public DBQunyingAwardStatus stAwardStatus;
        
		public Int32 iWeekJoinTimes;
        
		public Int32 iWeekTotalScore;
        
		/// <summary>
		/// The number of leading astCanbaiData slots in use, 0 to 3; it is stored as Int16.
		/// </summary>
		public Int16 iCanbaiCnt;
        
		public DBQunyingCanbaiData[] astCanbaiData;
        
		public Int32 iElo;
        
		public Int32 iTodayJiesuanAwardCnt;
        
		public Int32 iPreWeekJoinTimes;
        
		public Int32 iPreWeekTotalScore;
        
		public Int32 iTodayJoinTimes;
        
		/// <summary>
		/// On the wire only at version 6 and above; otherwise the read paths set it to 0.
		/// </summary>
		public Int32 iLastReportAvgScore;


        /// <summary>
        /// Versions 1 through 6 are accepted, and VERSION_iLastReportAvgScore marks the version
        /// where the last field appears.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 6;
        public static readonly UInt32 VERSION_iLastReportAvgScore = 6;

        /// <summary>
        /// Preallocates 12 battle briefs, the award status and 3 canbai entries, so pack, load and
        /// visualize can use every slot without creating it first.
        /// </summary>
        public DBQunyingAwardData()
        {
            this.astBattleBriefData = new QunyingBattleBriefData[12];
            for (int i = 0; i < 12; ++ i)
            {
                this.astBattleBriefData[i] = new QunyingBattleBriefData();
            }

            this.stAwardStatus = new DBQunyingAwardStatus();


            this.astCanbaiData = new DBQunyingCanbaiData[3];
            for (int i = 0; i < 3; ++ i)
            {
                this.astCanbaiData[i] = new DBQunyingCanbaiData();
            }
        }
	}

} // namespace net
