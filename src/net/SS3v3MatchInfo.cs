/*
 * Converts one 3v3 match description (two ids, three ints, host and guest teams, an int and a
 * group id) to and from TDR binary buffers, and renders it as indented text. The byte[] overloads
 * check the array and wrap it in a reader or writer before calling the buffer overloads. Those
 * overloads clamp the cut version, handle fields in a single fixed order, and return at the first
 * failed step. The two teams are nested structs that are packed, read and printed by their own
 * methods at the same cut version. load reads the same layout as unpack, but first calls
 * disableEndian on the reader.
 */
namespace net
{
/// <summary>
/// The order shared by pack, unpack and load is the wire layout: two 64-bit ids, three ints, host,
/// guest, an int, then a 64-bit id. Any change must be applied to all three.
/// </summary>
public class SS3v3MatchInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public ulong	ullSeasonGID;
	public ulong	ullMatchGID;
	public int	iMatchType;
	public int	iRound;
	public int	iPWorldID;
	public SS3v3Team	stHost;
	public SS3v3Team	stGuest;
	public int	iLevel;
	public ulong	ullGroupGID;
	
	/// <summary>
	/// Teams are created up front because every serializer and visualize dereference them without a
	/// null check.
	/// </summary>
	public SS3v3MatchInfo()
	{
		stHost = new SS3v3Team();
		stGuest = new SS3v3Team();
	}
	
	/// <summary>
	/// The lowest accepted cutVer here is 1, so versions 1 to 7 pass this record's check even
	/// though the knockout and season records reject them. Versions 0 or above 22 become 22.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 22;

	/// <summary>
	/// No work; always reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		return ret;
	}

	/// <summary>
	/// buffer and usedSize are reassigned only if packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Example: cutVer 0 becomes 22, and that value is what both teams receive.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Fields are written in declaration order, and each write returns at its first error.
		ret = destBuf.writeUInt64(ullSeasonGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt64(ullMatchGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iMatchType);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iPWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// Both teams sit mid-record, so their encoded size decides where iLevel and ullGroupGID
		// start.
		ret = stHost.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = stGuest.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeInt32(iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = destBuf.writeUInt64(ullGroupGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		

		return ret;
	}

	/// <summary>
	/// usedSize is set from the reader even when unpacking fails.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
			
		return ret;
	}

	/// <summary>
	/// Reads in exactly pack's order; a mismatch shifts every later field.
	/// </summary>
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


		ret = srcBuf.readUInt64(ref ullSeasonGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullMatchGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchType);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iPWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// If a team fails to read, the method returns early and iLevel and ullGroupGID keep their
		// previous values.
		ret = stHost.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = stGuest.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullGroupGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Same buffer checks as unpack, and usedSize is likewise set whatever the outcome.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize(); 
	
		return ret;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before any read. This is the step that separates load from unpack, together with
		// the teams being read through their own load.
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


		ret = srcBuf.readUInt64(ref ullSeasonGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullMatchGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iMatchType);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iRound);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iPWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// The teams are read with load rather than unpack, so they follow the same path as this
		// record.
		ret = stHost.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = stGuest.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readInt32(ref iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		ret = srcBuf.readUInt64(ref ullGroupGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return ret;

	}


	/// <summary>
	/// Scalars are printed one per line; each team gets a labelled header followed by its own
	/// fields.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonGID]", "{0:d}", ullSeasonGID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMatchGID]", "{0:d}", ullMatchGID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchType]", "{0:d}", iMatchType);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRound]", "{0:d}", iRound);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPWorldID]", "{0:d}", iPWorldID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHost]", true);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}			
		// A negative indent goes to the team unchanged; otherwise the team's fields print one
		// level deeper than this record's.
		if(0 > indent)
		{
			ret = stHost.visualize(ref destBuf, indent, separator);
		}	
		else
		{
			ret = stHost.visualize(ref destBuf, indent + 1, separator);
		}
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGuest]", true);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}			
		if(0 > indent)
		{
			ret = stGuest.visualize(ref destBuf, indent, separator);
		}	
		else
		{
			ret = stGuest.visualize(ref destBuf, indent + 1, separator);
		}
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGroupGID]", "{0:d}", ullGroupGID);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Checks the length and delegates, so the outcome is either a buffer error or the delegate's
	/// fixed error.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo unassigned.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;		
	}
}
}
