/*
 * Serializes a request carrying two ride ids, ullSrcRideGID then ullDstRideGID, to and from a
 * TdrWriteBuf or TdrReadBuf, and renders it as text for dumps. Each byte[] overload checks the
 * array and size, wraps them in a buffer object and hands off to the matching buffer overload.
 * That overload first normalizes cutVer and then handles the fields in declaration order. pack,
 * unpack and load must keep the same field order, because the stream carries no field names. Every
 * step returns a TdrError.ErrorType and stops at the first failure.
 */
namespace net
{
	public class CSReqRefineInherit : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSReqRefineInherit ()
		{
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; both are
		/// 1, so every call works at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//设置成员变量值为初始值
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		//将结构体实例打包成网络数据流
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; a size of 0 on a
			// non-empty array passes this check.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet= pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize change only on success; on failure the caller's variables
				// keep the values they had before the call.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
			
		//destBuf - 打包后的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号打包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero, or anything above CURRVERSION, falls back to CURRVERSION: cutVer 0 becomes 1,
			// and cutVer 7 also becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// Refuses a cutVer that is still lower than BASEVERSION after the normalization above.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Source id goes first, then destination; unpack and load read them back in this same
			// order, so the two writes must not be swapped.
			iRet = destBuf.writeUInt64(ullSrcRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt64(ullDstRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		//将网络数据流解包成结构体实例
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how far the read got before it
			// stopped.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		//srcBuf  - 被解包的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号解包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref this.ullSrcRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullDstRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			return iRet;
		}

		//从数据流中复制数据到结构体中
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet= load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//srcBuf  - 被解包的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号解包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on the read buffer before reading anything; apart from that
			// call it reads the same fields in the same order as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref this.ullSrcRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullDstRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		//打印结构体可视化字符流，转储结构体可视化数据
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf= new TdrVisualBuf();
			TdrError.ErrorType iRet= visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			// Each field is printed under its bracketed name with the {0:d} format, so the ulong
			// appears as a plain decimal number.
			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"ullSrcRideGID" + "]", "{0:d}", ullSrcRideGID );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"ullDstRideGID" + "]", "{0:d}", ullDstRideGID );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		//在data对应的二进制buf中第skip个字节开始的地方取32位的SizeInfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only validates the array and size, then defers to the overload below, so the result
			// is whatever that overload returns.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		//在srcBuf对应的二进制buf中当前位置处取32位的SizeInfo
		public TdrError.ErrorType getSizeInfo(net.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller
			// passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public ulong ullSrcRideGID;  /*测试参数，表示源坐骑ID */
		public ulong ullDstRideGID;  /*测试参数，表示目的坐骑ID */
	};

}
