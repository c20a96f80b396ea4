/*
 * Serializes one camp choice inside a player's betting record: a camp ID, a count and up to two
 * money entries handled by PlayerBettingMoneyInfo. pack and unpack move the ID, then the count,
 * then the first iMoneyTypeCnt money entries, stopping at the first error. load reads the ID and
 * count but always reads two money entries. visualize prints the fields and each non-null entry
 * one indent level deeper. The wrapper overloads build a buffer and call the matching overload,
 * which OnePlayerBettingInfo also calls directly with its own shared buffer.
 */
using System;

namespace net
{
	public class PlayerBettingCampInfo : IPackable, IUnpackable, tsf4g_csharp_interface {

	public UInt64 ullSelectCampID;
	public int iMoneyTypeCnt;
	/// <summary>
	/// Two entries are created up front so pack and unpack work without allocating. Only the first
	/// iMoneyTypeCnt entries are written or read, while load always fills two.
	/// </summary>
	public PlayerBettingMoneyInfo[] astBettingMoneyInfo;
	public 	PlayerBettingCampInfo()
	{
		astBettingMoneyInfo = new PlayerBettingMoneyInfo[2];
		for (int i = 0; i < 2; ++i)
		{
			astBettingMoneyInfo[i] = new PlayerBettingMoneyInfo();
		}
	}

	/// <summary>
	/// With both versions at 1, every normalized cutVer is 1.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// buffer and usedSize change only when packing succeeds.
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

		// For example, cutVer 0 or 3 becomes 1 before being passed to the money entries.
		if ( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt64((UInt64)(this.ullSelectCampID));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count is written before validation, so a count of 5 is written and then
		// TDR_ERR_REFER_SURPASS_COUNT is returned.
		iRet = destBuf.writeInt32((int)(this.iMoneyTypeCnt));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Valid counts are 0, 1 and 2; a count of 0 writes only the ID and the count.
		if (0 > this.iMoneyTypeCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (2 < this.iMoneyTypeCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// A replaced, shorter array fails with TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past
		// its end.
		if (this.astBettingMoneyInfo.Length < this.iMoneyTypeCnt)
		{
			return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		} 

		for (int i=0; i<this.iMoneyTypeCnt; ++i)
		{
			iRet = this.astBettingMoneyInfo[i].pack(ref destBuf, cutVer);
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
		// usedSize reports the bytes consumed even when an error is returned.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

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

		iRet = srcBuf.readUInt64(ref this.ullSelectCampID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMoneyTypeCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Uses the same bounds as pack, checked after the count is read but before the array is
		// touched.
		if (0 > this.iMoneyTypeCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (2 < this.iMoneyTypeCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array only grows: with a length-2 array and count 1, the second entry keeps its old
		// values.
		if (this.astBettingMoneyInfo.Length < this.iMoneyTypeCnt)
		{
			this.astBettingMoneyInfo = new PlayerBettingMoneyInfo[this.iMoneyTypeCnt];
			for (int i = 0; i < this.iMoneyTypeCnt; ++i)
			{
				 this.astBettingMoneyInfo[i] = new PlayerBettingMoneyInfo();
			}

		}

		// Entries are read in order, each continuing from where the last stopped in srcBuf.
		for (int i=0; i<this.iMoneyTypeCnt; ++i)
		{
			iRet = this.astBettingMoneyInfo[i].unpack(ref srcBuf, cutVer);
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
	/// The count read here is stored but neither checked nor used to limit the entries.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Called before the first read; the nested money loads call it again on the same buffer.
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

		iRet = srcBuf.readUInt64(ref this.ullSelectCampID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iMoneyTypeCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Rebuilds the array only if it holds fewer than two entries.
		if (this.astBettingMoneyInfo.Length < 2)
		{
			this.astBettingMoneyInfo = new PlayerBettingMoneyInfo[2];
			for (int i = 0; i < 2; ++i)
			{
				 this.astBettingMoneyInfo[i] = new PlayerBettingMoneyInfo();
			}

		}

		// Two entries are read every time, e.g. a count of 0 still consumes two money records.
		for (int i=0; i<2; ++i)
		{
			iRet = this.astBettingMoneyInfo[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;

	}



	/// <summary>
	/// The text in buffer is set even if rendering fails partway.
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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSelectCampID]", "{0:d}", this.ullSelectCampID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyTypeCnt]", "{0:d}", this.iMoneyTypeCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Fails after the ID and count have already been printed.
		if (0 > this.iMoneyTypeCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (2 < this.iMoneyTypeCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i=0; i<this.iMoneyTypeCnt; ++i)
		{
			// A null entry produces no output and is not an error.
			if (null == this.astBettingMoneyInfo[i])
			{
				continue;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBettingMoneyInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent stays negative for nested entries; otherwise it grows by one per
			// level, e.g. 0 here becomes 1 for the money fields.
			if (0 > indent)
			{
				iRet = this.astBettingMoneyInfo[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.astBettingMoneyInfo[i].visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;
	}

	/// <summary>
	/// Checks only the length and size, then delegates.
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
	/// No size information is defined for this type, so this always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	} 

	}

}
