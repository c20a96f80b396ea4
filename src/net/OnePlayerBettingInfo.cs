/*
 * Serializes one player's betting record: an ID, a type byte and up to two nested camp records.
 * PlayerBettingCampInfo handles each camp and in turn nests PlayerBettingMoneyInfo. pack writes
 * the fields in a fixed order into a TdrWriteBuf, and unpack reads them back in the same order;
 * both move only the first iBettingCampCnt camps. load reads the same head fields but then always
 * reads two camps, whatever the count says. visualize prints each field as text, and each byte[]
 * or string overload wraps a buffer and delegates to its TdrWriteBuf, TdrReadBuf or TdrVisualBuf
 * overload.
 */
using System;

namespace net
{
	public class OnePlayerBettingInfo : IPackable, IUnpackable, tsf4g_csharp_interface {

	public UInt64 ullBettingID;
	public byte bBettingType;
	public int iBettingCampCnt;
	/// <summary>
	/// Holds the camps. Only the first iBettingCampCnt entries are packed, unpacked or printed,
	/// while load fills two. The constructor creates two non-null entries so pack and unpack can
	/// use them without allocating first.
	/// </summary>
	public PlayerBettingCampInfo[] astBettingCampInfo;
	public 	OnePlayerBettingInfo()
	{
		astBettingCampInfo = new PlayerBettingCampInfo[2];
		for (int i = 0; i < 2; ++i)
		{
			astBettingCampInfo[i] = new PlayerBettingCampInfo();
		}
	}

	/// <summary>
	/// Both versions are 1, so after the cutVer normalization in each method cutVer is always 1,
	/// and the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;

	/// <summary>
	/// Does nothing and always reports no error.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Checks the buffer, packs through a TdrWriteBuf over it, and passes back the buffer and used
	/// size only on success. On any error, buffer and usedSize stay as the caller passed them.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION means the current version, e.g. cutVer 0 or 7 both
		// become 1. The normalized value is then passed down to each camp.
		if ( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt64((UInt64)(this.ullBettingID));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)(this.bBettingType));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count is written before its range checks, so a bad count returns an error after
		// these bytes are already in destBuf.
		iRet = destBuf.writeInt32((int)(this.iBettingCampCnt));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count must be 0 to 2: -1 gives TDR_ERR_MINUS_REFER_VALUE, 3 gives
		// TDR_ERR_REFER_SURPASS_COUNT, and a count of 0 writes no camps at all.
		if (0 > this.iBettingCampCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (2 < this.iBettingCampCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Covers an array that was replaced by a shorter one, e.g. a length-1 array with count 2
		// gives TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past its end.
		if (this.astBettingCampInfo.Length < this.iBettingCampCnt)
		{
			return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		} 

		// Camps are written in index order, and the first failing camp ends packing with its
		// error.
		for (int i=0; i<this.iBettingCampCnt; ++i)
		{
			iRet = this.astBettingCampInfo[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so it shows how far reading got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Mirrors pack by reading the fields in the same order, so the layout in both methods must
	/// change together.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt64(ref this.ullBettingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bBettingType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBettingCampCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 > this.iBettingCampCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (2 < this.iBettingCampCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array grows when it is shorter than the count but never shrinks, so entries past the
		// count keep whatever they held before.
		if (this.astBettingCampInfo.Length < this.iBettingCampCnt)
		{
			this.astBettingCampInfo = new PlayerBettingCampInfo[this.iBettingCampCnt];
			for (int i = 0; i < this.iBettingCampCnt; ++i)
			{
				 this.astBettingCampInfo[i] = new PlayerBettingCampInfo();
			}

		}

		// Each camp reads from the shared srcBuf, continuing where the previous one stopped.
		for (int i=0; i<this.iBettingCampCnt; ++i)
		{
			iRet = this.astBettingCampInfo[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;

	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Unlike unpack, the count read here is not range-checked and does not decide how many camps
	/// are read.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Called on the shared buffer before any read; each nested load calls it again on the same
		// buffer.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt64(ref this.ullBettingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.bBettingType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBettingCampCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Makes sure at least two camps exist; a longer array is kept as it is.
		if (this.astBettingCampInfo.Length < 2)
		{
			this.astBettingCampInfo = new PlayerBettingCampInfo[2];
			for (int i = 0; i < 2; ++i)
			{
				 this.astBettingCampInfo[i] = new PlayerBettingCampInfo();
			}

		}

		// Always reads two camps, e.g. a record with count 1 still consumes two camp records from
		// srcBuf.
		for (int i=0; i<2; ++i)
		{
			iRet = this.astBettingCampInfo[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;

	}



	/// <summary>
	/// Renders into a new TdrVisualBuf and returns its text through buffer, even when an error
	/// stops rendering partway.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		 TdrVisualBuf destBuf = new TdrVisualBuf();
		 TdrError.ErrorType  iRet = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;

	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBettingID]", "{0:d}", this.ullBettingID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Bytes are printed as two hex digits, e.g. a type of 10 appears as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBettingType]", "0x{0:x2}", this.bBettingType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingCampCnt]", "{0:d}", this.iBettingCampCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Uses the same 0 to 2 range as pack; when this fails, the head fields have already been
		// printed.
		if (0 > this.iBettingCampCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (2 < this.iBettingCampCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i=0; i<this.iBettingCampCnt; ++i)
		{
			// Null entries are skipped without output.
			if (null == this.astBettingCampInfo[i])
			{
				continue;
			}

			// Prints the element label with its index before the nested fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBettingCampInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed on unchanged; otherwise the nested fields go one level
			// deeper.
			if (0 > indent)
			{
				iRet = this.astBettingCampInfo[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.astBettingCampInfo[i].visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;
	}

	/// <summary>
	/// Rejects an empty buffer or a size past its end, then delegates.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	} 

	}

}
