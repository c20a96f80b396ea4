/*
 * Converts one fixed-size record of six scalar fields to and from byte buffers and renders it as
 * indented text, using the same Tdr buffer types and error codes as the other records. Each
 * byte-array wrapper builds a TdrWriteBuf or TdrReadBuf and delegates to the overload that takes
 * that buffer. That overload handles the fields in one order and returns at the first failure.
 * With no arrays or counts, pack, unpack and load all use the same field sequence, and load
 * differs only by calling disableEndian first.
 */
namespace net
{
	/// <summary>
	/// There is no constructor, so every field starts at zero until unpack or load fills it.
	/// </summary>
	public class FamilyCupGroupMatchInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 4: a cutVer of 0 or above 4 is treated as 4, and 1 to 3 fail with
		/// TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 4;
		public static readonly uint CURRVERSION = 4;
		public byte bStatus;
		public byte bResult;
		public ulong ullMatchBattleGID;
		public short nEnemyIndex;
		public ulong ullFightPowerTotal;
		public short nFighterCount;
		/// <summary>
		/// Does no work and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
	    {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// A null or empty array, or a size beyond its length, is refused; buffer and usedSize
		/// change only when packing succeeds.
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
		
		    // E.g. cutVer 0 or 7 becomes 4 and is accepted; cutVer 2 returns an error before
		    // anything is written.
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // Fields go out in this order; by their C# types they take 1+1+8+2+8+2 = 22 bytes, and
		    // unpack and load must read them in the same order.
		    ret = destBuf.writeUInt8(bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt8(bResult);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt64(ullMatchBattleGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeInt16(nEnemyIndex);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeUInt64(ullFightPowerTotal);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = destBuf.writeInt16(nFighterCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		
		    return ret;
		    
		}
		
		/// <summary>
		/// usedSize is set even on failure, reporting the read buffer's position where reading
		/// stopped.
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
		
		
		/// <summary>
		/// Each field is overwritten as it is read, so a failure partway leaves the earlier fields
		/// updated and the later ones unchanged.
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

		    // Reads in exactly the order pack writes; reordering one side misaligns every later
		    // field.
		    ret = srcBuf.readUInt8(ref bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt8(ref bResult);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullMatchBattleGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nEnemyIndex);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullFightPowerTotal);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nFighterCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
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
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    // Called before the version check, so it takes effect on the buffer even when the
		    // version is then rejected.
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

		    ret = srcBuf.readUInt8(ref bResult);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullMatchBattleGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nEnemyIndex);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readUInt64(ref ullFightPowerTotal);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt16(ref nFighterCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		
		    return ret;
		    
		}
		
		/// <summary>
		/// Returns the text gathered so far through buffer, even if printing stopped on an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destBuf = new TdrVisualBuf();

		    TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();

		    return terr;
		}
		
		/// <summary>
		/// Prints every field as a labelled decimal value with no range checks, since this record
		/// has no counts or arrays.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		    
		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", bStatus);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMatchBattleGID]", "{0:d}", ullMatchBattleGID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nEnemyIndex]", "{0:d}", nEnemyIndex);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFightPowerTotal]", "{0:d}", ullFightPowerTotal);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFighterCount]", "{0:d}", nFighterCount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }

		
		    return ret;
		}

		
		/// <summary>
		/// Only the array length and size are checked before wrapping; the result comes from the
		/// overload below.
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}
}
