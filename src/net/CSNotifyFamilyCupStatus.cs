/*
 * Holds a family-cup status notification: state bytes, fund and round counters, up to four
 * BattleFamilyInfo pairings selected by nMatchCount, then an effect time and a match status byte.
 * pack and unpack use a compact layout in which only the first nMatchCount pairings appear, each
 * in BattleFamilyInfo's compact form; load reads a fixed layout that always holds four pairings in
 * their fixed form. Byte-array entry points validate the buffer and hand off to wrapper overloads,
 * which call the same-named method on each pairing with the shared wrapper and the clamped
 * version. For pack and visualize, nMatchCount must stay within 0 to 4 and within the array's
 * length.
 */
namespace net
{
    public class CSNotifyFamilyCupStatus :IPackable ,IUnpackable ,tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    public byte bState;
	    public byte bSelfFamilyApply;
	    public int iApplyFamilyFund;
	    /// <summary>
	    /// Written and read as a 16-bit signed value and printed in decimal.
	    /// </summary>
	    public short bGroupIndex;
	    public short nCurrGroupRound;
	    public byte bGroupPromotion;
	    public short nCurrKnockOutRound;
	    public byte bKnockOutRank;
	    /// <summary>
	    /// Number of meaningful entries in astBattleFamilyInfo for pack, unpack and visualize,
	    /// which accept 0 to 4; load reads it but does not use it.
	    /// </summary>
	    public short nMatchCount;
	    /// <summary>
	    /// Four entries from the constructor; unpack and load replace the array only when it is
	    /// shorter than they need.
	    /// </summary>
	    public BattleFamilyInfo[] astBattleFamilyInfo;
	    public int iEffectTime;
	    public byte bOneMatchStatus;

	    /// <summary>
	    /// Fills every slot so pack and load can call into entries without null checks.
	    /// </summary>
	    public CSNotifyFamilyCupStatus()
	    {
	    	astBattleFamilyInfo = new BattleFamilyInfo[4];
	    	for (int i = 0; i < 4; i++)
	    	{
	    		astBattleFamilyInfo[i] = new BattleFamilyInfo();
	    	}
	    }
	    /// <summary>
	    /// Does nothing and always reports success.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
	    }

        /// <summary>
        /// Same contract as BattleFamilyInfo.pack: buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);

		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = destBuf.getBeginPtr();
		    	usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
	    }

        /// <summary>
        /// Writes sixteen header bytes (four single bytes, one 32-bit and four 16-bit values), then
        /// nMatchCount pairings, then five trailing bytes; two pairings with empty names take 12
        /// bytes each, 45 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or above CURRVERSION becomes CURRVERSION, and the clamped value is passed
			// to every pairing.
			if (0 == cutVer || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8(bState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bSelfFamilyApply);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iApplyFamilyFund);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(bGroupIndex);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nCurrGroupRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bGroupPromotion);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nCurrKnockOutRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bKnockOutRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is written before it is validated, so an out-of-range count fails after
			// its two bytes are already in the buffer.
			iRet = destBuf.writeInt16(nMatchCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Negative counts, counts above 4 and counts beyond the array's length fail instead of
			// being clamped.
			if (0 > nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astBattleFamilyInfo.Length < nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first nMatchCount entries are written; later entries are left out.
			for (int i = 0; i < nMatchCount; i++)
			{
				iRet = astBattleFamilyInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			// The trailer follows the pairings, so its position depends on nMatchCount and on each
			// name's length.
			iRet = destBuf.writeInt32(iEffectTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bOneMatchStatus);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

        /// <summary>
        /// usedSize is set even when decoding fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
    
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
    
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

        /// <summary>
        /// Reads the compact layout written by pack, overwriting fields in order; a failure leaves
        /// earlier fields updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if( BASEVERSION> cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

			iRet = srcBuf.readUInt8(ref bState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bSelfFamilyApply);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iApplyFamilyFund);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref bGroupIndex);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nCurrGroupRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bGroupPromotion);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nCurrKnockOutRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bKnockOutRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nMatchCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count must lie in 0 to 4 before any pairing is read.
			if (0 > nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A shorter array is replaced by exactly nMatchCount new entries; a long enough one is
			// reused, so with the default four entries and a count of 2 only entries 0 and 1 are
			// overwritten and entries 2 and 3 keep their old values.
			if (astBattleFamilyInfo.Length < nMatchCount)
			{
				astBattleFamilyInfo = new BattleFamilyInfo[nMatchCount];
				for (int i = 0; i < nMatchCount; i++)
				{
					astBattleFamilyInfo[i] = new BattleFamilyInfo();
				}
			}
			// Each pairing reads from the shared wrapper, advancing it past its own length
			// prefixes and bytes.
			for (int i = 0; i < nMatchCount; i++)
			{
				iRet = astBattleFamilyInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			// The trailer is read wherever the last pairing ended.
			iRet = srcBuf.readInt32(ref iEffectTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bOneMatchStatus);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    return iRet;
	    }

        /// <summary>
        /// Same wrapper as unpack for the fixed layout; usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
    
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
    
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

        /// <summary>
        /// Reads the fixed layout: the same sixteen header bytes, then four 98-byte pairings, then
        /// the five trailer bytes, 413 bytes in all.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied to the wrapper before the first read, and each nested
			// pairing's load applies it again.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bSelfFamilyApply);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iApplyFamilyFund);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref bGroupIndex);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nCurrGroupRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bGroupPromotion);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref nCurrKnockOutRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bKnockOutRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// nMatchCount is stored here without a range check and does not limit the loop below.
			iRet = srcBuf.readInt16(ref nMatchCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int astBattleFamilyInfoArraySize =4;
			// A shorter array is replaced by four fresh entries so every fixed slot has a target.
			if (astBattleFamilyInfo.Length < astBattleFamilyInfoArraySize)
			{
				astBattleFamilyInfo = new BattleFamilyInfo[4];
				for (int i = 0; i < 4; i++)
				{
					astBattleFamilyInfo[i] = new BattleFamilyInfo();
				}
			}
			// All four pairings are read regardless of nMatchCount, because each occupies a fixed
			// slot in this layout.
			for (int i = 0; i < 4; i++)
			{
				iRet = astBattleFamilyInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iEffectTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bOneMatchStatus);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

        /// <summary>
        /// Returns the text rendered so far even when rendering stops on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
    
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

        /// <summary>
        /// Prints single-byte fields as two-digit hex and wider fields in decimal, then each
        /// counted pairing under an index header.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}", bState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSelfFamilyApply]", "0x{0:x2}", bSelfFamilyApply);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyFamilyFund]", "{0:d}", iApplyFamilyFund);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGroupIndex]", "{0:d}", bGroupIndex);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrGroupRound]", "{0:d}", nCurrGroupRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGroupPromotion]", "0x{0:x2}", bGroupPromotion);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrKnockOutRound]", "{0:d}", nCurrKnockOutRound);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bKnockOutRank]", "0x{0:x2}", bKnockOutRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMatchCount]", "{0:d}", nMatchCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Range checks run after the count is printed, so an invalid count still appears in
			// the output before the error is returned.
			if (0 > nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < nMatchCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Null entries are skipped rather than treated as errors.
			for (int i = 0; i < nMatchCount; i++)
			{
				if (null != astBattleFamilyInfo[i])
				{
					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBattleFamilyInfo]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					// A nested pairing gets indent plus one unless indent is negative, which is
					// passed through unchanged; with indent 2 the pairings render at 3.
					if (0 > indent)
					{
						iRet = astBattleFamilyInfo[i].visualize(ref destBuf, indent, separator);
					}else
					{
						iRet = astBattleFamilyInfo[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}

			// The trailer fields are printed after all pairings, matching their order in the
			// compact layout.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectTime]", "{0:d}", iEffectTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOneMatchStatus]", "0x{0:x2}", bOneMatchStatus);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

        /// <summary>
        /// Checks only the array's length against size, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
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
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
    } // end of C# class CSNotifyFamilyCupStatus

} // end of namespace net
