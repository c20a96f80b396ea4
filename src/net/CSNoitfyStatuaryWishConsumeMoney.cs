/*
 * Serializes a message of two byte fields and six 32-bit integer fields through TdrWriteBuf and
 * TdrReadBuf, and can render the same fields as text. The byte-array overloads of pack, unpack and
 * load check the buffer, wrap it in a writer or reader, and hand off to the buffer overloads,
 * which do the per-field work. Writing and reading walk the fields in one fixed order and stop at
 * the first code other than TDR_NO_ERROR, returning it to the caller. load runs the same reads as
 * unpack after calling disableEndian on the reader.
 */
using System;

namespace net
{
	public class CSNoitfyStatuaryWishConsumeMoney: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The declaration order here is the order pack writes the fields and unpack and load read
		/// them; reordering them on only one side shifts every later value.
		/// </summary>
		public byte bIsNextWishFree;
		public byte bConsumeType;
		public int iConsumeNum;
		public int iNextWishFreeTime;
		public UInt32 dwCumuMoneyNum;
		public UInt32 dwResThreshold;
		public int iTodayWishNum;
		public int iMaxWishNumPerDay;

		/// <summary>
		/// Both versions are 1, so any cutVer passed in ends up as 1 and no field is ever skipped
		/// for an older version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no setup: the fields keep whatever values they hold, zero on a new instance, and
		/// the result is always TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return	iRet;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before a writer is
		/// created. On success, buffer is replaced with the writer's start buffer and usedSize with
		/// the bytes written; on any error, both are left as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType ret = pack(ref destBuf,cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return	ret;

		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and one newer than this type knows is
			// capped; for example, 0 becomes 1 and 5 becomes 1.
			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write returns on its first error, so a failure partway through leaves the
			// earlier fields already in destBuf and none of the later ones.
			iRet = destBuf.writeUInt8(this.bIsNextWishFree);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeUInt8(this.bConsumeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeInt32(this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeInt32(this.iNextWishFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeUInt32(this.dwCumuMoneyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeUInt32(this.dwResThreshold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeInt32(this.iTodayWishNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = destBuf.writeInt32(this.iMaxWishNumPerDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		/// <summary>
		/// Applies the same buffer checks as pack. usedSize is set from the reader whether or not
		/// unpack succeeded, so after an error it counts only the bytes consumed before the failing
		/// read.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return	ret;

		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The reads mirror pack's write order and types exactly. A failed read returns at
			// once, leaving the earlier fields holding new values and the later ones holding their
			// old values.
			iRet = srcBuf.readUInt8(ref this.bIsNextWishFree);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bConsumeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iNextWishFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwCumuMoneyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwResThreshold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iTodayWishNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMaxWishNumPerDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);

    		usedSize = srcBuf.getUsedSize();
			return	ret;

		}

		/// <summary>
		/// Matches unpack except that disableEndian is called on srcBuf first; that call comes
		/// before the version check, so it has already acted on the reader even when the method
		/// returns an error.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer ||	CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bIsNextWishFree);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bConsumeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iNextWishFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwCumuMoneyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwResThreshold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iTodayWishNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMaxWishNumPerDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and copies its text into buffer even when printing stopped
		/// at an error, in which case buffer holds only the lines printed so far.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return	iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Byte fields print as two-digit hex, so 10 shows as 0x0a; the int and UInt32 fields
			// print in decimal.
			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsNextWishFree]", "0x{0:x2}",this.bIsNextWishFree);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bConsumeType]", "0x{0:x2}",this.bConsumeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeNum]", "{0:d}",this.iConsumeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextWishFreeTime]", "{0:d}",this.iNextWishFreeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCumuMoneyNum]", "{0:d}",this.dwCumuMoneyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResThreshold]", "{0:d}",this.dwResThreshold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayWishNum]", "{0:d}",this.iTodayWishNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}

			iRet = 	TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxWishNumPerDay]", "{0:d}",this.iMaxWishNumPerDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return	iRet;
			}


			return	iRet;
		}

		/// <summary>
		/// Checks the array length against size, wraps the array in a reader, and returns whatever
		/// the reader overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return	ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, without reading srcBuf or changing
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
