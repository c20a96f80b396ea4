/*
 * Converts a signed 32-bit result code followed by one nested CSOneTianmingMonster record to and
 * from the TDR binary format, and renders both as text. Each stream method handles iResult itself,
 * then passes the same buffer and its clamped cutVer to the nested record. The two parts are
 * therefore contiguous: 4 + 11 = 15 bytes. The byte[] overloads validate and wrap the array, and
 * the nested record keeps its own field order.
 */
namespace net
{
	public class CSResUpgadeTianming : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		/// <summary>
		/// Four bytes on the wire, written before the nested record.
		/// </summary>
		public int iResult;
		/// <summary>
		/// Created in the constructor and reused. unpack and load decode into this existing object
		/// rather than allocating, so it has to be non-null when they run.
		/// </summary>
		public CSOneTianmingMonster stTianmingMonster;
		public CSResUpgadeTianming()
		{
			this.stTianmingMonster = new CSOneTianmingMonster();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Buffer problems give TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are updated
		/// only when the whole message, nested record included, packed without error.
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

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// If writing iResult fails, the nested record is not attempted.
			iRet = destBuf.writeInt32(this.iResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// The nested pack repeats the version clamp on this value, which is already in range,
			// and appends its 11 bytes after iResult.
			iRet = this.stTianmingMonster.pack(ref destBuf,cutVer);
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
			// Set regardless of outcome, so a failure inside the nested record still reports the
			// bytes consumed so far.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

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

			iRet = srcBuf.readInt32(ref this.iResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// If the nested read fails, iResult already holds its newly read value.
			iRet = this.stTianmingMonster.unpack(ref srcBuf,cutVer);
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
			// The nested load disables endian conversion again on the same srcBuf, so both parts
			// are read under one setting that also persists for the caller.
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

			iRet = srcBuf.readInt32(ref this.iResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			iRet = this.stTianmingMonster.load(ref srcBuf,cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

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
			// iResult prints in decimal, so -1 shows as -1.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iResult]", "{0:d}", this.iResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// Writes a header line for the nested record before its fields.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stTianmingMonster]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// A negative indent is passed through as is. Otherwise the nested fields are indented
			// one level deeper than iResult.
			if (0 > indent)
			{
				iRet = this.stTianmingMonster.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stTianmingMonster.visualize(ref destBuf,indent + 1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		/// <summary>
		/// Checks the array, then defers to the stream overload, which returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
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
