/*
 * Defines two network messages that serialize themselves through the Tdr buffer helpers: a status
 * notice with a nested family record and up to five round start-time entries, and a request
 * holding one round byte. Each type has byte-array wrappers for pack, unpack and load, which build
 * a TdrWriteBuf or TdrReadBuf and pass it to a buffer overload, plus visualize for a text dump.
 * Every overload first normalizes cutVer against BASEVERSION and CURRVERSION. It then moves fields
 * in one fixed order shared by pack, unpack, load and visualize, and stops at the first error
 * code. Reordering a field in one of these methods but not the others breaks decoding.
 */
namespace net
{
/// <summary>
/// Status notice encoded in this order: bStatus, iFightWorldID, bCurRound, bRank, the nested family
/// record, bOneMatchStatus, bWeekDay, bHour, bMin, iLevel, iIndex, nFamilyCount, bRound, then the
/// round entries; each scalar takes 1, 2 or 4 bytes according to its type.
/// </summary>
public class CSNotifyKuaFuFamilyCupStatus : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte bStatus;
	public int iFightWorldID;
	public byte bCurRound;
	public byte bRank;
	/// <summary>
	/// Created in the constructor and filled in place by unpack and load, so it is not null on a
	/// constructed instance unless a caller replaces it.
	/// </summary>
	public KuaFuFamilyCupFamilyInfoForClient stFamilyInfo;
	public byte bOneMatchStatus;
	public byte bWeekDay;
	public byte bHour;
	public byte bMin;
	public int iLevel;
	public int iIndex;
	/// <summary>
	/// Written and read as a 16-bit signed value, so it holds -32768 to 32767.
	/// </summary>
	public short nFamilyCount;
	/// <summary>
	/// Number of round entries that pack, unpack and visualize handle; each of them rejects values
	/// above 5. load reads this byte but does not use it to count entries.
	/// </summary>
	public byte bRound;
	/// <summary>
	/// pack sends only the first bRound entries of this array, while load always reads five.
	/// </summary>
	public KuaFuFamilyCupRoundStartTime[] astKuaFuFamilyCupRoundStartTime;

	public CSNotifyKuaFuFamilyCupStatus ()
	{
		stFamilyInfo = new KuaFuFamilyCupFamilyInfoForClient();
		// Five entries are allocated up front, so pack and load can index up to the limit of 5
		// without a null check.
		astKuaFuFamilyCupRoundStartTime = new KuaFuFamilyCupRoundStartTime[5];
		for(int i=0;i<5;i++)
		{
			astKuaFuFamilyCupRoundStartTime[i] = new KuaFuFamilyCupRoundStartTime(); 
		}
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Only reports success; the fields keep the values the constructor gave them.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR ;
	
		return ret;
	}
	
	/// <summary>
	/// Wraps the caller's array in a TdrWriteBuf limited to size bytes. On success, buffer is
	/// replaced with the writer's begin pointer and usedSize gets the bytes written; on failure
	/// usedSize keeps its old value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before anything is
		// written; e.g. size 64 on a 32-byte array fails here.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return ret;
	}
	
	/// <summary>
	/// Appends to the caller's destBuf, and nested records are handed the same destBuf, so their
	/// bytes land inline at the current position.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		// A cutVer of 0 or above CURRVERSION becomes the current version, so 0 and 7 both become
		// 1. With both constants at 1, every call reaches the next check with cutVer 1, and that
		// check cannot fire unless BASEVERSION changes.
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
		}
	
		ret = destBuf.writeUInt8(this.bStatus);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeInt32(this.iFightWorldID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bCurRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bRank);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		// The nested record is encoded between bRank and bOneMatchStatus with the same cutVer, and
		// an error from it aborts the outer pack.
		ret = stFamilyInfo.pack(ref destBuf,cutVer);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bOneMatchStatus);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bWeekDay);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bHour);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bMin);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeInt32(this.iLevel);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeInt32(this.iIndex);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeInt16(this.nFamilyCount);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = destBuf.writeUInt8(this.bRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		// The count byte is already in destBuf when a value above 5 is refused, so the failed pack
		// leaves a partial encoding and the wrapper leaves usedSize unset.
		if (this.bRound > 5)
	   {
			 return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
	
	
		// Fails when a caller has replaced the array with fewer than bRound entries; e.g. bRound 4
		// with a 3-element array fails before any entry is written.
		if (astKuaFuFamilyCupRoundStartTime.Length < this.bRound)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
	
		// Only bRound entries are sent, so the encoded length varies: with bRound 2, two entries
		// go out, and the receiver's unpack reads the same two.
		for (int i=0; i< (int)(this.bRound); ++i)
		{
			ret = astKuaFuFamilyCupRoundStartTime[i].pack(ref destBuf,cutVer);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			return ret;
		}
	
	
	
		return ret;
	}
	
	/// <summary>
	/// Unlike the pack wrapper, this sets usedSize whether or not decoding succeeds, giving the
	/// bytes consumed up to the point of any error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Reads from the caller's srcBuf at its current position and passes the same reader to nested
	/// records, so their fields are consumed inline.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
		}
	
		ret = srcBuf.readUInt8(ref this.bStatus);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt32(ref this.iFightWorldID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bCurRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bRank);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		// Decodes into the existing stFamilyInfo instance instead of creating a new one.
		ret = stFamilyInfo.unpack(ref srcBuf, cutVer);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bOneMatchStatus);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bWeekDay);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bHour);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bMin);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt32(ref this.iLevel);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt32(ref this.iIndex);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt16(ref this.nFamilyCount);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		// Checked before the array is touched, so a count above 5 from the wire returns an error
		// and leaves the array as it was.
		if (this.bRound > 5)
	   {
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT ;
	   }
	
	
		// The array is rebuilt only when it is shorter than bRound, and then to exactly bRound
		// entries. A longer array is reused, so entries past bRound keep their earlier contents.
		// Example: with the constructor's five entries, bRound 3 reuses the array and overwrites
		// entries 0 to 2.
		if (astKuaFuFamilyCupRoundStartTime.Length < this.bRound)
		{
			this.astKuaFuFamilyCupRoundStartTime = new KuaFuFamilyCupRoundStartTime[this.bRound];
			for(int i=0;i<this.bRound;i++)
			{
				this.astKuaFuFamilyCupRoundStartTime[i] = new KuaFuFamilyCupRoundStartTime(); 
			}
		}
	
		for (int i=0; i< (this.bRound); ++i)
		{
			ret = astKuaFuFamilyCupRoundStartTime[i].unpack(ref srcBuf, cutVer);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			return ret;
		}
	
	
	
		return ret;
	}

	/// <summary>
	/// Same usedSize contract as the unpack wrapper, but it calls load, which reads a fixed count
	/// of round entries.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before the first read, so every field below, including those read by the nested
		// load calls on this same reader, is read with the reader's endian handling disabled.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
		}
	
		ret = srcBuf.readUInt8(ref this.bStatus);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt32(ref this.iFightWorldID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bCurRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bRank);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = stFamilyInfo.load(ref srcBuf, cutVer);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bOneMatchStatus);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bWeekDay);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bHour);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bMin);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt32(ref this.iLevel);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt32(ref this.iIndex);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readInt16(ref this.nFamilyCount);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		ret = srcBuf.readUInt8(ref this.bRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
		// Unlike unpack, this path neither range-checks bRound nor uses it. The array is brought
		// up to five entries when a caller has assigned a shorter one; e.g. a 3-entry array is
		// replaced by five fresh entries before reading.
		if (astKuaFuFamilyCupRoundStartTime.Length < 5)
		{
			this.astKuaFuFamilyCupRoundStartTime = new KuaFuFamilyCupRoundStartTime[5];
			for(int i=0;i<5;i++)
			{
				this.astKuaFuFamilyCupRoundStartTime[i] = new KuaFuFamilyCupRoundStartTime(); 
			}
		}
	
				// Always reads five entries whatever bRound says, so input to load must hold all
				// five round records even when fewer rounds are in use.
				for (int i=0; i< 5; ++i)
		{
			ret = astKuaFuFamilyCupRoundStartTime[i].load(ref srcBuf, cutVer);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			return ret;
		}
	
	
	
		return ret;
	
	}
	
	
	/// <summary>
	/// Builds a fresh TdrVisualBuf and copies its text into buffer even when the dump stops on an
	/// error, so the caller gets the partial text.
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
	
		// Byte fields print as two-digit hex, e.g. bStatus 10 as 0x0a, while the int and short
		// fields print in decimal.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", this.bStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightWorldID]", "{0:d}", this.iFightWorldID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurRound]", "0x{0:x2}", this.bCurRound);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRank]", "0x{0:x2}", this.bRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		// Prints a header for the nested record, then prints its fields one indent level deeper; a
		// negative indent is passed through unchanged, so nesting only deepens for non-negative
		// indents.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyInfo]", true);
	if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

	if (0 > indent)
		ret = stFamilyInfo.visualize(ref destBuf, indent,separator);
	else
		ret = stFamilyInfo.visualize(ref destBuf, indent+1,separator);

	if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
		return ret;

	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOneMatchStatus]", "0x{0:x2}", this.bOneMatchStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeekDay]", "0x{0:x2}", this.bWeekDay);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHour]", "0x{0:x2}", this.bHour);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMin]", "0x{0:x2}", this.bMin);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", this.iIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFamilyCount]", "{0:d}", this.nFamilyCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRound]", "0x{0:x2}", this.bRound);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
		
		// As in pack, a count above 5 ends the dump with an error, after bRound itself has been
		// printed.
		if (this.bRound > 5)
	   {
			 return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
				
		for (int i=0; i < this.bRound; ++i)
		{
			// Null entries are skipped without an error, so a dump can show fewer entries than
			// bRound.
			if(null == this.astKuaFuFamilyCupRoundStartTime[i])
			continue;
			
			// Each entry gets a header line carrying its index i before its fields are printed at
			// the next indent level.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astKuaFuFamilyCupRoundStartTime]",  i, true);
		if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

	if (0 > indent)
		ret = astKuaFuFamilyCupRoundStartTime[i].visualize(ref destBuf, indent,separator);
	else
		ret = astKuaFuFamilyCupRoundStartTime[i].visualize(ref destBuf, indent+1,separator);

	if ( ret!=TdrError.ErrorType.TDR_NO_ERROR )
		return ret;

	
		}
	
	
		return ret;
	}
	
	/// <summary>
	/// Wraps the array in a reader and returns the result of the overload below unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
	/// cannot read a size from this message.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;	
	}

}
/// <summary>
/// Request whose whole encoding is the single bRound byte; pack, unpack and load touch no other
/// data.
/// </summary>
public class CSReqKuaFuFamilyCupRoundInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Sent without any range check, so any value from 0 to 255 goes out, unlike the status notice,
	/// which limits its round count to 5.
	/// </summary>
	public byte bRound;

	public CSReqKuaFuFamilyCupRoundInfo ()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR ;
	
		return ret;
	}
	
	/// <summary>
	/// Same wrapper contract as the status notice: buffer and usedSize change only on success, and
	/// a successful pack reports usedSize 1.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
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
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
		}
	
		ret = destBuf.writeUInt8(this.bRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
	
		return ret;
	}
	
	/// <summary>
	/// usedSize is set after decoding even when it fails, but an empty array is rejected before a
	/// reader exists and leaves usedSize unchanged.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
		}
	
		ret = srcBuf.readUInt8(ref this.bRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
	
		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	
	/// <summary>
	/// Disables the reader's endian handling before reading, then reads the same single byte as
	/// unpack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
		}
	
		ret = srcBuf.readUInt8(ref this.bRound);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
	
	
	
		return ret;
	
	}
	
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{	
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Prints the byte as two-digit hex, e.g. round 3 as 0x03.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRound]", "0x{0:x2}", this.bRound);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			return  ret;
	
	
	
		return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
		
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	
	/// <summary>
	/// As in the status notice, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not
	/// touch sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;	
	}

}
}
