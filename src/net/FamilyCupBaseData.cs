/*
 * Converts one record of session state, up to 4 group entries and up to 3 knockout-round entries
 * to and from byte buffers, and renders it as indented text. Each byte-array method wraps the
 * array in a TdrWriteBuf or TdrReadBuf and passes it to the overload of the same name. That
 * overload writes or reads the fields in one fixed order and returns at the first non-success
 * code. pack and unpack put only the first nGroupCount groups and nKnockoutRoundCount rounds on
 * the wire, whereas load always reads all 4 group slots and all 3 round slots. Nested entries are
 * handled by calling the same method on each FamilyCupGroupInfo or FamilyCupKnockoutRoundInfo with
 * the same cutVer, so both sides must agree on their field order too.
 */
namespace net
{
	/// <summary>
	/// Fields are public and every method reads or writes them directly; unpack and load may
	/// replace the two arrays with new ones, so a caller holding an old array reference will not
	/// see later data.
	/// </summary>
	public class FamilyCupBaseData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills both arrays to full capacity with fresh entries, so every slot of a new object
		/// starts non-null.
		/// </summary>
		public FamilyCupBaseData()
		{
			astGroups = new FamilyCupGroupInfo[4];
			for (int i = 0; i < 4; i++)
			{
				astGroups[i] = new FamilyCupGroupInfo();
			}
			
			astKnockoutRounds = new FamilyCupKnockoutRoundInfo[3];
			for (int i = 0; i < 3; i++)
			{
				astKnockoutRounds[i] = new FamilyCupKnockoutRoundInfo();
			}
			
		}
		/// <summary>
		/// Both versions are 4, so the only cutVer that survives is 4: 0 or anything above 4
		/// becomes 4, and 1 to 3 fail with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 4;
		public static readonly uint CURRVERSION = 4;
		public byte bStatus;
		public short nSession;
		public ulong ullSessionGID;
		public uint dwSessionStartTime;
		public uint dwSessionEndTime;
		public uint dwLastAutoApplyTime;
		public short nCurrGroupRound;
		public short nGroupCount;
		/// <summary>
		/// Holds up to 4 entries; pack, unpack and visualize touch only the first nGroupCount, but
		/// load fills all 4.
		/// </summary>
		public FamilyCupGroupInfo[] astGroups;
		public short nCurrKnockoutRound;
		public short nKnockoutRoundCount;
		/// <summary>
		/// Holds up to 3 entries; pack, unpack and visualize touch only the first
		/// nKnockoutRoundCount, but load fills all 3.
		/// </summary>
		public FamilyCupKnockoutRoundInfo[] astKnockoutRounds;
		/// <summary>
		/// Does no work and always reports success; the fields keep what the constructor set.
		/// </summary>
		public TdrError.ErrorType construct()
	    {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// A null or empty array, or a size larger than the array, is refused before wrapping.
		/// buffer and usedSize are updated only on success, so on failure usedSize keeps whatever
		/// the caller had in it.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == terr)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }

		    return terr;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		    // Normalizes the requested version: e.g. cutVer 0 or 9 becomes 4 and is accepted,
		    // cutVer 3 is rejected.
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // Header fields go out in this order; by their C# types they take 1+2+8+4+4+4+2+2 = 27
		    // bytes before the first group entry.
		    ret = destBuf.writeUInt8(bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeInt16(nSession);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt64(ullSessionGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt32(dwSessionStartTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt32(dwSessionEndTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt32(dwLastAutoApplyTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeInt16(nCurrGroupRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    // The count is written before it is range-checked, so on a rejected count its two
		    // bytes are already in destBuf when the error returns.
		    ret = destBuf.writeInt16(nGroupCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// The count must lie in 0..4 and not exceed the array length; e.g. 5 gives
			// TDR_ERR_REFER_SURPASS_COUNT, and 3 with a caller-assigned 2-element array gives
			// TDR_ERR_VAR_ARRAY_CONFLICT.
			if (0 > nGroupCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < nGroupCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astGroups.Length < nGroupCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first nGroupCount entries are written; with nGroupCount 2, astGroups[2] and
			// [3] never reach the buffer.
			for (int i=0; i<nGroupCount; ++i)
		    {
		        ret = astGroups[i].pack(ref destBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		    ret = destBuf.writeInt16(nCurrKnockoutRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeInt16(nKnockoutRoundCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// Same three checks as for groups, with an upper limit of 3.
			if (0 > nKnockoutRoundCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (3 < nKnockoutRoundCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astKnockoutRounds.Length < nKnockoutRoundCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i=0; i<nKnockoutRoundCount; ++i)
		    {
		        ret = astKnockoutRounds[i].pack(ref destBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		
		    return ret;
		    
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even when reading fails, so it reports how far the read
		/// buffer got before stopping.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return terr;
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

		    // Fields are read in exactly the order pack writes them; a change on one side shifts
		    // every later field on the other.
		    ret = srcBuf.readUInt8(ref bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nSession);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullSessionGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt32(ref dwSessionStartTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt32(ref dwSessionEndTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt32(ref dwLastAutoApplyTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nCurrGroupRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nGroupCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// The count comes from the data, so it is checked before any array access; a negative
			// or oversized value ends the read with an error instead of an index failure.
			if (0 > nGroupCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < nGroupCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array is replaced only when too short, and then with exactly nGroupCount fresh
			// entries; otherwise existing entries are reused and any past nGroupCount keep their
			// earlier contents.
			if (astGroups.Length < nGroupCount)
			{
				 astGroups = new FamilyCupGroupInfo[nGroupCount];
				for (int i = 0; i < nGroupCount; ++i)
				{
					 astGroups[i] = new FamilyCupGroupInfo();
				}
			}
			
			for (int i=0; i<nGroupCount; ++i)
		    {
		        ret = astGroups[i].unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		    ret = srcBuf.readInt16(ref nCurrKnockoutRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nKnockoutRoundCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			if (0 > nKnockoutRoundCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (3 < nKnockoutRoundCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Same rule as for groups: grow to exactly the count when short, otherwise reuse the
			// existing entries.
			if (astKnockoutRounds.Length < nKnockoutRoundCount)
			{
				 astKnockoutRounds = new FamilyCupKnockoutRoundInfo[nKnockoutRoundCount];
				for (int i = 0; i < nKnockoutRoundCount; ++i)
				{
					 astKnockoutRounds[i] = new FamilyCupKnockoutRoundInfo();
				}
			}
			
			for (int i=0; i<nKnockoutRoundCount; ++i)
		    {
		        ret = astKnockoutRounds[i].unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		
		    return ret;
		    
		}
		
		/// <summary>
		/// Same buffer checks and usedSize reporting as the unpack wrapper.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType terr = load(ref srcBuf, cutVer);
		
		    usedSize = srcBuf.getUsedSize();
		
		    return terr;
		}
		
		/// <summary>
		/// Reads a fixed-size layout: the two counts are read but neither limit nor check the
		/// loops, so every slot is read regardless of them.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    // Called on the shared buffer before any field is read; the nested load calls below
		    // receive this same srcBuf.
		    srcBuf.disableEndian();
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    ret = srcBuf.readUInt8(ref bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nSession);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullSessionGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt32(ref dwSessionStartTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt32(ref dwSessionEndTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt32(ref dwLastAutoApplyTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nCurrGroupRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nGroupCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// Guarantees at least 4 slots so the fixed loop can index 0..3; a longer array is kept
			// as it is.
			if (astGroups.Length < 4)
			{
				 astGroups = new FamilyCupGroupInfo[4];
				for (int i = 0; i < 4; ++i)
				{
					 astGroups[i] = new FamilyCupGroupInfo();
				}
			}
			
			
			// Always 4 iterations; e.g. with nGroupCount 1, slots 1 to 3 are still read and
			// overwritten.
			for (int i=0; i<4; ++i)
		    {
		        ret = astGroups[i].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		    ret = srcBuf.readInt16(ref nCurrKnockoutRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nKnockoutRoundCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// Guarantees at least 3 slots for the fixed loop below; a longer array is kept.
			if (astKnockoutRounds.Length < 3)
			{
				 astKnockoutRounds = new FamilyCupKnockoutRoundInfo[3];
				for (int i = 0; i < 3; ++i)
				{
					 astKnockoutRounds[i] = new FamilyCupKnockoutRoundInfo();
				}
			}
			
			
			// Always 3 iterations, independent of nKnockoutRoundCount.
			for (int i=0; i<3; ++i)
		    {
		        ret = astKnockoutRounds[i].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		
		    return ret;
		    
		}
		
		/// <summary>
		/// Builds into a new TdrVisualBuf and hands its text back through buffer even when an error
		/// stopped printing partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destBuf = new TdrVisualBuf();

		    TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();

		    return terr;
		}
		
		/// <summary>
		/// Prints each scalar as a labelled decimal value, then each entry under an indexed label
		/// followed by its own fields.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		    
		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nSession]", "{0:d}", nSession);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSessionGID]", "{0:d}", ullSessionGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSessionStartTime]", "{0:d}", dwSessionStartTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSessionEndTime]", "{0:d}", dwSessionEndTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastAutoApplyTime]", "{0:d}", dwLastAutoApplyTime);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrGroupRound]", "{0:d}", nCurrGroupRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGroupCount]", "{0:d}", nGroupCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// The count is checked only after it has been printed, so an out-of-range value
			// appears in the output before the error returns.
			if (0 > nGroupCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < nGroupCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i=0; i<nGroupCount; ++i)
		    {
		        // Null slots are skipped without a label, so the printed indices can have gaps.
		        if (null == astGroups[i])
		        {
		            continue;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGroups]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }

		        // A negative indent is passed to nested entries unchanged; otherwise nesting adds
		        // one level, e.g. indent 2 prints group fields at 3.
		        if (0 > indent)
		        {
		            ret = astGroups[i].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = astGroups[i].visualize(ref destBuf, indent + 1, separator);
		        }

		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrKnockoutRound]", "{0:d}", nCurrKnockoutRound);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nKnockoutRoundCount]", "{0:d}", nKnockoutRoundCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

			// Same range checks as for groups, with an upper limit of 3, again applied after
			// printing the count.
			if (0 > nKnockoutRoundCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (3 < nKnockoutRoundCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i=0; i<nKnockoutRoundCount; ++i)
		    {
		        if (null == astKnockoutRounds[i])
		        {
		            continue;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astKnockoutRounds]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }

		        // Same indent rule as for groups.
		        if (0 > indent)
		        {
		            ret = astKnockoutRounds[i].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            ret = astKnockoutRounds[i].visualize(ref destBuf, indent + 1, separator);
		        }

		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
		            return ret;
		        }
		    }
		
		    return ret;
		}

		
		/// <summary>
		/// Only the array length and size are checked; the result is whatever the overload below
		/// returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

		    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);

		    return terr;
		}


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so neither
		/// overload yields a size for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}
}
