/*
 * Converts one record of three byte fields and two signed 32-bit counters to and from the TDR
 * binary format, and renders it as text. The byte[] overloads of pack, unpack and load check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the stream overloads. Containing
 * messages call those stream overloads directly when they nest this record. Each stream method
 * first clamps cutVer, then handles the fields in declaration order and stops at the first
 * non-success code. Reads use the same order as writes, so reordering the fields changes the wire
 * format.
 */
namespace net
{
	public class CSOneTianmingMonster : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are the bounds that cutVer is clamped against in every
		/// stream method; both are 1 here.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		/// <summary>
		/// Field order is the wire layout: three single bytes, then two four-byte integers, so one
		/// record takes 1 + 1 + 1 + 4 + 4 = 11 bytes.
		/// </summary>
		public byte bType;
		public byte bRealQulity;
		public byte bOrder;
		public int iTodayUpgadeNum;
		public int iMaxUpgadeNumPerDay;
		public CSOneTianmingMonster()
		{
		}
		/// <summary>
		/// construct does no initialization and only reports success; the fields keep their default
		/// values of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, with
		/// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are reassigned only on success, so
		/// after a failure the caller's values are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 and any value above CURRVERSION, for example 5, are both replaced by
			// CURRVERSION, so a caller can pass 0 to get the newest layout.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write returns at once on error, so a failed pack can leave the earlier fields
			// already written into destBuf.
			iRet = destBuf.writeUInt8(this.bType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = destBuf.writeUInt8(this.bRealQulity);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = destBuf.writeUInt8(this.bOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = destBuf.writeInt32(this.iTodayUpgadeNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = destBuf.writeInt32(this.iMaxUpgadeNumPerDay);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			// usedSize is assigned whether or not the read succeeded, so after a failure it shows
			// how many bytes were consumed before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads into this object's own fields in place. On failure, the fields read before the
		/// error hold new values and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf.readUInt8(ref this.bType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readUInt8(ref this.bRealQulity);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readUInt8(ref this.bOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readInt32(ref this.iTodayUpgadeNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readInt32(ref this.iMaxUpgadeNumPerDay);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// srcBuf is passed by ref, so this setting stays on the caller's reader after load
			// returns and applies to anything read from it next.
			srcBuf.disableEndian(); // 关闭网络字节序的转换
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readUInt8(ref this.bRealQulity);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readUInt8(ref this.bOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readInt32(ref this.iTodayUpgadeNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = srcBuf.readInt32(ref this.iMaxUpgadeNumPerDay);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text even when the stream overload stopped
		/// partway with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Byte fields print as two-digit hex, so bType 10 shows as 0x0a. The Int32 counters
			// print in decimal through "{0:d}".
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bRealQulity]", "0x{0:x2}", this.bRealQulity);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bOrder]", "0x{0:x2}", this.bOrder);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iTodayUpgadeNum]", "{0:d}", this.iTodayUpgadeNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iMaxUpgadeNumPerDay]", "{0:d}", this.iMaxUpgadeNumPerDay);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		/// <summary>
		/// Validates the array only. The stream overload below returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, so sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
